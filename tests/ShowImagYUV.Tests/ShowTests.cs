/*
 * Tests the Show button. Each test writes a tiny file in one format, shows it, and reads pixels of
 * m_orignalImage with Px. Pixels are compared as "R,G,B" strings against A and G, so each decoder
 * test only has to lay out the samples. Pack10, Words10, Cat and Rep build those layouts, and Show
 * and Yuv420 are also used by the other test classes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using F = ShowImagYUV.ShowYUV.eYUVFomat;

namespace ShowImagYUV.Tests
{
	/// <summary>
	/// The Show job: every decoder of the Show switch on a small file whose colours are known.
	/// A (Y 100, Cb 60, Cr 200) shows as 212,65,0 and G (Y, Cb, Cr all 128) as 130,130,130.
	/// </summary>
	public class ShowTests : MainWindowTest
	{
		public const string A = "212,65,0";
		public const string G = "130,130,130";

		public static string Px(Image a_Image, int a_X, int a_Y)
		{
			// Casts to Bitmap and leaves alpha out of the string.
			Color c = ((Bitmap)a_Image).GetPixel(a_X, a_Y);
			return c.R + "," + c.G + "," + c.B;
		}
		string Px(int a_X, int a_Y)
		{
			return Px(Ui.Get<Image>(m_Form, "m_orignalImage"), a_X, a_Y);
		}
		/// <summary>Little-endian 10-bit samples, one after another from bit 0.</summary>
		public static byte[] Pack10(params int[] a_Samples)
		{
			// Bit k of the stream is bit k % 10 of sample k / 10 and goes to bit k % 8 of byte k /
			// 8, so 4 samples fill 5 bytes. Every caller passes a multiple of 4 samples.
			var a_Bytes = new byte[a_Samples.Length * 10 / 8];
			for (int k = 0; k < a_Samples.Length * 10; k++)
			{
				if (((a_Samples[k / 10] >> (k % 10)) & 1) != 0) a_Bytes[k / 8] |= (byte)(1 << (k % 8));
			}
			return a_Bytes;
		}
		/// <summary>Three 10-bit samples in each little-endian 32-bit word.</summary>
		public static byte[] Words10(params int[] a_Samples)
		{
			var a_Bytes = new List<byte>();
			for (int i = 0; i < a_Samples.Length; i += 3)
			{
				// Sample i takes bits 0 to 9, sample i + 1 bits 10 to 19 and sample i + 2 bits 20
				// to 29. BitConverter writes the word in the machine's byte order, which is
				// little-endian on the usual platforms. Counts must be multiples of 3, as every
				// caller's are.
				a_Bytes.AddRange(BitConverter.GetBytes(a_Samples[i] | a_Samples[i + 1] << 10 | a_Samples[i + 2] << 20));
			}
			return a_Bytes.ToArray();
		}
		static byte[] Cat(params IEnumerable<byte>[] a_Parts)
		{
			return a_Parts.SelectMany(p => p).ToArray();
		}
		static byte[] Rep(int a_Count, params byte[] a_Bytes)
		{
			// Repeats the whole byte group a_Count times.
			return Enumerable.Repeat(a_Bytes, a_Count).SelectMany(b => b).ToArray();
		}

		public static string Show(ShowYUV a_Form, string a_Path, F a_Format, int a_Width, int a_Height, int a_Endian = 1, int a_ShowType = 0)
		{
			Ui.Get<ComboBox>(a_Form, "m_YUVFormatComboBox").SelectedIndex = (int)a_Format;
			Ui.Get<ComboBox>(a_Form, "m_ShowEndianDropDownComboBox").SelectedIndex = a_Endian;
			Ui.Get<ComboBox>(a_Form, "m_ShowTypeComboBox").SelectedIndex = a_ShowType;
			Ui.Get<NumericUpDown>(a_Form, "m_WidthNumericUpDown").Value = a_Width;
			Ui.Get<NumericUpDown>(a_Form, "m_HeightNumericUpDown").Value = a_Height;
			Ui.Get<TextBox>(a_Form, "m_FileNameextBox").Text = a_Path;
			// The messages from Ui.Run are joined with |, so an empty string means Show gave none.
			return string.Join("|", Ui.Run(() => Ui.Click(a_Form, "m_ShowButton_Click")));
		}
		string Show(byte[] a_Data, F a_Format, int a_Width, int a_Height, int a_Endian = 1, int a_ShowType = 0)
		{
			string a_Path = In("in.yuv");
			File.WriteAllBytes(a_Path, a_Data);
			return Show(m_Form, a_Path, a_Format, a_Width, a_Height, a_Endian, a_ShowType);
		}
		/// <summary>A 4x2 planar 4:2:0 file: left half A, right half G.</summary>
		public static byte[] Yuv420()
		{
			// Two Y rows of 100, 100, 128, 128, then one Cb row (60, 128) and one Cr row (200,
			// 128).
			return new byte[] { 100, 100, 128, 128, 100, 100, 128, 128, 60, 128, 200, 128 };
		}

		[Fact]
		public void Show_Yuv420Planar_TitleAndZoomFollow()
		{
			Assert.Equal("", Show(Yuv420(), F.eYUVFomat420Plane, 4, 2));
			Assert.Equal(new[] { A, G, A, G }, new[] { Px(0, 0), Px(3, 0), Px(1, 1), Px(2, 1) });
			Assert.EndsWith("in.yuv", m_Form.Text);
			// Showing a picture copies its width into the zoom width.
			Assert.Equal(4, Ui.Get<NumericUpDown>(m_Form, "m_ZoomWidthNumericUpDown").Value);
		}

		[Fact]
		public void Show_ShowTypes_KeepOnlyTheChosenComponent()
		{
			Show(Yuv420(), F.eYUVFomat420Plane, 4, 2, 1, 1);
			// Show types 1 to 3 each keep one component; the expected values are what pixel (0, 0)
			// of A then gives.
			Assert.Equal("97,97,97", Px(0, 0));
			Show(Yuv420(), F.eYUVFomat420Plane, 4, 2, 1, 2);
			Assert.Equal("130,156,0", Px(0, 0));
			Show(Yuv420(), F.eYUVFomat420Plane, 4, 2, 1, 3);
			Assert.Equal("245,71,130", Px(0, 0));
		}

		[Fact]
		public void Show_Yuv422Planar_ChromaRowPerLine()
		{
			// Each Y row has its own Cb and Cr rows. The second row, 128, 128, 100, 100 with
			// chroma 128, 60 and 128, 200, swaps the halves.
			Show(new byte[] { 100, 100, 128, 128, 128, 128, 100, 100, 60, 128, 128, 60, 200, 128, 128, 200 }, F.eYUVFomat422Plane, 4, 2);
			Assert.Equal(new[] { A, G, G, A }, new[] { Px(0, 0), Px(3, 0), Px(0, 1), Px(3, 1) });
		}

		[Fact]
		public void Show_WrongSize_GivesTheSizeError_AndKeepsPictureAndTitle()
		{
			Show(Yuv420(), F.eYUVFomat420Plane, 4, 2);
			string a_Title = m_Form.Text;
			Image a_Picture = Ui.Get<PictureBox>(m_Form, "m_PictureBox").Image;
			// 15 bytes is one short of the 16 a 4x2 4:2:2 planar file needs. The error leaves the
			// earlier title and the same image object in place.
			Assert.Equal(Ui.Text("M_FILE_SIZE_ERROR"), Show(new byte[15], F.eYUVFomat422Plane, 4, 2));
			Assert.Equal(a_Title, m_Form.Text);
			Assert.Same(a_Picture, Ui.Get<PictureBox>(m_Form, "m_PictureBox").Image);
		}

		[Fact]
		public void Show_Yuv422Packet_CbYCrY()
		{
			// Cb 60, Y 100, Cr 200, Y 100 makes pixels 0 and 1 A; the group of 128s makes pixels 2
			// and 3 grey.
			Show(Rep(2, 60, 100, 200, 100, 128, 128, 128, 128), F.eYUVFomat422Pixel, 4, 2);
			Assert.Equal(new[] { A, A, G }, new[] { Px(0, 0), Px(1, 1), Px(3, 1) });
		}

		[Fact]
		public void Show_Yuv422Packet_YCbYCr()
		{
			// Same colours, with the bytes ordered Y, Cb, Y, Cr.
			Show(Rep(2, 100, 60, 100, 200, 128, 128, 128, 128), F.eYCbYCr422, 4, 2);
			Assert.Equal(new[] { A, A, G }, new[] { Px(0, 0), Px(1, 1), Px(3, 1) });
		}

		[Fact]
		public void Show_ImageFile_TakesItsSize()
		{
			string a_Path = In("in.png");
			using (var a_Bitmap = new Bitmap(3, 2))
			{
				a_Bitmap.SetPixel(2, 1, Color.FromArgb(10, 20, 30));
				a_Bitmap.Save(a_Path, ImageFormat.Png);
			}
			// The 9x9 size entered is replaced by the file's 3x2.
			Show(m_Form, a_Path, F.eImageFile, 9, 9);
			Assert.Equal(3, Ui.Get<NumericUpDown>(m_Form, "m_WidthNumericUpDown").Value);
			Assert.Equal("10,20,30", Px(2, 1));
		}

		[Fact]
		public void Show_Yuv444Planar()
		{
			// Three full 2x2 planes whose rows each start with the A value, so column 0 is A and
			// column 1 is G.
			Show(Cat(Rep(2, 100, 128), Rep(2, 60, 128), Rep(2, 200, 128)), F.eYUVFomat444Plane, 2, 2);
			Assert.Equal(new[] { A, G, A }, new[] { Px(0, 0), Px(1, 0), Px(0, 1) });
		}

		[Fact]
		public void Show_Planar12bit420()
		{
			// Two 12-bit samples in 3 bytes; the decoder keeps their top 8 bits.
			byte[] a_Y = Rep(2, 0x64, 0x06, 0x40, 0x80, 0x08, 0x00);
			// Each 3 bytes hold a pair of 12-bit samples. 0x64, 0x06, 0x40 gives 0x640 twice,
			// whose top 8 bits are 100. 0x3C, 0x08, 0x00 gives Cb 0x3C0 and 0x800, that is 60 and
			// 128.
			Show(Cat(a_Y, new byte[] { 0x3C, 0x08, 0x00 }, new byte[] { 0xC8, 0x08, 0x00 }), F.eYCbCr420Plane12bit, 4, 2);
			Assert.Equal(new[] { A, G, A }, new[] { Px(0, 0), Px(3, 0), Px(1, 1) });
		}

		[Fact]
		public void Show_SemiPlanar420()
		{
			// Y is as in the planar test; the single chroma row holds Cb, Cr pairs 60, 200 and
			// 128, 128.
			Show(new byte[] { 100, 100, 128, 128, 100, 100, 128, 128, 60, 200, 128, 128 }, F.eYCbCr420PlanePixel, 4, 2);
			Assert.Equal(new[] { A, G, A }, new[] { Px(0, 0), Px(3, 0), Px(1, 1) });
		}

		[Fact]
		public void Show_Tile64x16_SecondTileRowUsesTheSecondHalfOfTheChromaTile()
		{
			byte[] a_Uv = Rep(8, Cat(Rep(32, 60, 200)).ToArray());
			// The Y tiles are 1024 bytes of 100, then 1024 of 128. In the one chroma tile, the
			// first 8 rows of 60, 200 pairs serve Y rows 0 to 15, and the last 8 rows of 128 serve
			// Y rows 16 to 31.
			Show(Cat(Rep(1024, 100), Rep(1024, 128), a_Uv, Rep(512, 128)), F.eYUVRibery, 64, 32);
			Assert.Equal(new[] { A, A, G, G }, new[] { Px(0, 0), Px(63, 15), Px(0, 16), Px(63, 31) });
		}

		void SetBright(int a_Value)
		{
			Ui.Get<SettingTrackBar>(m_Form, "m_BrightTrackBar").Value = a_Value;
		}

		[Fact]
		public void Show_Raw8_Demosaic()
		{
			// The brightness is set before each raw test, since the expected colours depend on it.
			SetBright(10);
			Show(new byte[] { 200, 100, 200, 100, 100, 50, 100, 50 }, F.eRAW8, 4, 2);
			// Row 0 alternates 200 and 100, and row 1 alternates 100 and 50; every pixel comes out
			// 200, 100, 50.
			Assert.Equal(new[] { "200,100,50", "200,100,50" }, new[] { Px(0, 0), Px(3, 1) });
		}

		[Fact]
		public void Show_Raw12_Demosaic()
		{
			SetBright(10);
			Show(Cat(Rep(2, 0xFF, 0xF8, 0x00), Rep(2, 0x80, 0x00, 0x00)), F.eRAW12, 4, 2);
			Assert.Equal(new[] { "255,127,0", "255,127,0" }, new[] { Px(0, 0), Px(3, 1) });
		}

		[Fact]
		public void Show_Raw16_Demosaic()
		{
			SetBright(10);
			// With endian 1 the 16-bit samples are 0x0FFF, 0x0800 in row 0 and 0x0800, 0 in row 1.
			// The expected colour is the same as in the 12-bit test.
			Show(Cat(Rep(2, 0x0F, 0xFF, 0x08, 0x00), Rep(2, 0x08, 0x00, 0x00, 0x00)), F.eRAW16, 4, 2);
			Assert.Equal(new[] { "255,127,0", "255,127,0" }, new[] { Px(0, 0), Px(3, 1) });
		}

		[Fact]
		public void Show_Raw10Pack_Demosaic()
		{
			SetBright(40);
			// Row 0 (i < 8) alternates 1020 and 512, and row 1 alternates 512 and 0; the 16
			// samples pack into 20 bytes.
			int[] a_Rows = Enumerable.Range(0, 16).Select(i => i % 2 == 0 ? (i < 8 ? 1020 : 512) : (i < 8 ? 512 : 0)).ToArray();
			Show(Pack10(a_Rows), F.eRaw10BitPack, 8, 2);
			Assert.Equal(new[] { "255,128,0", "255,128,0" }, new[] { Px(0, 0), Px(7, 1) });
		}

		[Fact]
		public void Show_Rgb565()
		{
			// Endian 1 reads 0xF800 and 0x07E0. The 5 red bits are 31, and 31 x 8 = 248; the 6
			// green bits are 63, and 63 x 4 = 252.
			Show(Rep(2, 0xF8, 0x00, 0x07, 0xE0), F.eRGB565, 2, 2);
			Assert.Equal(new[] { "248,0,0", "0,252,0" }, new[] { Px(0, 1), Px(1, 1) });
		}

		[Fact]
		public void Show_SemiPlanar12bit420()
		{
			// The layout the 12-bit converter writes: a Y pair as Y0>>4, Y0<<4, Y1; a chroma pair
			// as Cb>>4, Cb<<4, Cr.
			byte[] a_Y = Rep(2, 0x06, 0x40, 100, 0x08, 0x00, 128);
			Show(Cat(a_Y, new byte[] { 0x03, 0xC0, 200, 0x08, 0x00, 128 }), F.eYCbCr420PlanePacket12bit, 4, 2);
			Assert.Equal(new[] { A, G, A }, new[] { Px(0, 0), Px(3, 0), Px(1, 1) });
			// Samples above 8 bits are kept whole: Y 100 and 356, Cb 316, Cr 256.
			Show(Cat(Rep(2, 0x06, 0x41, 0x64), new byte[] { 0x13, 0xC1, 0x00 }), F.eYCbCr420PlanePacket12bit, 2, 2);
			Assert.Equal(new[] { "255,0,255", "255,218,255" }, new[] { Px(0, 1), Px(1, 1) });
		}

		[Fact]
		public void Show_SemiPlanar16bit_EndianChoice()
		{
			// Big-endian 16-bit samples, with the high byte 0 first.
			byte[] a_Big = Cat(Rep(2, 0, 100, 0, 100, 0, 128, 0, 128), new byte[] { 0, 60, 0, 200, 0, 128, 0, 128 });
			Show(a_Big, F.eYCbCr420PlanePacket16bit, 4, 2, 1);
			Assert.Equal(new[] { A, G, A }, new[] { Px(0, 0), Px(3, 0), Px(1, 1) });
			byte[] a_Little = new byte[a_Big.Length];
			// i ^ 1 swaps the two bytes of each sample for the run with endian 0.
			for (int i = 0; i < a_Big.Length; i++) a_Little[i] = a_Big[i ^ 1];
			Show(a_Little, F.eYCbCr420PlanePacket16bit, 4, 2, 0);
			Assert.Equal(new[] { A, G, A }, new[] { Px(0, 0), Px(3, 0), Px(1, 1) });
		}

		[Fact]
		public void Show_Planar422WithFillers()
		{
			// Each row carries its Y, Cb and Cr runs, each followed by 32 filler bytes: 104 bytes
			// per row.
			byte[] a_Row = Cat(new byte[] { 100, 100, 128, 128 }, new byte[32], new byte[] { 60, 128 }, new byte[32], new byte[] { 200, 128 }, new byte[32]);
			Show(Cat(a_Row, a_Row), F.eYCbCr422PlaneChnage, 4, 2);
			Assert.Equal(new[] { A, G, A }, new[] { Px(0, 0), Px(3, 0), Px(1, 1) });
		}

		/// <summary>Y, Cb, Cr of A as 10-bit samples: 400, 240, 800; G is 512.</summary>
		[Fact]
		public void Show_Planar10bit422()
		{
			byte[] a_Y = Words10(400, 400, 512, 512, 400, 400, 400, 400, 512, 512, 400, 400);
			byte[] a_C = Words10(240, 800, 512, 512, 240, 800, 240, 800, 512, 512, 240, 800);
			// Width 6 makes each row two words of Y and two of Cb, Cr pairs. On both rows, pixels
			// 0 to 1 and 4 to 5 are A and pixels 2 to 3 are G.
			Show(Cat(a_Y, a_C), F.eYCbCr422PlanePacket10Bit, 6, 2);
			Assert.Equal(new[] { A, G, A, A }, new[] { Px(0, 0), Px(3, 0), Px(5, 0), Px(0, 1) });
		}

		[Fact]
		public void Show_Planar10bitPacked422()
		{
			int[] a_Y = { 400, 400, 512, 512, 400, 400, 512, 512 };
			int[] a_C = { 240, 800, 512, 512, 240, 800, 512, 512 };
			// Each 8-sample row packs into 10 bytes; all the Y rows come first, then the chroma
			// rows.
			Show(Cat(Pack10(a_Y.Concat(a_Y).ToArray()), Pack10(a_C.Concat(a_C).ToArray())), F.eYCbCr422PlanePacket10BitPack, 8, 2);
			Assert.Equal(new[] { A, G, A, G }, new[] { Px(0, 0), Px(3, 0), Px(4, 1), Px(7, 1) });
		}
	}
}

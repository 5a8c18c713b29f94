/*
 * Drives the main window's Convert button and checks each written file against a byte layout
 * worked by hand. Each Convert call sets the source format, target format, endian and RGBA order
 * boxes and the file name, clicks Convert, and returns the bytes of out.bin, or null when none was
 * written. Sources are either PNG pictures made by Picture or raw planes written by the test. The
 * red half is Y 76, Cb 84, Cr 255 and the grey half is all 128, so each expected byte can be
 * traced to one sample. Some tests also read ReadMe.txt, which holds a header line and one line
 * per output file.
 */
using System;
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
	/// The Convert job. The pictures are red (Y 76, Cb 84, Cr 255) on their left half and grey 128
	/// (Y, Cb, Cr all 128) on their right half.
	/// </summary>
	public class ConvertTests : MainWindowTest
	{
		string Picture(string a_Name, int a_Width, int a_Height)
		{
			string a_Path = In(a_Name);
			using (var a_Bitmap = new Bitmap(a_Width, a_Height))
			{
				// Columns with x < a_Width / 2 are red, so for width 3 only x 0 is red, because 3
				// / 2 is 1.
				for (int y = 0; y < a_Height; y++)
					for (int x = 0; x < a_Width; x++)
						a_Bitmap.SetPixel(x, y, x < a_Width / 2 ? Color.FromArgb(255, 0, 0) : Color.FromArgb(128, 128, 128));
				a_Bitmap.Save(a_Path, ImageFormat.Png);
			}
			return a_Path;
		}

		/// <summary>Converts a_Source as the Convert button does, saving to out.bin.</summary>
		byte[] Convert(F a_From, string a_Source, F a_To, int a_Endian = 1)
		{
			string a_Out = In("out.bin");
			// Deleting the file first means a run that writes nothing returns null below, not the
			// bytes left by an earlier test.
			File.Delete(a_Out);
			Ui.Get<ComboBox>(m_Form, "m_YUVFormatComboBox").SelectedIndex = (int)a_From;
			Ui.Get<ComboBox>(m_Form, "m_ConvertComboBox").SelectedIndex = (int)a_To;
			Ui.Get<ComboBox>(m_Form, "m_ConvertEdianFormatdropDownComboBox").SelectedIndex = a_Endian;
			Ui.Get<ComboBox>(m_Form, "m_CovertRGBA_IPOdropDownComboBox").SelectedIndex = 0;
			Ui.Get<TextBox>(m_Form, "m_FileNameextBox").Text = a_Source;
			Ui.Run(() => Ui.Click(m_Form, "ConvertButton_Click"), Ui.File(a_Out));
			return File.Exists(a_Out) ? File.ReadAllBytes(a_Out) : null;
		}
		byte[] Convert(F a_To, int a_Width = 4, int a_Endian = 1)
		{
			// Every picture from this overload is two rows tall. With the default width 4, x 0 and
			// 1 are red and x 2 and 3 are grey.
			return Convert(F.eImageFile, Picture("in.png", a_Width, 2), a_To, a_Endian);
		}
		static byte[] B(params int[] a_Bytes)
		{
			// Lets expected bytes be written as plain ints; each one is cast to byte.
			return a_Bytes.Select(b => (byte)b).ToArray();
		}

		[Fact]
		public void Convert_Yuv420Planar_HasQuarterChromaPlanes()
		{
			// The 12 bytes are two Y rows of 4, then a 2x1 Cb plane (84, 128) and a 2x1 Cr plane
			// (255, 128): one chroma sample per 2x2 block.
			Assert.Equal(B(76, 76, 128, 128, 76, 76, 128, 128, 84, 128, 255, 128), Convert(F.eYUVFomat420Plane));
			Assert.Equal("FileName,Width,Height|" + In("out.bin") + ",4,2",
				string.Join("|", File.ReadAllLines(In("ReadMe.txt"))));
		}

		[Fact]
		public void Convert_Yuv422Pixel_CbYCrY()
		{
			// Each pixel pair becomes Cb, Y, Cr, Y; only the first row is checked.
			Assert.Equal(B(84, 76, 255, 76, 128, 128, 128, 128), Convert(F.eYUVFomat422Pixel).Take(8));
		}

		[Fact]
		public void Convert_SemiPlanar420_InterleavesCbCr()
		{
			// The Y plane is the same as in the planar case, but the single chroma row interleaves
			// Cb and Cr per block: 84, 255, then 128, 128.
			Assert.Equal(B(76, 76, 128, 128, 76, 76, 128, 128, 84, 255, 128, 128), Convert(F.eYCbCr420PlanePixel));
		}

		[Fact]
		public void Convert_12bit_PacksTwoSamplesInThreeBytes()
		{
			// A pair of samples takes 3 bytes: first >> 4, (first << 4) & 0xFF, then second. So
			// 76, 76 gives 4, 0xC0, 76; 128, 128 gives 8, 0, 128; and the chroma pair 84, 255
			// gives 5, 0x40, 255. Two Y rows of 6 bytes plus one chroma row make 18.
			Assert.Equal(B(4, 0xC0, 76, 8, 0, 128, 4, 0xC0, 76, 8, 0, 128, 5, 0x40, 255, 8, 0, 128),
				Convert(F.eYCbCr420PlanePacket12bit));
		}

		[Fact]
		public void Convert_12bit_OddWidth_ShowsBack()
		{
			// Y rows of 5 bytes, UV rows of two whole pairs, 6 bytes.
			Assert.Equal(22, Convert(F.eImageFile, Picture("in.png", 3, 2), F.eYCbCr422PlanePacket12bit).Length);
			// Showing the file again with the same format and size checks where the lone third
			// sample of each Y row ends up: x 0 reads red and x 2 reads grey.
			ShowTests.Show(m_Form, In("out.bin"), F.eYCbCr422PlanePacket12bit, 3, 2);
			Image a_Shown = Ui.Get<Image>(m_Form, "m_orignalImage");
			Assert.Equal(new[] { "255,0,0", ShowTests.G }, new[] { ShowTests.Px(a_Shown, 0, 1), ShowTests.Px(a_Shown, 2, 1) });
		}

		[Fact]
		public void Convert_Yuv420Planar_OddHeightKeepsALastChromaRow()
		{
			// With 3 rows the chroma planes still get 2 rows, the second one for the lone third Y
			// row. Cb and Cr are then 4 bytes each, and the file is 12 + 4 + 4 = 20 bytes.
			Assert.Equal(B(76, 76, 128, 128, 76, 76, 128, 128, 76, 76, 128, 128, 84, 128, 84, 128, 255, 128, 255, 128),
				Convert(F.eImageFile, Picture("in.png", 4, 3), F.eYUVFomat420Plane));
		}

		[Fact]
		public void Convert_16bit_BothEndians()
		{
			// Endian index 1 writes the high byte first, so 76 becomes 0, 76. Y takes 2 rows of 8
			// bytes. The interleaved Cb, Cr rows start at byte 16 and, at 4:2:2, add 2 more rows
			// of 8, for 32 in all.
			byte[] a_Big = Convert(F.eYCbCr422PlanePacket16bit, 4, 1);
			Assert.Equal(B(0, 76, 0, 76, 0, 128, 0, 128), a_Big.Take(8));
			Assert.Equal(B(0, 84, 0, 255, 0, 128, 0, 128), a_Big.Skip(16).Take(8));
			Assert.Equal(32, a_Big.Length);
			// Index 0 must give the same file with the two bytes of every sample swapped, which is
			// what i ^ 1 picks out.
			Assert.Equal(a_Big.Select((b, i) => a_Big[i ^ 1]), Convert(F.eYCbCr422PlanePacket16bit, 4, 0));
		}

		[Fact]
		public void Convert_Rgb8888_InTheChosenOrder()
		{
			// Four bytes per pixel with alpha 255: pixels 0 and 1 are red and pixel 2 is grey.
			Assert.Equal(B(255, 0, 0, 255, 255, 0, 0, 255, 128, 128, 128, 255), Convert(F.eRGB8888).Take(12));
		}

		[Fact]
		public void Convert_Tile64x16_PadsWholeTiles()
		{
			// A 4x2 picture still fills a whole 64x16 Y tile of 1024 bytes plus one chroma tile of
			// 1024, 2048 in all. Tile rows are 64 bytes long, so Y row 1 starts at 64 and its
			// fifth byte is padding. The chroma tile holds Cb, Cr pairs, and only its first row
			// has data.
			byte[] a_Tile = Convert(F.eYUVRibery);
			Assert.Equal(2048, a_Tile.Length);
			Assert.Equal(B(76, 76, 128, 128, 0), a_Tile.Skip(64).Take(5));
			Assert.Equal(B(84, 255, 128, 128, 0), a_Tile.Skip(1024).Take(5));
			Assert.All(a_Tile.Skip(1024 + 64), b => Assert.Equal(0, b));
		}

		[Fact]
		public void Convert_10bit_FourBytesForThreeSamples()
		{
			byte[] a_Out = Convert(F.eYCbCr422PlanePacket10Bit, 6);
			// Width 6 and height 2 give 2 Y rows and 2 chroma rows of 8 bytes each, 32 in all.
			Assert.Equal(32, a_Out.Length);
			Assert.Equal(B(19, 4, 193, 48, 31, 199, 241, 252), a_Out.Take(8));
		}

		[Fact]
		public void Convert_OddWidth_IsRefused()
		{
			// Width 3 is refused for 4:2:0: no out.bin is written, and ReadMe.txt keeps only its
			// header.
			Assert.Null(Convert(F.eYUVFomat420Plane, 3));
			Assert.Equal(new[] { "FileName,Width,Height" }, File.ReadAllLines(In("ReadMe.txt")));
		}

		[Fact]
		public void Convert_Folder_WritesEveryPictureAndReadMe()
		{
			string a_Source = In("src"), a_Dest = In("dst");
			Directory.CreateDirectory(a_Source);
			Directory.CreateDirectory(a_Dest);
			File.Move(Picture("a.png", 4, 2), Path.Combine(a_Source, "a.png"));
			File.Move(Picture("b.png", 2, 2), Path.Combine(a_Source, "b.png"));
			Ui.Get<CheckBox>(m_Form, "m_FolderConvertCheckBox").Checked = true;
			Ui.Get<ComboBox>(m_Form, "m_YUVFormatComboBox").SelectedIndex = (int)F.eImageFile;
			Ui.Get<ComboBox>(m_Form, "m_ConvertComboBox").SelectedIndex = (int)F.eYCbCr422PlanePacket16bit;
			// Ui.Run gets two folder answers, the source first and the destination second.
			Ui.Run(() => Ui.Click(m_Form, "ConvertButton_Click"), Ui.Folder(a_Source), Ui.Folder(a_Dest));
			// The sizes are the bytes of a Y row and the rows: 16 bits a sample.
			string[] a_ReadMe = File.ReadAllLines(Path.Combine(a_Dest, "ReadMe.txt"));
			Assert.Equal(3, a_ReadMe.Length);
			Assert.Contains(Path.Combine(a_Dest, "00000.bin") + ",8,2", a_ReadMe);
			Assert.Contains(Path.Combine(a_Dest, "00001.bin") + ",4,2", a_ReadMe);
			// At 4:2:2 and 2 bytes per sample, the 4x2 picture makes 16 Y and 16 chroma bytes, and
			// the 2x2 picture makes 8 and 8: 32 + 16.
			Assert.Equal(32 + 16, new DirectoryInfo(a_Dest).GetFiles("*.bin").Sum(f => f.Length));
		}

		[Fact]
		public void Convert_Yuv420ToTileAndBack_GivesTheSamePlanes()
		{
			var a_Random = new Random(1);
			// 64x32 4:2:0 planes are 2048 Y, 512 Cb and 512 Cr bytes, 3072 in all. Random bytes
			// make any misplaced sample show up.
			byte[] a_Planes = new byte[64 * 32 * 3 / 2];
			a_Random.NextBytes(a_Planes);
			string a_Source = In("in.yuv");
			File.WriteAllBytes(a_Source, a_Planes);
			Ui.Get<NumericUpDown>(m_Form, "m_WidthNumericUpDown").Value = 64;
			Ui.Get<NumericUpDown>(m_Form, "m_HeightNumericUpDown").Value = 32;
			byte[] a_Tile = Convert(F.eYUVFomat420Plane, a_Source, F.eYUVRibery);
			// The first two rows of the first tile are the first two Y rows, unchanged.
			Assert.Equal(a_Planes.Take(64), a_Tile.Take(64));
			Assert.Equal(a_Planes.Skip(64).Take(64), a_Tile.Skip(64).Take(64));
			File.WriteAllBytes(a_Source, a_Tile);
			// Converting the tile file back must give the original planes byte for byte.
			Assert.Equal(a_Planes, Convert(F.eYUVRibery, a_Source, F.eYUVFomat420Plane));

			// A width of 66 pads each row to two tiles: the rows keep their own length.
			File.WriteAllBytes(a_Source, a_Planes.Take(66 * 32 * 3 / 2).ToArray());
			Ui.Get<NumericUpDown>(m_Form, "m_WidthNumericUpDown").Value = 66;
			// At width 66 the Y plane spans two tile columns. Row 1 of the first tile is Y bytes
			// 66 to 129. The second tile, at 1024, starts with Y bytes 64 and 65 followed by 62
			// zeros.
			a_Tile = Convert(F.eYUVFomat420Plane, a_Source, F.eYUVRibery);
			Assert.Equal(a_Planes.Skip(66).Take(64), a_Tile.Skip(64).Take(64));
			Assert.Equal(a_Planes.Skip(64).Take(2).Concat(new byte[62]), a_Tile.Skip(1024).Take(64));
			// Two by two Y tiles take 4096 bytes, so chroma starts there. The Cb plane is 33 wide
			// and 16 high, so a_U + 33 and a_V + 33 are the first Cb and Cr of chroma row 1, which
			// the tile puts at 4096 + 64.
			int a_U = 66 * 32, a_V = a_U + 33 * 16;
			Assert.Equal(B(a_Planes[a_U + 33], a_Planes[a_V + 33]), a_Tile.Skip(4096 + 64).Take(2));
		}

		[Fact]
		public void ConvertTargets_EnableTheButtonAndTheirOrderPanel()
		{
			var a_Combo = Ui.Get<ComboBox>(m_Form, "m_ConvertComboBox");
			// Where is lazy: each index is selected while Assert.Equal enumerates, and the button
			// state is read right after it.
			var a_Enabled = Enumerable.Range(0, 29).Where(i =>
			{
				a_Combo.SelectedIndex = i;
				return Ui.Get<Button>(m_Form, "m_ConvertButton").Enabled;
			});
			Assert.Equal(new[] { 0, 1, 2, 6, 7, 8, 9, 10, 11, 15, 16, 17, 18, 19, 20, 21, 24, 28 }, a_Enabled);
			// RGB4444 enables the endian panel and the RGBA order box, a 12-bit target enables the
			// endian box, and 8-bit packed 4:2:2 disables the panel.
			a_Combo.SelectedIndex = (int)F.eRGB4444;
			Assert.True(Ui.Get<Panel>(m_Form, "m_FormatConvertEdianPanel").Enabled);
			Assert.True(Ui.Get<ComboBox>(m_Form, "m_CovertRGBA_IPOdropDownComboBox").Enabled);
			a_Combo.SelectedIndex = (int)F.eYCbCr420Plane12bit;
			Assert.True(Ui.Get<ComboBox>(m_Form, "m_ConvertEdianFormatdropDownComboBox").Enabled);
			a_Combo.SelectedIndex = (int)F.eYUVFomat422Pixel;
			Assert.False(Ui.Get<Panel>(m_Form, "m_FormatConvertEdianPanel").Enabled);
		}
	}
}

/*
 * Tests Show Movie on raw files of several frames. Play writes the file, sets the format and size,
 * clicks Show Movie inside Ui.Run and returns the joined messages. When a_StopAfter is positive, a
 * Windows Forms timer clicks Stop Movie once after that many milliseconds. The last frame is
 * always A, so the final picture shows whether playback reached the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using F = ShowImagYUV.ShowYUV.eYUVFomat;

namespace ShowImagYUV.Tests
{
	/// <summary>Show Movie and Stop Movie: each frame is one flat colour, the last one A.</summary>
	public class MovieTests : MainWindowTest
	{
		static byte[] Frame420(int a_Size, byte a_Y, byte a_Cb, byte a_Cr)
		{
			// A 4:2:0 frame of a_Size pixels is a_Size Y bytes, then a_Size / 4 bytes each of Cb
			// and Cr; 8 pixels give 12 bytes.
			return Enumerable.Repeat(a_Y, a_Size).Concat(Enumerable.Repeat(a_Cb, a_Size / 4)).Concat(Enumerable.Repeat(a_Cr, a_Size / 4)).ToArray();
		}

		string Play(F a_Format, int a_Width, int a_Height, byte[] a_File, int a_StopAfter = 0)
		{
			string a_Path = In("movie.yuv");
			File.WriteAllBytes(a_Path, a_File);
			Ui.Get<ComboBox>(m_Form, "m_YUVFormatComboBox").SelectedIndex = (int)a_Format;
			Ui.Get<NumericUpDown>(m_Form, "m_WidthNumericUpDown").Value = a_Width;
			Ui.Get<NumericUpDown>(m_Form, "m_HeightNumericUpDown").Value = a_Height;
			Ui.Get<TextBox>(m_Form, "m_FileNameextBox").Text = a_Path;
			return string.Join("|", Ui.Run(() =>
			{
				// A timer's Interval must be above zero, hence the + 1 when no stop is wanted.
				var a_Stop = new Timer { Interval = a_StopAfter + 1 };
				// The timer stops itself, so Stop is clicked only once.
				a_Stop.Tick += (s, e) => { a_Stop.Stop(); Ui.Click(m_Form, "StopShowMovie_Click"); };
				if (a_StopAfter > 0) a_Stop.Start();
				Ui.Click(m_Form, "ShowMovie_Click");
				a_Stop.Dispose();
			}));
		}
		string Px(int a_X, int a_Y)
		{
			return ShowTests.Px(Ui.Get<PictureBox>(m_Form, "m_PictureBox").Image, a_X, a_Y);
		}

		[Fact]
		public void Movie_Yuv420_PlaysToTheLastFrame_ThenEnablesTheGroups()
		{
			// Three 4x2 frames of 12 bytes each: grey, lighter grey, then A.
			byte[] a_File = Frame420(8, 128, 128, 128).Concat(Frame420(8, 200, 128, 128)).Concat(Frame420(8, 100, 60, 200)).ToArray();
			Assert.Equal("", Play(F.eYUVFomat420Plane, 4, 2, a_File));
			Assert.Equal(ShowTests.A, Px(3, 1));
			Assert.True(Ui.Get<GroupBox>(m_Form, "m_ShowGroupBox").Enabled);
			Assert.True(Ui.Get<GroupBox>(m_Form, "m_ConvertGroupBox").Enabled);
			Assert.False(Ui.Get<Button>(m_Form, "m_StopShowMovie").Visible);
		}

		[Fact]
		public void Movie_Stop_AsksThenEndsThePlay()
		{
			byte[] a_File = Enumerable.Range(0, 3000).SelectMany(i => Frame420(256, 128, 128, 128)).Concat(Frame420(256, 100, 60, 200)).ToArray();
			// 3000 grey frames last longer than the 100 ms stop, so the reply is the stop message
			// and the picture is still grey; the final A frame is never shown.
			Assert.Equal(Ui.Text("StopTheMovie"), Play(F.eYUVFomat420Plane, 16, 16, a_File, 100));
			Assert.Equal(ShowTests.G, Px(0, 0));
			Assert.True(Ui.Get<GroupBox>(m_Form, "m_FileGroupBox").Enabled);
		}

		[Fact]
		public void Movie_10bit422_EndsOnTheLastFrame()
		{
			byte[] a_Grey = ShowTests.Words10(Enumerable.Repeat(512, 24).ToArray());
			byte[] a_Y = ShowTests.Words10(Enumerable.Repeat(400, 12).ToArray());
			byte[] a_C = ShowTests.Words10(Enumerable.Range(0, 12).Select(i => i % 2 == 0 ? 240 : 800).ToArray());
			// A 6x2 frame is 32 bytes: 24 samples of 10 bits in 8 words. Two grey frames come
			// first, then an A frame whose chroma alternates Cb 240 and Cr 800.
			Assert.Equal("", Play(F.eYCbCr422PlanePacket10Bit, 6, 2, a_Grey.Concat(a_Grey).Concat(a_Y).Concat(a_C).ToArray()));
			Assert.Equal(ShowTests.A, Px(5, 1));
		}

		[Fact]
		public void Movie_10bitPacked420_EndsOnTheSecondFrame()
		{
			byte[] a_Grey = ShowTests.Pack10(Enumerable.Repeat(512, 48).ToArray());
			byte[] a_Y = ShowTests.Pack10(Enumerable.Repeat(400, 32).ToArray());
			byte[] a_C = ShowTests.Pack10(Enumerable.Range(0, 16).Select(i => i % 2 == 0 ? 240 : 800).ToArray());
			// An 8x4 packed 4:2:0 frame holds 32 Y and 16 chroma samples, 60 bytes. The grey frame
			// is first and the A frame second.
			Assert.Equal("", Play(F.eYCbCr420PlanePacket10BitPack, 8, 4, a_Grey.Concat(a_Y).Concat(a_C).ToArray()));
			Assert.Equal(ShowTests.A, Px(7, 3));
		}

		[Fact]
		public void Movie_OtherFormat_GivesItsErrorWithoutPlay()
		{
			// 4:2:2 planar is refused with File420Error, and nothing is drawn.
			Assert.Equal(Ui.Text("File420Error"), Play(F.eYUVFomat422Plane, 4, 2, new byte[32]));
			Assert.Null(Ui.Get<PictureBox>(m_Form, "m_PictureBox").Image);
		}
	}
}

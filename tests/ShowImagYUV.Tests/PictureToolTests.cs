/*
 * Tests the tools that act on the shown picture: zoom, save, the display area background, the
 * histogram, the edit form and transparency. The constructor shows the 4x2 picture from ShowTests.
 * Picture reads the image in m_PictureBox, which zoom and edit change, while Save writes the
 * unzoomed original.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using F = ShowImagYUV.ShowYUV.eYUVFomat;

namespace ShowImagYUV.Tests
{
	/// <summary>
	/// Zoom, Save, the display area, the histogram and the picture menu, on the 4x2 picture of
	/// ShowTests (left half A, right half G).
	/// </summary>
	public class PictureToolTests : MainWindowTest
	{
		public PictureToolTests()
		{
			string a_Path = In("in.yuv");
			File.WriteAllBytes(a_Path, ShowTests.Yuv420());
			ShowTests.Show(m_Form, a_Path, F.eYUVFomat420Plane, 4, 2);
		}

		Image Picture
		{
			get { return Ui.Get<PictureBox>(m_Form, "m_PictureBox").Image; }
		}

		[Fact]
		public void Zoom_ResamplesTheOriginal_PlusAndMinusScaleBoth()
		{
			Ui.Get<NumericUpDown>(m_Form, "m_ZoomWidthNumericUpDown").Value = 40;
			Ui.Click(m_Form, "m_ZoomButton_Click");
			// Only the width is zoomed here; the height stays 2.
			Assert.Equal(new Size(40, 2), Picture.Size);
			Ui.Call(m_Form, "m_PlusMinusButton_Click", Ui.Get<Button>(m_Form, "m_PlusButton"), EventArgs.Empty);
			// Plus and minus scale width and height together. Heights are whole pixels, so 2 stays
			// 2 going up and becomes 1 going down.
			Assert.Equal(new Size(52, 2), Picture.Size);
			Ui.Call(m_Form, "m_PlusMinusButton_Click", Ui.Get<Button>(m_Form, "m_MinusButton"), EventArgs.Empty);
			Assert.Equal(new Size(36, 1), Picture.Size);
		}

		[Fact]
		public void Save_WritesTheOriginalInTheChosenFormat()
		{
			Ui.Get<NumericUpDown>(m_Form, "m_ZoomWidthNumericUpDown").Value = 40;
			Ui.Click(m_Form, "m_ZoomButton_Click");
			// Filter index 3 picks BMP. The saved file is the 4x2 original, not the 40-wide zoom.
			Ui.Get<SaveFileDialog>(m_Form, "m_SaveFileDialog").FilterIndex = 3;
			Ui.Run(() => Ui.Click(m_Form, "m_SaveButton_Click"), Ui.File(In("out.bmp")));
			using (var a_Saved = new Bitmap(In("out.bmp")))
			{
				Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp.Guid, a_Saved.RawFormat.Guid);
				Assert.Equal(new Size(4, 2), a_Saved.Size);
				Assert.Equal(ShowTests.G, ShowTests.Px(a_Saved, 3, 1));
			}
		}

		[Fact]
		public void DisplayArea_BackColorAndBackImage()
		{
			var a_Back = Ui.Get<PictureBox>(m_Form, "m_BackpictureBox");
			var a_Combo = Ui.Get<ComboBox>(m_Form, "m_BackColorComboBox");
			// Index 1 opens a colour dialog, which is set to blue and closed with OK.
			Ui.Run(() => a_Combo.SelectedIndex = 1, f =>
			{
				Ui.Get<ColorDialog>(f, "owner").Color = Color.Blue;
				f.DialogResult = DialogResult.OK;
			});
			Assert.Equal(Color.Blue.ToArgb(), a_Back.BackColor.ToArgb());
			string a_Image = In("back.png");
			new Bitmap(3, 3).Save(a_Image);
			// Index 0 asks for a file and puts that image in the back box.
			Ui.Run(() => a_Combo.SelectedIndex = 0, Ui.File(a_Image));
			Assert.Equal(new Size(3, 3), a_Back.Image.Size);
		}

		[Fact]
		public void Histogram_CountsTheDecodersSamples()
		{
			string a_Sums = null;
			Ui.Run(() => Ui.Click(m_Form, "ShowHisButton_Click"), f =>
			{
				Ui.Call(f, "m_Show_Click", f, EventArgs.Empty);
				a_Sums = string.Join(",", new[] { "m_RAddTextBox", "m_RMinTextBox", "m_RMaxTextBox", "m_GAddTextBox", "m_BMaxTextBox" }
					.Select(n => Ui.Get<TextBox>(f, n).Text));
				f.Close();
			});
			// The R, G and B boxes hold Y, Cb and Cr over the 8 pixels. Y sums to 4 x 100 + 4 x
			// 128 = 912, with min 100 and max 128; Cb sums to 4 x 60 + 4 x 128 = 752; Cr peaks at
			// 200.
			Assert.Equal("912,100,128,752,200", a_Sums);
		}

		[Fact]
		public void Edit_FillsTheRectangle_OrOnlyItsAlpha_AndSaves()
		{
			// Moving the mouse to (1, 0) makes x 1 the left edge of the edit rectangle.
			Ui.Call(m_Form, "PictureBox_MouseMove", m_Form, new MouseEventArgs(MouseButtons.None, 0, 1, 0, 0));
			Ui.Run(() => Ui.Click(m_Form, "editToolStripMenuItem_Click"), f =>
			{
				Assert.Equal(1, Ui.Get<NumericUpDown>(f, "m_LeftNumericUpDown").Value);
				Ui.Get<NumericUpDown>(f, "m_WidthnumericUpDown").Value = 2;
				Ui.Get<NumericUpDown>(f, "m_HeightNumericUpDown").Value = 1;
				Ui.Get<NumericUpDown>(f, "m_RnumericUpDown").Value = 1;
				// Only R is set, yet pixels 1 and 2 become 1, 65, 0: the green 65 and blue 0 match
				// the A pixel under the mouse.
				Ui.Click(f, "ApplyButton_Click");
				Ui.Get<CheckBox>(f, "m_EditAOnlycheckBox").Checked = true;
				Ui.Get<NumericUpDown>(f, "m_LeftNumericUpDown").Value = 3;
				Ui.Get<NumericUpDown>(f, "m_AnumericUpDown").Value = 9;
				// With alpha only checked, pixel 3 gets alpha 9.
				Ui.Click(f, "ApplyButton_Click");
				f.BeginInvoke(new Action(() => { Ui.Click(f, "SaveButton_Click"); f.Close(); }));
			}, Ui.File(In("edit.png")));
			Assert.Equal(new[] { ShowTests.A, "1,65,0", "1,65,0" }, Enumerable.Range(0, 3).Select(x => ShowTests.Px(Picture, x, 0)));
			Assert.Equal(9, ((Bitmap)Picture).GetPixel(3, 0).A);
			using (var a_Saved = new Bitmap(In("edit.png")))
			{
				Assert.Equal("1,65,0", ShowTests.Px(a_Saved, 2, 0));
			}
		}

		[Fact]
		public void ChangeTransparent_SetsTheAlphaOfEveryPixel()
		{
			Ui.Run(() => Ui.Click(m_Form, "changeTransparentToolStripMenuItem_Click"), f =>
			{
				Ui.Get<SettingTrackBar>(f, "m_TransparentTrackBar").Value = 50;
				f.Close();
			});
			// 50 on the track bar gives alpha 127, half of 255 rounded down, at both corners.
			Assert.Equal(127, ((Bitmap)Picture).GetPixel(0, 0).A);
			Assert.Equal(127, ((Bitmap)Picture).GetPixel(3, 1).A);
		}
	}
}

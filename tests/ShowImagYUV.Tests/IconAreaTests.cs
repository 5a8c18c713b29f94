/*
 * Tests the icon-area divider on an 8x2 4:2:0 picture. Areas are rows of x, y, width, height and
 * address in m_DrawIconAreaTable; they are saved to and loaded from XML, checked by OK and written
 * one file per area. Ok returns the joined messages of an OK click whose file dialog is answered
 * with icon.bin.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using F = ShowImagYUV.ShowYUV.eYUVFomat;

namespace ShowImagYUV.Tests
{
	/// <summary>
	/// The icon-area divider of the picture menu, on an 8x2 picture: x 0 to 3 A, x 4 to 7 G.
	/// </summary>
	public class IconAreaTests : MainWindowTest
	{
		readonly DivideDrawIconAreaFileForm m_Divide;
		readonly DataTable m_Table;

		public IconAreaTests()
		{
			string a_Path = In("in.yuv");
			byte[] a_Row = { 100, 100, 100, 100, 128, 128, 128, 128 };
			// Y is 100 for x 0 to 3 and 128 for x 4 to 7 on both rows; Cb 60, 60, 128, 128 and Cr
			// 200, 200, 128, 128 cover the same halves.
			File.WriteAllBytes(a_Path, a_Row.Concat(a_Row).Concat(new byte[] { 60, 60, 128, 128, 200, 200, 128, 128 }).ToArray());
			ShowTests.Show(m_Form, a_Path, F.eYUVFomat420Plane, 8, 2);
			Ui.Click(m_Form, "DivideDrawIconAreaFileToolStripMenuItem_Click");
			// Last takes the divider that the click just opened.
			m_Divide = Application.OpenForms.OfType<DivideDrawIconAreaFileForm>().Last();
			m_Table = Ui.Get<DataTable>(m_Divide, "m_DrawIconAreaTable");
		}
		public override void Dispose()
		{
			// The divider is disposed before the base class cleans up the main window.
			m_Divide.Dispose();
			base.Dispose();
		}

		string Ok()
		{
			return string.Join("|", Ui.Run(() => Ui.Click(m_Divide, "OK_Click"), Ui.File(In("icon.bin"))));
		}

		[Fact]
		public void IconAreas_ListGoesToXmlAndBack_OkWritesOneFilePerAreaInOrder()
		{
			m_Table.Rows.Add(4, 0, 4, 2, "0x00000100");
			m_Table.Rows.Add(0, 0, 4, 2, null);
			string a_Xml = In("areas.xml");
			Ui.Run(() => Ui.Click(m_Divide, "Save_Click"), Ui.File(a_Xml));
			Ui.Click(m_Divide, "Clear_Click");
			Assert.Equal(0, m_Table.Rows.Count);
			Ui.Run(() => Ui.Click(m_Divide, "Load_Click"), Ui.File(a_Xml));
			Assert.Equal(new object[] { 4, 0, 4, 2, "0x00000100" }, m_Table.Rows[0].ItemArray);

			Assert.Equal("The end", Ok());
			// icon0 is the area at x 0 even though it is the second table row, because areas are
			// ordered top to bottom, then left to right. 4x2 pixels of 4 bytes make 32. The A
			// pixel is stored as 255, then 0, 65, 212: its blue, green and red, the reverse of
			// Px's order.
			byte[] a_First = File.ReadAllBytes(In("icon0_4_2.bin"));
			Assert.Equal(32, a_First.Length);
			Assert.Equal(new byte[] { 255, 0, 65, 212 }, a_First.Take(4));
			Assert.Equal(new byte[] { 255, 130, 130, 130 }, File.ReadAllBytes(In("icon1_4_2.bin")).Skip(28));

			Ui.Get<RadioButton>(m_Divide, "radioButton").Checked = true;
			Ok();
			// The radio button picks another pixel layout, seen in the first two bytes.
			Assert.Equal(new byte[] { 0x0F, 0xD4 }, File.ReadAllBytes(In("icon0_4_2.bin")).Take(2));
		}

		[Fact]
		public void IconAreas_Rules_CountSizeOverlap_AndTheAddressChain()
		{
			// Eleven areas are refused by count.
			for (int i = 0; i < 11; i++) m_Table.Rows.Add(4 * i, 0, 4, 2, "0x0");
			Assert.Equal("ちびIcon領域数が間違っています", Ok());
			m_Table.Clear();
			m_Table.Rows.Add(6, 0, 4, 2, "0x0");
			// x 6 plus width 4 runs past the right edge at 8; a width of 2 is refused too.
			Assert.Equal("ちびIcon領域サイズNG", Ok());
			m_Table.Rows[0][0] = 0;
			m_Table.Rows[0][2] = 2;
			Assert.Equal("ちびIcon領域サイズNG", Ok());
			m_Table.Clear();
			m_Table.Rows.Add(0, 0, 4, 2, "0x00001000");
			m_Table.Rows.Add(2, 0, 4, 2, null);
			Assert.Equal("矩形が跨っていますよ", Ok());
			// 0x1000 plus the 32 bytes of a 4x2 area gives the second address, which is filled in
			// even though the overlap stops the writing.
			Assert.Equal("0x00001020", m_Table.Rows[1][4]);
			Assert.False(File.Exists(In("icon0_4_2.bin")));
			// An empty first address starts the chain at 0.
			m_Table.Clear();
			m_Table.Rows.Add(0, 0, 4, 2, null);
			m_Table.Rows.Add(4, 0, 4, 2, null);
			Assert.Equal("The end", Ok());
			Assert.Equal("0x00000020", m_Table.Rows[1][4]);
		}
	}
}

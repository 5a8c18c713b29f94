/*
 * Checks that the width, height and YUV format set in one main window come back in a new window
 * after the first is closed, reading the controls' private fields through Ui.Get.
 */
using System.Windows.Forms;
using Xunit;

namespace ShowImagYUV.Tests
{
	public class StartTests
	{
		[Fact]
		public void Start_OpensTheWindow_AndTheSettingsOfTheLastCloseComeBack()
		{
			using (var a_Form = new ShowYUV())
			{
				a_Form.Show();
				Assert.Equal(4, Ui.Get<ComboBox>(a_Form, "m_ShowTypeComboBox").Items.Count);
				Ui.Get<NumericUpDown>(a_Form, "m_WidthNumericUpDown").Value = 66;
				Ui.Get<NumericUpDown>(a_Form, "m_HeightNumericUpDown").Value = 42;
				Ui.Get<ComboBox>(a_Form, "m_YUVFormatComboBox").SelectedIndex = (int)ShowYUV.eYUVFomat.eRGB565;
				// The second window expects exactly these values, kept from this Close.
				a_Form.Close();
			}
			using (var a_Again = new ShowYUV())
			{
				// The values are checked only after Show, so they must be restored by then.
				a_Again.Show();
				Assert.Equal(66, Ui.Get<NumericUpDown>(a_Again, "m_WidthNumericUpDown").Value);
				Assert.Equal(42, Ui.Get<NumericUpDown>(a_Again, "m_HeightNumericUpDown").Value);
				Assert.Equal((int)ShowYUV.eYUVFomat.eRGB565, Ui.Get<ComboBox>(a_Again, "m_YUVFormatComboBox").SelectedIndex);
				a_Again.Close();
			}
		}
	}
}

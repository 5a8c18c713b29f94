using System.Windows.Forms;

namespace ShowImagYUV
{
	/// <summary>
	/// The combo box of the format, endian and RGBA order lists.
	/// </summary>
	public class DropDownComboBox : ComboBox
	{
	}
}

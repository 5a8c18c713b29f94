using System.Windows.Forms;

namespace ShowImagYUV
{
	/// <summary>
	/// The grid of the file list (LinkFileForm) and of the icon areas (DivideDrawIconAreaFileForm).
	/// </summary>
	public class DataGridViewClass : DataGridView
	{
	}
}

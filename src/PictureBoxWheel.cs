/*
 * Picture box that hands focus to its parent when clicked.
 */
using System.Windows.Forms;

namespace ShowImagYUV
{
	public class PictureBoxWheel : PictureBox
	{
		protected override void OnMouseClick(MouseEventArgs e)
		{
			this.Parent.Focus();
			base.OnMouseClick(e);
		}
	}
}

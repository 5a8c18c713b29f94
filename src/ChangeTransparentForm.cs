/*
 * Lets the user pick a 0–100 percentage on a slider and reports it, scaled to 0–255, to the
 * callback passed in at construction, together with the owning ShowYUV.
 */
using System;
using System.Windows.Forms;

namespace ShowImagYUV
{
	public partial class ChangeTransparentForm : Form
	{
		public delegate void SetTransparent(ShowYUV a_Called, int a_Transparent);
		public event SetTransparent TransparentDataChanged;
		ShowYUV m_parent;

		public ChangeTransparentForm(ShowYUV a_parent, SetTransparent ChangedTransparent)
		{
			InitializeComponent();
			m_parent = a_parent;
			TransparentDataChanged += ChangedTransparent;
		}
		private void TransparentTrackBar_ValueChanged(object sender, EventArgs e)
		{
			// Multiplying before dividing keeps integer precision: a slider value of 50 gives
			// 255*50/100 = 127, and 100 gives 255.
			int a_Transparent = (255 * (int)m_TransparentTrackBar.Value / 100);
			TransparentDataChanged(m_parent, a_Transparent);
		}
	}
}

using System.Windows.Forms;

namespace ShowImagYUV
{
	/// <summary>
	/// The up-down box beside the track bar of SettingTrackBar.
	/// </summary>
	public class SpinButton : NumericUpDown
	{
	}
}

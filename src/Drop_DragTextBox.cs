using System.Windows.Forms;

namespace ShowImagYUV
{
	/// <summary>
	/// A file name box: a file dropped on it from the file manager puts its path in the text.
	/// AllowDrop is set by the designer of each box.
	/// </summary>
	public class Drop_DragTextBox : TextBox
	{
		protected override void OnDragEnter(DragEventArgs e)
		{
			// Only file drops are accepted; anything else shows the no-drop cursor.
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
			base.OnDragEnter(e);
		}
		protected override void OnDragDrop(DragEventArgs e)
		{
			string[] a_FileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
			// Of several files, the first one is taken.
			if (a_FileNames != null && a_FileNames.Length > 0)
			{
				Text = a_FileNames[0];
			}
			base.OnDragDrop(e);
		}
	}
}

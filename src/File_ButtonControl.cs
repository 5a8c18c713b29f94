/*
 * Pairs a drop-target text box with a button whose click opens a save or open dialog, chosen by
 * IsSaveFile and set up from FileType, FileExt and Title.
 */
using System;
using System.Windows.Forms;

namespace ShowImagYUV
{
    public partial class File_ButtonControl : UserControl
    {
        public File_ButtonControl()
        {
            InitializeComponent();
        }

        private void m_FileButton_Click(object sender, EventArgs e)
        {

            FileDialog ThisFileDialog;
            if (m_IsSave_OpenFile)
            {
            	ThisFileDialog = new SaveFileDialog();
            }
            else
            {
            	ThisFileDialog = new OpenFileDialog();
            }
            ThisFileDialog.Filter = m_FileType;
            ThisFileDialog.DefaultExt = m_FileExt;
            ThisFileDialog.Title = m_Title;
            // Only a confirmed choice replaces the path in the text box; cancelling leaves it
            // unchanged.
            if (ThisFileDialog.ShowDialog() == DialogResult.OK)
            {
                m_File_drop_DragTextBox.Text = ThisFileDialog.FileName;
            }
            ThisFileDialog.Dispose();
        }
    }
}

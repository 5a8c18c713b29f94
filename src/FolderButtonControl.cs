/*
 * Pairs a drop-target text box with a button that opens a folder browser captioned with Title and,
 * if confirmed, writes the chosen path into the text box.
 */
using System;
using System.Windows.Forms;

namespace ShowImagYUV
{
    public partial class FolderButtonControl : UserControl
    {
        public FolderButtonControl()
        {
            InitializeComponent();
        }

        private void FileButton_Click(object sender, EventArgs e)
        {
            m_FolderBrowserDialog.Description = m_Title;
            if (m_FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                m_File_drop_DragTextBox.Text = m_FolderBrowserDialog.SelectedPath;
            }
        }
    }
}

/*
 * Joins several files into one. The user names the output with the file button and fills the grid
 * with source paths, either by dropping files or through a per-row file dialog. The ↑↓ buttons
 * reorder the rows. OK then appends each existing source's bytes, in row order, into the output
 * file, stores its name in m_LinkFileName and closes the form with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace ShowImagYUV
{
	public partial class LinkFileForm : Form
	{
		public LinkFileForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Column 1 is the button column. When the clicked row is the last one, a row is added
		/// before its file-name cell is filled, so there is always a further row to click.
		/// </summary>
		private void dataGridViewClass1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 1)
			{
				if (m_LinkOpenFileDialog.ShowDialog() == DialogResult.OK)
				{
					if (m_LinkFilesDataGridViewClass.RowCount == e.RowIndex + 1)
					{
						m_LinkFilesDataGridViewClass.Rows.Add();
					}
					m_LinkFilesDataGridViewClass[0, e.RowIndex].Value = m_LinkOpenFileDialog.FileName;
				}
			}
		}
		/// <summary>
		/// m_LinkFileName is cleared first, so it stays empty unless the output was written. The
		/// output is created, or truncated, before any source is read. Rows with an empty name or a
		/// missing file are skipped. a_IsLink becomes true only once at least one source has been
		/// copied, and only then does the form close with OK.
		/// </summary>
		private void LinkFilebutton_Click(object sender, EventArgs e)
		{
			m_LinkFileName = "";
			if (string.IsNullOrEmpty(m_file_ButtonControl.FileName) == false)
			{
				int a_RowCount = m_LinkFilesDataGridViewClass.Rows.Count;
				if (a_RowCount > 0)
				{
					FileStream a_outfp = File.Open(m_file_ButtonControl.FileName, FileMode.Create);
					bool a_IsLink = false;
					try
					{
						for (int l_row = 0; l_row < a_RowCount; l_row++)
						{
							// An empty cell casts to null, which the next check skips.
							string a_Name = (string)(m_LinkFilesDataGridViewClass[0, l_row].Value);
							if (string.IsNullOrEmpty(a_Name) == false && File.Exists(a_Name) == true)
							{
								byte[] buf = File.ReadAllBytes(a_Name);
								a_outfp.Write(buf, 0, buf.Length);
								a_IsLink = true;
							}
						}
					}
					catch (Exception a_Error)
					{
						// A source that can't be read (or is the output itself) ends the join.
						MessageBox.Show(a_Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					finally
					{
						a_outfp.Close();
					}
					// This is set even when no source was copied, although the form then stays
					// open.
					m_LinkFileName = m_file_ButtonControl.FileName;
					if (a_IsLink)
					{
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
					else
					{
						MessageBox.Show("Link元のFile名を設定して下さい。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					MessageBox.Show("Link元のFile名を設定して下さい。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Link先のFile名を設定して下さい。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// A drop replaces the whole list with the dropped paths, kept in the order the drop data
		/// gives them.
		/// </summary>
		private void LinkFilesDataGridViewClass_DragDrop(object sender, DragEventArgs e)
		{
			int l_FileNameNum = ((string[])(e.Data.GetData(DataFormats.FileDrop))).GetLength(0);
			if (l_FileNameNum > 0)
			{
				m_LinkFilesDataGridViewClass.Rows.Clear();
				string[] l_FileNames = (string[])(e.Data.GetData(DataFormats.FileDrop));
				for (int i = 0; i < l_FileNameNum; i++)
				{
					m_LinkFilesDataGridViewClass.Rows.Add();
					m_LinkFilesDataGridViewClass[0, i].Value = l_FileNames[i];
				}
			}
		}
		/// <summary>
		/// Only file drops are accepted, shown as a copy; anything else is refused, so DragDrop
		/// sees only FileDrop data.
		/// </summary>
		private void m_LinkFilesDataGridViewClass_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		private void Upbutton_Click(object sender, EventArgs e)
		{
			MoveItem(-1);
		}
		/// <summary>
		/// Acts only when exactly one row is selected. It swaps the file-name cells of that row and
		/// its neighbour and moves the selection along, so repeated clicks keep moving the same
		/// file; for example, -1 on row 2 swaps rows 2 and 1 and selects row 1. Moves past either
		/// end are ignored.
		/// </summary>
		private void MoveItem(int DownOrUp)
		{
			if (m_LinkFilesDataGridViewClass.SelectedRows.Count == 1)
			{
				int a_index = m_LinkFilesDataGridViewClass.SelectedCells[0].RowIndex;
				int a_toindex = a_index + DownOrUp;
				if (a_toindex >= 0 && a_toindex < m_LinkFilesDataGridViewClass.Rows.Count)
				{
					string a_Name = (string)(m_LinkFilesDataGridViewClass[0, a_index].Value);
					m_LinkFilesDataGridViewClass[0, a_index].Value = m_LinkFilesDataGridViewClass[0, a_toindex].Value;
					m_LinkFilesDataGridViewClass[0, a_toindex].Value = a_Name;
					m_LinkFilesDataGridViewClass.Rows[a_toindex].Selected = true;
					m_LinkFilesDataGridViewClass.Rows[a_index].Selected = false;
				}
			}
		}
		private void Downbutton_Click(object sender, EventArgs e)
		{
			MoveItem(+1);
		}
	}
}

/*
 * Tests the file name box's drag handling and the Link form, which joins several files into one
 * output file. Drag events are built from a DataObject and raised through reflection. The Link
 * form is driven inside Ui.Run by calling its handlers by name, and steps that must run once the
 * form's message loop is going are queued with BeginInvoke.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ShowImagYUV.Tests
{
	/// <summary>The file name box (a drop from the file manager) and the Link form.</summary>
	public class FileBoxTests : MainWindowTest
	{
		static DragEventArgs Drag(string a_Format, object a_Data)
		{
			// The allowed effects are Copy and Move and the starting effect is None, so the test
			// sees only what the box itself sets.
			return new DragEventArgs(new DataObject(a_Format, a_Data), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
		}
		static void Raise(Control a_Control, string a_On, DragEventArgs a_Args)
		{
			// OnDragEnter and OnDragDrop are protected. Invoking Control's method still runs the
			// box's override, because the call is virtual.
			typeof(Control).GetMethod(a_On, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a_Control, new object[] { a_Args });
		}
		string Make(string a_Name, params byte[] a_Bytes)
		{
			string a_Path = In(a_Name);
			File.WriteAllBytes(a_Path, a_Bytes);
			return a_Path;
		}

		[Fact]
		public void FileBox_TakesTheDroppedFilesPath_AndRefusesOtherDrags()
		{
			var a_Box = Ui.Get<TextBox>(m_Form, "m_FileNameextBox");
			DragEventArgs a_Text = Drag(DataFormats.Text, "not a file");
			Raise(a_Box, "OnDragEnter", a_Text);
			// A text drag must leave the effect at None.
			Assert.Equal(DragDropEffects.None, a_Text.Effect);
			DragEventArgs a_File = Drag(DataFormats.FileDrop, new[] { "/tmp/picture.yuv" });
			Raise(a_Box, "OnDragEnter", a_File);
			Assert.Equal(DragDropEffects.Copy, a_File.Effect);
			// The same event args are reused for the drop, and its first path becomes the box's
			// text.
			Raise(a_Box, "OnDragDrop", a_File);
			Assert.Equal("/tmp/picture.yuv", a_Box.Text);
		}

		[Fact]
		public void Link_JoinsTheFilesInListOrder_AndPutsTheOutputInTheFileBox()
		{
			string a_Out = In("linked.bin");
			string[] a_Dropped = { Make("a", 1, 1), Make("b", 2) };
			string a_Picked = Make("c", 3, 3, 3);
			Ui.Run(() => Ui.Click(m_Form, "button_Click_LinkFileTo1File"), f =>
			{
				var a_Grid = Ui.Get<DataGridView>(f, "m_LinkFilesDataGridViewClass");
				// The two dropped files become grid rows 0 and 1, in drop order.
				Ui.Call(f, "LinkFilesDataGridViewClass_DragDrop", a_Grid, Drag(DataFormats.FileDrop, a_Dropped));
				f.BeginInvoke(new Action(() =>
				{
					// A content click on column 1 of row 2 opens a file dialog, answered with c,
					// so c becomes the third row. Selecting that row and pressing Up moves it
					// above b.
					Ui.Call(f, "dataGridViewClass1_CellContentClick", a_Grid, new DataGridViewCellEventArgs(1, 2));
					a_Grid.ClearSelection();
					a_Grid.Rows[2].Selected = true;
					Ui.Click(f, "Upbutton_Click");
					Ui.Get<File_ButtonControl>(f, "m_file_ButtonControl").FileName = a_Out;
					Ui.Click(f, "LinkFilebutton_Click");
				}));
			}, Ui.File(a_Picked));
			// The output is a (1, 1), then c (3, 3, 3), then b (2): the list order after the move.
			Assert.Equal(new byte[] { 1, 1, 3, 3, 3, 2 }, File.ReadAllBytes(a_Out));
			Assert.Equal(a_Out, Ui.Get<TextBox>(m_Form, "m_FileNameextBox").Text);
		}

		[Fact]
		public void Link_EmptyList_GivesItsMessage()
		{
			var a_Messages = Ui.Run(() => Ui.Click(m_Form, "button_Click_LinkFileTo1File"), f =>
			{
				Ui.Get<File_ButtonControl>(f, "m_file_ButtonControl").FileName = In("linked.bin");
				f.BeginInvoke(new Action(() =>
				{
					Ui.Click(f, "LinkFilebutton_Click");
					f.Close();
				}));
			});
			Assert.Equal(new[] { "Link元のFile名を設定して下さい。" }, a_Messages);
			// With nothing linked, the main window's file box stays empty.
			Assert.Equal("", Ui.Get<TextBox>(m_Form, "m_FileNameextBox").Text);
		}

		[Fact]
		public void Link_OutputAmongTheSources_GivesTheErrorAndClosesTheOutput()
		{
			string a_Out = Make("linked.bin", 9);
			var a_Messages = Ui.Run(() => Ui.Click(m_Form, "button_Click_LinkFileTo1File"), f =>
			{
				var a_Grid = Ui.Get<DataGridView>(f, "m_LinkFilesDataGridViewClass");
				Ui.Call(f, "LinkFilesDataGridViewClass_DragDrop", a_Grid, Drag(DataFormats.FileDrop, new[] { Make("a", 1), a_Out }));
				Ui.Get<File_ButtonControl>(f, "m_file_ButtonControl").FileName = a_Out;
				f.BeginInvoke(new Action(() =>
				{
					Ui.Click(f, "LinkFilebutton_Click");
					f.Close();
				}));
			});
			Assert.Single(a_Messages);
			Assert.Equal("", Ui.Get<TextBox>(m_Form, "m_FileNameextBox").Text);
			// Opening the output with FileShare.None throws if any handle on it is still open.
			using (File.Open(a_Out, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
		}
	}
}

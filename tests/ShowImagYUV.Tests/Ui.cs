using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ShowImagYUV.Tests
{
	/// <summary>
	/// Test helpers: the private members of the forms, and the windows that a handler opens.
	/// </summary>
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static T Get<T>(object a_Object, string a_Name)
		{
			return (T)a_Object.GetType().GetField(a_Name, All).GetValue(a_Object);
		}
		public static void Set(object a_Object, string a_Name, object a_Value)
		{
			a_Object.GetType().GetField(a_Name, All).SetValue(a_Object, a_Value);
		}
		public static object Call(object a_Object, string a_Name, params object[] a_Args)
		{
			return a_Object.GetType().GetMethods(All)
				.First(m => m.Name == a_Name && m.GetParameters().Length == a_Args.Length)
				.Invoke(a_Object, a_Args);
		}
		/// <summary>A string of the program's Properties.Resources.</summary>
		public static string Text(string a_Name)
		{
			return (string)typeof(ShowYUV).Assembly.GetType("ShowImagYUV.Properties.Resources")
				.GetProperty(a_Name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		}
		/// <summary>Raises a button's Click, or another control's event handler with EventArgs.</summary>
		public static void Click(Form a_Form, string a_Handler)
		{
			Call(a_Form, a_Handler, a_Form, EventArgs.Empty);
		}

		/// <summary>
		/// Runs a_Action. Each window it opens, other than a message box, goes in turn to the next
		/// of a_Handlers; every message box is answered OK and its text returned. A window still
		/// open after 30 seconds is closed, so no test waits on one for ever.
		/// </summary>
		public static List<string> Run(Action a_Action, params Action<Form>[] a_Handlers)
		{
			var a_Messages = new List<string>();
			var a_Queue = new Queue<Action<Form>>(a_Handlers);
			var a_Seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			var a_Before = new HashSet<Form>(a_Seen);
			DateTime a_Start = DateTime.Now;
			var a_Timer = new Timer { Interval = 50 };
			a_Timer.Tick += (s, e) =>
			{
				foreach (Form a_Form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!a_Form.Visible || !a_Seen.Add(a_Form))
					{
						if (!a_Before.Contains(a_Form) && (DateTime.Now - a_Start).TotalSeconds > 30) a_Form.Close();
						continue;
					}
					FieldInfo a_Text = a_Form.GetType().GetField("msgbox_text", All);
					if (a_Text != null)
					{
						a_Messages.Add((string)a_Text.GetValue(a_Form));
						a_Form.DialogResult = DialogResult.OK;
					}
					else if (a_Queue.Count > 0)
					{
						a_Queue.Dequeue()(a_Form);
					}
				}
			};
			a_Timer.Start();
			try
			{
				a_Action();
			}
			finally
			{
				a_Timer.Dispose();
			}
			return a_Messages;
		}

		/// <summary>Answers a file dialog (open or save) with a_Path.</summary>
		public static Action<Form> File(string a_Path)
		{
			return a_Form =>
			{
				object a_Dialog = Get<object>(a_Form, "owner");
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(a_Dialog)).Text = a_Path;
				typeof(FileDialog).GetMethod("OnClickOpenSaveButton", All).Invoke(a_Dialog, new object[] { null, EventArgs.Empty });
			};
		}
		/// <summary>Answers a folder dialog with a_Path.</summary>
		public static Action<Form> Folder(string a_Path)
		{
			return a_Form =>
			{
				typeof(FolderBrowserDialog).GetField("selectedPath", All).SetValue(Get<object>(a_Form, "owner"), a_Path);
				a_Form.DialogResult = DialogResult.OK;
			};
		}
	}

	/// <summary>A shown main window, and a folder of the test's own for its files.</summary>
	public abstract class MainWindowTest : IDisposable
	{
		protected readonly ShowYUV m_Form = new ShowYUV();
		readonly string m_Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		protected MainWindowTest()
		{
			System.IO.Directory.CreateDirectory(m_Folder);
			m_Form.Show();
		}
		public virtual void Dispose()
		{
			m_Form.Dispose();
			System.IO.Directory.Delete(m_Folder, true);
		}
		/// <summary>The path of a_Name in the test's folder.</summary>
		protected string In(string a_Name)
		{
			return System.IO.Path.Combine(m_Folder, a_Name);
		}
	}
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WheelingSystemsChecker.Tests
{
	/// <summary>
	/// One UI thread for every test, with its own message loop; tests hand it work and wait for what the
	/// window shows. Settings live in a folder of the tests' own, with the memory figures already measured.
	/// </summary>
	public static class Ui
	{
		static readonly Control Marshal;
		public static readonly string Home = Path.Combine(Path.GetTempPath(), "wsc-tests-" + Guid.NewGuid().ToString("N"));
		/// <summary>What the window's own code threw on the UI thread.</summary>
		public static readonly System.Collections.Generic.List<Exception> Errors = new System.Collections.Generic.List<Exception>();
		public static readonly string NotepadOutput = Path.Combine(Home, "notepad.txt");

		static Ui()
		{
			Directory.CreateDirectory(Home);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
			Environment.SetEnvironmentVariable("NOTEPAD_OUTPUT", NotepadOutput);
			var ready = new ManualResetEvent(false);
			Control marshal = null;
			var thread = new Thread(() =>
			{
				Application.ThreadException += (sender, e) => Errors.Add(e.Exception);
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				marshal = new Control();
				marshal.CreateControl();
				ready.Set();
				Application.Run();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			ready.WaitOne();
			Marshal = marshal;
		}

		public static T Run<T>(Func<T> f)
		{
			return (T)Marshal.Invoke(f);
		}

		public static void Run(Action a)
		{
			Marshal.Invoke(a);
		}

		/// <summary>Starts work on the UI thread without waiting for it, e.g. a click that opens a modal box.</summary>
		public static void Post(Action a)
		{
			Marshal.BeginInvoke(a);
		}

		public static void WaitFor(Func<bool> condition, int seconds = 60, [CallerLineNumber] int line = 0)
		{
			var end = DateTime.Now.AddSeconds(seconds);
			while (!Run(condition))
			{
				if (DateTime.Now > end)
					throw new TimeoutException("the window never showed what the test waits for at line " + line + string.Concat(Errors.Select(e => "\n" + e)));
				Thread.Sleep(50);
			}
		}

		/// <summary>Opens the main window as Program.Main does, with v, k, t, m from the settings.</summary>
		public static FormMain Start(int v = 10, int k = 5, int t = 3, int m = 5)
		{
			return Run(() =>
			{
				var settings = Properties.Settings.Default;
				settings.V = v;
				settings.K = k;
				settings.T = t;
				settings.M = m;
				settings.ZeroPrefix = false;
				settings.CheckInconsistentBlocks = true;
				settings.UseParallel = false;
				settings.MaxUncoveredBlocksToSee = 100;
				settings.MaxBlocksInMemory32Bit = 50000000;
				settings.MaxBlocksInMemory64Bit = 50000000;
				settings.Save();
				var form = new FormMain();
				form.Show();
				return form;
			});
		}

		/// <summary>Opens the main window and types the blocks in its grid, the first block on top.</summary>
		public static FormMain StartWith(int v, int k, int t, int m, params string[] blocks)
		{
			var form = Start(v, k, t, m);
			foreach (var block in blocks.Reverse())
				Type(form, "grdColonneSistema", 0, block);
			WaitFor(() => form.ColonneSistema.Count == blocks.Length);
			return form;
		}

		public static string[] Blocks(FormMain form)
		{
			return Run(() => form.ColonneSistema.Select(c => c.InStringa).ToArray());
		}

		public static void Close(FormMain form)
		{
			Run(() =>
			{
				form.SistemaSalvato = true;
				form.Close();
				form.Dispose();
			});
		}

		public static T Get<T>(object owner, string name)
		{
			var type = owner.GetType();
			while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
				type = type.BaseType;
			return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>The message box that is open now, with its text, or null.</summary>
		public static Form MessageBox()
		{
			return Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"));
		}

		public static string WaitForMessage(string answer = "OK")
		{
			WaitFor(() => MessageBox() != null);
			var box = MessageBox();
			var text = Run(() => Get<string>(box, "msgbox_text"));
			Run(() => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick());
			WaitFor(() => MessageBox() == null);
			return text;
		}

		/// <summary>Answers the open or save dialog that the window opens with a file name.</summary>
		public static void AnswerFileDialog(FileDialog dialog, string fileName)
		{
			WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "DialogForm" && f.Visible));
			Run(() =>
			{
				Get<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
				Get<Button>(dialog, "openSaveButton").PerformClick();
			});
		}

		public static string ReadNotepad()
		{
			WaitFor(() => File.Exists(NotepadOutput) && new FileInfo(NotepadOutput).Length > 0);
			Thread.Sleep(200);
			var text = File.ReadAllText(NotepadOutput);
			File.Delete(NotepadOutput);
			return text;
		}

		/// <summary>Types a text in a cell of the grid as a user does: select the cell, edit it, press Enter.</summary>
		public static void Type(FormMain form, string grid, int row, string text)
		{
			Run(() =>
			{
				var inner = Inner(form, grid);
				inner.Focus();
				inner.CurrentCell = inner.Rows[row].Cells[0];
				inner.BeginEdit(true);
				inner.EditingControl.Text = text;
				inner.EndEdit();
			});
			Run(() => Application.DoEvents());
		}

		public static DataGridView Inner(FormMain form, string grid)
		{
			var radGrid = Get<RadGridView>(form, grid);
			return (DataGridView)radGrid.GetType().GetProperty("Inner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(radGrid);
		}

		/// <summary>Selects the grid rows whose item satisfies the condition, as a user's clicks do.</summary>
		public static void Select(FormMain form, string grid, Func<object, bool> which)
		{
			Run(() =>
			{
				var inner = Inner(form, grid);
				inner.ClearSelection();
				foreach (DataGridViewRow row in inner.Rows)
				{
					var info = (GridViewRowInfo)row.Tag;
					row.Selected = info.DataBoundItem != null && which(info.DataBoundItem);
				}
			});
		}

		/// <summary>Clicks a cell of a grid row: a lock cell, or a command button.</summary>
		public static void ClickCell(FormMain form, string grid, int row, string column)
		{
			Run(() =>
			{
				var inner = Inner(form, grid);
				var method = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
				method.Invoke(inner, new object[] { new DataGridViewCellEventArgs(inner.Columns[column].Index, row) });
			});
		}

		public static void Key(FormMain form, string grid, Keys keys)
		{
			Run(() =>
			{
				var inner = Inner(form, grid);
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inner, new object[] { new KeyEventArgs(keys) });
			});
		}

		/// <summary>Clicks a menu item of the window.</summary>
		public static void Menu(Form form, string item)
		{
			WaitFor(() => form.Controls.OfType<MenuStrip>().First().Enabled);
			Post(() =>
			{
				var menuItem = Get<RadMenuItem>(form, item);
				var inner = (ToolStripItem)menuItem.GetType().GetProperty("ToolStripItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menuItem);
				inner.PerformClick();
			});
		}

		/// <summary>Clicks a button and waits until the window is enabled again after the work it started.</summary>
		public static void Click(FormMain form, string button)
		{
			WaitFor(() => Get<RadButton>(form, button).Enabled);
			Run(() => Get<RadButton>(form, button).PerformClick());
			WaitFor(() => Get<RadButton>(form, "btnVerificaSistema").Enabled, 300);
		}

		/// <summary>Clicks a button without waiting, e.g. when it opens a message box.</summary>
		public static void Press(FormMain form, string button)
		{
			WaitFor(() => Get<RadButton>(form, button).Enabled);
			Post(() => Get<RadButton>(form, button).PerformClick());
		}

		/// <summary>Brings a page of the window's page view to the front, as a click on its tab does.</summary>
		public static void Page(FormMain form, string page)
		{
			Run(() => Get<RadPageView>(form, "rpvMain").SelectedPage = Get<RadPageViewPage>(form, page));
		}

		public static string Text(FormMain form, string control)
		{
			return Run(() => Get<Control>(form, control).Text);
		}
	}
}

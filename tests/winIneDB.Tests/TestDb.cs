using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using winIneDB;

namespace winIneDB.Tests
{
	/// <summary>
	/// The program's own settings and connection, as Program.Main makes them, and a watcher that answers the
	/// message boxes a form shows (recording their texts), so that no modal box stops a test. A form must be
	/// shown (Show) before its buttons answer PerformClick.
	/// </summary>
	public static class TestDb
	{
		public static List<string> Messages = new List<string>();
		public static DialogResult Answer = DialogResult.Yes;
		static System.Threading.Timer watcher;
		static Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
		static long serial = DateTime.Now.Ticks / 1000;

		public static PgConnect Connect(out ineConfigData ineConfig, string kanriCode = "0")
		{
			// Forms left open by an earlier test go first, so that none keeps the focus or a failed validation.
			foreach (Form f in new List<Form>(OpenForms()))
			{
				noValidation(f);
				f.Dispose();
			}
			ineConfig = Program.setSettings();
			ineConfig.userid = "1";
			ineConfig.kanriCode = kanriCode;
			PgConnect oraCn = new PgConnect();
			oraCn.updater = "1";
			oraCn.session = "test";
			Watch();
			return oraCn;
		}

		/// <summary>A form's private control or field, as the user sees it.</summary>
		public static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// The next open/save file dialog (Mono's FileDialog form): the user types the full path and presses Open/Save,
		/// and again a second later if a press was lost and the dialog is still there. Mono's dialog starts on the
		/// desktop folder and refuses every name while that folder is missing, as it is on a machine with no desktop.
		/// </summary>
		public static void WhenFileDialog(string path)
		{
			System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			Timer timer = new Timer { Interval = 100 };
			int seen = 0;
			timer.Tick += delegate
			{
				Form f = OpenForms().Find(x => x.GetType().Name == "DialogForm" && x.Visible);
				if (f == null)
				{
					if (seen > 0) timer.Stop();
					return;
				}
				if (seen++ % 10 != 0) return;
				System.Reflection.BindingFlags any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
				object dialog = f.GetType().GetField("owner", any).GetValue(f);
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = path;
				((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick();
			};
			timer.Start();
		}

		/// <summary>Presses a form's button.</summary>
		public static void Click(object form, string button)
		{
			Field<Button>(form, button).PerformClick();
		}

		/// <summary>Raises a control's event as the user's action would, e.g. Raise(grid, "OnDoubleClick", EventArgs.Empty).</summary>
		public static void Raise(Control c, string onEvent, EventArgs e)
		{
			c.GetType().GetMethod(onEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
		}

		/// <summary>A code not used before in this database (digits, no leading zero), of the given length.</summary>
		public static string Unique(int length = 8)
		{
			serial++;
			return "1" + (serial % (long)Math.Pow(10, length - 1)).ToString("D" + (length - 1));
		}

		// A thread of its own, since xunit runs the tests on several threads: each box is closed on the thread
		// that shows it.
		static void Watch()
		{
			if (watcher != null) return;
			watcher = new System.Threading.Timer(delegate
			{
				foreach (Form f in new List<Form>(OpenForms())) try
				{
					// A dialog that no test answers within a minute is cancelled, so that the run fails instead of hanging.
					if (f.Modal && f.IsHandleCreated && f.GetType().Name != "MessageBoxForm")
					{
						if (!opened.ContainsKey(f)) opened[f] = DateTime.Now;
						else if (DateTime.Now - opened[f] > TimeSpan.FromMinutes(1)) f.BeginInvoke((MethodInvoker)delegate { f.DialogResult = DialogResult.Cancel; });
					}
					if (f.GetType().Name != "MessageBoxForm" || !f.IsHandleCreated || f.Tag != null) continue;
					f.Tag = "closing";
					f.BeginInvoke((MethodInvoker)delegate
					{
						lock (Messages) Messages.Add(f.Text + ":" + MessageText(f));
						f.DialogResult = Answer;
					});
				}
				catch (InvalidOperationException)
				{
					// The form's window went while it was being looked at.
				}
			}, null, 100, 100);
		}

		static void noValidation(Control c)
		{
			c.CausesValidation = false;
			foreach (Control child in c.Controls) noValidation(child);
		}

		static List<Form> OpenForms()
		{
			List<Form> forms = new List<Form>();
			try { foreach (Form f in Application.OpenForms) forms.Add(f); } catch (InvalidOperationException) { }
			return forms;
		}

		static string MessageText(Form f)
		{
			var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			return field == null ? "" : "" + field.GetValue(f);
		}
	}
}

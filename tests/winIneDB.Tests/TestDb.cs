using System;
using System.Collections.Generic;
using System.Windows.Forms;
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
		[ThreadStatic] static Timer watcher;
		static int serial;

		public static PgConnect Connect(out ineConfigData ineConfig, string kanriCode = "0")
		{
			// Forms left open by an earlier test go first, so that none keeps the focus or a failed validation.
			foreach (Form f in new List<Form>(OpenForms())) f.Dispose();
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

		/// <summary>Raises a control's event as the user's action would, e.g. Raise(grid, "OnDoubleClick", EventArgs.Empty).</summary>
		public static void Raise(Control c, string onEvent, EventArgs e)
		{
			c.GetType().GetMethod(onEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
		}

		/// <summary>A code not used before in this database, of the given length (digits).</summary>
		public static string Unique(int length = 8)
		{
			string s = (DateTime.Now.Ticks / 10000 % 100000000).ToString("D8") + (serial++ % 100).ToString("D2");
			return s.Substring(s.Length - length);
		}

		static void Watch()
		{
			if (watcher != null) return;
			watcher = new Timer { Interval = 100 };
			watcher.Tick += delegate
			{
				foreach (Form f in new List<Form>(OpenForms()))
				{
					if (f.GetType().Name != "MessageBoxForm") continue;
					Messages.Add(f.Text + ":" + MessageText(f));
					f.DialogResult = Answer;
					f.Close();
				}
			};
			watcher.Start();
		}

		static IEnumerable<Form> OpenForms()
		{
			foreach (Form f in Application.OpenForms) yield return f;
		}

		static string MessageText(Form f)
		{
			var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			return field == null ? "" : "" + field.GetValue(f);
		}
	}
}

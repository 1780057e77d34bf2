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
		static System.Threading.Timer watcher;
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
				foreach (Form f in new List<Form>(OpenForms()))
				{
					if (f.GetType().Name != "MessageBoxForm" || !f.IsHandleCreated || f.Tag != null) continue;
					f.Tag = "closing";
					f.BeginInvoke((MethodInvoker)delegate
					{
						lock (Messages) Messages.Add(f.Text + ":" + MessageText(f));
						f.DialogResult = Answer;
					});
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

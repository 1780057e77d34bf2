/*
 * Drives the notes dialog frmCyusyaku as a user would, against a database from TestDb. The test
 * seeds two note headings in kubun C002, then adds, refuses, edits, reorders and deletes notes
 * through the form's controls. After each step it reads the rows back through CallerNotes. A
 * unique suffix keeps the line code and headings apart from other tests' rows. Finally kanriCode
 * is set to 2 and the write buttons are expected to be disabled.
 */
using System.Windows.Forms;
using winIneDB;
using Xunit;

namespace winIneDB.Tests
{
	public class CyusyakuTests
	{
		static T Ctl<T>(Form f, string name) where T : Control
		{
			// Find also searches nested controls (second argument true) and takes the first match;
			// a name with no match throws IndexOutOfRangeException.
			return (T)f.Controls.Find(name, true)[0];
		}

		// A user picks a heading, types the order and the text, then presses a button.
		static void Enter(Form f, string code, string no, string text)
		{
			ComboBox cbo = Ctl<usComboBox>(f, "cboCode").cbo;
			// Items are looked up by prefix, so the trailing space stops a code from also matching
			// a longer code that starts with it; an unknown code gives -1, which leaves nothing
			// selected.
			cbo.SelectedIndex = cbo.FindString(code + " ");
			Ctl<usTextNumber>(f, "txtNo").txt.Text = no;
			Ctl<usTextMulti>(f, "txtBunsyo").txt.Text = text;
		}

		// The notes as the calling forms (frmIraisu, frmSedai, …) read them back after the dialog.
		static string CallerNotes(PgConnect oraCn, string ineCode, string hyoCode, string hyoGroup)
		{
			string text = "";
			// Only codes starting with B1 are read, joined to their C002 headings, with deleted
			// rows of either table left out; ordering by bunSyono makes a changed order number
			// show as a changed sequence in the text.
			oraCn.Select("SELECT k.item, b.bunsyo FROM bunsyo b, kubun k"
				+ " WHERE b.ineCode = '" + ineCode + "' AND b.hyoCode = '" + hyoCode + "' AND b.hyoGroup = '" + hyoGroup + "'"
				+ "   AND b.bunSyocode LIKE 'B1%' AND k.kubun = 'C002' AND b.bunSyocode = k.code"
				+ "   AND b.del_flag = false AND k.del_flag = false ORDER BY bunSyono");
			while (oraCn.DR.Read())
			{
				text += oraCn.DR["item"].ToString() + "\n" + oraCn.DR["bunsyo"].ToString() + "\n";
			}
			return text;
		}

		[Fact]
		public void NotesAreAddedEditedReorderedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			ineConfig.ineCode = "CY" + u;
			// Both heading codes start with B1, so CallerNotes picks them up.
			string codeA = "B1A" + u, codeB = "B1B" + u;
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', '" + codeA + "', '注A" + u + "', 1)");
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', '" + codeB + "', '注B" + u + "', 2)");

			frmCyusyaku f = new frmCyusyaku(oraCn, ineConfig, "0005", "01");
			f.Show();
			ListBox lst = Ctl<ListBox>(f, "lstCyusyaku");
			Button btInsert = Ctl<Button>(f, "btInsert");
			// A new form proposes order 1, and after each insert it proposes the next number.
			Assert.Equal("1", Ctl<usTextNumber>(f, "txtNo").Text);

			Enter(f, codeA, "1", "最初の注釈");
			btInsert.PerformClick();
			Assert.Equal("2", Ctl<usTextNumber>(f, "txtNo").Text);
			Enter(f, codeB, "2", "二つ目の注釈");
			btInsert.PerformClick();
			Assert.Equal(2, lst.Items.Count);

			// The same order number is refused.
			Enter(f, codeB, "1", "重複");
			btInsert.PerformClick();
			Assert.Contains("同じ順番の注釈があります", string.Join("\n", TestDb.Messages));
			// The refused duplicate left the stored notes as they were.
			Assert.Equal("注A" + u + "\n最初の注釈\n注B" + u + "\n二つ目の注釈\n", CallerNotes(oraCn, ineConfig.ineCode, "0005", "01"));

			// Edit the second note: new text, moved before the first.
			Ctl<Button>(f, "btNew").PerformClick();
			// Selecting a list item loads that note into the fields for editing.
			lst.SelectedIndex = 1;
			Assert.Equal("二つ目の注釈", Ctl<usTextMulti>(f, "txtBunsyo").Text);
			// Order 0 sorts before the first note's 1, so after saving, the edited note comes
			// first.
			Enter(f, codeB, "0", "直した注釈");
			btInsert.PerformClick();
			Assert.Equal("注B" + u + "\n直した注釈\n注A" + u + "\n最初の注釈\n", CallerNotes(oraCn, ineConfig.ineCode, "0005", "01"));

			// Delete the first note in the list (now the edited one).
			lst.SelectedIndex = 0;
			Ctl<Button>(f, "btDelete").PerformClick();
			Assert.Equal(1, lst.Items.Count);
			f.Close();

			Assert.Equal("注A" + u + "\n最初の注釈\n", CallerNotes(oraCn, ineConfig.ineCode, "0005", "01"));

			// Entry-only users may not write.
			f = new frmCyusyaku(oraCn, ineConfig, "0005", "01");
			// kanriCode is set after the constructor and before Show; the asserts expect the form
			// to take it from the same ineConfig object when it is shown.
			ineConfig.kanriCode = "2";
			f.Show();
			Assert.False(Ctl<Button>(f, "btInsert").Enabled);
			Assert.False(Ctl<Button>(f, "btDelete").Enabled);
			f.Close();
			oraCn.Close();
		}
	}
}

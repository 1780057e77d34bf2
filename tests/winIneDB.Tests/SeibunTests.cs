/*
 * Drives the 成分調査 form frmSeibun, its unit dialog frmSeibunTani and the Excel export and import
 * through their controls, then checks both the seibun rows in the database and what the grid
 * shows. Each test first calls Line, which connects through TestDb.Connect and inserts a uniquely
 * coded line, site, two varieties and a unit row for group 01. The fields oraCn, cfg, u, site,
 * hinA and hinB hold that state for the helpers Open, Add, Live and Scalar. A dialog the form
 * opens is driven by arming WhenOpen before the click that opens it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using OfficeOpenXml;
using winIneDB;
using Xunit;
using static winIneDB.Tests.TestDb;

namespace winIneDB.Tests
{
	// 成分調査 (frmSeibun) with its unit dialog frmSeibunTani and ExcelSeibun.
	public class SeibunTests
	{


		/// <summary>
		/// Joins the collected messages with newlines so Assert.Contains can match any one of them.
		/// The list is not cleared here, so tests clear TestDb.Messages before the step whose
		/// message they check.
		/// </summary>
		static string Messages() { return string.Join("\n", TestDb.Messages); }

		// Runs act on the first open form of type T once it is shown (for the dialogs the form opens modally).
		static void WhenOpen<T>(Action<T> act) where T : Form
		{
			// A WinForms Timer ticks on the UI thread, and it also ticks inside the message loop
			// of a modal ShowDialog, so act runs while the click that opened the dialog has not
			// yet returned.
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate
			{
				// Application.OpenForms also holds the form under test, so only a visible instance
				// of T is acted on.
				foreach (Form f in Application.OpenForms)
				{
					if (f is T && f.Visible)
					{
						// The timer is stopped before act, so act runs once; if no such form ever
						// shows, the timer keeps ticking.
						t.Stop();
						act((T)f);
						return;
					}
				}
			};
			t.Start();
		}

		// A line with a site, two varieties and units for group 01 (spare item 1 named when given).
		PgConnect oraCn;
		ineConfigData cfg;
		/// <summary>
		/// u is the per-test suffix from TestDb.Unique; every code this class inserts ends with it,
		/// so one test's rows are told apart from any other rows by their codes.
		/// </summary>
		string u, site, hinA, hinB;

		/// <summary>
		/// kanriCode goes to TestDb.Connect; the tests pass "2" for a user whose change buttons
		/// come up disabled and keep "0" for one who may save.
		/// </summary>
		void Line(string yobimei = "", string kanriCode = "0")
		{
			oraCn = TestDb.Connect(out cfg, kanriCode);
			u = TestDb.Unique();
			// cfg.ineCode is set before any insert, so every row below belongs to this line.
			cfg.ineCode = "B" + u;
			site = "S" + u;
			hinA = "HA" + u;
			hinB = "HB" + u;
			// The form shows kenMei and cyousachiMei joined by a space, for example "県<u> 場" in
			// grid column 3. The items in cboCyousa begin with the site code and a space.
			oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenMei, cyousachiMei) VALUES ('" + cfg.ineCode + "', '" + site + "', '県" + u + "', '場')");
			// Each variety's name is "品" plus its code, which is what Add types into the variety
			// box.
			foreach (string h in new[] { hinA, hinB })
				oraCn.Execute("INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei) VALUES ('" + h + "', 'C" + h + "', '品" + h + "')");
			// The unit row must exist before the form opens; without one the form opens
			// frmSeibunTani first, as the test WithoutUnitsTheUnitDialogComesFirst… shows.
			Units("01", yobimei);
		}

		void Units(string hyoGroup, string yobimei)
		{
			// Only spare item 1 is named, with unit '01'; the other spare names stay unset, so
			// lblYobi2 starts hidden.
			oraCn.Execute("INSERT INTO seibunTani (ineCode, hyoGroup, yobimei01, yobi01) VALUES ('" + cfg.ineCode + "', '" + hyoGroup + "', '" + yobimei + "', '01')");
		}

		frmSeibun Open()
		{
			frmSeibun f = new frmSeibun(oraCn, cfg);
			f.Show();
			return f;
		}

		// The user picks the site, types the variety's name (it resolves on leaving the box), the year (or 平均) and
		// the protein content, then presses 登録.
		static void Add(frmSeibun f, string site, string hinsyu, string nen, string tanpaku)
		{
			// Searching for the code plus a space picks the item for this site rather than one
			// whose code merely starts with it.
			ComboBox cbo = Field<usComboBox>(f, "cboCyousa").cbo;
			cbo.SelectedIndex = cbo.FindString(site + " ");
			// The variety box gets focus and then loses it to txtTanpaku; that move is the leaving
			// of the box that turns the typed name into a variety.
			Field<usCboHinsyu>(f, "cboHinsyu").cbo.Focus();
			Field<usCboHinsyu>(f, "cboHinsyu").cbo.Text = hinsyu;
			Field<usTextNumber>(f, "txtTanpaku").Focus();
			Field<usTextYYYY>(f, "txtShiken").Text = nen;
			// The average box is checked exactly when the year is empty, so Add with "" saves an
			// average row (A001, A002, …) instead of a year row.
			Field<CheckBox>(f, "chkHeikin").Checked = nen == "";
			Field<usTextNumber>(f, "txtTanpaku").Text = tanpaku;
			Click(f, "btInsert");
		}

		string Live(string where = "")
		{
			// Each live row becomes group/year/variety/protein/amylose/spare 1/note, and the rows
			// are joined by commas in key order; NULL numbers become empty, e.g.
			// "01/2003/HA…/6///". The where text is appended after del_flag, so it must begin with
			// " AND".
			oraCn.Select("SELECT string_agg(hyoGroup || '/' || ikuseiNen || '/' || hikakuCode || '/' || COALESCE(tanpaku::text, '') || '/' || COALESCE(amirosu::text, '') || '/' || yobi01 || '/' || bikou, ',' ORDER BY hyoGroup, ikuseiNen, hikakuCode)"
				+ " FROM seibun WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = false" + where);
			// With no live rows string_agg yields NULL, and DBNull reads back as an empty string;
			// tests compare to "" after refused inserts.
			return oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
		}

		string Scalar(string sql)
		{
			// Returns the first column of the first row as text, or null when the query returns no
			// row.
			oraCn.Select(sql);
			return oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
		}

		static void Load(C1FlexGrid flx, int row, bool enter = false)
		{
			// Column 0 of the row is selected, then the grid's protected handler is raised through
			// TestDb.Raise, as a user's double-click or Enter key would.
			flx.Select(row, 0);
			if (enter) TestDb.Raise(flx, "OnKeyDown", new KeyEventArgs(Keys.Return));
			else TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
		}

		[Fact]
		public void MenuOpensTheFormForTheChosenLine()
		{
			Line();
			// The row is written straight to the table, so the form opened from the menu must read
			// it from the database.
			oraCn.Execute("INSERT INTO seibun (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, tanpaku) VALUES ('" + cfg.ineCode + "', '01', '" + site + "', '2001', '" + hinA + "', 6.5)");
			frmMenu menu = new frmMenu(oraCn, cfg);
			menu.Show();
			Button bt = null;
			// bt stays null if no menu button carries this caption, and the PerformClick below
			// then throws.
			foreach (Control c in menu.pnlMenu.Controls) if (c.Text == "成分調査") bt = (Button)c;
			string shown = null;
			// Armed before the click; row 1 of the list gives the variety name in column 4 and the
			// protein in column 6, and then the form is closed.
			WhenOpen<frmSeibun>(f => { shown = Field<C1FlexGrid>(f, "flxIchiran")[1, 4] + "/" + Field<C1FlexGrid>(f, "flxIchiran")[1, 6]; f.Close(); });
			bt.PerformClick();
			Assert.Equal("品" + hinA + "/6.5", shown);
			menu.Close();
		}

		[Fact]
		public void NewRowIsSavedAndListedAndTheYearMovesOn()
		{
			// Naming spare item 1 makes lblYobi1 and the header of grid column 10 show 食味.
			Line("食味");
			frmSeibun f = Open();
			Assert.Equal("食味", Field<Label>(f, "lblYobi1").Text);
			Assert.False(Field<Label>(f, "lblYobi2").Visible);
			// Amylose, spare item and note are typed first, because Add only fills in the site,
			// variety, year and protein.
			Field<usTextNumber>(f, "txtAmirosu").Text = "18.2";
			Field<usTextJpn>(f, "txtYobi1").Text = "良" + u;
			Field<usTextJpn>(f, "txtBikou").Text = "備考" + u;
			Add(f, "S" + u, "品" + hinA, "2003", "6.8");

			Assert.Equal("01/2003/" + hinA + "/6.8/18.2/良" + u + "/備考" + u, Live());
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Two rows are the header row and the one saved row.
			Assert.Equal(2, flx.Rows.Count);
			Assert.Equal("県" + u + " 場", flx[1, 3]);
			Assert.Equal("品" + hinA, flx[1, 4]);
			Assert.Equal("2003", flx[1, 5]);
			Assert.Equal("食味", flx[0, 10]);
			Assert.Equal("良" + u, flx[1, 10]);
			Assert.Equal("備考", flx[0, 11]);
			Assert.Equal("備考" + u, flx[1, 11]);
			// After a save the year moves on by one (2003 to 2004) and the protein box is emptied
			// for the next entry.
			Assert.Equal("2004", Field<usTextYYYY>(f, "txtShiken").Text);
			Assert.Equal("", Field<usTextNumber>(f, "txtTanpaku").Text);
			f.Close();
		}

		[Fact]
		public void AverageRowsAreNumberedA001ThenA002()
		{
			Line();
			frmSeibun f = Open();
			// Both rows have an empty year, so they become A001 and A002. Grid column 5 shows 平均
			// with the number, so A002 shows as 平均2.
			Add(f, site, "品" + hinA, "", "6");
			Add(f, site, "品" + hinA, "", "7");
			Assert.Equal("01/A001/" + hinA + "/6///,01/A002/" + hinA + "/7///", Live());
			Assert.Equal("平均2", Field<C1FlexGrid>(f, "flxIchiran")[2, 5]);
			f.Close();
		}

		[Fact]
		public void RequiredFieldsAndDuplicatesGetTheFormsMessages()
		{
			Line();
			frmSeibun f = Open();
			// Each click below leaves one more required field filled in: first the site is
			// missing, then the year, then the variety. The messages pile up without being
			// cleared, and nothing is saved.
			TestDb.Messages.Clear();
			Click(f, "btInsert");
			Assert.Contains("調査地を入力してください。", Messages());
			ComboBox cbo = Field<usComboBox>(f, "cboCyousa").cbo;
			cbo.SelectedIndex = cbo.FindString(site + " ");
			Click(f, "btInsert");
			Assert.Contains("試験年次を入力してください。", Messages());
			Field<usTextYYYY>(f, "txtShiken").Text = "2003";
			Click(f, "btInsert");
			Assert.Contains("品種を入力してください。", Messages());
			Assert.Equal("", Live());

			Add(f, site, "品" + hinA, "2003", "6");
			TestDb.Messages.Clear();
			// The same site, year and variety a second time is refused; the first protein value,
			// 6, stays.
			Add(f, site, "品" + hinA, "2003", "7");
			Assert.Contains("データが重複しています。", Messages());
			Assert.Equal("01/2003/" + hinA + "/6///", Live());
			f.Close();
		}

		[Fact]
		public void DoubleClickLoadsARowThatIsThenChanged()
		{
			Line();
			frmSeibun f = Open();
			Add(f, site, "品" + hinA, "2003", "6");
			// Loading a row locks the variety box, which is part of the row's key.
			Load(Field<C1FlexGrid>(f, "flxIchiran"), 1);
			Assert.Equal("2003", Field<usTextYYYY>(f, "txtShiken").Text);
			Assert.Equal("6", Field<usTextNumber>(f, "txtTanpaku").Text);
			Assert.False(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);

			TestDb.Messages.Clear();
			Field<usTextNumber>(f, "txtTanpaku").Text = "6.4";
			Click(f, "btInsert");
			// After the confirmation the old row remains with del_flag true and a new live row
			// holds 6.4, which is why exactly one deleted row is counted.
			Assert.Contains("データの更新をします。よろしいですか？", Messages());
			Assert.Equal("01/2003/" + hinA + "/6.4///", Live());
			Assert.Equal("1", Scalar("SELECT COUNT(*) FROM seibun WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = true"));
			Assert.True(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);
			f.Close();
		}

		[Fact]
		public void EnterLoadsAnAverageRowAndClearEmptiesTheFields()
		{
			Line();
			frmSeibun f = Open();
			Add(f, site, "品" + hinA, "", "6");
			// Enter on an average row checks chkHeikin, shows its code A001 in lblHeikin and locks
			// the site.
			Load(Field<C1FlexGrid>(f, "flxIchiran"), 1, true);
			Assert.True(Field<CheckBox>(f, "chkHeikin").Checked);
			Assert.Equal("A001", Field<Label>(f, "lblHeikin").Text);
			Assert.Equal("6", Field<usTextNumber>(f, "txtTanpaku").Text);
			Assert.False(Field<usComboBox>(f, "cboCyousa").Enabled);

			// btNew empties the fields and unlocks the site again.
			Click(f, "btNew");
			Assert.Equal("", Field<usTextNumber>(f, "txtTanpaku").Text);
			Assert.False(Field<CheckBox>(f, "chkHeikin").Checked);
			Assert.True(Field<usComboBox>(f, "cboCyousa").Enabled);
			Assert.Equal("", Field<Label>(f, "lblHeikin").Text);
			f.Close();
		}

		[Fact]
		public void DeleteRemovesTheLoadedRow()
		{
			Line();
			frmSeibun f = Open();
			Add(f, site, "品" + hinA, "2003", "6");
			Add(f, site, "品" + hinB, "2003", "7");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Load(flx, 2);
			// The deleted row stays in the table with del_flag true; the grid keeps its header and
			// the row for hinA.
			Click(f, "btDelete");
			Assert.Equal("01/2003/" + hinA + "/6///", Live());
			Assert.Equal(hinB, Scalar("SELECT hikakuCode FROM seibun WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = true"));
			Assert.Equal(2, flx.Rows.Count);
			f.Close();
		}

		[Fact]
		public void HidingShowsOnlyColumnsWithValuesAlsoAfterAnInsert()
		{
			Line();
			frmSeibun f = Open();
			Add(f, site, "品" + hinA, "2003", "6");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// With chkKakusu on, only columns holding a value stay visible: protein (6) and the
			// variety (4) are shown, amylose (8) is hidden.
			Field<CheckBox>(f, "chkKakusu").Checked = true;
			Assert.True(flx.Cols[6].Visible);
			Assert.False(flx.Cols[8].Visible);
			Assert.True(flx.Cols[4].Visible);

			// The amylose value typed here goes into the next Add, so column 8 turns visible after
			// that insert, while column 7 stays hidden until the box is unchecked.
			Field<usTextNumber>(f, "txtAmirosu").Text = "18";
			Add(f, site, "品" + hinB, "2003", "7");
			Assert.True(flx.Cols[8].Visible);
			Assert.False(flx.Cols[7].Visible);
			Field<CheckBox>(f, "chkKakusu").Checked = false;
			Assert.True(flx.Cols[7].Visible);
			f.Close();
		}

		[Fact]
		public void UnitButtonSavesSpareItemsAndTheListShowsThem()
		{
			Line();
			frmSeibun f = Open();
			Assert.False(Field<Label>(f, "lblYobi2").Visible);
			Field<usTextJpn>(f, "txtBikou").Text = "備考" + u;
			Add(f, site, "品" + hinA, "2003", "6");
			// In the dialog, spare item 2 is named 粘り with the unit whose item starts with "02 ",
			// and 更新 saves it before the dialog closes.
			WhenOpen<frmSeibunTani>(d =>
			{
				Field<usTextJpn>(d, "txtYobi2").Text = "粘り";
				ComboBox cbo = Field<usComboBox>(d, "cboTani2").cbo;
				cbo.SelectedIndex = cbo.FindString("02 ");
				Click(d, "btUpdate");
			});
			Click(f, "btTani");
			Assert.True(Field<Label>(f, "lblYobi2").Visible);
			Assert.Equal("粘り", Field<Label>(f, "lblYobi2").Text);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Spare item 1 has no name on this line, so the header of column 10 shows the second
			// item's name, and the note stays in column 11.
			Assert.Equal("粘り", flx[0, 10]);
			Assert.Equal("備考" + u, flx[1, 11]);
			Assert.Equal("粘り/02", Scalar("SELECT yobimei02 || '/' || yobi02 FROM seibunTani WHERE ineCode = '" + cfg.ineCode + "' AND hyoGroup = '01' AND del_flag = false"));
			f.Close();
		}

		[Fact]
		public void UnitDialogShowsTheSavedItemsAndEntryUsersCannotSave()
		{
			Line("食味");
			// The dialog is built directly for group 01 and fills its fields from the saved unit
			// row.
			frmSeibunTani d = new frmSeibunTani(oraCn, cfg, "01");
			d.Show();
			Assert.Equal("食味", Field<usTextJpn>(d, "txtYobi1").Text);
			Assert.Equal("01", Field<usComboBox>(d, "cboTani1").getCode());
			Assert.Equal(2, Field<usComboBox>(d, "cboTani3").cbo.Items.Count);
			Assert.True(Field<Button>(d, "btUpdate").Enabled);
			d.Close();

			// The user code is changed after connecting, and the dialog opened next has its update
			// button disabled.
			cfg.kanriCode = "2";
			d = new frmSeibunTani(oraCn, cfg, "01");
			d.Show();
			Assert.False(Field<Button>(d, "btUpdate").Enabled);
			d.Close();
		}

		[Fact]
		public void WithoutUnitsTheUnitDialogComesFirstAndTheFormClosesWhenNoneIsSaved()
		{
			ineConfigData c;
			// A fresh line code with no unit row, so opening the form first opens the unit dialog.
			PgConnect cn = TestDb.Connect(out c);
			c.ineCode = "B" + TestDb.Unique();
			bool asked = false;
			// The dialog is closed without saving; the form is then either disposed or not
			// visible.
			WhenOpen<frmSeibunTani>(d => { asked = true; d.Close(); });
			frmSeibun f = new frmSeibun(cn, c);
			f.Show();
			Assert.True(asked);
			Assert.True(f.IsDisposed || !f.Visible);
		}

		[Fact]
		public void EntryUsersCannotChangeData()
		{
			// With user code "2", every change button is disabled, and the Excel export stays
			// enabled.
			Line("", "2");
			frmSeibun f = Open();
			Assert.False(Field<Button>(f, "btInsert").Enabled);
			Assert.False(Field<Button>(f, "btDelete").Enabled);
			Assert.False(Field<Button>(f, "btTani").Enabled);
			Assert.True(Field<Button>(f, "btExcelOut").Enabled);
			f.Close();
		}

		[Fact]
		public void TableSwitchShowsTheChosenGroup()
		{
			Line();
			// Group 02 gets its own unit row, naming spare item 1 香り. The two title rows name
			// groups 01 and 02 of table 0015.
			Units("02", "香り");
			oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup) VALUES ('" + cfg.ineCode + "', '0015', '01', '表一" + u + "', '01')");
			oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup) VALUES ('" + cfg.ineCode + "', '0015', '02', '表二" + u + "', '01')");
			frmSeibun f = Open();
			Add(f, site, "品" + hinA, "2003", "6");
			// The subtitle is 成分調査, a full-width space and the current group's title.
			Assert.Equal("成分調査　表一" + u, Field<Label>(f, "lblSubTitle").Text);

			WhenOpen<frmTitle>(d =>
			{
				C1FlexGrid g = Field<C1FlexGrid>(d, "flxIchiran");
				// Selects the list row whose column 0 is "02", then presses the dialog's change
				// button.
				for (int r = 1; r < g.Rows.Count; r++) if ("02".Equals(g[r, 0])) g.Select(r, 0);
				Click(d, "btChenge");
			});
			Click(f, "btChgHyo");
			Assert.Equal("成分調査　表二" + u, Field<Label>(f, "lblSubTitle").Text);
			Assert.Equal("香り", Field<Label>(f, "lblYobi1").Text);
			// Group 02 has no rows yet, so only the header row is left, and the next insert is
			// written under group 02.
			Assert.Equal(1, Field<C1FlexGrid>(f, "flxIchiran").Rows.Count);
			Add(f, site, "品" + hinB, "2005", "7");
			Assert.Equal("02/2005/" + hinB + "/7///", Live(" AND hyoGroup = '02'"));
			f.Close();
		}

		[Fact]
		public void NotesAreShownAndReadAgainAfterTheNotesDialog()
		{
			Line();
			string code = "B1" + u;
			// A kubun C002 row gives the heading of a note and a bunsyo row gives its text; the
			// label shows heading, newline, text, newline for each text.
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', '" + code + "', '注" + u + "', 1)");
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + cfg.ineCode + "', '0015', '01', '" + code + "', 1, '最初')");
			frmSeibun f = Open();
			Assert.Equal("注" + u + "\n最初\n", Field<Label>(f, "lblCyusyaku").Text);

			// The second text is added straight to the table; closing the notes dialog is enough
			// for the form to read the notes again.
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + cfg.ineCode + "', '0015', '01', '" + code + "', 2, '追加')");
			WhenOpen<frmCyusyaku>(d => d.Close());
			Click(f, "btCyusyaku");
			Assert.Equal("注" + u + "\n最初\n注" + u + "\n追加\n", Field<Label>(f, "lblCyusyaku").Text);
			f.Close();
		}

		[Fact]
		public void EnlargedListShowsTheRowsTitleAndNotes()
		{
			Line();
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', 'B1" + u + "', '注" + u + "', 1)");
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + cfg.ineCode + "', '0015', '01', 'B1" + u + "', 1, '最初')");
			frmSeibun f = Open();
			Add(f, site, "品" + hinA, "2003", "6");
			string seen = null;
			WhenOpen<frmIchiran>(d =>
			{
				C1FlexGrid g = Field<C1FlexGrid>(d, "flxIchiran");
				// Carriage returns are removed from the dialog's note box so that it compares with
				// the label's newline form.
				seen = d.Text + "|" + g[1, 4] + "|" + g[1, 6] + "|" + Field<TextBox>(d, "txtCyusyaku").Text.Replace("\r", "");
				d.Close();
			});
			Click(f, "btKakudai");
			Assert.Equal(f.Text + "|品" + hinA + "|6|注" + u + "\n最初\n", seen);
			f.Close();
		}

		[Fact]
		public void WebPreviewHandsTheAddressToTheDesktop()
		{
			Line();
			string dir = Path.Combine(Path.GetTempPath(), "seibun" + u);
			Directory.CreateDirectory(dir);
			string log = Path.Combine(dir, "url");
			// A script named xdg-open, put first on PATH, writes its arguments to the url file.
			// The ":" separator is the Unix PATH form.
			File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$@\" > " + log + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
			try
			{
				frmSeibun f = Open();
				Click(f, "btWebPreview");
				// Waits up to 50 times 100 ms, five seconds in all, for the script to run.
				for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
				Assert.Equal(cfg.ine_web_home + "/cgi-bin/ine.cgi?action=seibun&ineCode=" + cfg.ineCode, File.ReadAllText(log).Trim());
				f.Close();
			}
			finally
			{
				// PATH is restored and the folder removed even when an assertion fails, so later
				// tests run without the script.
				Environment.SetEnvironmentVariable("PATH", path);
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ExcelExportWritesTheTableAndImportReadsItBack()
		{
			Line("食味");
			string code = "B1" + u;
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', '" + code + "', '注" + u + "', 1)");
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + cfg.ineCode + "', '0015', '01', '" + code + "', 1, '注釈" + u + "')");
			frmSeibun f = Open();
			Field<usTextJpn>(f, "txtYobi1").Text = "良";
			Add(f, site, "品" + hinA, "2003", "6.5");
			Field<usTextNumber>(f, "txtAmirosu").Text = "19";
			Add(f, site, "品" + hinB, "", "7");
			string file = Path.Combine(Path.GetTempPath(), "seibun" + u + ".xlsx");
			// ExcelSankou.fileName is set before each Excel button press.
			ExcelSankou.fileName = file;
			Click(f, "btExcelOut");

			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// The sheet is named 成分調査 plus the group code. Row 1 holds the title, row 2 the
				// item names and row 3 the units as "code : name". Data starts at row 4: site,
				// variety and year or 平均n in columns 1 to 3, protein in 4, amylose in 6, spare
				// items in 8 and 9, and the note in 18. The notes follow the data after one empty
				// row.
				ExcelWorksheet ws = p.Workbook.Worksheets["成分調査01"];
				Assert.NotNull(ws);
				Assert.Equal("成分調査　", ws.Cells[1, 1].Text);
				Assert.Equal("蛋白質含有量", ws.Cells[2, 4].Text);
				Assert.Equal("食味", ws.Cells[2, 8].Text);
				Assert.Equal("01 : 数値", ws.Cells[3, 8].Text);
				Assert.Equal("備考", ws.Cells[2, 18].Text);
				Assert.Equal(site + " : 県" + u + " 場", ws.Cells[4, 1].Text);
				Assert.Equal(hinA + " : 品" + hinA, ws.Cells[4, 2].Text);
				Assert.Equal("2003", ws.Cells[4, 3].Text);
				Assert.Equal("6.5", ws.Cells[4, 4].Text);
				Assert.Equal("良", ws.Cells[4, 8].Text);
				Assert.Equal("平均1", ws.Cells[5, 3].Text);
				Assert.Equal("19", ws.Cells[5, 6].Text);
				Assert.Equal("注" + u, ws.Cells[7, 1].Text);
				Assert.Equal("注釈" + u, ws.Cells[8, 1].Text);

				// The user edits the sheet: a subtitle, another protein value, a second spare item, a new year row
				// in place of the average, and another note text.
				ws.Cells[1, 1].Value = "成分調査　表題" + u;
				ws.Cells[4, 4].Value = "6.6";
				ws.Cells[2, 9].Value = "香り";
				ws.Cells[4, 9].Value = "強";
				// Changing the average row's 平均1 to a year turns it into a year row, as the check
				// after the import shows.
				ws.Cells[5, 3].Value = "2004";
				ws.Cells[8, 1].Value = "新しい注釈";
				p.Save();
			}
			ExcelSankou.fileName = file;
			Click(f, "btExcelIn");
			File.Delete(file);

			// The import saved the protein change, replaced A001 by 2004 and kept the amylose 19.
			// The spare value 強 is not part of Live, so it is checked in the grid.
			Assert.Equal("01/2003/" + hinA + "/6.6//良/,01/2004/" + hinB + "/7/19//", Live());
			// The title is stored without the 成分調査 prefix, and the new spare item name goes into
			// seibunTani.
			Assert.Equal("表題" + u, Scalar("SELECT title FROM title WHERE ineCode = '" + cfg.ineCode + "' AND hyoCode = '0015' AND del_flag = false"));
			Assert.Equal("食味/香り", Scalar("SELECT yobimei01 || '/' || yobimei02 FROM seibunTani WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = false"));
			Assert.Equal("成分調査　表題" + u, Field<Label>(f, "lblSubTitle").Text);
			Assert.Equal("香り", Field<Label>(f, "lblYobi2").Text);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// With a second spare item, column 11 holds that item's value.
			Assert.Equal("強", flx[1, 11]);
			Assert.Equal("2004", flx[2, 5]);
			Assert.Equal("注" + u + "\n新しい注釈\n", Field<Label>(f, "lblCyusyaku").Text);
			f.Close();
		}

		[Fact]
		public void ExcelImportWithAWrongNumberChangesNothing()
		{
			Line();
			frmSeibun f = Open();
			Add(f, site, "品" + hinA, "2003", "6");
			string file = Path.Combine(Path.GetTempPath(), "seibun" + u + ".xlsx");
			ExcelSankou.fileName = file;
			Click(f, "btExcelOut");
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// A non-number in amylose (row 4, column 6) is refused with a message naming its
				// row and item, and no row changes.
				p.Workbook.Worksheets["成分調査01"].Cells[4, 6].Value = "多い";
				p.Save();
			}
			TestDb.Messages.Clear();
			ExcelSankou.fileName = file;
			Click(f, "btExcelIn");
			File.Delete(file);
			Assert.Contains("4行目の「ｱﾐﾛｰｽ含有量」の値「多い」が数値ではありません。", Messages());
			Assert.Equal("01/2003/" + hinA + "/6///", Live());
			f.Close();
		}
	}
}

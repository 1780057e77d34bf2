/*
 * Drives frmSeiiku (table 0007, stored in seiiku) and frmSyukaku (table 0008, stored in
 * syukakubutsu) and their unit dialogs through their controls, checking the database rows and the
 * grid. MakeLine builds a fresh line for each test: a site, two varieties ordered in sortHinsyu, a
 * title and a unit row, and it points ineConfig at that line. OpenForm connects, calls MakeLine,
 * runs an optional callback that writes rows before the form reads them, and shows the form. A
 * dialog opened by a click is driven by arming OnDialog before that click. Messages empties
 * TestDb.Messages on each read, so each call sees only the messages since the last one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using winIneDB;
using Xunit;

namespace winIneDB.Tests
{
	// frmSeiiku (生育調査成績, 0007) and frmSyukaku (収穫物調査成績, 0008) with their unit dialogs, on a line made
	// for each test: two varieties in the display order of group 01, one site, and the group's unit row.
	public class SeiikuSyukakuTests
	{
		public class Line
		{
			/// <summary>
			/// u is the unique suffix that all other codes and names of the line end with.
			/// </summary>
			public string u, ineCode, site, siteName, hinsyuA, hinsyuB, nameA, nameB;
		}

		// The line, its varieties and site, the title of group 01 and its unit row (one named spare item).
		internal static Line MakeLine(PgConnect oraCn, ineConfigData ineConfig, string hyoCode)
		{
			Line l = new Line();
			l.u = TestDb.Unique();
			l.ineCode = "L" + l.u;
			l.hinsyuA = "A" + l.u; l.nameA = "品種A" + l.u;
			l.hinsyuB = "B" + l.u; l.nameB = "品種B" + l.u;
			// The site code drops the first four characters of u, so u must be at least four
			// characters long or Substring throws.
			l.site = "C" + l.u.Substring(4); l.siteName = "場" + l.u;
			// The line itself is also an ineMaster row, with an empty variety name.
			Exec(oraCn, "INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei) VALUES ('" + l.ineCode + "', '系" + l.u + "', '')");
			Exec(oraCn, "INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei) VALUES ('" + l.hinsyuA + "', 'A系" + l.u + "', '" + l.nameA + "')");
			Exec(oraCn, "INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei) VALUES ('" + l.hinsyuB + "', 'B系" + l.u + "', '" + l.nameB + "')");
			// sortNo 1 and 2 put variety A before variety B in group 01.
			Exec(oraCn, "INSERT INTO sortHinsyu (ineCode, hyoGroup, sortNo, hikakuCode) VALUES ('" + l.ineCode + "', '01', 1, '" + l.hinsyuA + "')");
			Exec(oraCn, "INSERT INTO sortHinsyu (ineCode, hyoGroup, sortNo, hikakuCode) VALUES ('" + l.ineCode + "', '01', 2, '" + l.hinsyuB + "')");
			Exec(oraCn, "INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup) VALUES ('" + l.ineCode + "', '" + hyoCode + "', '01', '表題" + l.u + "', '01')");
			Exec(oraCn, "INSERT INTO cyousachi (ineCode, cyousachi, kenMei, cyousachiMei) VALUES ('" + l.ineCode + "', '" + l.site + "', '県" + l.u + "', '" + l.siteName + "')");
			AddTani(oraCn, l, hyoCode, "01");
			// The config is pointed at the line only after all rows exist. ikuseichi is the site
			// the entry goes back to after 新規, as ClearPutsTheEntryBackToANewRowAtTheLinesSite
			// checks.
			ineConfig.ineCode = l.ineCode;
			ineConfig.ikuseichi = l.site;
			return l;
		}

		// The group's units: the template's choices and one spare item 予備A (a number).
		internal static void AddTani(PgConnect oraCn, Line l, string hyoCode, string hyoGroup)
		{
			// Any table code other than 0007 gets the 0008 unit row. For 0007, the three length
			// items use unit '01' and the scored items use 'S005'; for 0008, five weights use '01'
			// and genmaiSenryujyu uses '02'. Both name spare item 1 予備A.
			if (hyoCode == "0007")
				Exec(oraCn, "INSERT INTO seiikuTani (ineCode, hyoGroup, kancyou, hocyou, hosu, toufukuteido, datsuryusei, haimochi, hoimochi, shirahagare, shimahagare, inewaika, mongare, gomahagare, yobimei01, yobi01)"
					+ " VALUES ('" + l.ineCode + "', '" + hyoGroup + "', '01', '01', '01', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', '予備A', '01')");
			else
				Exec(oraCn, "INSERT INTO syukakubutsuTani (ineCode, hyoGroup, zenjyu, seigenmaijyu, kuzumaijyu, warajyu, seimomijyu, genmaiSenryujyu, yobimei01, yobi01)"
					+ " VALUES ('" + l.ineCode + "', '" + hyoGroup + "', '01', '01', '01', '01', '01', '02', '予備A', '01')");
		}

		internal static void Exec(PgConnect oraCn, string sql)
		{
			// Every write must affect exactly one row, so a setup insert, or the DELETE in the
			// menu test, that matches no row or several rows fails the test at once.
			Assert.Equal(1, oraCn.Execute(sql));
		}

		internal static string Value(PgConnect oraCn, string sql)
		{
			// The query must succeed; the result is null when it returns no row, which tests use
			// to check that no live row is left, and a NULL column reads as "".
			Assert.True(oraCn.Select(sql));
			return oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
		}

		internal static T Ctl<T>(Form f, string name)
		{
			return TestDb.Field<T>(f, name);
		}

		// The user picks a variety from the list and leaves the field (its Validating sets the variety code).
		internal static void Pick(Form f, string name)
		{
			usCboHinsyu cbo = Ctl<usCboHinsyu>(f, "cboHinsyu");
			// FindString matches on the start of the item text, and the assertion fails the test
			// if no item starts with the name.
			int i = cbo.cbo.FindString(name);
			Assert.True(i >= 0);
			cbo.cbo.Text = cbo.cbo.Items[i].ToString();
			// ValidateChildren runs each child's Validating, which sets the variety code from the
			// text.
			f.ValidateChildren();
		}

		// A double-click (or Enter) on a grid row.
		internal static void Open(Form f, int row, bool enter = false)
		{
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			// Column 6 of the row is selected before the handler is raised.
			flx.Select(row, 6);
			if (enter)
				TestDb.Raise(flx, "OnKeyDown", new KeyEventArgs(Keys.Return));
			else
				TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
		}

		// Runs act on the dialog of type T as soon as the form under test opens it (ShowDialog), then lets it close.
		internal static void OnDialog<T>(Action<T> act) where T : Form
		{
			// Works like waiting for a form, but ticks every 200 ms and closes the dialog after
			// act if it is still visible, so the opener's ShowDialog returns even when act leaves
			// the dialog open.
			Timer t = new Timer { Interval = 200 };
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is T && f.Visible)
					{
						t.Stop();
						act((T)f);
						if (f.Visible) f.Close();
						return;
					}
				}
			};
			t.Start();
		}

		static string Messages()
		{
			string s = string.Join("\n", TestDb.Messages);
			// Clearing here lets a call whose result is ignored empty the list before a step.
			TestDb.Messages.Clear();
			return s;
		}

		// The form of the table (0007 frmSeiiku, 0008 frmSyukaku) on a new line, shown.
		static Form OpenForm(string hyoCode, out PgConnect oraCn, out Line l, out ineConfigData ineConfig, Action<PgConnect, Line> rows = null)
		{
			oraCn = TestDb.Connect(out ineConfig);
			l = MakeLine(oraCn, ineConfig, hyoCode);
			// The rows callback runs after the line exists and before the form is built, so the
			// form loads those rows when it opens.
			if (rows != null) rows(oraCn, l);
			// The cast gives both branches of the conditional the type Form.
			Form f = hyoCode == "0007" ? (Form)new frmSeiiku(oraCn, ineConfig) : new frmSyukaku(oraCn, ineConfig);
			f.Show();
			return f;
		}

		static Form OpenForm(string hyoCode, out PgConnect oraCn, out Line l, Action<PgConnect, Line> rows = null)
		{
			ineConfigData ineConfig;
			return OpenForm(hyoCode, out oraCn, out l, out ineConfig, rows);
		}

		static string Table(string hyoCode)
		{
			// The unit tables are these names plus "Tani", as the menu test's DELETE shows.
			return hyoCode == "0007" ? "seiiku" : "syukakubutsu";
		}

		// A data row as an earlier entry left it: one value column set.
		internal static void AddRow(PgConnect oraCn, Line l, string hyoCode, string hyoGroup, string year, string hinsyu, string col, string value)
		{
			// value is put into the SQL as written, so text needs its quotes ("'x'") and numbers
			// do not ("10"). The note becomes 備考 plus the year, e.g. 備考2020, which the unit dialog
			// tests look for.
			Exec(oraCn, "INSERT INTO " + Table(hyoCode) + " (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, " + col + ", bikou)"
				+ " VALUES ('" + l.ineCode + "', '" + hyoGroup + "', '" + l.site + "', '" + year + "', '" + hinsyu + "', " + value + ", '備考" + year + "')");
		}

		static frmSyukaku OpenSyukaku(out PgConnect oraCn, out Line l)
		{
			ineConfigData ineConfig;
			oraCn = TestDb.Connect(out ineConfig);
			l = MakeLine(oraCn, ineConfig, "0008");
			frmSyukaku f = new frmSyukaku(oraCn, ineConfig);
			f.Show();
			return f;
		}

		static void TypeSyukaku(frmSyukaku f, string year, string hinsyu, string zenjyu)
		{
			// A null year or variety leaves that field as it is; the 全重 weight is always set.
			if (year != null) Ctl<usTextYYYY>(f, "txtShiken").Text = year;
			if (hinsyu != null) Pick(f, hinsyu);
			Ctl<usTextNumber>(f, "txtZenjyu").Text = zenjyu;
		}

		[Fact]
		public void SyukakuRowIsAddedLoadedChangedAndDeleted()
		{
			PgConnect oraCn; Line l;
			frmSyukaku f = OpenSyukaku(out oraCn, out l);
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal("予備A", Ctl<Label>(f, "lblYobi1").Text);
			// Unit '01' for 全重 shows as kg/a.
			Assert.Equal("kg/a", Ctl<Label>(f, "lblZenjyu").Text);

			TypeSyukaku(f, "2020", l.nameA, "55.5");
			Ctl<usTextJpn>(f, "txtYobi1").Text = "あり";
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Equal("55.5", Value(oraCn, "SELECT zenjyu FROM syukakubutsu WHERE ineCode = '" + l.ineCode + "' AND ikuseiNen = '2020' AND hikakuCode = '" + l.hinsyuA + "' AND del_flag = false"));
			Assert.Equal(2, flx.Rows.Count);
			// In the 0008 grid, column 5 holds the variety name, 12 全重 and 23 spare item 1.
			Assert.Equal(l.nameA, flx[1, 5]);
			Assert.Equal("55.5", flx[1, 12]);
			Assert.Equal("あり", flx[1, 23]);
			// After a save the year moves on by one, from 2020 to 2021.
			Assert.Equal("2021", Ctl<usTextYYYY>(f, "txtShiken").Text);

			// Double-click loads the row and locks its key; a changed value is saved over it.
			Open(f, 1);
			// The loaded row puts its year back and locks it, so the save changes the same row and
			// the grid keeps two rows.
			Assert.Equal("55.5", Ctl<usTextNumber>(f, "txtZenjyu").Text);
			Assert.Equal("2020", Ctl<usTextYYYY>(f, "txtShiken").Text);
			Assert.False(Ctl<usTextYYYY>(f, "txtShiken").Enabled);
			Ctl<usTextNumber>(f, "txtZenjyu").Text = "60.1";
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Equal("60.1", Value(oraCn, "SELECT zenjyu FROM syukakubutsu WHERE ineCode = '" + l.ineCode + "' AND ikuseiNen = '2020' AND del_flag = false"));
			Assert.Equal(2, flx.Rows.Count);

			// Enter loads it too; 削除 removes it.
			Open(f, 1, true);
			Assert.Equal("60.1", Ctl<usTextNumber>(f, "txtZenjyu").Text);
			Ctl<Button>(f, "btDelete").PerformClick();
			// After the delete no live row is left, the grid has only its header and the year is
			// unlocked.
			Assert.Null(Value(oraCn, "SELECT zenjyu FROM syukakubutsu WHERE ineCode = '" + l.ineCode + "' AND del_flag = false"));
			Assert.Equal(1, flx.Rows.Count);
			Assert.True(Ctl<usTextYYYY>(f, "txtShiken").Enabled);
			f.Close();
		}

		[Fact]
		public void SyukakuEmptySiteYearOrVarietyGetsTheFormsMessage()
		{
			PgConnect oraCn; Line l;
			frmSyukaku f = OpenSyukaku(out oraCn, out l);
			// Empties the message list before the checks.
			Messages();
			Ctl<usComboBox>(f, "cboCyousa").Text = "";
			TypeSyukaku(f, "2020", l.nameA, "1");
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Contains("調査地を入力してください。", Messages());
			Ctl<usComboBox>(f, "cboCyousa").setCode(l.site);
			Ctl<usTextYYYY>(f, "txtShiken").Text = "";
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Contains("試験年次を入力してください。", Messages());
			Ctl<usTextYYYY>(f, "txtShiken").Text = "2020";
			// hinsyu is set to "" directly, so the variety counts as empty even though a name was
			// picked.
			Ctl<usCboHinsyu>(f, "cboHinsyu").hinsyu = "";
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Contains("品種を入力してください。", Messages());
			// The count also takes in deleted rows, so it shows that no row was ever written.
			Assert.Equal("0", Value(oraCn, "SELECT COUNT(*) FROM syukakubutsu WHERE ineCode = '" + l.ineCode + "'"));

			// The same site, year and variety twice is refused.
			AddRow(oraCn, l, "0008", "01", "2020", l.hinsyuA, "zenjyu", "1");
			Pick(f, l.nameA);
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Contains("調査地、品種名、試験年次で項目が重複します。", Messages());
			f.Close();
		}

		[Fact]
		public void SyukakuAverageIsComputedAndSavedAsAnAverageRow()
		{
			PgConnect oraCn; Line l;
			frmSyukaku f = OpenSyukaku(out oraCn, out l);
			AddRow(oraCn, l, "0008", "01", "2020", l.hinsyuA, "zenjyu", "50");
			AddRow(oraCn, l, "0008", "01", "2021", l.hinsyuA, "zenjyu", "61");
			Pick(f, l.nameA);
			// btSetAvg averages the picked variety's years, (50 + 61) / 2 = 55.5, and checks
			// chkHeikin.
			Ctl<Button>(f, "btSetAvg").PerformClick();
			Assert.True(Ctl<CheckBox>(f, "chkHeikin").Checked);
			Assert.Equal("55.5", Ctl<usTextNumber>(f, "txtZenjyu").Text);
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Equal("55.5", Value(oraCn, "SELECT zenjyu FROM syukakubutsu WHERE ineCode = '" + l.ineCode + "' AND ikuseiNen = 'A001' AND del_flag = false"));
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			// Rows 1 and 2 are the years and row 3 is the saved average A001, shown as 平均1.
			Assert.Equal("平均1", flx[3, 6]);
			f.Close();
		}

		[Fact]
		public void SyukakuUnitDialogRenamesSpareItemsAndTheListFollows()
		{
			PgConnect oraCn; Line l;
			frmSyukaku f = OpenSyukaku(out oraCn, out l);
			AddRow(oraCn, l, "0008", "01", "2020", l.hinsyuA, "zenjyu", "50");
			// btNew is pressed before the unit dialog is opened.
			Ctl<Button>(f, "btNew").PerformClick();
			OnDialog<frmSyukakuTani>(d =>
			{
				Assert.Equal("予備A", Ctl<usTextJpn>(d, "txtYobi1").Text);
				Ctl<usTextJpn>(d, "txtYobi2").Text = "追加" + l.u;
				// Code 02 for 全重 shows as g on the form.
				Ctl<usComboBox>(d, "cboZenjyu").setCode("02");
				Ctl<Button>(d, "btUpdate").PerformClick();
			});
			Ctl<Button>(f, "btTani").PerformClick();
			Assert.Equal("g", Ctl<Label>(f, "lblZenjyu").Text);
			Assert.Equal("追加" + l.u, Ctl<Label>(f, "lblYobi2").Text);
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			// Spare item 2 takes column 24 in the header, and the note moves to column 25.
			Assert.Equal("追加" + l.u, flx[0, 24]);
			Assert.Equal("備考2020", flx[1, 25]);
			f.Close();
		}

		[Fact]
		public void SyukakuUnitDialogNeedsTheWeightsAndResetFillsThemFromTheTemplate()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Line l = MakeLine(oraCn, ineConfig, "0008");
			Messages();
			// Group 02 has no unit row, so the dialog starts with the template's choices, where 全重
			// is 01.
			frmSyukakuTani d = new frmSyukakuTani(oraCn, ineConfig, "02");
			d.Show();
			Assert.Equal("01", Ctl<usComboBox>(d, "cboZenjyu").getCode());
			Ctl<usComboBox>(d, "cboZenjyu").Text = "";
			// With 全重 cleared, the save is refused with a message and nothing is written.
			Ctl<Button>(d, "btUpdate").PerformClick();
			Assert.Contains("全重が設定されていません。", Messages());
			// btReSet puts back the template's choice, and the next save writes the group 02 row.
			Ctl<Button>(d, "btReSet").PerformClick();
			Assert.Equal("01", Ctl<usComboBox>(d, "cboZenjyu").getCode());
			Ctl<Button>(d, "btUpdate").PerformClick();
			Assert.Equal("01", Value(oraCn, "SELECT zenjyu FROM syukakubutsuTani WHERE ineCode = '" + l.ineCode + "' AND hyoGroup = '02' AND del_flag = false"));
			d.Close();
		}

		static frmSeiiku OpenSeiiku(out PgConnect oraCn, out Line l)
		{
			return (frmSeiiku)OpenForm("0007", out oraCn, out l);
		}

		[Fact]
		public void SeiikuRowIsAddedLoadedChangedAndDeletedWithItsRipeningDays()
		{
			PgConnect oraCn; Line l;
			frmSeiiku f = OpenSeiiku(out oraCn, out l);
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			// Unit '01' for the length item shows as cm.
			Assert.Equal("cm", Ctl<Label>(f, "lblKancyo").Text);
			Assert.Equal("予備A", Ctl<Label>(f, "lblYobi1").Text);

			Ctl<usTextYYYY>(f, "txtShiken").Text = "2020";
			Pick(f, l.nameB);
			Ctl<usTextMMDD>(f, "txtSyusui").Text = "0801";
			Ctl<usTextMMDD>(f, "txtSeijyuku").Text = "0915";
			// Validating the dates fills in the ripening days: August 1 to September 15 is 30 days
			// left in August plus 15, that is 45.
			f.ValidateChildren();
			Assert.Equal("登熟日数 45日", Ctl<Label>(f, "lblToujyuku").Text);
			Ctl<usTextNumber>(f, "txtkancyo").Text = "81.5";
			// The lodging score is chosen by its code, which is also the value stored in
			// toufukuteido.
			Ctl<usComboBox>(f, "cboTaito").setCode("3.0");
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Equal("0915", Value(oraCn, "SELECT seijyukuki FROM seiiku WHERE ineCode = '" + l.ineCode + "' AND ikuseiNen = '2020' AND hikakuCode = '" + l.hinsyuB + "' AND del_flag = false"));
			Assert.Equal("3.0", Value(oraCn, "SELECT toufukuteido FROM seiiku WHERE ineCode = '" + l.ineCode + "' AND del_flag = false"));
			Assert.Equal(l.nameB, flx[1, 5]);
			// The 0007 grid shows the heading date as MM/DD in column 12, the days in 14 and the
			// length in 15.
			Assert.Equal("08/01", flx[1, 12]);
			Assert.Equal("45", flx[1, 14]);
			Assert.Equal("81.5", flx[1, 15]);

			Open(f, 1);
			Assert.Equal("0801", Ctl<usTextMMDD>(f, "txtSyusui").Text);
			Assert.Equal("登熟日数 45日", Ctl<Label>(f, "lblToujyuku").Text);
			// Loading the row restores the dates, works out the days again and selects the stored
			// score.
			Assert.Equal("3.0", Ctl<usComboBox>(f, "cboTaito").getCode());
			Ctl<usTextNumber>(f, "txtkancyo").Text = "90";
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Equal("90", Value(oraCn, "SELECT kancyou FROM seiiku WHERE ineCode = '" + l.ineCode + "' AND del_flag = false"));
			// Saving only the length keeps the stored score.
			Assert.Equal("3.0", Value(oraCn, "SELECT toufukuteido FROM seiiku WHERE ineCode = '" + l.ineCode + "' AND del_flag = false"));

			Open(f, 1, true);
			Ctl<Button>(f, "btDelete").PerformClick();
			Assert.Null(Value(oraCn, "SELECT kancyou FROM seiiku WHERE ineCode = '" + l.ineCode + "' AND del_flag = false"));
			Assert.Equal(1, flx.Rows.Count);
			f.Close();
		}

		[Fact]
		public void SeiikuEmptySiteYearOrVarietyGetsTheFormsMessage()
		{
			PgConnect oraCn; Line l;
			frmSeiiku f = OpenSeiiku(out oraCn, out l);
			// Empties the message list before the checks.
			Messages();
			Ctl<usTextYYYY>(f, "txtShiken").Text = "2020";
			Ctl<usComboBox>(f, "cboCyousa").Text = "";
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Contains("調査地を入力してください。", Messages());
			Ctl<usComboBox>(f, "cboCyousa").setCode(l.site);
			// This form checks the variety before the year: site first, then variety, then year,
			// unlike 0008, which checks the year before the variety.
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Contains("品種を入力してください。", Messages());
			Pick(f, l.nameA);
			Ctl<usTextYYYY>(f, "txtShiken").Text = "";
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Contains("試験年次を入力してください。", Messages());
			Assert.Equal("0", Value(oraCn, "SELECT COUNT(*) FROM seiiku WHERE ineCode = '" + l.ineCode + "'"));
			f.Close();
		}

		[Fact]
		public void SeiikuAverageOfDatesNumbersAndScores()
		{
			PgConnect oraCn; Line l;
			frmSeiiku f = OpenSeiiku(out oraCn, out l);
			Exec(oraCn, "INSERT INTO seiiku (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, syusuiki, seijyukuki, kancyou, toufukuteido)"
				+ " VALUES ('" + l.ineCode + "', '01', '" + l.site + "', '2020', '" + l.hinsyuA + "', '0801', '0914', 80, '1.0')");
			Exec(oraCn, "INSERT INTO seiiku (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, syusuiki, seijyukuki, kancyou, toufukuteido)"
				+ " VALUES ('" + l.ineCode + "', '01', '" + l.site + "', '2021', '" + l.hinsyuA + "', '0805', '0920', 85, '3.0')");
			Pick(f, l.nameA);
			// Averages of the two years: heading 0801 and 0805 give 0803, ripening 0914 and 0920
			// give 0917, length (80 + 85) / 2 = 82.5, and scores 1.0 and 3.0 give 2.0. From 0803
			// to 0917 is 45 days.
			Ctl<Button>(f, "btSetAvg").PerformClick();
			Assert.True(Ctl<CheckBox>(f, "chkHeikin").Checked);
			Assert.Equal("0803", Ctl<usTextMMDD>(f, "txtSyusui").Text);
			Assert.Equal("0917", Ctl<usTextMMDD>(f, "txtSeijyuku").Text);
			Assert.Equal("登熟日数 45日", Ctl<Label>(f, "lblToujyuku").Text);
			Assert.Equal("82.5", Ctl<usTextNumber>(f, "txtkancyo").Text);
			Assert.Equal("2.0", Ctl<usComboBox>(f, "cboTaito").getCode());
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Equal("0917", Value(oraCn, "SELECT seijyukuki FROM seiiku WHERE ineCode = '" + l.ineCode + "' AND ikuseiNen = 'A001' AND del_flag = false"));

			// Averaging on a loaded year row keeps that row and saves the averages as the next average row.
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			// Searches the grid for the row whose column 1 is the year 2021.
			int row = 1;
			while (!"2021".Equals(flx[row, 1])) row++;
			Open(f, row);
			Ctl<Button>(f, "btSetAvg").PerformClick();
			// The 2021 row keeps its 85, and the averages go into a new row A002.
			Ctl<Button>(f, "btInsert").PerformClick();
			Assert.Equal("85", Value(oraCn, "SELECT kancyou FROM seiiku WHERE ineCode = '" + l.ineCode + "' AND ikuseiNen = '2021' AND del_flag = false"));
			Assert.Equal("82.5", Value(oraCn, "SELECT kancyou FROM seiiku WHERE ineCode = '" + l.ineCode + "' AND ikuseiNen = 'A002' AND del_flag = false"));
			f.Close();
		}

		[Fact]
		public void SeiikuUnitDialogRenamesSpareItemsAndTheListFollows()
		{
			PgConnect oraCn; Line l;
			frmSeiiku f = OpenSeiiku(out oraCn, out l);
			AddRow(oraCn, l, "0007", "01", "2020", l.hinsyuA, "kancyou", "80");
			Ctl<Button>(f, "btNew").PerformClick();
			OnDialog<frmSeiikuTani>(d =>
			{
				// In this dialog the spare item boxes are held in the array txtYobi; index 0 is
				// spare item 1.
				Assert.Equal("予備A", Ctl<usTextJpn[]>(d, "txtYobi")[0].Text);
				Ctl<usTextJpn[]>(d, "txtYobi")[1].Text = "追加" + l.u;
				Ctl<usComboBox>(d, "cboKancyo").setCode("02");
				Ctl<Button>(d, "btUpdate").PerformClick();
			});
			Ctl<Button>(f, "btTani").PerformClick();
			// Code 02 for the length item shows as mm.
			Assert.Equal("mm", Ctl<Label>(f, "lblKancyo").Text);
			Assert.Equal("追加" + l.u, Ctl<Label>(f, "lblYobi2").Text);
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			// Spare item 2 takes column 29 in the header, and the note moves to column 30.
			Assert.Equal("追加" + l.u, flx[0, 29]);
			Assert.Equal("備考2020", flx[1, 30]);
			f.Close();
		}

		[Fact]
		public void SeiikuUnitDialogNeedsTheFixedItemsAndResetFillsThemFromTheTemplate()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Line l = MakeLine(oraCn, ineConfig, "0007");
			Messages();
			frmSeiikuTani d = new frmSeiikuTani(oraCn, ineConfig, "02");
			d.Show();
			// In the template, S005 is the choice for ごま葉枯病程度.
			Assert.Equal("S005", Ctl<usComboBox>(d, "cboGoma").getCode());
			Ctl<usComboBox>(d, "cboGoma").Text = "";
			Ctl<usTextJpn[]>(d, "txtYobi")[0].Text = "予備" + l.u;
			Ctl<Button>(d, "btUpdate").PerformClick();
			// With that item cleared, the save is refused with this message.
			Assert.Contains("ごま葉枯病程度が設定されていません。", Messages());
			Ctl<Button>(d, "btReSet").PerformClick();
			Assert.Equal("S005", Ctl<usComboBox>(d, "cboGoma").getCode());
			Ctl<Button>(d, "btUpdate").PerformClick();
			// The group 02 row is written with the restored S005 and the spare name typed before
			// the reset.
			Assert.Equal("予備" + l.u, Value(oraCn, "SELECT yobimei01 FROM seiikuTani WHERE ineCode = '" + l.ineCode + "' AND hyoGroup = '02' AND gomahagare = 'S005' AND del_flag = false"));
			d.Close();
		}

		// The jobs both forms share.
		[Theory]
		[InlineData("0007")]
		[InlineData("0008")]
		public void ClearPutsTheEntryBackToANewRowAtTheLinesSite(string hyoCode)
		{
			PgConnect oraCn; Line l;
			// One saved row (spare item 1 'x') is loaded before the site is emptied.
			Form f = OpenForm(hyoCode, out oraCn, out l, (cn, ln) => AddRow(cn, ln, hyoCode, "01", "2020", ln.hinsyuA, "yobi01", "'x'"));
			Open(f, 1);
			Assert.False(Ctl<usCboHinsyu>(f, "cboHinsyu").Enabled);
			Ctl<usComboBox>(f, "cboCyousa").Text = "";
			Ctl<Button>(f, "btNew").PerformClick();
			// btNew unlocks the variety, empties year and spare item, and puts the site back to
			// ineConfig.ikuseichi.
			Assert.True(Ctl<usCboHinsyu>(f, "cboHinsyu").Enabled);
			Assert.Equal("", Ctl<usTextYYYY>(f, "txtShiken").Text);
			Assert.Equal("", Ctl<usTextJpn>(f, "txtYobi1").Text);
			Assert.Equal(l.site, Ctl<usComboBox>(f, "cboCyousa").getCode());
			// The form's field flxRow reads 0 after btNew.
			Assert.Equal(0, Ctl<int>(f, "flxRow"));
			f.Close();
		}

		[Theory]
		[InlineData("0007")]
		[InlineData("0008")]
		public void TableSwitchShowsTheChosenGroup(string hyoCode)
		{
			PgConnect oraCn; Line l;
			Form f = OpenForm(hyoCode, out oraCn, out l, (cn, ln) =>
			{
				Exec(cn, "INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup) VALUES ('" + ln.ineCode + "', '" + hyoCode + "', '02', '表二" + ln.u + "', '01')");
				AddTani(cn, ln, hyoCode, "02");
				AddRow(cn, ln, hyoCode, "02", "2019", ln.hinsyuB, "yobi01", "'x'");
			});
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal(1, flx.Rows.Count);
			OnDialog<frmTitle>(t =>
			{
				// The second row of the table dialog is selected before 変更 is pressed.
				Ctl<C1FlexGrid>(t, "flxIchiran").Select(2, 1);
				Ctl<Button>(t, "btChenge").PerformClick();
			});
			Ctl<Button>(f, "btChgHyo").PerformClick();
			Assert.EndsWith("表二" + l.u, Ctl<Label>(f, "lblSubTitle").Text);
			Assert.Equal(2, flx.Rows.Count);
			Assert.Equal("2019", flx[1, 6]);
			// The form's hyoGroup field now holds 02, and the grid shows that group's 2019 row.
			Assert.Equal("02", Ctl<string>(f, "hyoGroup"));
			f.Close();
		}

		[Theory]
		[InlineData("0007")]
		[InlineData("0008")]
		public void NotesAreWrittenInTheNotesDialogAndShownUnderTheList(string hyoCode)
		{
			PgConnect oraCn; Line l;
			Form f = OpenForm(hyoCode, out oraCn, out l, (cn, ln) =>
				Exec(cn, "INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', 'B1" + ln.u + "', '注" + ln.u + "', 1)"));
			OnDialog<frmCyusyaku>(c =>
			{
				// The note code is chosen by the text the item starts with, then the text is typed
				// and 登録 pressed.
				ComboBox cbo = Ctl<usComboBox>(c, "cboCode").cbo;
				cbo.SelectedIndex = cbo.FindString("B1" + l.u);
				Ctl<usTextMulti>(c, "txtBunsyo").txt.Text = "注釈" + l.u;
				Ctl<Button>(c, "btInsert").PerformClick();
			});
			Ctl<Button>(f, "btCyusyaku").PerformClick();
			// The label shows the kubun heading and the typed text, each followed by a newline.
			Assert.Equal("注" + l.u + "\n注釈" + l.u + "\n", Ctl<Label>(f, "lblCyusyaku").Text);
			f.Close();
		}

		[Theory]
		[InlineData("0007")]
		[InlineData("0008")]
		public void EnlargedListShowsTheRowsTitleAndNotes(string hyoCode)
		{
			PgConnect oraCn; Line l;
			Form f = OpenForm(hyoCode, out oraCn, out l, (cn, ln) => AddRow(cn, ln, hyoCode, "01", "2020", ln.hinsyuA, "yobi01", "'x'"));
			string name = null, title = null;
			OnDialog<frmIchiran>(d =>
			{
				// The dialog's grid keeps the variety name in column 5 and its title label ends
				// with the group's title.
				name = (string)Ctl<C1FlexGrid>(d, "flxIchiran")[1, 5];
				title = Ctl<Label>(d, "lblTitle").Text;
			});
			Ctl<Button>(f, "btKakudai").PerformClick();
			Assert.Equal(l.nameA, name);
			Assert.EndsWith("表題" + l.u, title);
			f.Close();
		}

		/// <summary>
		/// filled is the grid column of the value in the saved row, and empty is the column right
		/// after it. other is the box that fills empty, for example txtHocyo, which fills column 16
		/// next to the length in 15 for 0007.
		/// </summary>
		[Theory]
		[InlineData("0007", "txtHocyo", 15, 16)]
		[InlineData("0008", "txtGenmaijyu", 12, 13)]
		public void HideEmptyColumnsKeepsOnlyColumnsWithValues(string hyoCode, string other, int filled, int empty)
		{
			PgConnect oraCn; Line l;
			string col = hyoCode == "0007" ? "kancyou" : "zenjyu";
			Form f = OpenForm(hyoCode, out oraCn, out l, (cn, ln) => AddRow(cn, ln, hyoCode, "01", "2020", ln.hinsyuA, col, "10"));
			C1FlexGrid flx = Ctl<C1FlexGrid>(f, "flxIchiran");
			Ctl<CheckBox>(f, "chkKakusu").Checked = true;
			// With chkKakusu checked, the filled column stays shown and the empty one is hidden.
			Assert.True(flx.Cols[filled].Visible);
			Assert.False(flx.Cols[empty].Visible);

			// A new row with a value there shows the column again.
			Ctl<usTextYYYY>(f, "txtShiken").Text = "2021";
			Pick(f, l.nameA);
			Ctl<usTextNumber>(f, other).Text = "5";
			Ctl<Button>(f, "btInsert").PerformClick();
			// Three rows are the header and two data rows; the second row's value shows the hidden
			// column again.
			Assert.Equal(3, flx.Rows.Count);
			Assert.True(flx.Cols[empty].Visible);
			Ctl<CheckBox>(f, "chkKakusu").Checked = false;
			// Unchecking shows the columns that are still empty again.
			Assert.True(flx.Cols[empty + 1].Visible);
			f.Close();
		}

		[Theory]
		[InlineData("0007", "seiiku")]
		[InlineData("0008", "syukakubutsu")]
		public void WebPreviewHandsTheAddressToTheDesktop(string hyoCode, string action)
		{
			PgConnect oraCn; Line l; ineConfigData ineConfig;
			Form f = OpenForm(hyoCode, out oraCn, out l, out ineConfig);
			// The desktop's opener, xdg-open, is a script here that notes the address.
			string dir = Path.Combine(Path.GetTempPath(), "p005web" + l.u);
			string log = Path.Combine(dir, "url");
			Directory.CreateDirectory(dir);
			// A script named xdg-open, put first on PATH, writes its arguments to the url file.
			File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$@\" > " + log + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
			try
			{
				Ctl<Button>(f, "btWebPreview").PerformClick();
				// Waits up to 50 times 100 ms, five seconds in all, for the script to run.
				for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
				// The action in the address is the table name, seiiku or syukakubutsu.
				Assert.Equal(ineConfig.ine_web_home + "/cgi-bin/ine.cgi?action=" + action + "&ineCode=" + l.ineCode, File.ReadAllText(log).Trim());
			}
			finally
			{
				// PATH is restored and the folder removed even when an assertion fails.
				Environment.SetEnvironmentVariable("PATH", path);
				Directory.Delete(dir, true);
			}
			f.Close();
		}

		[Theory]
		[InlineData("0007", 6, "kancyou", 15)]
		[InlineData("0008", 3, "zenjyu", 12)]
		public void ExcelButtonsExportTheTableAndImportAChangedValue(string hyoCode, int sheetCol, string col, int gridCol)
		{
			PgConnect oraCn; Line l;
			Form f = OpenForm(hyoCode, out oraCn, out l, (cn, ln) => AddRow(cn, ln, hyoCode, "01", "2020", ln.hinsyuA, col, "10"));
			string file = Path.Combine(Path.GetTempPath(), "p005-" + l.u + ".xlsx");
			ExcelSankou.fileName = file;
			Ctl<Button>(f, "btExcelOut").PerformClick();
			using (OfficeOpenXml.ExcelPackage p = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
			{
				OfficeOpenXml.ExcelWorksheet ws = p.Workbook.Worksheets[1];
				// Row 6 of the sheet holds the variety name in column 1, and the value is written
				// with one decimal, 10 becoming 10.0.
				Assert.Equal(l.nameA, ws.Cells[6, 1].Text);
				Assert.Equal("10.0", ws.Cells[6, sheetCol].Text);
				// A number, not text, is written to the cell; the import saves it and shows it in
				// the grid.
				ws.Cells[6, sheetCol].Value = 12.5;
				p.Save();
			}
			ExcelSankou.fileName = file;
			Ctl<Button>(f, "btExcelIn").PerformClick();
			Assert.Equal("12.5", Value(oraCn, "SELECT " + col + " FROM " + Table(hyoCode) + " WHERE ineCode = '" + l.ineCode + "' AND del_flag = false"));
			Assert.Equal("12.5", Ctl<C1FlexGrid>(f, "flxIchiran")[1, gridCol]);
			string title = "SELECT title FROM title WHERE ineCode = '" + l.ineCode + "' AND del_flag = false";
			Assert.Equal("表題" + l.u, Value(oraCn, title));
			// An untitled group (its title cell holds only the site) keeps its empty title.
			Exec(oraCn, "UPDATE title SET title = '' WHERE ineCode = '" + l.ineCode + "'");
			ExcelSankou.fileName = file;
			Ctl<Button>(f, "btExcelOut").PerformClick();
			ExcelSankou.fileName = file;
			Ctl<Button>(f, "btExcelIn").PerformClick();
			Assert.Equal("", Value(oraCn, title));
			File.Delete(file);
			f.Close();
		}

		[Theory]
		[InlineData("生育調査成績", "0007")]
		[InlineData("収穫物調査成績", "0008")]
		public void MenuOpensTheFormForTheChosenLineAskingForUnitsFirst(string caption, string hyoCode)
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Line l = MakeLine(oraCn, ineConfig, hyoCode);
			// Removes the line's unit row, which Exec requires to be exactly one row, so opening
			// the form asks for units first.
			Exec(oraCn, "DELETE FROM " + Table(hyoCode) + "Tani WHERE ineCode = '" + l.ineCode + "'");
			frmMenu menu = new frmMenu(oraCn, ineConfig);
			menu.Show();
			string subTitle = null;
			Action<Form> inForm = d => subTitle = Ctl<Label>(d, "lblSubTitle").Text;
			// No units for the group yet: the form asks for them (the template's choices) before it shows.
			if (hyoCode == "0007")
				OnDialog<frmSeiikuTani>(d => { Ctl<Button>(d, "btUpdate").PerformClick(); OnDialog<frmSeiiku>(inForm); });
			else
				OnDialog<frmSyukakuTani>(d => { Ctl<Button>(d, "btUpdate").PerformClick(); OnDialog<frmSyukaku>(inForm); });
			foreach (Control c in Ctl<FlowLayoutPanel>(menu, "pnlMenu").Controls)
			{
				if (c.Text == caption) ((Button)c).PerformClick();
			}
			// The subtitle is the menu caption, a full-width space and the group's title.
			Assert.Equal(caption + "　表題" + l.u, subTitle);
			// Exactly one live unit row now exists, the one saved from the dialog.
			Assert.Equal("1", Value(oraCn, "SELECT COUNT(*) FROM " + Table(hyoCode) + "Tani WHERE ineCode = '" + l.ineCode + "' AND del_flag = false"));
			menu.Close();
		}
	}
}

/*
 * Drives the 現地調査 耕種概要 form and the dialogs around it through their controls, then checks the
 * database rows and grid cells they produce. Line builds a fresh line with a prefecture, a 田畑 code
 * and a units row, and hands out the connection, config and suffix the tests share. The form tests
 * open it with Line.Open(), enter rows with Line.Add() and read back the live genchiKousyu rows
 * with Line.Live(). The units, 奨決 units, extraction and trait dialogs are also constructed and
 * shown directly. Dialogs opened modally by a button are handled by WhenOpen, registered before
 * the click.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using winIneDB;
using Xunit;
using static winIneDB.Tests.TestDb;

namespace winIneDB.Tests
{
	// 現地調査 耕種概要 (frmKousyuGen) with its unit dialog, the 奨決 extraction, unit and trait dialogs.
	public class KousyuGenTests
	{


		// A user picks the item whose code is given (or clears the combo with "").
		static void Pick(object form, string name, string code)
		{
			// Items are "code : name", so FindString(code + " ") finds the item whose code matches
			// exactly. For "" the selection is removed and the text is emptied too, so the combo
			// reads as unset.
			ComboBox cbo = Field<usComboBox>(form, name).cbo;
			cbo.SelectedIndex = code == "" ? -1 : cbo.FindString(code + " ");
			if (code == "") cbo.Text = "";
		}

		static void Raise(Control c, string method, EventArgs e)
		{
			// Invokes a protected Control method such as OnDoubleClick or OnKeyDown by reflection,
			// as the user's event would.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
		}

		static string Scalar(PgConnect oraCn, string sql)
		{
			oraCn.Select(sql);
			// Returns the first column of the first row, or null when the query returns no row. A
			// NULL value comes back as "" through ToString.
			return oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
		}

		static string Messages() { return string.Join("\n", TestDb.Messages); }

		// Runs act on the first open form of type T once it is shown (for the dialogs the forms open modally).
		static void WhenOpen<T>(Action<T> act) where T : Form
		{
			// Started before the click that calls ShowDialog; its ticks run inside the dialog's
			// message loop every 100 ms until a visible T appears.
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is T && f.Visible)
					{
						// The return right after act ends the foreach, so a form closed by act
						// does not disturb the enumeration.
						t.Stop();
						act((T)f);
						return;
					}
				}
			};
			t.Start();
		}

		// A line with its units for group 01 (spare item 1 named when given), a prefecture and a 田畑 code.
		class Line
		{
			public PgConnect oraCn;
			public ineConfigData cfg;
			public string u, ken, tahata;

			public Line(string yobimei = "")
			{
				oraCn = TestDb.Connect(out cfg);
				u = TestDb.Unique();
				cfg.ineCode = "G" + u;
				ken = "K" + u;
				tahata = "T" + u;
				oraCn.Execute("INSERT INTO todoufuken (kenCode, kenMei) VALUES ('" + ken + "', '県" + u + "')");
				oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C021', '" + tahata + "', '水田" + u + "', 1)");
				Units("01", yobimei);
			}

			public void Units(string hyoGroup, string yobimei)
			{
				// Every unit column is set to 01, which the form shows as kg/a for 基肥N. yobimei
				// names spare item 1; when empty, that item is unnamed.
				oraCn.Execute("INSERT INTO genchiKousyuTani (ineCode, hyoGroup, motogoeN, motogoeP, motogoeK, tsuihiN, tsuihiP, tsuihiK, taihi, gyoukan, kabukan, kabusu, hitokabu, ikumenseki, yobimei01, yobi01)"
					+ " VALUES ('" + cfg.ineCode + "', '" + hyoGroup + "', '01', '01', '01', '01', '01', '01', '01', '01', '01', '01', '01', '01', '" + yobimei + "', '01')");
			}

			public frmKousyuGen Open()
			{
				frmKousyuGen f = new frmKousyuGen(oraCn, cfg);
				f.Show();
				return f;
			}

			// 登録 of a row typed by the user: prefecture, town, year, 田畑 (or none) and 基肥N.
			public void Add(frmKousyuGen f, string chimei, string nen, string tahata, string motoN)
			{
				// Each field is set straight away without focus, and btInsert registers. Passing
				// "" as tahata leaves 田畑 unset, which is stored as 0.
				Pick(f, "cboKenmei", ken);
				Field<usTextJpn>(f, "txtChimei").Text = chimei;
				Field<usTextYYYY>(f, "txtShiken").Text = nen;
				Pick(f, "cboTahata", tahata);
				Field<usTextNumber>(f, "txtMotoN").Text = motoN;
				Click(f, "btInsert");
			}

			public string Live(string where)
			{
				// Lists the live rows as "nen/chimei/tahataCode/motogoeN" joined by commas, in
				// year then town order. string_agg over no rows gives NULL, which Scalar turns
				// into "", so an empty line reads as "".
				return Scalar(oraCn, "SELECT string_agg(nen || '/' || chimei || '/' || tahataCode || '/' || COALESCE(motogoeN::text, ''), ',' ORDER BY nen, chimei)"
					+ " FROM genchiKousyu WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = false" + where);
			}
		}

		[Fact]
		public void NewRowIsSavedAndListedAndTheYearMovesOn()
		{
			Line l = new Line("予備A");
			frmKousyuGen f = l.Open();
			Assert.Equal("kg/a", Field<Label>(f, "lblMotoN").Text);
			Assert.True(Field<Label>(f, "lblYobi1").Visible);
			Field<usTextMMDD>(f, "txtHasyubi").Text = "5/1";
			Field<usTextJpn>(f, "txtYobi1").Text = "値" + l.u;
			Field<usTextJpn>(f, "txtBikou").Text = "備考" + l.u;
			l.Add(f, "町" + l.u, "2003", l.tahata, "5.5");

			Assert.Equal("2003/町" + l.u + "/" + l.tahata + "/5.5", l.Live(""));
			// Fields not on Add are stored as they were typed: 5/1 becomes 0501, sakukiCode
			// defaults to 0 and updater is 1.
			Assert.Equal("0501|値" + l.u + "|備考" + l.u + "|0|1", Scalar(l.oraCn, "SELECT hasyubi || '|' || yobi01 || '|' || bikou || '|' || sakukiCode || '|' || updater FROM genchiKousyu WHERE ineCode = '" + l.cfg.ineCode + "'"));
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal(2, flx.Rows.Count);
			Assert.Equal("県" + l.u, flx[1, 2]);
			Assert.Equal(l.tahata + " : 水田" + l.u, flx[1, 5]);
			Assert.Equal("05/01", flx[1, 10]);
			Assert.Equal("5.5", flx[1, 12]);
			// The grid keeps 一区面積 in column 24; the spare item and 備考 follow it.
			Assert.Equal("一区面積", flx[0, 24]);
			Assert.Equal("予備A", flx[0, 25]);
			Assert.Equal("値" + l.u, flx[1, 25]);
			Assert.Equal("備考", flx[0, 26]);
			Assert.Equal("備考" + l.u, flx[1, 26]);
			// After a save the year advances by one, 2003 to 2004.
			Assert.Equal("2004", Field<usTextYYYY>(f, "txtShiken").Text);
			f.Close();
		}

		[Fact]
		public void AverageRowsAreNumberedA001ThenA002()
		{
			Line l = new Line();
			frmKousyuGen f = l.Open();
			// With 平均 checked, the year box is disabled and the year is assigned as A001, A002 and
			// so on. Column 4 shows the second one as 平均2.
			Field<CheckBox>(f, "chkHeikin").Checked = true;
			Assert.False(Field<usTextYYYY>(f, "txtShiken").Enabled);
			l.Add(f, "町" + l.u, "", "", "1");
			l.Add(f, "町" + l.u, "", "", "2");
			Assert.Equal("A001/町" + l.u + "/0/1,A002/町" + l.u + "/0/2", l.Live(""));
			Assert.Equal("平均2", Field<C1FlexGrid>(f, "flxIchiran")[2, 4]);
			f.Close();
		}

		[Fact]
		public void RequiredFieldsGetTheFormsMessages()
		{
			Line l = new Line();
			frmKousyuGen f = l.Open();
			TestDb.Messages.Clear();
			// The checks run in order: prefecture, then town, then year. Each click reports only
			// the first missing field, and nothing is stored.
			Click(f, "btInsert");
			Assert.Contains("県名を選択してください。", Messages());
			Pick(f, "cboKenmei", l.ken);
			Click(f, "btInsert");
			Assert.Contains("市区町村を入力してください。", Messages());
			Field<usTextJpn>(f, "txtChimei").Text = "町" + l.u;
			Click(f, "btInsert");
			Assert.Contains("試験年次を入力してください。", Messages());
			Assert.Equal("", l.Live(""));
			f.Close();
		}

		[Fact]
		public void DoubleClickLoadsARowThatIsThenChangedWithoutADuplicateRefusal()
		{
			Line l = new Line();
			frmKousyuGen f = l.Open();
			l.Add(f, "町" + l.u, "2003", "", "1");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(1, 0);
			Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("2003", Field<usTextYYYY>(f, "txtShiken").Text);
			// Once a row is loaded, the town is locked and registering rewrites it. The same key
			// is therefore not refused as a duplicate, and the previous version is kept with
			// del_flag true.
			Assert.False(Field<usTextJpn>(f, "txtChimei").Enabled);

			TestDb.Messages.Clear();
			Field<usTextNumber>(f, "txtMotoN").Text = "7";
			Click(f, "btInsert");
			Assert.DoesNotContain("重複", Messages());
			Assert.Equal("2003/町" + l.u + "/0/7", l.Live(""));
			Assert.Equal("1", Scalar(l.oraCn, "SELECT COUNT(*) FROM genchiKousyu WHERE ineCode = '" + l.cfg.ineCode + "' AND del_flag = true"));
			f.Close();
		}

		[Fact]
		public void EnterLoadsARowAndClearEmptiesTheFields()
		{
			Line l = new Line();
			frmKousyuGen f = l.Open();
			l.Add(f, "町" + l.u, "2003", l.tahata, "1");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(1, 0);
			Raise(flx, "OnKeyDown", new KeyEventArgs(Keys.Return));
			// Return loads the row like a double-click, including the 田畑 code into the combo. 新規
			// then clears the fields and unlocks the town.
			Assert.Equal(l.tahata, Field<usComboBox>(f, "cboTahata").getCode());
			Assert.Equal("1", Field<usTextNumber>(f, "txtMotoN").Text);

			Click(f, "btNew");
			Assert.Equal("", Field<usTextJpn>(f, "txtChimei").Text);
			Assert.Equal("", Field<usComboBox>(f, "cboTahata").getCode());
			Assert.True(Field<usTextJpn>(f, "txtChimei").Enabled);
			f.Close();
		}

		[Fact]
		public void DeleteRemovesTheLoadedRowEvenWhenTheCursorMovedOn()
		{
			Line l = new Line();
			frmKousyuGen f = l.Open();
			l.Add(f, "町" + l.u, "2003", l.tahata, "1");
			l.Add(f, "町" + l.u, "2004", "", "2");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(1, 0);
			Raise(flx, "OnDoubleClick", EventArgs.Empty);
			// The cursor is moved to the 2004 row after loading 2003. Delete still removes 2003,
			// the loaded row, and leaves 2004 live.
			flx.Select(2, 0);
			Click(f, "btDelete");
			Assert.Equal("2004/町" + l.u + "/0/2", l.Live(""));
			Assert.Equal("2003", Scalar(l.oraCn, "SELECT nen FROM genchiKousyu WHERE ineCode = '" + l.cfg.ineCode + "' AND del_flag = true"));
			Assert.Equal(2, flx.Rows.Count);
			f.Close();
		}

		[Fact]
		public void HidingShowsOnlyColumnsWithValues()
		{
			Line l = new Line();
			frmKousyuGen f = l.Open();
			l.Add(f, "町" + l.u, "2003", l.tahata, "1");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// With 隠す checked, column 12 (基肥N, holding 1) stays visible and column 13 is hidden,
			// while columns 5 and 13 are among those hidden. Unchecking shows them again.
			Field<CheckBox>(f, "chkKakusu").Checked = true;
			Assert.False(flx.Cols[5].Visible);
			Assert.True(flx.Cols[12].Visible);
			Assert.False(flx.Cols[13].Visible);
			Field<CheckBox>(f, "chkKakusu").Checked = false;
			Assert.True(flx.Cols[13].Visible);
			f.Close();
		}

		[Fact]
		public void NotesAreShownAndReadAgainAfterTheNotesDialog()
		{
			Line l = new Line();
			string code = "B1" + l.u;
			l.oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', '" + code + "', '注" + l.u + "', 1)");
			// hyoCode 0038 and group 01 are the table and group this form reads notes for. Each
			// note shows as its C002 item text, then its text, each ending in a newline.
			l.oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + l.cfg.ineCode + "', '0038', '01', '" + code + "', 1, '最初')");
			frmKousyuGen f = l.Open();
			Assert.Equal("注" + l.u + "\n最初\n", Field<Label>(f, "lblCyusyaku").Text);

			l.oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + l.cfg.ineCode + "', '0038', '01', '" + code + "', 2, '追加')");
			// The second note is inserted behind the form's back. Closing the notes dialog makes
			// the form reread the notes, so both appear.
			WhenOpen<frmCyusyaku>(d => d.Close());
			Click(f, "btCyusyaku");
			Assert.Equal("注" + l.u + "\n最初\n注" + l.u + "\n追加\n", Field<Label>(f, "lblCyusyaku").Text);
			f.Close();
		}

		[Fact]
		public void TableSwitchShowsTheChosenGroup()
		{
			Line l = new Line();
			l.Units("02", "");
			l.oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title) VALUES ('" + l.cfg.ineCode + "', '0038', '01', '表一" + l.u + "')");
			l.oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title) VALUES ('" + l.cfg.ineCode + "', '0038', '02', '表二" + l.u + "')");
			frmKousyuGen f = l.Open();
			l.Add(f, "町" + l.u, "2003", "", "1");
			Assert.Contains("表一" + l.u, Field<Label>(f, "lblSubTitle").Text);

			WhenOpen<frmTitle>(d =>
			{
				C1FlexGrid g = Field<C1FlexGrid>(d, "flxIchiran");
				// Selects the title row whose group code in column 0 is 02, then switches to it.
				// The form then shows that group's title and an empty grid, and new rows are
				// stored with hyoGroup 02.
				for (int r = 1; r < g.Rows.Count; r++) if ("02".Equals(g[r, 0])) g.Select(r, 0);
				Click(d, "btChenge");
			});
			Click(f, "btChgHyo");
			Assert.Contains("表二" + l.u, Field<Label>(f, "lblSubTitle").Text);
			Assert.Equal(1, Field<C1FlexGrid>(f, "flxIchiran").Rows.Count);
			l.Add(f, "村" + l.u, "2005", "", "3");
			Assert.Equal("2005/村" + l.u + "/0/3", l.Live(" AND hyoGroup = '02'"));
			f.Close();
		}

		[Fact]
		public void WithoutUnitsTheUnitDialogComesFirstAndTheFormClosesWhenNoneIsSaved()
		{
			ineConfigData cfg;
			PgConnect oraCn = TestDb.Connect(out cfg);
			cfg.ineCode = "G" + TestDb.Unique();
			bool asked = false;
			// No units row exists for this fresh line code, so the units dialog opens during Show.
			// Closing it without saving leaves the form disposed or hidden.
			WhenOpen<frmKousyuGenTani>(d => { asked = true; d.Close(); });
			frmKousyuGen f = new frmKousyuGen(oraCn, cfg);
			f.Show();
			Assert.True(asked);
			Assert.True(f.IsDisposed || !f.Visible);
		}

		[Fact]
		public void UnitButtonSavesUnitsAndTheFormShowsThem()
		{
			Line l = new Line();
			frmKousyuGen f = l.Open();
			Field<usTextJpn>(f, "txtBikou").Text = "備考" + l.u;
			l.Add(f, "町" + l.u, "2003", "", "1");
			WhenOpen<frmKousyuGenTani>(d =>
			{
				// Units code 02 for 基肥N is shown as g. The new spare item 2 name takes grid column
				// 25, and 備考 stays at 26.
				Pick(d, "cboMotoN", "02");
				Field<usTextJpn>(d, "txtYobi2").Text = "予備B";
				Click(d, "btUpdate");
			});
			Click(f, "btTani");
			Assert.Equal("g", Field<Label>(f, "lblMotoN").Text);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal("予備B", flx[0, 25]);
			Assert.Equal("備考" + l.u, flx[1, 26]);
			Assert.Equal("02/予備B", Scalar(l.oraCn, "SELECT motogoeN || '/' || yobimei02 FROM genchiKousyuTani WHERE ineCode = '" + l.cfg.ineCode + "' AND del_flag = false"));
			f.Close();
		}

		[Fact]
		public void UnitDialogNeedsEveryUnitAndResetFillsTheBlankOnes()
		{
			ineConfigData cfg;
			PgConnect oraCn = TestDb.Connect(out cfg);
			cfg.ineCode = "G" + TestDb.Unique();
			// The dialog is shown for group 03 and preselects 01 for each unit. Clearing one
			// blocks saving with a message naming that unit, and no row is written.
			frmKousyuGenTani d = new frmKousyuGenTani(oraCn, cfg, "03");
			d.Show();
			Assert.Equal("01", Field<usComboBox>(d, "cboGyo").getCode());
			Pick(d, "cboGyo", "");
			TestDb.Messages.Clear();
			Click(d, "btUpdate");
			Assert.Contains("行間(条間)の単位が設定されていません。", Messages());
			Assert.Null(Scalar(oraCn, "SELECT ineCode FROM genchiKousyuTani WHERE ineCode = '" + cfg.ineCode + "'"));

			// 再設定 refills only the blank units with their defaults. The save then succeeds, closes
			// the dialog and writes group 03.
			Click(d, "btReSet");
			Assert.Equal("01", Field<usComboBox>(d, "cboGyo").getCode());
			Click(d, "btUpdate");
			Assert.True(d.IsDisposed || !d.Visible);
			Assert.Equal("01", Scalar(oraCn, "SELECT gyoukan FROM genchiKousyuTani WHERE ineCode = '" + cfg.ineCode + "' AND hyoGroup = '03'"));
		}

		[Fact]
		public void SyouketsuUnitsAreSavedAndShownAgain()
		{
			ineConfigData cfg;
			PgConnect oraCn = TestDb.Connect(out cfg);
			cfg.ineCode = "S" + TestDb.Unique();
			frmSyouketsuTani d = new frmSyouketsuTani(oraCn, cfg, "01");
			d.Show();
			// The 奨決 units dialog has its own defaults: 02 for 千粒重 and F026 for カラバエ. F026 is
			// stored unchanged when only other units are picked.
			Assert.Equal("02", Field<usComboBox>(d, "cboSenryujyu").getCode());
			Pick(d, "cboKancyo", "02");
			Field<usTextJpn>(d, "txtYobi1").Text = "食味";
			Pick(d, "cboTani1", "01");
			Click(d, "btUpdate");
			Assert.Equal("02/食味/01/F026", Scalar(oraCn, "SELECT kancyou || '/' || yobimei01 || '/' || yobi01 || '/' || karabae FROM syouketsuTani WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = false"));

			// A second dialog on the same line and group loads the saved units back into the
			// controls.
			d = new frmSyouketsuTani(oraCn, cfg, "01");
			d.Show();
			Assert.Equal("02", Field<usComboBox>(d, "cboKancyo").getCode());
			Assert.Equal("食味", Field<usTextJpn>(d, "txtYobi1").Text);
			d.Close();
		}

		[Fact]
		public void SyouketsuUnitsNeedEveryFixedUnitAndResetFillsTheBlankOnes()
		{
			ineConfigData cfg;
			PgConnect oraCn = TestDb.Connect(out cfg);
			cfg.ineCode = "S" + TestDb.Unique();
			frmSyouketsuTani d = new frmSyouketsuTani(oraCn, cfg, "01");
			d.Show();
			// Clearing カラバエ blocks saving with its message. 再設定 restores F026.
			Pick(d, "cboKarabae", "");
			TestDb.Messages.Clear();
			Click(d, "btUpdate");
			Assert.Contains("カラバエ程度が設定されていません。", Messages());
			Click(d, "btReSet");
			Assert.Equal("F026", Field<usComboBox>(d, "cboKarabae").getCode());
			d.Close();
		}

		// Field rows of a line: two years in a prefecture that is one of the line's sites, one of another
		// 試験種類 and one in a prefecture that is not.
		static ineConfigData FieldData(out PgConnect oraCn, out string site)
		{
			ineConfigData cfg;
			oraCn = TestDb.Connect(out cfg);
			string u = TestDb.Unique();
			cfg.ineCode = "E" + u;
			site = "S" + u;
			oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenCode, kenMei, cyousachiMei) VALUES ('" + cfg.ineCode + "', '" + site + "', 'K" + u + "', '県', '場" + u + "')");
			// Each string fills six values in the middle of the INSERT (nen, kenCode, shikenCode,
			// kancyou, genmaiSyuryo, syusuiki) by closing and reopening the quotes itself. The
			// first two rows are the ones expected to move: K prefecture, 試験種類 1 and 2. The third
			// has 試験種類 3, and the fourth is in prefecture X, which is not a site.
			string[] rows = { "2003', 'K" + u + "', '1', 80, 50.5, '0801", "2004', 'K" + u + "', '2', 90, 60.5, '0811",
				"2005', 'K" + u + "', '3', 70, 40, '0805", "2003', 'X" + u + "', '1', 70, 40, '0805" };
			foreach (string r in rows)
			{
				oraCn.Execute("INSERT INTO genchi (ineCode, hyoGroup, nen, kenCode, shikenCode, kancyou, genmaiSyuryo, syusuiki, chimei, hikakuCode, tahataCode, sakukiCode, byousyuCode, isyokuCode, sehi, toufukuteido)"
					+ " VALUES ('" + cfg.ineCode + "', '01', '" + r + "', '町', 'H1', '0', '0', '0', '0', '0', '2')");
			}
			return cfg;
		}

		[Fact]
		public void ExtractionCopiesTheFieldRowsIntoSyouketsuAndReportsTheCount()
		{
			PgConnect oraCn;
			string site;
			ineConfigData cfg = FieldData(out oraCn, out site);
			// A stale 1999 row in group 02. With 全削除 checked, it is not among the live rows after
			// the extraction.
			oraCn.Execute("INSERT INTO syouketsu (ineCode, hyoGroup, nen, cyousachi) VALUES ('" + cfg.ineCode + "', '02', '1999', 'old')");
			frmSyouketsuLoad d = new frmSyouketsuLoad(oraCn, cfg, "02", "0035");
			d.Show();
			Field<CheckBox>(d, "chkAllDetete").Checked = true;
			TestDb.Messages.Clear();
			Click(d, "btUpdate");
			Assert.Contains("2件のデータを移行しました。", Messages());
			// Each moved row takes the site code as cyousachi and keeps kancyou and genmaiSyuryo,
			// so 2 rows are reported.
			Assert.Equal("2003/" + site + "/80/50.5,2004/" + site + "/90/60.5", Scalar(oraCn, "SELECT string_agg(nen || '/' || cyousachi || '/' || kancyou || '/' || genmaiSyuryo, ',' ORDER BY nen)"
				+ " FROM syouketsu WHERE ineCode = '" + cfg.ineCode + "' AND hyoGroup = '02' AND del_flag = false"));
		}

		[Fact]
		public void GrowthOnlyBlanksTheYieldAndTheAverageIsAdded()
		{
			PgConnect oraCn;
			string site;
			ineConfigData cfg = FieldData(out oraCn, out site);
			frmSyouketsuLoad d = new frmSyouketsuLoad(oraCn, cfg, "01", "0035");
			d.Show();
			Field<usTextYYYY>(d, "txtNenST").Text = "2003";
			Field<usTextYYYY>(d, "txtNenEn").Text = "2004";
			// 生育のみ leaves genmaiSyuryo NULL. 平均 adds an A001 row from 2003 and 2004: kancyou
			// (80+90)/2 = 85.0, syusuiki 0801 and 0811 give 0806, and toufukuteido 2 stays 2.0.
			// The count of 3 includes that average row.
			Field<RadioButton>(d, "rbSeiiku").Checked = true;
			Field<CheckBox>(d, "chkAVG").Checked = true;
			TestDb.Messages.Clear();
			Click(d, "btUpdate");
			Assert.Contains("3件のデータを移行しました。", Messages());
			Assert.Equal("2003/80//0801/2,2004/90//0811/2,A001/85.0//0806/2.0", Scalar(oraCn, "SELECT string_agg(nen || '/' || kancyou || '/' || COALESCE(genmaiSyuryo::text, '') || '/' || syusuiki || '/' || toufukuteido, ',' ORDER BY nen)"
				+ " FROM syouketsu WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = false"));
		}

		[Fact]
		public void KousyuExtractionCopiesTheFieldOutlines()
		{
			Line l = new Line();
			string site = "S" + l.u;
			l.oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenCode, kenMei, cyousachiMei) VALUES ('" + l.cfg.ineCode + "', '" + site + "', '" + l.ken + "', '県', '場" + l.u + "')");
			frmKousyuGen f = l.Open();
			l.Add(f, "町" + l.u, "2003", l.tahata, "4.5");
			f.Close();

			// Table code 0036 selects the 耕種 extraction, which hides the 生育のみ choice and copies
			// genchiKousyu rows into syouketsuKousyu, filtered here by the chosen 田畑.
			frmSyouketsuLoad d = new frmSyouketsuLoad(l.oraCn, l.cfg, "01", "0036");
			d.Show();
			Assert.False(Field<RadioButton>(d, "rbSeiiku").Visible);
			Pick(d, "cboTahata", l.tahata);
			TestDb.Messages.Clear();
			Click(d, "btUpdate");
			Assert.Contains("1件のデータを移行しました。", Messages());
			Assert.Equal("2003/" + site + "/" + l.tahata + "/4.5", Scalar(l.oraCn, "SELECT nen || '/' || cyousachi || '/' || tahataCode || '/' || motogoeN FROM syouketsuKousyu WHERE ineCode = '" + l.cfg.ineCode + "'"));
		}

		[Fact]
		public void TraitPickerReturnsThePickedTraitsAndResetRestoresTheGivenOnes()
		{
			ineConfigData cfg;
			PgConnect oraCn = TestDb.Connect(out cfg);
			// Row 0 holds the codes and row 1 the names. The dialog preselects the given codes, so
			// 02 appears as index 1.
			string[,] list = { { "01", "02", "03" }, { "早晩性", "稈長", "草型" } };
			frmKeishitsu d = new frmKeishitsu(oraCn, cfg, list, new string[] { "02" });
			d.Show();
			ListBox lib = Field<ListBox>(d, "libKeishitsu");
			Assert.Equal(1, lib.SelectedIndices.Count);
			Assert.Equal(1, lib.SelectedIndices[0]);
			lib.SetSelected(2, true);
			// Reset returns the selection to the given codes only, dropping the pick at index 2.
			Click(d, "btReset");
			Assert.Equal(1, lib.SelectedItems.Count);
			lib.SetSelected(0, true);
			Click(d, "btInsert");
			// ichiran returns the picked codes in list order, and keishitsu returns their names
			// joined by ", ".
			Assert.Equal(new[] { "01", "02" }, d.ichiran);
			Assert.Equal("早晩性, 稈長", d.keishitsu);
		}
	}
}

/*
 * Tests the three 検定 forms end to end against a test database. Each Line builds a fresh line code
 * with sites, varieties, a judgement list and a units row. It opens the form by reflection from
 * the type name and drives it through controls found with Field and pressed with Click. Kind holds
 * each form's table names and grid column positions, so the Theory tests fed by Forms assert the
 * same behaviour at each form's own columns. Modal dialogs are handled by WhenOpen, which is armed
 * before the click that opens them. Results are read back with Scalar and Line.Live, which
 * aggregate rows in SQL.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using OfficeOpenXml;
using winIneDB;
using Xunit;
using static winIneDB.Tests.TestDb;

namespace winIneDB.Tests
{
	// 耐虫性 (frmTaicyu), 耐病性 (frmTaibyou) and 穂発芽性 (frmHatsuga) 検定試験 with their unit dialogs and
	// Excel export and import. The three forms share their jobs, so most tests run on each of them.
	public class KenteiTests
	{


		// A user picks the item whose code is given.
		static void Pick(object form, string name, string code)
		{
			// The trailing space keeps the prefix match to the whole code; an unknown code gives
			// index -1, which leaves nothing selected.
			ComboBox cbo = Field<usComboBox>(form, name).cbo;
			cbo.SelectedIndex = cbo.FindString(code + " ");
		}

		static string Scalar(PgConnect oraCn, string sql)
		{
			oraCn.Select(sql);
			// Gives null when the query returns no row; a NULL value comes back as an empty
			// string, because DBNull.ToString gives "".
			return oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
		}

		/// <summary>
		/// Joins all messages posted so far, so Contains matches any of them.
		/// </summary>
		static string Messages() { return string.Join("\n", TestDb.Messages); }

		// Runs act on the first open form of type T once it is shown (for the dialogs the forms open modally); a
		// dialog that act leaves open is closed, so that a failing test does not hang.
		static void WhenOpen<T>(Action<T> act) where T : Form
		{
			WhenOpen(typeof(T), f => act((T)f));
		}

		static void WhenOpen(Type type, Action<Form> act)
		{
			// A WinForms Timer ticks on the UI thread, so it keeps firing while a modal dialog
			// runs its own message loop; every 100 ms it looks for the dialog.
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					// Only the exact type counts, and a form that is built but not yet visible is
					// passed over.
					if (f.GetType() == type && f.Visible)
					{
						// Stopped before act runs, so that dialogs opened inside act do not let
						// the timer enter again.
						t.Stop();
						act(f);
						if (!f.IsDisposed && f.Visible) f.Close();
						return;
					}
				}
			};
			t.Start();
		}

		// What tells the three forms apart: their tables, unit dialog and where the list shows each value.
		class Kind
		{
			/// <summary>
			/// table and tani are the data and units tables. hyoCode is the table code for titles,
			/// notes and sheet names. category is the units column that only the insect and disease
			/// forms have, null for 穂発芽性. action is the web page's action parameter. ritsu and
			/// txtRitsu are the rate column and its box.
			/// </summary>
			public string form, table, tani, hyoCode, category, action, ritsu, txtRitsu;
			public Type dialog;
			/// <summary>
			/// Grid column indexes of the year, 程度, index, rate and judgement; cols is the 備考
			/// column, and the spare item sits just before it.
			/// </summary>
			public int year, teido, shisu, ritsuCol, hantei, cols;
		}

		static Kind K(string form)
		{
			switch (form)
			{
				case "frmTaicyu":
					return new Kind { form = form, table = "taicyusei", tani = "taicyuseitani", hyoCode = "0018", category = "taicyuCode", action = "taicyusei",
						ritsu = "kabuRitsu", txtRitsu = "txtRitsu", dialog = typeof(frmTaicyuTani), year = 5, teido = 7, shisu = 8, ritsuCol = 10, hantei = 11, cols = 13 };
				case "frmTaibyou":
					return new Kind { form = form, table = "taibyousei", tani = "taibyouseitani", hyoCode = "0017", category = "taibyouCode", action = "taibyousei",
						ritsu = "kabuRitsu", txtRitsu = "txtRitsu", dialog = typeof(frmTaibyouTani), year = 6, teido = 8, shisu = 9, ritsuCol = 11, hantei = 12, cols = 14 };
				// Any other name falls here; its five rate columns, 10 to 14, move the judgement
				// to 15 and 備考 to 17.
				default:
					return new Kind { form = form, table = "hohatsugasei", tani = "hohatsugaseiTani", hyoCode = "0019", category = null, action = "hohatsugasei",
						ritsu = "hatsugaritsu1", txtRitsu = "txtRitsu1", dialog = typeof(frmHatsugaTani), year = 5, teido = 7, shisu = 8, ritsuCol = 10, hantei = 15, cols = 17 };
			}
		}

		// A line with two sites (A… before B…), two varieties, a judgement list (kubun J…: 1 強, 2 弱) and units for
		// group 01 (spare item 1 named when given; 穂発芽性 takes rates 7 and 14 days after maturity).
		class Line
		{
			public Kind k;
			public PgConnect oraCn;
			public ineConfigData cfg;
			public string u, site, site2, hin, hin2, kbn;

			public Line(string form, string yobimei = "", string kanriCode = "0")
			{
				k = K(form);
				// kanriCode 2 gives an entry-only user, as the last test uses.
				oraCn = TestDb.Connect(out cfg, kanriCode);
				u = TestDb.Unique();
				// Each code has its own prefix and shares the unique suffix, so the sites A… and
				// B… sort in that order in Live and the grid.
				cfg.ineCode = "L" + u;
				site = "A" + u;
				site2 = "B" + u;
				hin = "V" + u;
				hin2 = "W" + u;
				kbn = "J" + u;
				foreach (string s in new[] { site, site2 })
					oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenMei, cyousachiMei) VALUES ('" + cfg.ineCode + "', '" + s + "', '県', '場" + s + "')");
				foreach (string h in new[] { hin, hin2 })
					oraCn.Execute("INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei) VALUES ('" + h + "', 'C" + h + "', '品種" + h + "')");
				// The C003 entry registers kbn as a judgement list, and the next two rows are its
				// choices.
				oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C003', '" + kbn + "', '判定" + u + "', 1)");
				oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('" + kbn + "', '1', '強', 1)");
				oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('" + kbn + "', '2', '弱', 2)");
				Units("01", yobimei);
			}

			public void Units(string hyoGroup, string yobimei)
			{
				// Forms with a category store the category code 0001 here; 穂発芽性 stores two
				// days-after-maturity values instead.
				string cols = k.category != null ? k.category + ", " : "seijyukugo1, seijyukugo2, ";
				string vals = k.category != null ? "'0001', " : "'7', '14', ";
				// teido and hantei default to F026, the same code the units dialog starts from;
				// hantei then points at this line's own list, and yobi01 gives spare item 1 the
				// unit code 01.
				oraCn.Execute("INSERT INTO " + k.tani + " (ineCode, hyoGroup, " + cols + "teido, hantei, yobimei01, yobi01)"
					+ " VALUES ('" + cfg.ineCode + "', '" + hyoGroup + "', " + vals + "'F026', '" + kbn + "', '" + yobimei + "', '01')");
			}

			public Form Open()
			{
				// Each form is built with the connection and the config; its type is found by name
				// in the winIneDB assembly.
				Form f = (Form)Activator.CreateInstance(Type.GetType("winIneDB." + k.form + ", winIneDB"), oraCn, cfg);
				f.Show();
				return f;
			}

			// A user types the variety's name and leaves the box.
			public void Hinsyu(Form f, string name, string code)
			{
				usCboHinsyu c = Field<usCboHinsyu>(f, name);
				// The name is set while the box has focus, and moving focus to txtTeido then runs
				// whatever the box does when it is left.
				c.cbo.Focus();
				c.cbo.Text = "品種" + code;
				Field<usTextNumber>(f, "txtTeido").txt.Focus();
			}

			// 登録 of a row typed by the user: site, year (or none), variety (or none) and 程度.
			public void Add(Form f, string site, string nen, string hin, string teido)
			{
				// Only site, year, variety and 程度 are set here, so any other fields the test
				// filled earlier go in with the same click.
				Pick(f, "cboCyousa", site);
				Field<usTextYYYY>(f, "txtShiken").Text = nen;
				// An empty variety leaves the box as it is.
				if (hin != "") Hinsyu(f, "cboHinsyu", hin);
				Field<usTextNumber>(f, "txtTeido").Text = teido;
				Click(f, "btInsert");
			}

			public string Live(string where = "")
			{
				// One site/year/variety/程度 string per live row, comma-joined and sorted by site
				// then year, such as A…/2003/V…/3. In PostgreSQL a NULL in the || chain makes that
				// row's text NULL, and string_agg skips it. With no rows the result is NULL, which
				// Scalar returns as "".
				return Scalar(oraCn, "SELECT string_agg(cyousachi || '/' || ikuseiNen || '/' || hikakuCode || '/' || teido, ',' ORDER BY cyousachi, ikuseiNen)"
					+ " FROM " + k.table + " WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = false" + where);
			}
		}

		public static TheoryData<string> Forms = new TheoryData<string> { "frmTaicyu", "frmTaibyou", "frmHatsuga" };

		[Theory, MemberData(nameof(Forms))]
		public void NewRowIsSavedAndListedAndTheYearMovesOn(string form)
		{
			Line l = new Line(form, "予備A");
			Form f = l.Open();
			// Spare item 1 is named 予備A in the units, so its label shows.
			Assert.True(Field<Label>(f, "lblYobi1").Visible);
			Assert.Equal("程度", Field<Label>(f, "lblTeido").Text);
			l.Add(f, l.site2, "2002", l.hin2, "1");
			Field<usTextMMDD>(f, "txtSyusui").Text = "8/5";
			Field<usTextNumber>(f, "txtShisu").Text = "12.5";
			l.Hinsyu(f, "cboShisuHin", l.hin2);
			Field<usTextNumber>(f, l.k.txtRitsu).Text = "40.5";
			Pick(f, "cboHantei", "2");
			Field<usTextJpn>(f, "txtYobi1").Text = "値" + l.u;
			Field<usTextJpn>(f, "txtBikou").Text = "備考" + l.u;
			// Only this second row takes the fields set above; the first was saved before they
			// were filled.
			l.Add(f, l.site, "2003", l.hin, "3");

			// Sorting by site puts the A… row first, though it was entered second.
			Assert.Equal(l.site + "/2003/" + l.hin + "/3," + l.site2 + "/2002/" + l.hin2 + "/1", l.Live());
			// The date is stored as MMDD without a slash, so 8/5 becomes 0805, and the judgement
			// is stored as code 2.
			Assert.Equal("0805|12.5|" + l.hin2 + "|40.5|2|値" + l.u + "|備考" + l.u, Scalar(l.oraCn, "SELECT syusuiki || '|' || shisu || '|' || shisuhikakuCode || '|' || "
				+ l.k.ritsu + " || '|' || hantei || '|' || yobi01 || '|' || bikou FROM " + l.k.table + " WHERE ineCode = '" + l.cfg.ineCode + "' AND ikuseiNen = '2003'"));
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// The caption row plus two data rows.
			Assert.Equal(3, flx.Rows.Count);
			Assert.Equal("県 場" + l.site, flx[1, 3]);
			Assert.Equal("品種" + l.hin, flx[1, 4]);
			Assert.Equal("2003", flx[1, l.k.year]);
			// The column after the year shows the same date as 08/05, and the next one shows 程度
			// with one decimal.
			Assert.Equal("08/05", flx[1, l.k.year + 1]);
			Assert.Equal("3.0", flx[1, l.k.teido]);
			Assert.Equal("12.5", flx[1, l.k.shisu]);
			Assert.Equal("品種" + l.hin2, flx[1, l.k.shisu + 1]);
			Assert.Equal("40.5", flx[1, l.k.ritsuCol]);
			// Code 2 is shown as its item text, 弱.
			Assert.Equal("弱", flx[1, l.k.hantei]);
			// The spare item's name captions the column just before 備考.
			Assert.Equal("予備A", flx[0, l.k.cols - 1]);
			Assert.Equal("値" + l.u, flx[1, l.k.cols - 1]);
			Assert.Equal("備考", flx[0, l.k.cols]);
			Assert.Equal("備考" + l.u, flx[1, l.k.cols]);
			// The next entry: the year moves on and the site stays as chosen.
			Assert.Equal("2004", Field<usTextYYYY>(f, "txtShiken").Text);
			Assert.Equal(l.site, Field<usComboBox>(f, "cboCyousa").getCode());
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void RequiredFieldsGetTheFormsMessages(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			TestDb.Messages.Clear();
			Click(f, "btInsert");
			Assert.Contains("調査地を入力してください。", Messages());
			Pick(f, "cboCyousa", l.site);
			Click(f, "btInsert");
			Assert.Contains("試験年次を入力してください。", Messages());
			Field<usTextYYYY>(f, "txtShiken").Text = "2003";
			Click(f, "btInsert");
			Assert.Contains("品種を入力してください。", Messages());
			// An empty string, because Live found no rows.
			Assert.Equal("", l.Live());
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void DoubleClickLoadsARowThatIsThenChanged(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			// Picked before Add, so the saved row stores judgement 1.
			Pick(f, "cboHantei", "1");
			l.Add(f, l.site, "2003", l.hin, "3");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(1, 0);
			// The selected row is loaded by raising the grid's OnDoubleClick handler through
			// TestDb.Raise.
			TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("2003", Field<usTextYYYY>(f, "txtShiken").Text);
			Assert.Equal("3.0", Field<usTextNumber>(f, "txtTeido").Text);
			Assert.Equal("1", Field<usComboBox>(f, "cboHantei").getCode());
			// A loaded row's key fields are locked, so 登録 changes that row instead of adding one.
			Assert.False(Field<usComboBox>(f, "cboCyousa").Enabled);
			Assert.False(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);

			TestDb.Messages.Clear();
			Field<usTextNumber>(f, "txtTeido").Text = "5";
			Click(f, "btInsert");
			// Saving over the loaded row raises no duplicate message.
			Assert.DoesNotContain("重複", Messages());
			Assert.Equal(l.site + "/2003/" + l.hin + "/5", l.Live());
			// The earlier version stays in the table with del_flag true: one such row, keeping
			// judgement 1.
			Assert.Equal("1|1", Scalar(l.oraCn, "SELECT COUNT(*) || '|' || MAX(hantei) FROM " + l.k.table + " WHERE ineCode = '" + l.cfg.ineCode + "' AND del_flag = true"));
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void EnterLoadsARowAndClearEmptiesTheFields(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			// Chosen before Add, so the saved row carries this comparison variety.
			l.Hinsyu(f, "cboShisuHin", l.hin2);
			l.Add(f, l.site, "2003", l.hin, "3");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(1, 0);
			// The Return key on the selected row loads it just as a double click does.
			TestDb.Raise(flx, "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal("3.0", Field<usTextNumber>(f, "txtTeido").Text);
			Assert.Equal(l.hin2, Field<usCboHinsyu>(f, "cboShisuHin").ineCode);

			Click(f, "btNew");
			Assert.Equal("", Field<usTextNumber>(f, "txtTeido").Text);
			Assert.Equal("", Field<usTextYYYY>(f, "txtShiken").Text);
			Assert.Equal("", Field<usCboHinsyu>(f, "cboShisuHin").ineCode);
			Assert.True(Field<usComboBox>(f, "cboCyousa").Enabled);
			Assert.True(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);
			// A row entered after クリア keeps none of the loaded row's values.
			l.Add(f, l.site, "2004", l.hin2, "1");
			// Scalar returns "" for NULL as well, so this holds whether the column is empty or
			// NULL.
			Assert.Equal("", Scalar(l.oraCn, "SELECT shisuhikakuCode FROM " + l.k.table + " WHERE ineCode = '" + l.cfg.ineCode + "' AND ikuseiNen = '2004'"));
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void DeleteFlagsTheLoadedRowWhichCanThenBeEnteredAgain(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			l.Add(f, l.site, "2003", l.hin, "3");
			l.Add(f, l.site, "2004", l.hin, "4");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(1, 0);
			// Row 1 is 2003, the first by year.
			TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Click(f, "btDelete");
			Assert.Equal(l.site + "/2004/" + l.hin + "/4", l.Live());
			// Delete removed the loaded row, leaving the caption row and 2004.
			Assert.Equal(2, flx.Rows.Count);

			TestDb.Messages.Clear();
			// A flagged row does not block a new row with the same key.
			l.Add(f, l.site, "2003", l.hin, "6");
			Assert.DoesNotContain("重複", Messages());
			Assert.Equal(l.site + "/2003/" + l.hin + "/6," + l.site + "/2004/" + l.hin + "/4", l.Live());
			// A live row is still refused.
			l.Add(f, l.site, "2004", l.hin, "7");
			Assert.Contains("重複", Messages());
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void SummaryRowsAreNumberedS001ThenS002(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			// Ticking 平均 disables the year, and the row gets a summary code in its place.
			Field<CheckBox>(f, "chkHeikin").Checked = true;
			Assert.False(Field<usTextYYYY>(f, "txtShiken").Enabled);
			Field<CheckBox>(f, "chkHeikin").Checked = true;
			l.Add(f, l.site, "", l.hin, "1");
			// Set again before each Add, so each row is entered as a summary whatever state the
			// previous save left.
			Field<CheckBox>(f, "chkHeikin").Checked = true;
			l.Add(f, l.site2, "", l.hin, "2");
			// Summary codes run S001, S002 in order of entry, across sites.
			Assert.Equal(l.site + "/S001/" + l.hin + "/1," + l.site2 + "/S002/" + l.hin + "/2", l.Live());
			// The grid shows S002 in the year column as 平均2; sorting by site makes it row 2.
			Assert.Equal("平均2", Field<C1FlexGrid>(f, "flxIchiran")[2, l.k.year]);
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void HidingShowsOnlyColumnsWithValues(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			l.Add(f, l.site, "2003", l.hin, "3");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// With this box ticked, a column with no value in any row is hidden: 程度 has one and
			// the index has none.
			Field<CheckBox>(f, "chkKakusu").Checked = true;
			Assert.True(flx.Cols[l.k.teido].Visible);
			Assert.False(flx.Cols[l.k.shisu].Visible);
			Field<CheckBox>(f, "chkKakusu").Checked = false;
			Assert.True(flx.Cols[l.k.shisu].Visible);
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void NotesAreShownAndReadAgainAfterTheNotesDialog(string form)
		{
			Line l = new Line(form);
			string code = "B1" + l.u;
			l.oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', '" + code + "', '注" + l.u + "', 1)");
			l.oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + l.cfg.ineCode + "', '" + l.k.hyoCode + "', '01', '" + code + "', 1, '最初')");
			Form f = l.Open();
			Assert.Equal("注" + l.u + "\n最初\n", Field<Label>(f, "lblCyusyaku").Text);

			// A second note is written straight to the table; the label should show it only after
			// the notes dialog closes.
			l.oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + l.cfg.ineCode + "', '" + l.k.hyoCode + "', '01', '" + code + "', 2, '追加')");
			bool opened = false;
			// Armed before the click, since the dialog is modal and the click returns only after
			// it closes.
			WhenOpen<frmCyusyaku>(d => { opened = true; d.Close(); });
			Click(f, "btCyusyaku");
			Assert.True(opened);
			Assert.Equal("注" + l.u + "\n最初\n注" + l.u + "\n追加\n", Field<Label>(f, "lblCyusyaku").Text);
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void TableSwitchShowsTheChosenGroup(string form)
		{
			Line l = new Line(form);
			// Group 02 gets its own units, with a different spare item name.
			l.Units("02", "予備二");
			l.oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title) VALUES ('" + l.cfg.ineCode + "', '" + l.k.hyoCode + "', '01', '表一" + l.u + "')");
			l.oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title) VALUES ('" + l.cfg.ineCode + "', '" + l.k.hyoCode + "', '02', '表二" + l.u + "')");
			Form f = l.Open();
			l.Add(f, l.site, "2003", l.hin, "1");
			Assert.Contains("表一" + l.u, Field<Label>(f, "lblSubTitle").Text);

			WhenOpen<frmTitle>(d =>
			{
				C1FlexGrid g = Field<C1FlexGrid>(d, "flxIchiran");
				// The title dialog's row whose first cell is 02 is selected, then the change
				// button is pressed.
				for (int r = 1; r < g.Rows.Count; r++) if ("02".Equals(g[r, 0])) g.Select(r, 0);
				Click(d, "btChenge");
			});
			Click(f, "btChgHyo");
			Assert.Contains("表二" + l.u, Field<Label>(f, "lblSubTitle").Text);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Group 02 has no rows yet, so only the caption row is left.
			Assert.Equal(1, flx.Rows.Count);
			Assert.Equal("予備二", flx[0, l.k.cols - 1]);
			l.Add(f, l.site, "2005", l.hin, "3");
			// New rows go into the chosen group.
			Assert.Equal(l.site + "/2005/" + l.hin + "/3", l.Live(" AND hyoGroup = '02'"));
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void EnlargedListShowsTheGridTitleAndNotes(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			l.Add(f, l.site, "2003", l.hin, "3");
			string seen = null;
			WhenOpen<frmIchiran>(d =>
			{
				C1FlexGrid g = Field<C1FlexGrid>(d, "flxIchiran");
				seen = d.Text + "|" + Field<Label>(d, "lblTitle").Text + "|" + g.Rows.Count + "|" + g[1, l.k.teido];
				d.Close();
			});
			Click(f, "btKakudai");
			// The enlarged list copies the form's caption and subtitle and its rows: the caption
			// row plus one data row, with 程度 3.0.
			Assert.Equal(f.Text + "|" + Field<Label>(f, "lblSubTitle").Text + "|2|3.0", seen);
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void WebPreviewHandsTheAddressToTheDesktop(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			// A stand-in xdg-open, first on the PATH, writes down the address it is given.
			string dir = Path.Combine(Path.GetTempPath(), "xdg" + l.u);
			Directory.CreateDirectory(dir);
			string log = Path.Combine(dir, "url");
			// The script writes its first argument to the log file, so the address the form opens
			// can be read back.
			File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + log + "'\n");
			Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			// Prepending the directory makes it searched first; the finally block restores PATH
			// for later tests.
			Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
			try
			{
				Click(f, "btWebPreview");
				// Waits up to 50 × 100 ms = 5 s for the separate process to write the file.
				for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
			// The address is the web home, then the cgi path, with the form's action and the line
			// code as parameters.
			Assert.Equal(l.cfg.ine_web_home + "/cgi-bin/ine.cgi?action=" + l.k.action + "&ineCode=" + l.cfg.ineCode, File.ReadAllText(log).Trim());
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void ExcelExportWritesTheTableAndImportReadsItBack(string form)
		{
			Line l = new Line(form, "予備A");
			l.oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title) VALUES ('" + l.cfg.ineCode + "', '" + l.k.hyoCode + "', '01', '表一" + l.u + "')");
			Form f = l.Open();
			Field<usTextMMDD>(f, "txtSyusui").Text = "0805";
			Field<usTextJpn>(f, "txtYobi1").Text = "値" + l.u;
			l.Add(f, l.site, "2003", l.hin, "3");
			string file = Path.Combine(Path.GetTempPath(), "kentei" + l.u + ".xlsx");
			ExcelSankou.fileName = file;
			Click(f, "btExcelOut");
			// The sheet is named by the ineKubun code for this table, followed by group 01.
			string sheet = new ineKubun(l.oraCn).getCode(ineKubun.hyouCode, l.k.hyoCode) + "01";
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				ExcelWorksheet ws = p.Workbook.Worksheets[sheet];
				// The title is in row 1, the headings are in row 2 and the data starts in row 3.
				Assert.Equal("表一" + l.u, ws.Cells[1, 1].Text);
				Assert.Equal(l.site, ws.Cells[3, 1].Text);
				Assert.Equal("品種" + l.hin, ws.Cells[3, 4].Text);
				Assert.Equal("2003", ws.Cells[3, 5].Text);
				Assert.Equal("08/05", ws.Cells[3, 6].Text);
				// The sheet holds 程度 as 3, while the grid shows 3.0.
				Assert.Equal("3", ws.Cells[3, 7].Text);
				// The spare item column is 13 for the forms with a category and 13 + 4 = 17 for
				// 穂発芽性.
				int yobi = 13 + (l.k.category == null ? 4 : 0);
				Assert.Equal("予備A", ws.Cells[2, yobi].Text);
				Assert.Equal("値" + l.u, ws.Cells[3, yobi].Text);
				// A second year is added to the sheet, the first one changed.
				ws.Cells[4, 1].Value = l.site2;
				ws.Cells[4, 3].Value = l.hin2;
				ws.Cells[4, 5].Value = "2004";
				ws.Cells[4, 7].Value = "2";
				ws.Cells[4, 8].Value = "11.5";
				ws.Cells[3, 7].Value = "4";
				p.Save();
			}
			ExcelSankou.fileName = file;
			Click(f, "btExcelIn");
			// The import changed the first row and added the second.
			Assert.Equal(l.site + "/2003/" + l.hin + "/4," + l.site2 + "/2004/" + l.hin2 + "/2", l.Live());
			// Cells the test did not touch keep their values.
			Assert.Equal("0805|値" + l.u, Scalar(l.oraCn, "SELECT syusuiki || '|' || yobi01 FROM " + l.k.table + " WHERE ineCode = '" + l.cfg.ineCode + "' AND ikuseiNen = '2003' AND del_flag = false"));
			// The caption row plus two data rows.
			Assert.Equal(3, Field<C1FlexGrid>(f, "flxIchiran").Rows.Count);
			f.Close();
		}

		[Fact]
		public void ExcelImportWithAWrongNumberChangesNothing()
		{
			Line l = new Line("frmTaibyou");
			l.oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title) VALUES ('" + l.cfg.ineCode + "', '0017', '01', '表一" + l.u + "')");
			Form f = l.Open();
			l.Add(f, l.site, "2003", l.hin, "3");
			string file = Path.Combine(Path.GetTempPath(), "kentei" + l.u + ".xlsx");
			ExcelSankou.fileName = file;
			Click(f, "btExcelOut");
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// A word in the index column of the data row.
				p.Workbook.Worksheets[1].Cells[3, 8].Value = "多い";
				p.Save();
			}
			TestDb.Messages.Clear();
			ExcelSankou.fileName = file;
			Click(f, "btExcelIn");
			// The message gives the sheet row, and data starts at row 3.
			Assert.Contains("3行目の発病指数が数値ではありません。", Messages());
			// Nothing was written, so 程度 is still 3.
			Assert.Equal(l.site + "/2003/" + l.hin + "/3", l.Live());
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void WithoutUnitsTheUnitDialogComesFirstAndTheFormClosesWhenNoneIsSaved(string form)
		{
			ineConfigData cfg;
			PgConnect oraCn = TestDb.Connect(out cfg);
			// A fresh line code with no units row.
			cfg.ineCode = "N" + TestDb.Unique();
			bool asked = false;
			// Armed before the form is built, because the dialog opens while the form is being
			// shown.
			WhenOpen(K(form).dialog, d => { asked = true; d.Close(); });
			Form f = (Form)Activator.CreateInstance(Type.GetType("winIneDB." + form + ", winIneDB"), oraCn, cfg);
			f.Show();
			Assert.True(asked);
			// The dialog was closed without saving, so the form does not stay open.
			Assert.True(f.IsDisposed || !f.Visible);
		}

		[Theory, MemberData(nameof(Forms))]
		public void UnitButtonSavesUnitsAndTheFormShowsThem(string form)
		{
			Line l = new Line(form);
			Form f = l.Open();
			Field<usTextJpn>(f, "txtBikou").Text = "備考" + l.u;
			l.Add(f, l.site, "2003", l.hin, "1");
			WhenOpen(l.k.dialog, d =>
			{
				Field<usTextJpn>(d, "txtYobi2").Text = "予備B";
				Pick(d, "cboTani2", "02");
				// Spare item 2 is named 予備B and given unit 02, then saved.
				Click(d, "btUpdate");
			});
			Click(f, "btTani");
			Assert.True(Field<Label>(f, "lblYobi2").Visible);
			// Spare item 1 has no name, so its label is hidden.
			Assert.False(Field<Label>(f, "lblYobi1").Visible);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal("予備B", flx[0, l.k.cols - 1]);
			Assert.Equal("備考", flx[0, l.k.cols]);
			Assert.Equal("備考" + l.u, flx[1, l.k.cols]);
			// The saved units keep this line's judgement list and add item 2.
			Assert.Equal("予備B/02/" + l.kbn, Scalar(l.oraCn, "SELECT yobimei02 || '/' || yobi02 || '/' || hantei FROM " + l.k.tani + " WHERE ineCode = '" + l.cfg.ineCode + "' AND del_flag = false"));
			// The previous units row is kept and flagged deleted, as data rows are.
			Assert.Equal("1", Scalar(l.oraCn, "SELECT COUNT(*) FROM " + l.k.tani + " WHERE ineCode = '" + l.cfg.ineCode + "' AND del_flag = true"));
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void UnitDialogStartsFromTheDefaultsNeedsTeidoAndHanteiAndResetFillsThem(string form)
		{
			ineConfigData cfg;
			PgConnect oraCn = TestDb.Connect(out cfg);
			cfg.ineCode = "N" + TestDb.Unique();
			Kind k = K(form);
			// The dialog is opened directly for group 03, which has no units.
			Form d = (Form)Activator.CreateInstance(k.dialog, oraCn, cfg, "03");
			d.Show();
			Assert.Equal("F026", Field<usComboBox>(d, "cboHatsubyo").getCode());
			Assert.Equal("F026", Field<usComboBox>(d, "cboHantei").getCode());
			Field<usComboBox>(d, "cboHantei").cbo.SelectedIndex = -1;
			// Clearing both the index and the text leaves no judgement chosen.
			Field<usComboBox>(d, "cboHantei").cbo.Text = "";
			TestDb.Messages.Clear();
			Click(d, "btUpdate");
			Assert.Contains("判定が設定されていません。", Messages());
			// The refused save wrote no row.
			Assert.Null(Scalar(oraCn, "SELECT ineCode FROM " + k.tani + " WHERE ineCode = '" + cfg.ineCode + "'"));

			Click(d, "btReSet");
			Assert.Equal("F026", Field<usComboBox>(d, "cboHantei").getCode());
			Click(d, "btUpdate");
			Assert.True(d.IsDisposed || !d.Visible);
			// The units row holds the defaults, plus 0001 for the category where the form has one.
			Assert.Equal("F026/F026" + (k.category != null ? "/0001" : ""), Scalar(oraCn, "SELECT teido || '/' || hantei"
				+ (k.category != null ? " || '/' || " + k.category : "") + " FROM " + k.tani + " WHERE ineCode = '" + cfg.ineCode + "' AND hyoGroup = '03'"));
		}

		[Fact]
		public void DaysAfterMaturityDecideWhichSproutingRatesAreTaken()
		{
			ineConfigData cfg;
			PgConnect oraCn = TestDb.Connect(out cfg);
			cfg.ineCode = "N" + TestDb.Unique();
			frmHatsugaTani d = new frmHatsugaTani(oraCn, cfg, "01");
			d.Show();
			Field<usTextNumber>(d, "txtSeijyuku1").Text = "7";
			Field<usTextNumber>(d, "txtSeijyuku3").Text = "21";
			Click(d, "btUpdate");
			// Unset days must be stored as empty strings, not NULL, because a NULL anywhere in
			// this || chain would make the whole result NULL.
			Assert.Equal("7//21//", Scalar(oraCn, "SELECT seijyukugo1 || '/' || seijyukugo2 || '/' || seijyukugo3 || '/' || seijyukugo4 || '/' || seijyukugo5"
				+ " FROM hohatsugaseiTani WHERE ineCode = '" + cfg.ineCode + "' AND del_flag = false"));

			d = new frmHatsugaTani(oraCn, cfg, "01");
			d.Show();
			Assert.Equal("21", Field<usTextNumber>(d, "txtSeijyuku3").Text);
			d.Close();

			frmHatsuga f = new frmHatsuga(oraCn, cfg);
			f.Show();
			Assert.Equal("7日目", Field<Label>(f, "lblHatsuga1").Text);
			Assert.Equal("21日目", Field<Label>(f, "lblHatsuga3").Text);
			// Only the set days show: the box for rate 2 and its column 11 are hidden, and column
			// 12 is captioned with day 21.
			Assert.False(Field<usTextNumber>(f, "txtRitsu2").Visible);
			Assert.True(Field<usTextNumber>(f, "txtRitsu3").Visible);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal("21日目", flx.Cols[12].Caption);
			Assert.False(flx.Cols[11].Visible);
			Assert.True(flx.Cols[12].Visible);
			f.Close();
		}

		[Fact]
		public void TheVarietyGetsTheTemplateGenesAndTheGeneDialogChangesThem()
		{
			Line l = new Line("frmTaibyou");
			string g = TestDb.Unique(6);
			foreach (string n in new[] { "1", "2" })
				l.oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei) VALUES ('X" + g + n + "', 'Pi" + g + n + "')");
			// The template row is stored under a fixed ineCode rather than this line's own.
			l.oraCn.Execute("INSERT INTO suiteiImochi (ineCode, hikakuCode, idenshiCode) VALUES ('00000000', '" + l.hin + "', 'X" + g + "1')");
			frmTaibyou f = (frmTaibyou)l.Open();
			l.Hinsyu(f, "cboHinsyu", l.hin);
			Assert.Equal("Pi" + g + "1", Field<Label>(f, "lblImochi").Text);
			// Choosing the variety copies the template gene to this line's own suiteiImochi row.
			Assert.Equal("X" + g + "1", Scalar(l.oraCn, "SELECT idenshiCode FROM suiteiImochi WHERE ineCode = '" + l.cfg.ineCode + "' AND hikakuCode = '" + l.hin + "'"));

			WhenOpen<frmImochi>(d =>
			{
				ListBox lib = Field<ListBox>(d, "libImochi");
				lib.ClearSelected();
				for (int i = 0; i < lib.Items.Count; i++)
					if (lib.Items[i].ToString().StartsWith("X" + g)) lib.SetSelected(i, true);
				Click(d, "btInsert");
			});
			Click(f, "btSuitei");
			Assert.Equal("Pi" + g + "1, Pi" + g + "2", Field<Label>(f, "lblImochi").Text);
			// The variety is left as chosen above.
			l.Add(f, l.site, "2003", "", "3");
			// For frmTaibyou, column 5 shows the variety's gene names.
			Assert.Equal("Pi" + g + "1, Pi" + g + "2", Field<C1FlexGrid>(f, "flxIchiran")[1, 5]);
			f.Close();
		}

		[Theory, MemberData(nameof(Forms))]
		public void EntryUsersCannotChangeDataOrUnits(string form)
		{
			Line l = new Line(form, "", "2");
			Form f = l.Open();
			foreach (string b in new[] { "btTani", "btDelete", "btInsert", "btNew", "btCyusyaku" })
				Assert.False(Field<Button>(f, b).Enabled);
			// Export is still allowed for entry-only users.
			Assert.True(Field<Button>(f, "btExcelOut").Enabled);
			f.Close();
			// The units dialog opened directly is read-only too.
			Form d = (Form)Activator.CreateInstance(l.k.dialog, l.oraCn, l.cfg, "01");
			d.Show();
			Assert.False(Field<Button>(d, "btUpdate").Enabled);
			d.Close();
		}
	}
}

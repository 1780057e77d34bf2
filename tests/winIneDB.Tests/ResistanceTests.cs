/*
 * Exercises the disease-resistance forms against a live database. Each test seeds rows for a fresh
 * ineCode, opens forms with Show, and acts through private controls read with TestDb.Field and
 * protected methods invoked by reflection. Start prepares the line with site 31 and, by default,
 * units for table group 01. Variety, Kin and Strain add the master rows the forms look up, while
 * Row and Hannou write result rows directly. Dialogs opened with ShowDialog are answered by
 * OnDialog, set up before the click that opens them. Outcomes are checked on the grid and labels,
 * in TestDb's messages, through Q, and in the Excel files written and read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using OfficeOpenXml;
using winIneDB;
using Xunit;
using static winIneDB.Tests.TestDb;

namespace winIneDB.Tests
{
	// Bacterial leaf blight resistance (frmShirahagare and its dialogs), blast resistance genes
	// (frmTeikouIdenshi, frmKinkabu), the cold tolerance units (frmTaireiTani) and their Excel files.
	public class ResistanceTests
	{
		/// <summary>
		/// All recorded messages joined with newlines, so Assert.Contains finds a text in any
		/// message shown during the test, not only in the last one.
		/// </summary>
		static string Msgs { get { return string.Join("\n", TestDb.Messages); } }

		// Acts on the dialog of type T as soon as a form shows it with ShowDialog.
		static void OnDialog<T>(Action<T> act) where T : Form
		{
			// A Windows Forms timer ticks on the message loop that the caller's ShowDialog keeps
			// pumping, so the handler runs while the dialog is up. It looks every 50 ms for a
			// visible modal form of type T, acts once and disposes itself. After 20 seconds
			// without a match it disposes itself anyway.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			DateTime until = DateTime.Now.AddSeconds(20);
			timer.Tick += delegate
			{
				if (DateTime.Now > until) timer.Dispose();
				// Loops over a copy of Application.OpenForms made through OpenForms and the List
				// constructor.
				foreach (Form f in new List<Form>(OpenForms()))
				{
					T d = f as T;
					// Requiring Modal leaves out a form of the same type opened with Show, such as
					// the form under test itself.
					if (d == null || !d.Visible || !d.Modal) continue;
					timer.Dispose();
					act(d);
					return;
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Yields each open form so that the caller can take a snapshot of them.
		/// </summary>
		static IEnumerable<Form> OpenForms()
		{
			foreach (Form f in Application.OpenForms) yield return f;
		}

		// What the grid does when the user double-clicks it or presses a key on it.
		static void Raise(Control c, string method, EventArgs e)
		{
			// Looks the method up on the control's runtime type by name alone, with no parameter
			// types, and invokes it with the event args.
			c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
		}

		// The user types text into a cell of the grid and presses Enter.
		static void Type(C1FlexGrid flx, int r, int c, string text)
		{
			// Drives the grid's private editing path. StartEdit opens the cell editor with the
			// text, the editor field holds the control now in the cell, and EditorKeyDown with
			// Enter commits it. This way the form's edit handling sees an entry the way a user's
			// would arrive.
			flx.Select(r, c);
			flx.GetType().GetMethod("StartEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(flx, new object[] { text });
			object editor = flx.GetType().GetField("editor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(flx);
			flx.GetType().GetMethod("EditorKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(flx, new object[] { editor, new KeyEventArgs(Keys.Enter) });
		}

		static string Q(PgConnect oraCn, string sql)
		{
			// Returns the first column of every row, each followed by a semicolon, for example
			// 2023;S001; for two rows, and an empty string for none; a null value reads as empty
			// text.
			oraCn.Select(sql);
			string s = "";
			while (oraCn.DR.Read()) s += oraCn.DR[0] + ";";
			oraCn.Close();
			return s;
		}

		// The current line with a test site (31 茨城県 つくば) and, unless told, units for table group 01.
		static PgConnect Start(out ineConfigData ineConfig, bool tani = true, string kanriCode = "0")
		{
			// kanriCode is 0 unless given; the entry-only test passes 2.
			PgConnect oraCn = TestDb.Connect(out ineConfig, kanriCode);
			// A fresh ineCode per test, so every query below can filter on it alone.
			ineConfig.ineCode = TestDb.Unique();
			ineConfig.ikuseichi = "31";
			oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenMei, cyousachiMei) VALUES ('" + ineConfig.ineCode + "', '31', '茨城県', 'つくば')");
			// Units for table group 01: the teido list C008, the verdict list F026, and 病斑長 as the
			// first extra column's name, later seen as grid header 11 and Excel header G2.
			if (tani) oraCn.Execute("INSERT INTO teikouShirahakareTani (ineCode, hyoGroup, teido, hantei, yobimei01) VALUES ('" + ineConfig.ineCode + "', '01', 'C008', 'F026', '病斑長')");
			// Clears messages left by earlier tests, so message checks see only this test's.
			TestDb.Messages.Clear();
			return oraCn;
		}

		static string Variety(PgConnect oraCn)
		{
			string code = TestDb.Unique();
			// The variety's chihouCode is C plus the code and its name is 品種 plus the code, the
			// two parts the grid joins as C…(品種…).
			oraCn.Execute("INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei) VALUES ('" + code + "', 'C" + code + "', '品種" + code + "')");
			return code;
		}

		// A two-character code that no bacterial leaf blight strain has yet.
		static string FreeKin(PgConnect oraCn)
		{
			// Draws random two-letter codes from AA to ZZ, 676 in all, until one is not in
			// shirahakareKinkabu; the loop ends only once such a code comes up.
			Random rnd = new Random();
			string code;
			do code = "" + (char)('A' + rnd.Next(26)) + (char)('A' + rnd.Next(26));
			while (Q(oraCn, "SELECT kinCode FROM shirahakareKinkabu WHERE kinCode = '" + code + "'") != "");
			return code;
		}

		static string Kin(PgConnect oraCn)
		{
			string code = FreeKin(oraCn);
			// Registers the strain under the name 菌 plus its code, the text that the grid and the
			// Excel sheet show after the code.
			oraCn.Execute("INSERT INTO shirahakareKinkabu (kinCode, kinmeisyo) VALUES ('" + code + "', '菌" + code + "')");
			return code;
		}

		static void Row(PgConnect oraCn, string ine, string nen, string h, string kin, string teido, string bikou)
		{
			// A result row for group 01 at site 31 with verdict 2, written straight to the table
			// so the form finds it on load.
			oraCn.Execute("INSERT INTO teikouShirahakare (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, kinCode, teido, hantei, bikou)"
				+ " VALUES ('" + ine + "', '01', '31', '" + nen + "', '" + h + "', '" + kin + "', '" + teido + "', '2', '" + bikou + "')");
		}

		static void Enter(frmShirahagare f, string nen, string h, string kin, string teido, string hantei)
		{
			// Fills the inputs btInsert reads: site 31, year, variety, strain, degree and verdict.
			Field<usComboBox>(f, "cboCyousa").setCode("31");
			Field<usTextYYYY>(f, "txtShiken").Text = nen;
			Field<usCboHinsyu>(f, "cboHinsyu").hinsyu = h;
			Field<usComboBox>(f, "cboKinKabu").setCode(kin);
			Field<usTextNumber>(f, "txtTeido").Text = teido;
			Field<usComboBox>(f, "cboHantei").setCode(hantei);
		}

		static frmShirahagare Shirahagare(PgConnect oraCn, ineConfigData ineConfig)
		{
			// Show runs the form's Load, which fills the list before the test reads it.
			frmShirahagare f = new frmShirahagare(oraCn, ineConfig);
			f.Show();
			return f;
		}

		[Fact]
		public void ShirahagareAddsARowAndMovesOnToTheNextYear()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			// Degree 3.5 with verdict 2, which the list shows as 強 in column 9.
			Enter(f, "2024", h, kin, "3.5", "2");
			Field<usTextJpn>(f, "txtYobi1").Text = "12";
			Field<usTextJpn>(f, "txtBikou").Text = "備考" + h;
			Click(f, "btInsert");

			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal(2, flx.Rows.Count);
			// Grid columns 4 to 12 carry the site, the variety as code(name), the year, the strain
			// as code : name, the degree, the verdict text, an empty column, the first extra field
			// and the note.
			Assert.Equal(new object[] { "茨城県 つくば", "C" + h + "(品種" + h + ")", "2024", kin + " : 菌" + kin, "3.5", "強", "", "12", "備考" + h },
				new object[] { flx[1, 4], flx[1, 5], flx[1, 6], flx[1, 7], flx[1, 8], flx[1, 9], flx[1, 10], flx[1, 11], flx[1, 12] });
			Assert.Equal("病斑長", flx[0, 11]);
			// After an insert the year moves on to 2025 and the variety is cleared for the next
			// entry.
			Assert.Equal("2025", Field<usTextYYYY>(f, "txtShiken").Text);
			Assert.Equal("", Field<usCboHinsyu>(f, "cboHinsyu").ineCode);
			// The stored row keeps codes, not display texts: site 31, the variety code, the strain
			// code and verdict 2.
			Assert.Equal("31;2024;" + h + ";" + kin + ";3.5;2;12;", Q(oraCn, "SELECT cyousachi || ';' || ikuseiNen || ';' || hikakuCode || ';' || kinCode || ';' || teido || ';' || hantei || ';' || yobi01 FROM teikouShirahakare WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
		}

		[Fact]
		public void ShirahagareLoadsARowByDoubleClickOrEnter()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			Row(oraCn, ineConfig.ineCode, "2023", h, kin, "4", "一");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Row 1 is the only data row; double-clicking it loads every field into the inputs.
			flx.Select(1, 4);
			Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("2023", Field<usTextYYYY>(f, "txtShiken").Text);
			// A degree stored as 4 comes back formatted with one decimal, 4.0.
			Assert.Equal("4.0", Field<usTextNumber>(f, "txtTeido").Text);
			Assert.Equal("2", Field<usComboBox>(f, "cboHantei").getCode());
			Assert.Equal(h, Field<usCboHinsyu>(f, "cboHinsyu").ineCode);
			Assert.Equal("一", Field<usTextJpn>(f, "txtBikou").Text);
			// The variety stays locked while a loaded row is being edited.
			Assert.False(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);

			// btNew clears the inputs and unlocks the variety; Enter on the grid then loads the
			// same row as the double-click did.
			Click(f, "btNew");
			Assert.Equal("", Field<usTextNumber>(f, "txtTeido").Text);
			Assert.True(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);
			Raise(flx, "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal("4.0", Field<usTextNumber>(f, "txtTeido").Text);
		}

		[Fact]
		public void ShirahagareChangesALoadedRow()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			Row(oraCn, ineConfig.ineCode, "2023", h, kin, "4", "");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			Field<C1FlexGrid>(f, "flxIchiran").Select(1, 4);
			Raise(Field<C1FlexGrid>(f, "flxIchiran"), "OnDoubleClick", EventArgs.Empty);
			Field<usTextNumber>(f, "txtTeido").Text = "6.5";
			Click(f, "btInsert");
			// Saving a loaded row asks before updating, and it changes teido in place without
			// adding a second row.
			Assert.Contains("データの更新をします", Msgs);
			Assert.Equal("6.5;", Q(oraCn, "SELECT teido FROM teikouShirahakare WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			Assert.Equal("6.5", Field<C1FlexGrid>(f, "flxIchiran")[1, 8]);
		}

		[Fact]
		public void ShirahagareDeletesALoadedRow()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			Row(oraCn, ineConfig.ineCode, "2023", h, kin, "4", "");
			Row(oraCn, ineConfig.ineCode, "2024", h, kin, "5", "");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Row 2 is the 2024 row; deleting it leaves 2023 live and the grid with the header and
			// one data row.
			flx.Select(2, 4);
			Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Click(f, "btDelete");
			Assert.Equal("2023;", Q(oraCn, "SELECT ikuseiNen FROM teikouShirahakare WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			Assert.Equal(2, flx.Rows.Count);
		}

		[Fact]
		public void ShirahagareAsksForSiteYearVarietyAndStrain()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			// Each click supplies one more field, so the messages arrive in check order: site,
			// year, variety, strain.
			Field<usComboBox>(f, "cboCyousa").setCode("");
			Click(f, "btInsert");
			Field<usComboBox>(f, "cboCyousa").setCode("31");
			Click(f, "btInsert");
			Field<usTextYYYY>(f, "txtShiken").Text = "2024";
			Click(f, "btInsert");
			Field<usCboHinsyu>(f, "cboHinsyu").hinsyu = h;
			Click(f, "btInsert");
			// Each message is compared without what comes before its first colon and without a
			// trailing 。. A message with no colon is kept whole, because IndexOf gives -1 and
			// Substring(0) returns all of it.
			Assert.Equal(new[] { "調査地を入力してください", "試験年次を入力してください", "品種を入力してください", "接種菌株を入力してください" },
				TestDb.Messages.ConvertAll(m => m.Substring(m.IndexOf(':') + 1).TrimEnd('。')).ToArray());
			// No insert got through: the query also counts deleted rows and finds none.
			Assert.Equal("", Q(oraCn, "SELECT ineCode FROM teikouShirahakare WHERE ineCode = '" + ineConfig.ineCode + "'"));
		}

		[Fact]
		public void ShirahagareAverageRowsGetTheNextNumber()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			for (int i = 0; i < 2; i++)
			{
				// Average rows are entered with an empty year, and ticking chkHeikin disables the
				// year box.
				Enter(f, "", h, kin, "2", "1");
				Field<CheckBox>(f, "chkHeikin").Checked = true;
				Assert.False(Field<usTextYYYY>(f, "txtShiken").Enabled);
				Click(f, "btInsert");
			}
			// The two averages are stored as S001 and S002, the next free number each time, and
			// the grid shows S001 as 平均1.
			Assert.Equal("S001;S002;", Q(oraCn, "SELECT ikuseiNen FROM teikouShirahakare WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false ORDER BY 1"));
			Assert.Equal("平均1", Field<C1FlexGrid>(f, "flxIchiran")[1, 6]);
		}

		[Fact]
		public void ShirahagareAsksForUnitsWhenTheTableHasNone()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig, false);
			string hantei = null;
			// Started without units, so loading frmShirahagare opens the unit dialog first. The
			// handler must be set up before the form is created, because Show runs the Load that
			// opens it.
			OnDialog<frmShirahagareTani>(d =>
			{
				// The dialog arrives with the verdict list F026 preset; a second extra column is
				// named and saved.
				hantei = Field<usComboBox>(d, "cboHantei").getCode();
				Field<usTextJpn>(d, "txtYobi2").Text = "草丈";
				Click(d, "btUpdate");
			});
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			Assert.Equal("F026", hantei);
			// The saved units: teido C008, hantei F026, no name for the first extra column, and 草丈
			// for the second.
			Assert.Equal("C008;F026;;草丈;", Q(oraCn, "SELECT teido || ';' || hantei || ';' || yobimei01 || ';' || yobimei02 FROM teikouShirahakareTani WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			// The new units drive the form: the degree label, a verdict list holding 7 : 極弱, and
			// only the named extra field visible.
			Assert.Equal("耐病性数字", Field<Label>(f, "lblTeido").Text);
			Assert.True(Field<usComboBox>(f, "cboHantei").cbo.Items.Contains("7 : 極弱"));
			Assert.False(Field<Label>(f, "lblYobi1").Visible);
			Assert.True(Field<Label>(f, "lblYobi2").Visible);
			Assert.Equal("草丈", Field<C1FlexGrid>(f, "flxIchiran")[0, 11]);
		}

		[Fact]
		public void ShirahagareUnitChangeKeepsTheListInItsColumns()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			Row(oraCn, ineConfig.ineCode, "2023", h, kin, "4", "メモ");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			OnDialog<frmShirahagareTani>(d =>
			{
				Field<usTextJpn>(d, "txtYobi2").Text = "草丈";
				Click(d, "btUpdate");
			});
			// Changing the units rebuilds the list: 草丈 comes in at column 12 and the note moves
			// from 12 to 13, keeping its value.
			Click(f, "btTani");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal(new object[] { "病斑長", "草丈", "備考" }, new object[] { flx[0, 11], flx[0, 12], flx[0, 13] });
			Assert.Equal("メモ", flx[1, 13]);
			Assert.Equal("", flx[1, 11]);
		}

		[Fact]
		public void UnitDialogsRequireTheVerdictAndResetItFromTheDefaults()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig, false);
			frmShirahagareTani t = new frmShirahagareTani(oraCn, ineConfig, "01");
			t.Show();
			// An empty verdict is refused, and btReSet puts back the default F026.
			Field<usComboBox>(t, "cboHantei").setCode("");
			Click(t, "btUpdate");
			Assert.Contains("判定が設定されていません", Msgs);
			Click(t, "btReSet");
			Assert.Equal("F026", Field<usComboBox>(t, "cboHantei").getCode());
			t.Close();

			// The cold tolerance units: the default verdict, then the saved row is shown again.
			frmTaireiTani r = new frmTaireiTani(oraCn, ineConfig, "02");
			r.Show();
			Assert.Equal("F026", Field<usComboBox>(r, "cboHantei").getCode());
			// An empty verdict is refused here as well, in the same way as in the blight unit
			// dialog.
			Field<usComboBox>(r, "cboHantei").setCode("");
			Click(r, "btUpdate");
			Assert.Contains("判定が設定されていません", Msgs);
			Field<usComboBox>(r, "cboHantei").setCode("C008");
			Field<usTextJpn>(r, "txtYobi3").Text = "稔実率";
			Click(r, "btUpdate");
			// A successful save closes the dialog; reopening group 02 shows the saved verdict and
			// name.
			Assert.True(r.IsDisposed || !r.Visible);
			Assert.Equal("02;C008;稔実率;", Q(oraCn, "SELECT hyoGroup || ';' || hantei || ';' || yobimei03 FROM taireiseiTani WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			r = new frmTaireiTani(oraCn, ineConfig, "02");
			r.Show();
			Assert.Equal("C008", Field<usComboBox>(r, "cboHantei").getCode());
			Assert.Equal("稔実率", Field<usTextJpn>(r, "txtYobi3").Text);
			r.Close();
		}

		[Fact]
		public void ShirahagareSwitchesToAnotherTableGroup()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			// A second unit set, group 02, so that the table switch has a group to go to.
			oraCn.Execute("INSERT INTO teikouShirahakareTani (ineCode, hyoGroup, teido, hantei) VALUES ('" + ineConfig.ineCode + "', '02', 'C008', 'F026')");
			Row(oraCn, ineConfig.ineCode, "2023", h, kin, "4", "");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			OnDialog<frmTitle>(t =>
			{
				// The handler clicks btTsuika in frmTitle, selects row 2 of its list and switches
				// with btChenge.
				Click(t, "btTsuika");
				Field<C1FlexGrid>(t, "flxIchiran").Select(2, 1);
				Click(t, "btChenge");
			});
			Click(f, "btChgHyo");
			// Group 02 has no rows, so only the header is left; the new entry is then saved under
			// 02, beside the 01 row.
			Assert.Equal(1, Field<C1FlexGrid>(f, "flxIchiran").Rows.Count);
			Enter(f, "2024", h, kin, "1", "1");
			Click(f, "btInsert");
			Assert.Equal("01;02;", Q(oraCn, "SELECT hyoGroup FROM teikouShirahakare WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false ORDER BY 1"));
		}

		// A note written in frmCyusyaku shows under the list.
		static void AddNote(Form f, PgConnect oraCn, string text)
		{
			// A fresh C002 kubun item for the note's heading. The label shows the heading and then
			// the text, each on a line ending with a newline.
			string code = "B1" + TestDb.Unique(6);
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', '" + code + "', '注" + code + "', 1)");
			OnDialog<frmCyusyaku>(d =>
			{
				// The note code is picked by code plus a space, so it matches only its own item.
				ComboBox cbo = Field<usComboBox>(d, "cboCode").cbo;
				cbo.SelectedIndex = cbo.FindString(code + " ");
				Field<usTextMulti>(d, "txtBunsyo").txt.Text = text;
				Click(d, "btInsert");
				d.Close();
			});
			Click(f, "btCyusyaku");
			Assert.Equal("注" + code + "\n" + text + "\n", Field<Label>(f, "lblCyusyaku").Text);
		}

		// The enlarged list is a copy of the form's grid with its title and notes.
		static void Enlarge(Form f, int row, int col)
		{
			// Reads the cell and the title from the frmIchiran copy before closing it, so both can
			// be compared after the click returns.
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			object seen = null;
			string title = null;
			OnDialog<frmIchiran>(d =>
			{
				seen = Field<C1FlexGrid>(d, "flxIchiran")[row, col];
				title = d.Text;
				d.Close();
			});
			Click(f, "btKakudai");
			Assert.Equal(flx[row, col], seen);
			Assert.Equal(f.Text, title);
		}

		// The web page goes to the desktop (xdg-open; here a script that writes down the address).
		static void WebPreview(Form f, ineConfigData ineConfig, string action)
		{
			// A shell script named xdg-open in a temp folder appends its first argument to
			// opened.txt.
			string dir = Path.Combine(Path.GetTempPath(), "p009a-web");
			Directory.CreateDirectory(dir);
			string log = Path.Combine(dir, "opened.txt");
			File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + log + "\n");
			// chmod makes the script executable, and WaitForExit makes sure that has happened
			// before the click.
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x " + dir + "/xdg-open") { UseShellExecute = false }).WaitForExit();
			// Prepending the folder to PATH puts the script ahead of any real xdg-open; the check
			// keeps it from being added twice when several tests call this.
			if (!Environment.GetEnvironmentVariable("PATH").StartsWith(dir)) Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
			Click(f, "btWebPreview");
			// The expected address is the configured web home, the cgi path, the page's action
			// name and the line's ineCode.
			string url = ineConfig.ine_web_home + "/cgi-bin/ine.cgi?action=" + action + "&ineCode=" + ineConfig.ineCode;
			// The script runs in a process of its own, so the log is polled up to 50 times at 100
			// ms, five seconds in all, before the assertion.
			for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains(url)); i++) Thread.Sleep(100);
			Assert.Contains(url + "\n", File.ReadAllText(log));
		}

		[Fact]
		public void ShirahagareNotesEnlargedListAndWebPreview()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Row(oraCn, ineConfig.ineCode, "2023", Variety(oraCn), Kin(oraCn), "4", "");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			AddNote(f, oraCn, "白葉枯病の注釈");
			Enlarge(f, 1, 5);
			WebPreview(f, ineConfig, "teikouShirahakare");
		}

		[Fact]
		public void ShirahagareHidesColumnsWithoutData()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Row(oraCn, ineConfig.ineCode, "2023", Variety(oraCn), Kin(oraCn), "4", "メモ");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Field<CheckBox>(f, "chkKakusu").Checked = true;
			// With hiding on, columns 7, 8 and 12 (strain, degree, note) stay because they hold
			// data, while 10 and 11, empty in this row, are hidden.
			Assert.Equal(new[] { true, true, false, false, true }, new[] { flx.Cols[7].Visible, flx.Cols[8].Visible, flx.Cols[10].Visible, flx.Cols[11].Visible, flx.Cols[12].Visible });
			Field<CheckBox>(f, "chkKakusu").Checked = false;
			Assert.True(flx.Cols[11].Visible);
		}

		[Fact]
		public void ShirahagareExcelOutputAndInput()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			Row(oraCn, ineConfig.ineCode, "2023", h, kin, "4", "メモ");
			// An average row S001 beside the 2023 row, so the sheet holds one of each.
			Row(oraCn, ineConfig.ineCode, "S001", h, kin, "3", "");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			string file = Path.Combine(Path.GetTempPath(), "shirahagare" + ineConfig.ineCode + ".xlsx");
			// Sets the path the form writes its workbook to; it is set again before the input
			// click.
			ExcelSankou.fileName = file;
			Click(f, "btExcelOut");
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// The sheet is named after the table and group 01. Row 2 holds the headers and
				// data starts in row 3, with coded columns written as code : name and the note in
				// column 17.
				ExcelWorksheet ws = p.Workbook.Worksheets["白葉枯病抵抗性01"];
				Assert.Equal("病斑長", ws.Cells[2, 7].Text);
				Assert.Equal(new[] { "31 : 茨城県 つくば", "2023", h + " : C" + h + "(品種" + h + ")", kin + " : 菌" + kin, "4", "2 : 強", "メモ" },
					new[] { ws.Cells[3, 1].Text, ws.Cells[3, 2].Text, ws.Cells[3, 3].Text, ws.Cells[3, 4].Text, ws.Cells[3, 5].Text, ws.Cells[3, 6].Text, ws.Cells[3, 17].Text });
				Assert.Equal("平均1", ws.Cells[4, 2].Text);
				// The edits: degree 7.5 on the 2023 row, verdict 6 on the average row, and a new
				// row 5 with only site, year 2025, variety and strain.
				ws.Cells[3, 5].Value = "7.5";
				ws.Cells[4, 6].Value = "6 : 弱";
				ws.Cells[5, 1].Value = "31";
				ws.Cells[5, 2].Value = "2025";
				ws.Cells[5, 3].Value = h;
				ws.Cells[5, 4].Value = kin;
				p.Save();
			}
			ExcelSankou.fileName = file;
			Click(f, "btExcelIn");
			// Ordered by ikuseiNen as text, 2023, 2025, S001. The edited rows took the new values,
			// and the new 2025 row has an empty degree and verdict.
			Assert.Equal("2023;7.5;2;2025;;;S001;3;6;", Q(oraCn, "SELECT ikuseiNen || ';' || teido || ';' || hantei FROM teikouShirahakare WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false ORDER BY ikuseiNen"));
			// The header plus three data rows.
			Assert.Equal(4, Field<C1FlexGrid>(f, "flxIchiran").Rows.Count);
		}

		[Fact]
		public void ExcelInputOfARowWithoutVarietyChangesNothing()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn), kin = Kin(oraCn);
			Row(oraCn, ineConfig.ineCode, "2023", h, kin, "4", "");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			string file = Path.Combine(Path.GetTempPath(), "shirahagare" + ineConfig.ineCode + ".xlsx");
			ExcelSankou.fileName = file;
			Click(f, "btExcelOut");
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// Clears the variety of the one data row, sheet row 3.
				p.Workbook.Worksheets[1].Cells[3, 3].Value = "";
				p.Save();
			}
			ExcelSankou.fileName = file;
			Click(f, "btExcelIn");
			// The row is reported by its sheet row number, and the stored 2023 row stays as it
			// was.
			Assert.Contains("3行目：試験年次・品種名・接種菌株を入力してください", Msgs);
			Assert.Equal("2023;", Q(oraCn, "SELECT ikuseiNen FROM teikouShirahakare WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
		}

		[Fact]
		public void ShirahagareSetsTheVarietysResistanceGroup()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn);
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			// Without a variety, the resistance group button only reports the missing input.
			Click(f, "btTeikouHinsyu");
			Assert.Contains("品種を入力してください", Msgs);
			Field<usCboHinsyu>(f, "cboHinsyu").hinsyu = h;
			OnDialog<frmShirahagareHinsyu>(d =>
			{
				// Picking group code 2 and saving shows its name on lblTeikouHinsyu and stores 2
				// for this variety.
				Field<usComboBox>(d, "cboKinKabu").setCode("2");
				Click(d, "btInsert");
			});
			Click(f, "btTeikouHinsyu");
			Assert.Equal("黄玉群", Field<Label>(f, "lblTeikouHinsyu").Text);
			Assert.Equal("2;", Q(oraCn, "SELECT teikouHinsyu FROM shirahakareHinsyu WHERE ineCode = '" + ineConfig.ineCode + "' AND hikakuCode = '" + h + "' AND del_flag = false"));

			// Closed without 設定: the group stays.
			string shown = null;
			// The dialog reopens with the saved code 2 preselected, and closing it without
			// btInsert keeps that group.
			OnDialog<frmShirahagareHinsyu>(d =>
			{
				shown = Field<usComboBox>(d, "cboKinKabu").getCode();
				d.Close();
			});
			Click(f, "btTeikouHinsyu");
			Assert.Equal("2", shown);
			Assert.Equal("黄玉群", Field<Label>(f, "lblTeikouHinsyu").Text);

			// An empty choice removes it.
			OnDialog<frmShirahagareHinsyu>(d =>
			{
				// Saving an empty choice clears the label and leaves no stored group.
				Field<usComboBox>(d, "cboKinKabu").setCode("");
				Click(d, "btInsert");
			});
			Click(f, "btTeikouHinsyu");
			Assert.Equal("", Field<Label>(f, "lblTeikouHinsyu").Text);
			Assert.Equal("", Q(oraCn, "SELECT teikouHinsyu FROM shirahakareHinsyu WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
		}

		[Fact]
		public void ShirahagareAddsAStrain()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			// A code still free is found after the form is open and typed into frmShiKinKabu;
			// afterwards the form's strain list holds the code : name item.
			string code = FreeKin(oraCn);
			OnDialog<frmShiKinKabu>(d =>
			{
				Field<usTextBox>(d, "txtKinCode").Text = code;
				Field<usTextJpn>(d, "txtKinmeisyo").Text = "新菌株" + code;
				Click(d, "btInsert");
				d.Close();
			});
			Click(f, "btKinkabu");
			Assert.True(Field<usComboBox>(f, "cboKinKabu").cbo.Items.Contains(code + " : 新菌株" + code));
		}

		[Fact]
		public void StrainMasterNeedsATwoByteCodeAndReplacesOrDeletesByCode()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string code = Kin(oraCn);
			frmShiKinKabu d = new frmShiKinKabu(oraCn, ineConfig);
			d.Show();
			// A one-letter code is refused, since codes must have two characters.
			Field<usTextBox>(d, "txtKinCode").Text = "X";
			Field<usTextJpn>(d, "txtKinmeisyo").Text = "一桁";
			Click(d, "btInsert");
			Assert.Contains("２桁のコードを入力してください", Msgs);

			C1FlexGrid flx = Field<C1FlexGrid>(d, "flxIchiran");
			// Selects the row whose column 0 holds the strain's code; string.Equals on the cell
			// object matches only a string with the same text.
			for (int i = 1; i < flx.Rows.Count; i++) if (code.Equals(flx[i, 0])) flx.Select(i, 0);
			Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("菌" + code, Field<usTextJpn>(d, "txtKinmeisyo").Text);
			Field<usTextJpn>(d, "txtKinmeisyo").Text = "改名" + code;
			// Saving an existing code asks whether to replace it and renames the strain in place.
			Click(d, "btInsert");
			Assert.Contains("置き換えますか", Msgs);
			Assert.Equal("改名" + code + ";", Q(oraCn, "SELECT kinmeisyo FROM shirahakareKinkabu WHERE kinCode = '" + code + "' AND del_flag = false"));

			Field<usTextBox>(d, "txtKinCode").Text = code;
			// Delete goes by the code in the text box and leaves no live row for it.
			Click(d, "btDelete");
			Assert.Equal("", Q(oraCn, "SELECT kinmeisyo FROM shirahakareKinkabu WHERE kinCode = '" + code + "' AND del_flag = false"));
			d.Close();
		}

		[Fact]
		public void EntryOnlyUsersCannotWrite()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig, true, "2");
			frmShirahagare f = Shirahagare(oraCn, ineConfig);
			// For kanriCode 2, every writing button on both forms is disabled, while Excel output
			// stays available.
			Assert.Equal(new[] { false, false, false, true }, new[] { Field<Button>(f, "btInsert").Enabled, Field<Button>(f, "btDelete").Enabled, Field<Button>(f, "btTani").Enabled, Field<Button>(f, "btExcelOut").Enabled });
			f.Close();
			frmTeikouIdenshi t = Teikou(oraCn, ineConfig);
			Assert.Equal(new[] { false, false, false, true }, new[] { Field<Button>(t, "btColSet").Enabled, Field<Button>(t, "btGyoTuika").Enabled, Field<Button>(t, "btInsert").Enabled, Field<Button>(t, "btExcelOut").Enabled });
			t.Close();
		}

		[Fact]
		public void MenuOpensTheFormsForTheChosenLine()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			frmMenu menu = new frmMenu(oraCn, ineConfig);
			menu.Show();
			Dictionary<string, Button> bt = new Dictionary<string, Button>();
			// The menu's buttons, keyed by caption.
			foreach (Control c in menu.pnlMenu.Controls) if (c is Button) bt[c.Text] = (Button)c;

			string opened = "";
			OnDialog<frmShirahagare>(d => { opened += d.GetType().Name + ";"; d.Close(); });
			bt["白葉枯病抵抗性"].PerformClick();
			OnDialog<frmTeikouIdenshi>(d => { opened += d.GetType().Name + ";"; d.Close(); });
			bt["いもち病抵抗性推定遺伝子"].PerformClick();
			// Both dialogs are set up before the click. The expected record shows frmTaireiTani
			// opened with hyoGrp 01 after frmTitle has been closed.
			OnDialog<frmTitle>(t => t.Close());
			OnDialog<frmTaireiTani>(d => { opened += d.GetType().Name + Field<string>(d, "hyoGrp") + ";"; d.Close(); });
			bt["耐冷性検定試験 単位設定"].PerformClick();
			Assert.Equal("frmShirahagare;frmTeikouIdenshi;frmTaireiTani01;", opened);
			menu.Close();
		}

		// ===== blast resistance genes =====

		// Genes a (race 1), b (race 2), c (race 10) and a strain whose public genes are a and c: race 011.0.
		// A gene stands for one bit of the race, so the genes of earlier tests (codes t9…) are retired first.
		class Blast { public string a, b, c, kin, name; }

		/// <summary>
		/// Gives the six-character suffix shared by one test's gene codes.
		/// </summary>
		static string Genes(PgConnect oraCn)
		{
			oraCn.Execute2("update imochi set del_flag = true where idenshiCode like 't9%'");
			return TestDb.Unique(6);
		}

		static Blast Strain(PgConnect oraCn, string g = null)
		{
			Blast s = new Blast();
			g = g ?? Genes(oraCn);
			s.a = "t9a" + g; s.b = "t9b" + g; s.c = "t9c" + g;
			// Gene a has BIT 8, b has 16 and c has 64, so a strain with a and c adds up to 72, the
			// value the race comment below converts.
			oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei, race, \"BIT\") VALUES ('" + s.a + "', 'Pia" + g + "', 1, '8')");
			oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei, race, \"BIT\") VALUES ('" + s.b + "', 'Pii" + g + "', 2, '16')");
			oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei, race, \"BIT\") VALUES ('" + s.c + "', 'Pik" + g + "', 10, '64')");
			// kinCode is written unquoted, as a number, so leading zeros are trimmed to keep s.kin
			// equal to the text read back, for example 00012345 becomes 12345.
			s.kin = TestDb.Unique(8).TrimStart('0');
			s.name = "菌株" + s.kin;
			oraCn.Execute("INSERT INTO kinKabu (kinCode, kinMeisyo) VALUES (" + s.kin + ", '" + s.name + "')");
			// Rows under ineCode 00000000 link the strain to a and c, while b stays unlinked.
			oraCn.Execute("INSERT INTO kinIdenshi (ineCode, kinCode, idenshiCode) VALUES ('00000000', " + s.kin + ", '" + s.a + "')");
			oraCn.Execute("INSERT INTO kinIdenshi (ineCode, kinCode, idenshiCode) VALUES ('00000000', " + s.kin + ", '" + s.c + "')");
			return s;
		}

		static frmTeikouIdenshi Teikou(PgConnect oraCn, ineConfigData ineConfig)
		{
			frmTeikouIdenshi f = new frmTeikouIdenshi(oraCn, ineConfig);
			f.Show();
			return f;
		}

		// The user types the strain's name and leaves the box: its race comes up.
		static void ChooseStrain(frmTeikouIdenshi f, string name)
		{
			usComboBox cbo = Field<usComboBox>(f, "cboKinkabu");
			// Focus goes into the strain box, the name is typed, and moving focus to the site box
			// makes the box lose focus, which runs the form's lookup of the race.
			cbo.cbo.Focus();
			cbo.Text = name;
			Field<usComboBox>(f, "cboCyousa").cbo.Focus();
		}

		static void AddRow(frmTeikouIdenshi f, string nen, string h)
		{
			// Site, year and variety, then btGyoTuika adds a row to the list.
			Field<usComboBox>(f, "cboCyousa").setCode("31");
			Field<usTextYYYY>(f, "txtShiken").Text = nen;
			Field<usCboHinsyu>(f, "cboHinsyu").hinsyu = h;
			Click(f, "btGyoTuika");
		}

		static void Hannou(PgConnect oraCn, string ine, string nen, string h, string kin, string hannou)
		{
			// kinCode is written unquoted here, as in Strain.
			oraCn.Execute("INSERT INTO teikouImochi (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, kinCode, hannou) VALUES ('"
				+ ine + "', '01', '31', '" + nen + "', '" + h + "', " + kin + ", '" + hannou + "')");
		}

		[Fact]
		public void TeikouIdenshiAddsAStrainColumnWithItsRace()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Blast s = Strain(oraCn);
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			Click(f, "btColSet");
			Assert.Contains("接種菌株を入力してください", Msgs);
			ChooseStrain(f, s.name);
			Assert.Equal("011.0", Field<usTextNumber>(f, "txtRace").Text);
			Click(f, "btColSet");

			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Seven fixed columns, the strain's column at 7 and the delete column at 8; header
			// rows 0, 1 and 2 carry the strain's name, race and code.
			Assert.Equal(9, flx.Cols.Count);
			Assert.Equal(new object[] { s.name, "011.0", s.kin, "削除" }, new object[] { flx[0, 7], flx[1, 7], flx[2, 7], flx[0, 8] });
			// The strain's genes for the line follow the race: 011 (octal 0110 = 72 = 64 + 8) takes a and c.
			string own = Q(oraCn, "SELECT idenshiCode FROM kinIdenshi WHERE ineCode = '" + ineConfig.ineCode + "' AND kinCode = " + s.kin + " AND del_flag = false");
			Assert.Contains(s.a + ";", own);
			Assert.Contains(s.c + ";", own);
			Assert.DoesNotContain(s.b + ";", own);

			// The same strain again is refused; an unknown one is sent to the strain registration.
			ChooseStrain(f, s.name);
			Click(f, "btColSet");
			Assert.Contains("同じデータを入力出来ません", Msgs);
			// A name not in kinKabu, even with a race typed, adds no column.
			ChooseStrain(f, "無い" + s.name);
			Field<usTextNumber>(f, "txtRace").Text = "001.0";
			Click(f, "btColSet");
			Assert.Contains("入力したいもち病菌は登録されていません", Msgs);
			Assert.Equal(9, flx.Cols.Count);

			// 不明 becomes the next unused unknown name, counting its number, not its text.
			oraCn.Execute2("update kinKabu set del_flag = true where kinMeisyo like '%不明%'");
			// Every earlier unknown strain is retired first, so the numbering starts at 1.
			ChooseStrain(f, "不明");
			Assert.Equal("不明1", Field<usComboBox>(f, "cboKinkabu").Text);
			oraCn.Execute("INSERT INTO kinKabu (kinCode, kinMeisyo) VALUES (" + TestDb.Unique(8).TrimStart('0') + ", '不明9')");
			oraCn.Execute("INSERT INTO kinKabu (kinCode, kinMeisyo) VALUES (" + TestDb.Unique(8).TrimStart('0') + ", '不明10')");
			ChooseStrain(f, "不明");
			// With 不明9 and 不明10 present, the highest number is 10, so the next name is 不明11; by
			// text, 不明9 would sort last.
			Assert.Equal("不明11", Field<usComboBox>(f, "cboKinkabu").Text);
		}

		[Fact]
		public void RaceWhoseOctalValueIs999IsNotTakenForUnknown()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string g = "t9z" + Genes(oraCn), kin = TestDb.Unique(8).TrimStart('0');
			oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei, race, \"BIT\") VALUES ('" + g + "', 'Pi" + g + "', 174.7, '999')");
			oraCn.Execute("INSERT INTO kinKabu (kinCode, kinMeisyo) VALUES (" + kin + ", '菌株" + kin + "')");
			oraCn.Execute("INSERT INTO kinIdenshi (ineCode, kinCode, idenshiCode) VALUES ('00000000', " + kin + ", '" + g + "')");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			ChooseStrain(f, "菌株" + kin);
			// The race box shows the gene's race as stored.
			Assert.Equal("174.7", Field<usTextNumber>(f, "txtRace").Text);
			Click(f, "btColSet");
			string own = Q(oraCn, "SELECT idenshiCode FROM kinIdenshi WHERE ineCode = '" + ineConfig.ineCode + "' AND kinCode = " + kin + " AND del_flag = false");
			Assert.Contains(g + ";", own);
			// Prefixing a semicolon lets the search for ;99; also catch 99 as the first entry.
			Assert.DoesNotContain(";99;", ";" + own);
		}

		[Fact]
		public void StrainWhoseRaceIsNotOctalAddsNoColumn()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string g = "t9y" + Genes(oraCn), kin = TestDb.Unique(8).TrimStart('0');
			oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei, race, \"BIT\") VALUES ('" + g + "', 'Pi" + g + "', 9, '0')");
			oraCn.Execute("INSERT INTO kinKabu (kinCode, kinMeisyo) VALUES (" + kin + ", '菌株" + kin + "')");
			oraCn.Execute("INSERT INTO kinIdenshi (ineCode, kinCode, idenshiCode) VALUES ('00000000', " + kin + ", '" + g + "')");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			ChooseStrain(f, "菌株" + kin);
			Click(f, "btColSet");
			// Race 9 is not an octal digit, so the column is refused and the grid keeps its eight
			// columns.
			Assert.Contains("0～777.7の範囲内の8進数で入力してください", Msgs);
			Assert.Equal(8, Field<C1FlexGrid>(f, "flxIchiran").Cols.Count);
		}

		[Fact]
		public void TeikouIdenshiAddsRowsTakesReactionsAndSaves()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Blast s = Strain(oraCn);
			string h = Variety(oraCn);
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			ChooseStrain(f, s.name);
			Click(f, "btColSet");
			AddRow(f, "2024", h);
			// A row for a variety with no estimated genes is still added, with a warning.
			Assert.Contains("いもち病推定遺伝子型が設定されていません", Msgs);

			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Three header rows and the new data row 3; columns 0 to 4 hold site, year, variety,
			// site name and year again.
			Assert.Equal(4, flx.Rows.Count);
			Assert.Equal(new object[] { "31", "2024", h, "茨城県 つくば", "2024" }, new object[] { flx[3, 0], flx[3, 1], flx[3, 2], flx[3, 3], flx[3, 4] });
			// Full-width Ｒ is typed; the cell keeps it, while the database receives half-width R.
			Type(flx, 3, 7, "Ｒ");
			Assert.Equal("Ｒ", flx[3, 7]);
			Click(f, "btInsert");
			Assert.Contains("登録処理が完了しました", Msgs);
			Assert.Equal("31;2024;" + h + ";" + s.kin + ";R;", Q(oraCn, "SELECT cyousachi || ';' || ikuseiNen || ';' || hikakuCode || ';' || kinCode || ';' || hannou FROM teikouImochi WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));

			// Opened again, the list shows the saved row with the strain and its race.
			f.Close();
			f = Teikou(oraCn, ineConfig);
			flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Reopened, the header rows and the data row carry the strain's name and code, the
			// site name, the variety text and the reaction.
			Assert.Equal(new object[] { s.name, s.kin, "茨城県 つくば", "C" + h + "(品種" + h + ")", "R" }, new object[] { flx[0, 7], flx[2, 7], flx[3, 3], flx[3, 5], flx[3, 7] });
		}

		[Fact]
		public void TeikouIdenshiDeletesTickedRowsOnSave()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Blast s = Strain(oraCn);
			string h1 = Variety(oraCn), h2 = Variety(oraCn);
			Hannou(oraCn, ineConfig.ineCode, "2024", h1, s.kin, "S");
			Hannou(oraCn, ineConfig.ineCode, "2024", h2, s.kin, "R");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Three header rows and two data rows, with h1 at row 3.
			Assert.Equal(5, flx.Rows.Count);
			// The last column is the delete tick; ticking row 3 and saving removes h1's row from
			// both the table and the grid.
			flx[3, flx.Cols.Count - 1] = true;
			Click(f, "btInsert");
			Assert.Contains("削除するデータがあります", Msgs);
			Assert.Equal(h2 + ";", Q(oraCn, "SELECT hikakuCode FROM teikouImochi WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			Assert.Equal(4, flx.Rows.Count);
		}

		[Fact]
		public void TeikouIdenshiRowNeedsSiteYearVarietyAndNoTwin()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string h = Variety(oraCn);
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			Field<usComboBox>(f, "cboCyousa").setCode("");
			Click(f, "btGyoTuika");
			Field<usComboBox>(f, "cboCyousa").setCode("31");
			Click(f, "btGyoTuika");
			Field<usTextYYYY>(f, "txtShiken").Text = "2024";
			Click(f, "btGyoTuika");
			AddRow(f, "2024", h);
			AddRow(f, "2024", h);
			Assert.Contains("調査地を入力してください", Msgs);
			Assert.Contains("試験年次を入力してください", Msgs);
			Assert.Contains("品種を入力してください", Msgs);
			Assert.Contains("データが重複しています", Msgs);
			Assert.Equal(4, Field<C1FlexGrid>(f, "flxIchiran").Rows.Count);
		}

		[Fact]
		public void StrainDetailsShowRaceSupplementAndGenes()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string g = Genes(oraCn);
			// Two strains share the gene suffixes g and g1. s also gets its own line genes, a and
			// c, and a race supplement a.
			Blast s = Strain(oraCn, g), t = Strain(oraCn, g + "1");
			foreach (string gene in new[] { s.a, s.c })
				oraCn.Execute("INSERT INTO kinIdenshi (ineCode, kinCode, idenshiCode) VALUES ('" + ineConfig.ineCode + "', " + s.kin + ", '" + gene + "')");
			oraCn.Execute("INSERT INTO raceHosoku (ineCode, kinCode, hosoku) VALUES ('" + ineConfig.ineCode + "', " + s.kin + ", 'a')");
			string h = Variety(oraCn);
			Hannou(oraCn, ineConfig.ineCode, "2024", h, s.kin, "S");
			Hannou(oraCn, ineConfig.ineCode, "2024", h, t.kin, "R");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// The order of the strain columns is not fixed, so s's column is found by its header;
			// race 011.0 with supplement a reads 011.0a.
			Assert.Equal("011.0a", flx[1, s.name.Equals(flx[0, 7]) ? 7 : 8]);
			string[] rows = null;
			OnDialog<frmKinkabu>(d =>
			{
				C1FlexGrid grid = Field<C1FlexGrid>(d, "flxIchiran");
				rows = new string[grid.Rows.Count - 1];
				// Collects columns 1 to 4 of each data row, name, race, supplement and genes,
				// joined with a vertical bar.
				for (int i = 1; i < grid.Rows.Count; i++) rows[i - 1] = grid[i, 1] + "|" + grid[i, 2] + "|" + grid[i, 3] + "|" + grid[i, 4];
				d.Close();
			});
			Click(f, "btKinkabu");
			Assert.Contains(s.name + "|011.0|a|Pia" + g + ", Pik" + g, rows);
			// A strain without genes of the line's own shows the public ones.
			Assert.Contains(t.name + "|011.0||Pia" + g + "1, Pik" + g + "1", rows);
			// Only the two strains with reactions for this line are listed.
			Assert.Equal(2, rows.Length);
		}

		[Fact]
		public void TeikouIdenshiEditsTheVarietysGenes()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Blast s = Strain(oraCn);
			string h = Variety(oraCn);
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			// Without a variety, the gene button only reports the missing input.
			Click(f, "btSuitei");
			Assert.Contains("品種名を入力してください", Msgs);
			Field<usCboHinsyu>(f, "cboHinsyu").hinsyu = h;
			OnDialog<frmImochi>(d =>
			{
				ListBox lib = Field<ListBox>(d, "libImochi");
				lib.ClearSelected();
				// Selects the items for genes a and c by their code prefix; lblImochi then joins
				// their names.
				for (int i = 0; i < lib.Items.Count; i++)
					if (lib.Items[i].ToString().StartsWith(s.a) || lib.Items[i].ToString().StartsWith(s.c)) lib.SetSelected(i, true);
				Click(d, "btInsert");
			});
			Click(f, "btSuitei");
			// The gene suffix is the code after its three-character t9a prefix.
			string g6 = s.a.Substring(3);
			Assert.Equal("Pia" + g6 + ", Pik" + g6, Field<Label>(f, "lblImochi").Text);
		}

		[Fact]
		public void TeikouIdenshiVarietyTakesThePublicGenes()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Blast s = Strain(oraCn);
			string h = Variety(oraCn);
			oraCn.Execute("INSERT INTO suiteiImochi (ineCode, hikakuCode, idenshiCode) VALUES ('00000000', '" + h + "', '" + s.b + "')");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			usCboHinsyu cbo = Field<usCboHinsyu>(f, "cboHinsyu");
			// Typing the variety's name and leaving the box resolves it to its code. Since the
			// line has no genes of its own for it, the public gene b is copied into this line's
			// suiteiImochi.
			cbo.cbo.Focus();
			cbo.cbo.Text = "品種" + h;
			Field<usComboBox>(f, "cboCyousa").cbo.Focus();
			Assert.Equal(h, cbo.ineCode);
			Assert.Equal("Pii" + s.b.Substring(3), Field<Label>(f, "lblImochi").Text);
			Assert.Equal(s.b + ";", Q(oraCn, "SELECT idenshiCode FROM suiteiImochi WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
		}

		[Fact]
		public void TeikouIdenshiNotesEnlargedListHidingAndWebPreview()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string g = Genes(oraCn);
			Blast s = Strain(oraCn, g), t = Strain(oraCn, g + "1");
			string h = Variety(oraCn);
			Hannou(oraCn, ineConfig.ineCode, "2024", h, s.kin, "S");
			// t's reaction is empty, so its column counts as having no data.
			Hannou(oraCn, ineConfig.ineCode, "2024", h, t.kin, "");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			AddNote(f, oraCn, "いもち病の注釈");
			Enlarge(f, 3, 7);
			Field<CheckBox>(f, "chkKakusu").Checked = true;
			// 15 - sc is the other strain column: 7 gives 8 and 8 gives 7. Hiding drops t's empty
			// column while s's column stays.
			int sc = s.name.Equals(flx[0, 7]) ? 7 : 8;
			Assert.True(flx.Cols[sc].Visible);
			Assert.False(flx.Cols[15 - sc].Visible);
			Field<CheckBox>(f, "chkKakusu").Checked = false;
			Assert.True(flx.Cols[15 - sc].Visible);
			WebPreview(f, ineConfig, "teikouimochi");
		}

		[Fact]
		public void TeikouIdenshiSwitchesTableGroupAndForgetsDiscardedEdits()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Blast s = Strain(oraCn);
			string h = Variety(oraCn);
			Hannou(oraCn, ineConfig.ineCode, "2024", h, s.kin, "S");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			// An unsaved edit in row 3 of s's column.
			Type(Field<C1FlexGrid>(f, "flxIchiran"), 3, 7, "R");
			OnDialog<frmTitle>(t =>
			{
				Click(t, "btTsuika");
				Field<C1FlexGrid>(t, "flxIchiran").Select(2, 1);
				Click(t, "btChenge");
			});
			Click(f, "btChgHyo");
			// With an unsaved edit, switching groups warns and then loads group 02, which has no
			// rows: only the three header rows and the eight columns without a strain remain.
			Assert.Contains("編集したデータがありますが登録されていません", Msgs);
			Assert.Equal(3, Field<C1FlexGrid>(f, "flxIchiran").Rows.Count);
			Assert.Equal(8, Field<C1FlexGrid>(f, "flxIchiran").Cols.Count);
			// Messages are cleared so that closing can be checked to ask nothing; the discarded
			// edit no longer counts, and the table keeps S.
			TestDb.Messages.Clear();
			f.Close();
			Assert.DoesNotContain("終了確認", Msgs);
			Assert.Equal("S;", Q(oraCn, "SELECT hannou FROM teikouImochi WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
		}

		[Fact]
		public void TeikouIdenshiAsksBeforeClosingWithUnsavedEdits()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			Blast s = Strain(oraCn);
			Hannou(oraCn, ineConfig.ineCode, "2024", Variety(oraCn), s.kin, "S");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			Type(Field<C1FlexGrid>(f, "flxIchiran"), 3, 7, "R");
			// Answering No to the close confirmation keeps the form open; Answer is set back in
			// finally so later prompts get Yes.
			TestDb.Answer = DialogResult.No;
			try
			{
				f.Close();
			}
			finally
			{
				TestDb.Answer = DialogResult.Yes;
			}
			Assert.Contains("終了確認", Msgs);
			Assert.True(f.Visible);
			// The second close, answered Yes, closes the form.
			f.Close();
			Assert.False(f.Visible);
		}

		[Fact]
		public void TeikouIdenshiExcelOutputAndInput()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = Start(out ineConfig);
			string g = Genes(oraCn);
			Blast s = Strain(oraCn, g), t = Strain(oraCn, g + "1");
			string h = Variety(oraCn);
			Hannou(oraCn, ineConfig.ineCode, "2024", h, s.kin, "S");
			frmTeikouIdenshi f = Teikou(oraCn, ineConfig);
			string file = Path.Combine(Path.GetTempPath(), "imochi" + ineConfig.ineCode + ".xlsx");
			ExcelSankou.fileName = file;
			Click(f, "btExcelOut");
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// Row 2 holds strain names from column 5, row 3 their races, and data starts in
				// row 4, with coded cells written as code : name.
				ExcelWorksheet ws = p.Workbook.Worksheets["いもち病抵抗性推定遺伝子01"];
				Assert.Equal(new[] { s.name, "011.0", "31 : 茨城県 つくば", "2024", h + " : C" + h + "(品種" + h + ")", "S" },
					new[] { ws.Cells[2, 5].Text, ws.Cells[3, 5].Text, ws.Cells[4, 1].Text, ws.Cells[4, 2].Text, ws.Cells[4, 3].Text, ws.Cells[4, 5].Text });
				// Adds strain t in column 6 and changes the reactions: full-width Ｒ for s and M
				// for t.
				ws.Cells[2, 6].Value = t.name;
				ws.Cells[4, 5].Value = "Ｒ";
				ws.Cells[4, 6].Value = "M";
				p.Save();
			}
			ExcelSankou.fileName = file;
			Click(f, "btExcelIn");
			// ORDER BY kinCode = t puts s's row, where the comparison is false, first; the second
			// strain adds a column, ten in all.
			Assert.Equal(s.kin + "R;" + t.kin + "M;", Q(oraCn, "SELECT kinCode || hannou FROM teikouImochi WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false ORDER BY kinCode = " + t.kin));
			Assert.Equal(10, Field<C1FlexGrid>(f, "flxIchiran").Cols.Count);

			// A strain that is not registered stops the input.
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// An unregistered strain name in column 6 stops the whole input.
				p.Workbook.Worksheets[1].Cells[2, 6].Value = "無い菌株" + t.kin;
				p.Save();
			}
			ExcelSankou.fileName = file;
			Click(f, "btExcelIn");
			Assert.Contains("接種菌株「無い菌株" + t.kin + "」は登録されていません", Msgs);
			// Splitting a;b; on the semicolon gives three pieces, so two rows remain and the input
			// changed nothing.
			Assert.Equal(2, Q(oraCn, "SELECT kinCode FROM teikouImochi WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false").Split(';').Length - 1);
		}
	}
}

/*
 * Drives the 固定度 form end to end against a real database, the way a user would, and reads the
 * results back both from the koteido tables and from the form's controls. Each test calls open()
 * first; it connects, builds a fresh line with two varieties and returns the shown form, filling
 * the shared fields oraCn, ineConfig and u that the helpers add() and rows() then use. Tests that
 * expect a modal dialog register onDialog before the click or constructor that opens it, because
 * ShowDialog blocks until the handler closes the dialog. TestDb.Messages collects the form's
 * message boxes so refusals can be checked as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using OfficeOpenXml;
using winIneDB;
using Xunit;
using static winIneDB.Tests.TestDb;

namespace winIneDB.Tests
{
	// frmKoteido (固定度, table 0023) as the menu opens it: new frmKoteido(oraCn, ineConfig) for the chosen line.
	public class KoteidoTests
	{
		/// <summary>
		/// Shared by open(), add() and rows(); they are only valid after open() has run in the
		/// current test.
		/// </summary>
		PgConnect oraCn;
		ineConfigData ineConfig;
		/// <summary>
		/// Suffix from TestDb.Unique(), appended to the line code and every variety code so rows of
		/// one test are told apart from the others in the same database.
		/// </summary>
		string u;

		// A line with its own units row (so no dialog opens) and two varieties to compare.
		frmKoteido open(string kanriCode = "0", bool tani = true)
		{
			// kanriCode is passed through to TestDb.Connect; EntryUsersOnlyRead opens with "2" to
			// get a read-only form.
			oraCn = TestDb.Connect(out ineConfig, kanriCode);
			u = TestDb.Unique();
			ineConfig.ineCode = "K" + u;
			// Each variety row gets hikakuCode v+u, chihouCode 奥+v+u and hinsyumei 品種+v+u; the
			// grid later shows them as "奥Au(品種Au)".
			foreach (string v in new[] { "A", "B" })
				oraCn.Execute("INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei) VALUES ('" + v + u + "', '奥" + v + u + "', '品種" + v + u + "')");
			// With tani false no units row exists, so the constructor opens frmKoteidoTani before
			// the form can show.
			if (tani)
				oraCn.Execute("INSERT INTO koteidoTani (ineCode, kancyou, hocyou, hosu, yobimei01, yobimei02) VALUES ('" + ineConfig.ineCode + "', '01', '01', '01', '草丈', '')");
			frmKoteido f = new frmKoteido(oraCn, ineConfig);
			f.Show();
			return f;
		}


		// The user picks a variety by typing its name and leaving the box.
		static void hinsyu(Form f, string name)
		{
			usCboHinsyu cbo = Field<usCboHinsyu>(f, "cboHinsyu");
			// The text is set while the inner combo has focus and then focus moves to txtKeitou,
			// so the form's leave handling runs and resolves the name to a variety.
			cbo.cbo.Focus();
			cbo.cbo.Text = name;
			Field<usTextJpn>(f, "txtKeitou").txt.Focus();
		}

		/// <summary>
		/// Fills one whole row and registers it. The dates are fixed: start 0801, heading 0805 and
		/// full heading 0811, which the grid turns into 10 days.
		/// </summary>
		void add(Form f, string v, string keitou, string kancyo, string yobi1, string bikou)
		{
			hinsyu(f, "品種" + v + u);
			Field<usTextJpn>(f, "txtKeitou").Text = keitou;
			Field<usTextMMDD>(f, "txtHajime").Text = "0801";
			Field<usTextMMDD>(f, "txtSyusui").Text = "0805";
			Field<usTextMMDD>(f, "txtSoroi").Text = "0811";
			Field<usTextNumber>(f, "txtkancyo").Text = kancyo;
			Field<usTextJpn>(f, "txtYobi1").Text = yobi1;
			Field<usTextJpn>(f, "txtBikou").Text = bikou;
			Field<Button>(f, "btInsert").PerformClick();
		}

		string rows(string where = "")
		{
			// Reads the live rows of the current line as
			// "hikakuCode,keitouNo,syusuiHajime,kancyou,senbatsuCode,yobi01,bikou;" each. For
			// example, add(f, "A", "5", "85.5", "110", "早い") with 選抜 on gives
			// "Au,5,0801,85.5,1,110,早い;". The extra where text is appended after del_flag = false,
			// so callers can widen the filter with an OR clause.
			oraCn.Select("SELECT hikakuCode, keitouNo, syusuiHajime, kancyou, senbatsuCode, yobi01, bikou FROM koteido WHERE ineCode = '"
				+ ineConfig.ineCode + "' AND del_flag = false " + where + " ORDER BY hyoGroup, keitouNo, hikakuCode");
			string s = "";
			while (oraCn.DR.Read())
				s += oraCn.DR["hikakuCode"] + "," + oraCn.DR["keitouNo"] + "," + oraCn.DR["syusuiHajime"] + "," + oraCn.DR["kancyou"] + ","
					+ oraCn.DR["senbatsuCode"] + "," + oraCn.DR["yobi01"] + "," + oraCn.DR["bikou"] + ";";
			// The reader is closed before returning so the next Select or Execute on the same
			// connection can run.
			oraCn.Close();
			return s;
		}

		// Runs act on the dialog of type T once the form under test has opened it (ShowDialog).
		static void onDialog<T>(Action<T> act) where T : Form
		{
			// The timer has to be started before the modal dialog opens, because ShowDialog does
			// not return until the dialog closes. Its ticks still arrive inside the dialog's
			// message loop, every 100 ms, until a visible form of type T is found.
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate
			{
				// OpenForms is copied first because act may close a form, which would change the
				// collection while the loop still walks it.
				List<Form> open = new List<Form>();
				foreach (Form d in Application.OpenForms) open.Add(d);
				foreach (Form d in open)
				{
					if (d is T && d.Visible)
					{
						// The timer is stopped before act runs, so the handler fires once and
						// cannot pick up a later dialog of the same type.
						t.Stop();
						act((T)d);
						return;
					}
				}
			};
			t.Start();
		}

		[Fact]
		public void FirstOpenAsksForTheUnitsThenShowsTheItems()
		{
			// Registered before open() because the units dialog appears from inside construction
			// when the line has no koteidoTani row.
			onDialog<frmKoteidoTani>(d =>
			{
				// The dialog preselects the first units, shown as "code : name".
				Assert.Equal("01 : cm", Field<usComboBox>(d, "cboKancyo").Text);
				Field<usTextJpn>(d, "txtYobi1").Text = "草丈";
				Field<Button>(d, "btUpdate").PerformClick();
			});
			// The form stays open once the dialog has saved units, and the saved row holds 01 for
			// 稈長 and 穂数 together with the spare item name.
			frmKoteido f = open(tani: false);
			Assert.False(f.IsDisposed);
			oraCn.Select("SELECT kancyou, hosu, yobimei01 FROM koteidoTani WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false");
			Assert.True(oraCn.DR.Read());
			Assert.Equal("01,01,草丈", oraCn.DR["kancyou"] + "," + oraCn.DR["hosu"] + "," + oraCn.DR["yobimei01"]);
			oraCn.Close();
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// 12 columns, with the spare item at column 10 and 備考 at 11. Only yobimei01 is named,
			// so only txtYobi1 is visible.
			Assert.Equal(12, flx.Cols.Count);
			Assert.Equal("草丈", flx[0, 10]);
			Assert.Equal("備考", flx[0, 11]);
			Assert.Equal("cm", Field<Label>(f, "lblKancyo").Text);
			Assert.Equal("本", Field<Label>(f, "lblHosu").Text);
			Assert.True(Field<usTextJpn>(f, "txtYobi1").Visible);
			Assert.False(Field<usTextJpn>(f, "txtYobi2").Visible);
		}

		[Fact]
		public void WithoutUnitsTheFormClosesItself()
		{
			// Closing the units dialog without saving leaves no units, and the form disposes
			// itself during open().
			onDialog<frmKoteidoTani>(d => d.btClose.PerformClick());
			frmKoteido f = open(tani: false);
			Assert.True(f.IsDisposed);
		}

		[Fact]
		public void AddRowShowsItInTheListAndOffersTheNextLineNumber()
		{
			frmKoteido f = open();
			// With 選抜 checked, the stored senbatsuCode is 1; the rows added in the other tests
			// without it store 0.
			Field<CheckBox>(f, "chkSenbatsu").Checked = true;
			add(f, "A", "5", "85.5", "110", "早い");
			Assert.Equal("A" + u + ",5,0801,85.5,1,110,早い;", rows());
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal(2, flx.Rows.Count);
			Assert.Equal("奥A" + u + "(品種A" + u + ")", flx[1, 1]);
			Assert.Equal("5", flx[1, 2]);
			Assert.Equal("08/01", flx[1, 3]);
			// Column 6 holds the days from start to full heading: 0801 to 0811 gives 10.
			Assert.Equal("10", flx[1, 6]);
			Assert.Equal("85.5", flx[1, 7]);
			Assert.Equal("110", flx[1, 10]);
			Assert.Equal("早い", flx[1, 11]);
			// After a save the line number moves on by one (5 to 6) and the height is cleared for
			// the next entry.
			Assert.Equal("6", Field<usTextJpn>(f, "txtKeitou").Text);
			Assert.Equal("", Field<usTextNumber>(f, "txtkancyo").Text);

			// A blank line number is stored as 'ZZZ' and shown blank.
			add(f, "B", "", "70", "", "");
			Assert.Contains("B" + u + ",ZZZ,", rows());
			// ZZZ in keitouNo sorts after the numbered lines and shows as an empty cell.
			Assert.Null(flx[2, 2]);
		}

		[Fact]
		public void EmptyVarietyOrTheSameVarietyAndLineAgainIsRefused()
		{
			frmKoteido f = open();
			TestDb.Messages.Clear();
			// Registering with no variety chosen is refused with the variety-required message.
			Field<Button>(f, "btInsert").PerformClick();
			Assert.Contains("品種を入力してください。", string.Join("\n", TestDb.Messages));

			add(f, "A", "1", "80", "", "");
			TestDb.Messages.Clear();
			add(f, "A", "1", "81", "", "");
			Assert.Contains("重複", string.Join("\n", TestDb.Messages));
			Assert.Equal("A" + u + ",1,0801,80,0,,;", rows());
		}

		[Fact]
		public void DoubleClickLoadsTheRowAndRegisterChangesIt()
		{
			frmKoteido f = open();
			add(f, "A", "3", "80", "", "元");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(1, 1);
			// Raise calls the grid's protected OnDoubleClick, which loads the selected row into
			// the editor.
			TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("3", Field<usTextJpn>(f, "txtKeitou").Text);
			Assert.Equal("80", Field<usTextNumber>(f, "txtkancyo").Text);
			Assert.Equal("穂揃日数 10日", Field<Label>(f, "lblSoroisu").Text);
			// While a row is loaded, the variety is locked. Registering then rewrites that row
			// rather than adding one, and unlocks the variety again.
			Assert.False(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);

			Field<usTextNumber>(f, "txtkancyo").Text = "92";
			Field<usTextJpn>(f, "txtBikou").Text = "直し";
			Field<Button>(f, "btInsert").PerformClick();
			Assert.Equal("A" + u + ",3,0801,92,0,,直し;", rows());
			Assert.Equal("92", flx[1, 7]);
			Assert.True(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);
			// The replaced row stays as history.
			Assert.Contains("A" + u + ",3,0801,80,", rows("OR ineCode = '" + ineConfig.ineCode + "' AND del_flag = true"));
		}

		[Fact]
		public void EnterLoadsTheRowAndDeleteRemovesIt()
		{
			frmKoteido f = open();
			add(f, "A", "1", "80", "", "");
			add(f, "B", "1", "75", "", "");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(2, 1);
			// Return on the grid loads row 2 (variety B, 75) the same way a double-click does.
			TestDb.Raise(flx, "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal("75", Field<usTextNumber>(f, "txtkancyo").Text);
			// Delete removes the loaded row, leaving the header and the A row (2 grid rows).
			Field<Button>(f, "btDelete").PerformClick();
			Assert.Equal("A" + u + ",1,0801,80,0,,;", rows());
			Assert.Equal(2, flx.Rows.Count);
			Assert.True(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);
		}

		[Fact]
		public void ClearEmptiesTheFormForANewRow()
		{
			frmKoteido f = open();
			add(f, "A", "1", "80", "", "");
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			flx.Select(1, 1);
			TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
			// 新規 clears every field and unlocks both the variety and the line number, even after a
			// row was loaded.
			Field<Button>(f, "btNew").PerformClick();
			Assert.Equal("", Field<usTextJpn>(f, "txtKeitou").Text);
			Assert.Equal("", Field<usTextMMDD>(f, "txtHajime").Text);
			Assert.Equal("", Field<usTextNumber>(f, "txtkancyo").Text);
			Assert.True(Field<usCboHinsyu>(f, "cboHinsyu").Enabled);
			Assert.True(Field<usTextJpn>(f, "txtKeitou").Enabled);
		}

		[Fact]
		public void HeadingDaysFollowTheTwoDates()
		{
			frmKoteido f = open();
			usTextMMDD hajime = Field<usTextMMDD>(f, "txtHajime"), soroi = Field<usTextMMDD>(f, "txtSoroi");
			hajime.txt.Focus();
			// Focus is given before each text change and then moved on, so each box's leave
			// handling runs. 7/28 to 0803 is 3 days to the month end plus 3, giving 6.
			hajime.txt.Text = "7/28";
			soroi.txt.Focus();
			soroi.txt.Text = "0803";
			Field<usTextMMDD>(f, "txtSyusui").txt.Focus();
			Assert.Equal("穂揃日数 6日", Field<Label>(f, "lblSoroisu").Text);
		}

		[Fact]
		public void UnitSettingsChangeTheItemsAndTheListFollows()
		{
			frmKoteido f = open();
			string code = "K" + TestDb.Unique(3);
			// Adds a new choice to the T001 list so the units dialog can select it by code.
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('T001', '" + code + "', '寸" + code + "', 9)");
			add(f, "A", "1", "80", "110", "備考A");

			onDialog<frmKoteidoTani>(d =>
			{
				Assert.Equal("草丈", Field<usTextJpn>(d, "txtYobi1").Text);
				Field<usComboBox>(d, "cboKancyo").setCode(code);
				// Clearing spare item 1 hides its input box. Naming item 2 moves 葉色 into grid
				// column 10, and the earlier 110 no longer shows there, while 備考 stays at column
				// 11.
				Field<usTextJpn>(d, "txtYobi1").Text = "";
				Field<usTextJpn>(d, "txtYobi2").Text = "葉色";
				Field<Button>(d, "btUpdate").PerformClick();
			});
			Field<Button>(f, "btTani").PerformClick();

			Assert.Equal("寸" + code, Field<Label>(f, "lblKancyo").Text);
			Assert.False(Field<usTextJpn>(f, "txtYobi1").Visible);
			Assert.Equal("葉色", Field<Label>(f, "lblYobi2").Text);
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal("葉色", flx[0, 10]);
			Assert.Equal("", Convert.ToString(flx[1, 10]));
			Assert.Equal("備考A", flx[1, 11]);
		}

		[Fact]
		public void SwitchingTheTableGroupShowsItsOwnRows()
		{
			frmKoteido f = open();
			add(f, "A", "1", "80", "", "");
			onDialog<frmTitle>(d =>
			{
				// 追加 adds a new table group; row 2 of the title grid is then chosen and 変更
				// switches to it.
				Field<Button>(d, "btTsuika").PerformClick();
				Field<C1FlexGrid>(d, "flxIchiran").Select(2, 1);
				Field<Button>(d, "btChenge").PerformClick();
			});
			Field<Button>(f, "btChgHyo").PerformClick();
			// The new group has no rows yet, so only the header row remains, and rows registered
			// now are stored with hyoGroup 02.
			Assert.Equal(1, Field<C1FlexGrid>(f, "flxIchiran").Rows.Count);
			Assert.StartsWith("固定度", Field<Label>(f, "lblSubTitle").Text);

			add(f, "B", "2", "70", "", "");
			oraCn.Select("SELECT hyoGroup FROM koteido WHERE ineCode = '" + ineConfig.ineCode + "' AND hikakuCode = 'B" + u + "' AND del_flag = false");
			Assert.True(oraCn.DR.Read());
			Assert.Equal("02", oraCn.DR["hyoGroup"].ToString());
			oraCn.Close();
		}

		[Fact]
		public void NotesAreEditedAndShownUnderTheList()
		{
			frmKoteido f = open();
			string code = "B1K" + TestDb.Unique(5);
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', '" + code + "', '（注" + code + "）', 1)");
			onDialog<frmCyusyaku>(d =>
			{
				ComboBox cbo = Field<usComboBox>(d, "cboCode").cbo;
				// Combo items start with the code followed by a space, so FindString(code + " ")
				// selects exactly that item.
				cbo.SelectedIndex = cbo.FindString(code + " ");
				Field<usTextNumber>(d, "txtNo").txt.Text = "1";
				Field<usTextMulti>(d, "txtBunsyo").txt.Text = "出穂は達観";
				Field<Button>(d, "btInsert").PerformClick();
				d.btClose.PerformClick();
			});
			Field<Button>(f, "btCyusyaku").PerformClick();
			// The notes label lists each note as its C002 item text, then its text, each ending in
			// a newline.
			Assert.Equal("（注" + code + "）\n出穂は達観\n", Field<Label>(f, "lblCyusyaku").Text);
		}

		[Fact]
		public void ExcelExportWritesTheTableAndImportReadsItBack()
		{
			frmKoteido f = open();
			Field<CheckBox>(f, "chkSenbatsu").Checked = true;
			add(f, "A", "1", "80", "110", "早い");
			add(f, "B", "", "75.5", "", "");
			string file = Path.Combine(Path.GetTempPath(), "koteido" + u + ".xlsx");
			// ExcelSankou.fileName is set before each button press, so the export and the import
			// use this file.
			ExcelSankou.fileName = file;
			Field<Button>(f, "btExcelOut").PerformClick();

			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				ExcelWorksheet ws = p.Workbook.Worksheets["固定度01"];
				Assert.NotNull(ws);
				// Row 2 holds the headings and data starts at row 3. In this sheet, height is
				// column 9, spare item 1 is 12, 備考 is 22 and 選抜 shows as ○ in column 4.
				Assert.Equal("稈長(cm)", ws.Cells[2, 9].Text);
				Assert.Equal("草丈", ws.Cells[2, 12].Text);
				Assert.Equal("A" + u, ws.Cells[3, 1].Text);
				Assert.Equal("奥A" + u + "(品種A" + u + ")", ws.Cells[3, 2].Text);
				Assert.Equal("○", ws.Cells[3, 4].Text);
				Assert.Equal("08/01", ws.Cells[3, 5].Text);
				Assert.Equal("10", ws.Cells[3, 8].Text);
				Assert.Equal("110", ws.Cells[3, 12].Text);
				Assert.Equal("早い", ws.Cells[3, 22].Text);
				// The blank line number (stored as ZZZ) exports as an empty cell.
				Assert.Equal("", ws.Cells[4, 3].Text);

				// The user edits the sheet: a new subtitle, another height, and the second row goes.
				ws.Cells[1, 1].Value = "表題" + u;
				ws.Cells[3, 9].Value = "88";
				ws.Cells[3, 6].Value = "8/6";
				// The import replaces the table with the sheet's rows, so deleting row 4 removes
				// variety B from the database.
				ws.DeleteRow(4);
				p.Save();
			}
			ExcelSankou.fileName = file;
			Field<Button>(f, "btExcelIn").PerformClick();
			File.Delete(file);

			Assert.Equal("A" + u + ",1,0801,88,1,110,早い;", rows());
			oraCn.Select("SELECT syusuiki FROM koteido WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false");
			oraCn.DR.Read();
			// The 8/6 typed into column 6 is stored in syusuiki as 0806.
			Assert.Equal("0806", oraCn.DR["syusuiki"].ToString());
			oraCn.Close();
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal(2, flx.Rows.Count);
			Assert.Equal("88", flx[1, 7]);
			Assert.Equal("固定度　表題" + u, Field<Label>(f, "lblSubTitle").Text);
		}

		[Fact]
		public void ExcelImportWithAWrongNumberChangesNothing()
		{
			frmKoteido f = open();
			add(f, "A", "1", "80", "", "");
			string file = Path.Combine(Path.GetTempPath(), "koteido" + u + ".xlsx");
			ExcelSankou.fileName = file;
			Field<Button>(f, "btExcelOut").PerformClick();
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// A non-numeric height makes the import stop with a message naming the sheet row.
				// The database keeps the exported data unchanged.
				p.Workbook.Worksheets["固定度01"].Cells[3, 9].Value = "高い";
				p.Save();
			}
			TestDb.Messages.Clear();
			ExcelSankou.fileName = file;
			Field<Button>(f, "btExcelIn").PerformClick();
			File.Delete(file);
			Assert.Contains("3行目の稈長(cm)が数値ではありません。", string.Join("\n", TestDb.Messages));
			Assert.Equal("A" + u + ",1,0801,80,0,,;", rows());
		}

		[Fact]
		public void EntryUsersOnlyRead()
		{
			// Opened with kanriCode "2", the editing, units and notes buttons are disabled while
			// export stays available.
			frmKoteido f = open("2");
			Assert.False(Field<Button>(f, "btInsert").Enabled);
			Assert.False(Field<Button>(f, "btDelete").Enabled);
			Assert.False(Field<Button>(f, "btTani").Enabled);
			Assert.False(Field<Button>(f, "btCyusyaku").Enabled);
			Assert.True(Field<Button>(f, "btExcelOut").Enabled);
		}
	}
}

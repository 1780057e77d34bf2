/*
 * Drives the line-record forms end to end against a live database, acting as the user would. Each
 * test makes codes from TestDb.Unique and seeds kubun, jyukuki, imochi or chihouKeitou rows. It
 * then opens a form with Show and reaches private controls through reflection, setting values and
 * raising their protected event methods. Results are checked twice: on the form (grid cells,
 * labels, button states, the last message recorded) and in the database through single-value
 * queries. A dialog that a form opens with ShowDialog is answered by a timer set up before the
 * click that opens it, because that click does not return until the dialog closes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using winIneDB;
using Xunit;
using static winIneDB.Tests.TestDb;

namespace winIneDB.Tests
{
	// 文書入力, 品種特性表示, 依頼箇所数, 新品種登録, ファイル添付, 品種登録特性(24).
	public class LineRecordsTests
	{
		/// <summary>
		/// Reads a private control field of a form by name through TestDb.Field, so tests can reach
		/// designer fields such as flxIchiran or btUpdate.
		/// </summary>
		static T Ctl<T>(object f, string name)
		{
			return TestDb.Field<T>(f, name);
		}


		// A protected event method (OnDoubleClick, OnValidating, …) as Windows Forms raises it for the user.
		static void Raise(Control c, string method, EventArgs e)
		{
			// Starts at the control's runtime type and climbs BaseType until some class declares a
			// non-public instance method of this name taking exactly the event args type. Methods
			// like OnDoubleClick are declared on Control or on the grid class, not on the user
			// controls. Invoke then runs the method, which fires the form's handlers.
			Type t = c.GetType();
			MethodInfo m = null;
			while (m == null) { m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null); t = t.BaseType; }
			m.Invoke(c, new object[] { e });
		}

		// The user double-clicks a grid cell.
		static void DoubleClick(C1FlexGrid grid, int row, int col)
		{
			// Selecting first makes the wanted cell the grid's current row and column, which the
			// form's double-click handler reads.
			grid.Select(row, col);
			Raise(grid, "OnDoubleClick", EventArgs.Empty);
		}

		// The user picks the item of this code from the list.
		static void Pick(usComboBox cbo, string code)
		{
			// Searching for the code plus a space matches only the item whose text starts with
			// that exact code, so code A1 does not hit an item beginning A12. A miss gives -1,
			// which clears the selection and fails the next assertion.
			cbo.cbo.SelectedIndex = cbo.cbo.FindString(code + " ");
			Assert.Equal(code, cbo.getCode());
			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, which Windows
			// Forms raises only for a user's choice, so it is raised by hand to run the form's
			// handler.
			Raise(cbo.cbo, "OnSelectionChangeCommitted", EventArgs.Empty);
		}

		// A modal dialog the form opens: when it shows, act on it as the user would (the caller waits in ShowDialog).
		static void WhenShown<T>(Action<T> act) where T : Form
		{
			// A Windows Forms timer ticks on the UI thread's message loop, and the modal loop
			// inside the caller's ShowDialog keeps pumping messages, so the tick fires while the
			// dialog is open. It must be set up before the action that opens the dialog. It polls
			// every 100 ms and stops at the first visible form of type T, acting on it once.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is T && f.Visible)
					{
						timer.Stop();
						act((T)f);
						return;
					}
				}
			};
			timer.Start();
		}

		static int GridRow(C1FlexGrid grid, int col, string value)
		{
			for (int r = 0; r < grid.Rows.Count; r++)
			{
				// Concatenating with an empty string turns a null cell into an empty string before
				// the compare; the first matching row wins, and -1 means no row matched.
				if (("" + grid[r, col]) == value) return r;
			}
			return -1;
		}

		static string Scalar(PgConnect oraCn, string sql)
		{
			// Returns the first column of the first row as text, or null when the query yields no
			// row. Closing afterwards frees the connection's reader for the next command on the
			// same connection.
			oraCn.Select(sql);
			string v = oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
			oraCn.Close();
			return v;
		}

		static string Last()
		{
			// The most recent message recorded in TestDb.Messages, or an empty string when nothing
			// has been shown yet.
			return TestDb.Messages.Count == 0 ? "" : TestDb.Messages[TestDb.Messages.Count - 1];
		}

		static void Kubun(PgConnect oraCn, string kubun, string code, string item)
		{
			// The insert must affect exactly one row; a kubun row with a fresh code gives a form's
			// list an item the test can find and pick.
			Assert.Equal(1, oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('" + kubun + "', '" + code + "', '" + item + "', 0)"));
		}

		// ---------------------------------------------------------------- 文書入力

		[Fact]
		public void BunsyoLoadsBlocksEditsTextAndRenamesTitle()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			// A unique suffix keeps this test's ineCode and kubun code apart from other tests and
			// runs sharing the database.
			string u = TestDb.Unique();
			ineConfig.ineCode = "BU" + u;
			string code = "B0" + u;
			Kubun(oraCn, "C002", code, "文書" + u);

			frmBunsyo f = new frmBunsyo(oraCn, ineConfig);
			f.Show();
			// Load made the line's blank block and lists it under the kubun name.
			Assert.Equal("1", Scalar(oraCn, "SELECT COUNT(*) FROM bunsyo WHERE ineCode = '" + ineConfig.ineCode + "' AND bunsyoCode = '" + code + "' AND bunsyoNo = 1 AND bunsyo IS NULL AND del_flag = false"));
			C1FlexGrid grid = Ctl<C1FlexGrid>(f, "flxIchiran");
			// Column 1 holds the bunsyo code and column 2 the title shown, which is the kubun item
			// until the line has a title of its own.
			int r = GridRow(grid, 1, code);
			Assert.True(r >= 0);
			Assert.Equal("文書" + u, grid[r, 2]);

			DoubleClick(grid, r, 2);
			usTextMulti txt = Ctl<usTextMulti>(f, "txtBunsyo");
			// The double-click loads the chosen block and enables the text box; typing sets
			// inputFlg, the unsaved-edit flag that the later save clears.
			Assert.True(txt.Enabled);
			txt.txt.Text = "育成の経過\n二行目";
			Assert.True(txt.inputFlg);
			// Enter on the list asks first, as the double-click does: 「いいえ」 keeps the edit.
			TestDb.Answer = DialogResult.No;
			// Answer is set back in finally, so an exception from the key handler cannot leave
			// later confirm boxes answered No.
			try { TestDb.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Return)); } finally { TestDb.Answer = DialogResult.Yes; }
			Assert.Contains("編集したデータがありますが登録されていません", Last());
			Assert.Equal("育成の経過\n二行目", txt.Text);
			// Click comes from TestDb through using static; btUpdate writes the typed text to the
			// block's row.
			Click(f, "btUpdate");
			Assert.Contains("更新が完了しました", Last());
			Assert.Equal("育成の経過\n二行目", Scalar(oraCn, "SELECT bunsyo FROM bunsyo WHERE ineCode = '" + ineConfig.ineCode + "' AND bunsyoCode = '" + code + "' AND del_flag = false"));
			Assert.False(txt.inputFlg);

			// 文書タイトル変更: the input box, then the list shows the line's own title instead of the kubun name.
			DoubleClick(grid, r, 2);
			// Set up before the click, because btHenkou shows the input box with ShowDialog and
			// does not return until btOK closes it.
			WhenShown<usFrmInput>(d => { Ctl<usTextJpn>(d, "txtInput").Text = "新しい題" + u; Click(d, "btOK"); });
			Click(f, "btHenkou");
			Assert.Equal("新しい題" + u, Ctl<Label>(f, "lblTitle").Text);
			// The new title is kept in the title table under hyoGroup 1, with hyoCode set to the
			// bunsyo code.
			Assert.Equal("新しい題" + u, Scalar(oraCn, "SELECT title FROM title WHERE ineCode = '" + ineConfig.ineCode + "' AND hyoCode = '" + code + "' AND hyoGroup = '1' AND del_flag = false"));
			f.Close();

			// A fresh form proves that the title and text were stored, not only held on the closed
			// form; column 3 carries the block's text.
			f = new frmBunsyo(oraCn, ineConfig);
			f.Show();
			grid = Ctl<C1FlexGrid>(f, "flxIchiran");
			r = GridRow(grid, 1, code);
			Assert.Equal("新しい題" + u, grid[r, 2]);
			Assert.Equal("育成の経過\n二行目", grid[r, 3]);
			f.Close();
		}

		[Fact]
		public void BunsyoAddsBlockChosenInBunsyoNewAndDeletesIt()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			ineConfig.ineCode = "BN" + u;
			string code = "B0" + u;
			Kubun(oraCn, "C002", code, "追加文書" + u);

			frmBunsyo f = new frmBunsyo(oraCn, ineConfig);
			f.Show();
			C1FlexGrid grid = Ctl<C1FlexGrid>(f, "flxIchiran");
			// The row count before the add, so the grid can be checked to grow by exactly one.
			int rows = grid.Rows.Count;
			// 文書追加: the user chooses the block in frmBunsyoNew (double-click on its row).
			WhenShown<frmBunsyoNew>(d =>
			{
				C1FlexGrid list = Ctl<C1FlexGrid>(d, "flxIchiran");
				// In frmBunsyoNew's list, column 0 holds the code; double-clicking that row picks
				// the block.
				DoubleClick(list, GridRow(list, 0, code), 1);
			});
			Click(f, "btNew");
			Assert.Equal(rows + 1, grid.Rows.Count);
			// The added block takes the number after the blank block 1 made on load, so
			// MAX(bunsyoNo) is 2.
			Assert.Equal("2", Scalar(oraCn, "SELECT MAX(bunsyoNo) FROM bunsyo WHERE ineCode = '" + ineConfig.ineCode + "' AND bunsyoCode = '" + code + "' AND del_flag = false"));

			// 削除 of the new block (bunsyoNo 2): the first one stays.
			int r = -1;
			// Scans every row and keeps the last one whose code matches and whose column 0, the
			// block number, is 2.
			for (int i = 0; i < grid.Rows.Count; i++) if (("" + grid[i, 1]) == code && ("" + grid[i, 0]) == "2") r = i;
			DoubleClick(grid, r, 2);
			Click(f, "btDelete");
			Assert.Contains("文書を削除しました", Last());
			Assert.Equal(rows, grid.Rows.Count);
			// string_agg lists the numbers still live, so exactly "1" shows that only block 2
			// went.
			Assert.Equal("1", Scalar(oraCn, "SELECT string_agg(bunsyoNo::text, ',') FROM bunsyo WHERE ineCode = '" + ineConfig.ineCode + "' AND bunsyoCode = '" + code + "' AND del_flag = false"));
			f.Close();
		}

		[Fact]
		public void BunsyoIsViewOnlyForEntryUsers()
		{
			ineConfigData ineConfig;
			// The second argument 2 connects as an entry-only user, for whom the form only shows
			// data.
			PgConnect oraCn = TestDb.Connect(out ineConfig, "2");
			string u = TestDb.Unique();
			ineConfig.ineCode = "BV" + u;
			Kubun(oraCn, "C002", "B0" + u, "文書" + u);
			frmBunsyo f = new frmBunsyo(oraCn, ineConfig);
			f.Show();
			C1FlexGrid grid = Ctl<C1FlexGrid>(f, "flxIchiran");
			DoubleClick(grid, GridRow(grid, 1, "B0" + u), 2);
			// The text box still opens for reading, while every writing button stays disabled.
			Assert.True(Ctl<usTextMulti>(f, "txtBunsyo").Enabled);
			Assert.False(Ctl<Button>(f, "btUpdate").Enabled);
			Assert.False(Ctl<Button>(f, "btHenkou").Enabled);
			Assert.False(Ctl<Button>(f, "btNew").Enabled);
			Assert.False(Ctl<Button>(f, "btDelete").Enabled);
			f.Close();
		}

		// ---------------------------------------------------------------- 品種特性表示

		[Fact]
		public void HinsyuTokuseiNeedsSiteAndUseThenSavesUpdatesAndDeletes()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			ineConfig.ineCode = "HT" + u;
			Kubun(oraCn, "F023", "S" + u, "早" + u);
			Kubun(oraCn, "F026", "T" + u, "強" + u);

			frmHinsyuTokusei f = new frmHinsyuTokusei(oraCn, ineConfig);
			f.Show();
			// With no saved row yet for this ineCode there is nothing to delete.
			Assert.False(Ctl<Button>(f, "btDelete").Enabled);
			// Required fields are checked in order, 栽培適地 first and then 用途, and each missing one
			// stops the insert.
			Click(f, "btInsert");
			Assert.Contains("「 栽培適地 」は必須項目になっています", Last());
			Ctl<usTextMulti>(f, "txtSaibaiTekichi").txt.Text = "関東以西";
			Click(f, "btInsert");
			Assert.Contains("「 用途 」は必須項目になっています", Last());
			// Neither refused insert wrote a row, so Scalar finds none and returns null.
			Assert.Null(Scalar(oraCn, "SELECT ineCode FROM hinsyuTokusei WHERE ineCode = '" + ineConfig.ineCode + "'"));

			Ctl<usTextMulti>(f, "txtYouto").txt.Text = "主食用";
			Pick(Ctl<usComboBox>(f, "cboSouban"), "S" + u);
			Pick(Ctl<usComboBox>(f, "cboImochi"), "T" + u);
			// The note contains an apostrophe, so saving and reloading must keep a quote in the
			// text intact.
			Ctl<usTextMulti>(f, "txtBikou").txt.Text = "it's";
			Click(f, "btInsert");
			Assert.Contains("データの登録完了しました", Last());
			Assert.True(Ctl<Button>(f, "btDelete").Enabled);
			f.Close();

			// Reopening loads the saved row: the picked codes come back, and cboTairei, never
			// picked, reads as an empty code.
			f = new frmHinsyuTokusei(oraCn, ineConfig);
			f.Show();
			Assert.Equal("S" + u, Ctl<usComboBox>(f, "cboSouban").getCode());
			Assert.Equal("T" + u, Ctl<usComboBox>(f, "cboImochi").getCode());
			Assert.Equal("", Ctl<usComboBox>(f, "cboTairei").getCode());
			Assert.Equal("it's", Ctl<usTextMulti>(f, "txtBikou").Text);
			Ctl<usTextMulti>(f, "txtYouto").txt.Text = "酒米";
			// A second insert on a loaded record updates it: the count stays 1 and youto takes the
			// new value.
			Click(f, "btInsert");
			Assert.Equal("1", Scalar(oraCn, "SELECT COUNT(*) FROM hinsyuTokusei WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			Assert.Equal("酒米", Scalar(oraCn, "SELECT youto FROM hinsyuTokusei WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));

			Click(f, "btDelete");
			// Delete ends with the form closed or hidden, and the row no longer counts as live.
			Assert.True(f.IsDisposed || !f.Visible);
			Assert.Equal("0", Scalar(oraCn, "SELECT COUNT(*) FROM hinsyuTokusei WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
		}

		// ---------------------------------------------------------------- 依頼箇所数

		// The cell of a kubun's 配布数 row under the column of that generation.
		static void IraiCell(C1FlexGrid grid, string kubun, string sedai, out int row, out int col)
		{
			// Column 2 of a data row holds the kubun code. Row 1 is the header row naming each
			// generation, scanned from column 3 on. col stays -1 when no column carries that
			// generation, and with several matches the last one wins.
			row = GridRow(grid, 2, kubun);
			col = -1;
			for (int c = 3; c < grid.Cols.Count; c++) if (("" + grid[1, c]) == sedai) col = c;
		}

		[Fact]
		public void IraisuAddsEditsAndDeletesCountsAndNumbersGenerationsPerKubun()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			ineConfig.ineCode = "IR" + u;
			string a = "A" + u, b = "B" + u;
			Kubun(oraCn, "C015", a, "区分A" + u);
			Kubun(oraCn, "C015", b, "区分B" + u);

			frmIraisu f = new frmIraisu(oraCn, ineConfig);
			f.Show();
			usComboBox kubun = Ctl<usComboBox>(f, "cboIraiKubun");
			usTextNumber sedaiNo = Ctl<usTextNumber>(f, "txtSedaiNo");
			usTextYYYY nen = Ctl<usTextYYYY>(f, "txtShiken");
			usTextJpn sedai = Ctl<usTextJpn>(f, "txtSedai");
			usTextNumber kasyo = Ctl<usTextNumber>(f, "txtIraikasyosu");
			// The kubun combo starts on code 1, and for a kubun without data the generation number
			// starts at 1.
			Assert.Equal("1", kubun.getCode());
			Pick(kubun, a);
			Assert.Equal("1", sedaiNo.Text);

			// A missing year is reported first and the insert stops there.
			Click(f, "btInsert");
			Assert.Contains("年次を入力してください", Last());
			nen.Text = "2020";
			sedai.Text = "F3";
			kasyo.Text = "12";
			Click(f, "btInsert");
			// The next generation is proposed.
			Assert.Equal("2", sedaiNo.Text);
			// After generation 1 is saved for 2020 as F3, the form proposes the next entry with
			// the year raised by one, 2021, and the label F3 becoming F4.
			Assert.Equal("2021", nen.Text);
			Assert.Equal("F4", sedai.Text);
			kasyo.Text = "7";
			Click(f, "btInsert");
			// Both generations of kubun a are live rows in iraikasyo, keyed by kenteiCode.
			Assert.Equal("2", Scalar(oraCn, "SELECT COUNT(*) FROM iraikasyo WHERE ineCode = '" + ineConfig.ineCode + "' AND kenteiCode = '" + a + "' AND del_flag = false"));

			// Another 試験調査区分 numbers its generations from 1; back to the first, the next is 3.
			Pick(kubun, b);
			Assert.Equal("1", sedaiNo.Text);
			Pick(kubun, a);
			// Kubun a already holds generations 1 and 2, so switching back to it proposes 3.
			Assert.Equal("3", sedaiNo.Text);

			C1FlexGrid grid = Ctl<C1FlexGrid>(f, "flxIchiran");
			int r, c;
			IraiCell(grid, a, "F4", out r, out c);
			Assert.Equal("7", grid[r, c]);
			IraiCell(grid, a, "F3", out r, out c);
			Assert.Equal("12", grid[r, c]);

			// Edit: the cell's row comes into the inputs (区分 locked), a new count replaces the old row.
			DoubleClick(grid, r, c);
			Assert.False(kubun.Enabled);
			// The F3 cell belongs to generation 1, whose count is 12.
			Assert.Equal("1", sedaiNo.Text);
			Assert.Equal("12", kasyo.Text);
			kasyo.Text = "15";
			Click(f, "btInsert");
			IraiCell(grid, a, "F3", out r, out c);
			Assert.Equal("15", grid[r, c]);
			// After the save the inputs go back to a new entry, proposing generation 3 again.
			Assert.Equal("3", sedaiNo.Text);
			// Only one live row remains for generation 1, holding 15, so the edit replaced the old
			// row instead of adding one.
			Assert.Equal("15", Scalar(oraCn, "SELECT string_agg(iraikasyosu::text, ',') FROM iraikasyo WHERE ineCode = '" + ineConfig.ineCode + "' AND kenteiCode = '" + a + "' AND sedaiNo = 1 AND del_flag = false"));

			DoubleClick(grid, r, c);
			Click(f, "btDelete");
			// Across the whole ineCode, only generation 2 is left live.
			Assert.Equal("2", Scalar(oraCn, "SELECT string_agg(sedaiNo::text, ',') FROM iraikasyo WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			IraiCell(grid, a, "F3", out r, out c);
			// The F3 column has gone from the list, so IraiCell leaves col at -1.
			Assert.Equal(-1, c);
			f.Close();
		}

		// ---------------------------------------------------------------- 品種登録特性(24)

		const string Lists24 = "F001 F020 F046 F047 F048 F055 F057 F059 F060 F062 F066 F067 F068 F070 F074 F075 F077 F078 F079 F080 F081 F082 F086 F087 F091 F092 F093 F094 F097 F098 F102 F103 F104 F105 F106 F107 F108 F109 F110 F111 F112 F113 F114 F115 F116 F117 F118 F119 F120";

		static string Keishitsu(int n)
		{
			// Builds the column name of the nth trait with two digits: 7 gives keishitsu07 and 96
			// gives keishitsu96.
			return "keishitsu" + n.ToString("00");
		}

		// The user ticks these genes in frmImochi and saves.
		static void ChooseGenes(frmImochi d, params string[] codes)
		{
			// Each code is searched with a trailing space so it matches only its own item. The
			// selection is cleared first, so a call with no codes deselects everything before
			// saving.
			ListBox lst = Ctl<ListBox>(d, "libImochi");
			lst.ClearSelected();
			foreach (string code in codes) lst.SetSelected(lst.FindString(code + " "), true);
			Click(d, "btInsert");
		}

		[Fact]
		public void TourokuTokusei24SavesTheTraitsAndBlastGenesOfTheRegionAndDeletesThem()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			ineConfig.ineCode = "TT" + u;
			string region = "J" + u, x = "X" + u, y = "Y" + u;
			// The region's label is chiiki followed by chihou in parentheses. The kubun insert
			// after it cross-joins the 49 list codes of Lists24 with the two codes x and y, giving
			// 49 × 2 = 98 rows.
			Assert.Equal(1, oraCn.Execute("INSERT INTO jyukuki (jyukukiCode, chiiki, chihou) VALUES ('" + region + "', '東北" + u + "', '寒冷地')"));
			// Two choices in every list the traits use.
			Assert.Equal(98, oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) SELECT k, c, '階級' || c, 0 FROM unnest(string_to_array('"
				+ Lists24 + "', ' ')) k, unnest(ARRAY['" + x + "', '" + y + "']) c"));
			// Two genes with unique codes ending in 1 and 2, which ChooseGenes picks later and
			// lblImochi lists by name.
			Assert.Equal(1, oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei) VALUES ('G" + u + "1', 'Pia" + u + "')"));
			Assert.Equal(1, oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei) VALUES ('G" + u + "2', 'Pik" + u + "')"));

			frmTourokuTokusei24 f = new frmTourokuTokusei24(oraCn, ineConfig, region);
			f.Show();
			// lblImochi starts empty because no genes are saved yet for the line.
			Assert.Equal("東北" + u + " (寒冷地)", Ctl<Label>(f, "lblKandan").Text);
			Assert.False(Ctl<Button>(f, "btDelete").Enabled);
			Assert.Equal("", Ctl<Label>(f, "lblImochi").Text);
			// Each of the 96 trait combos gets x when n is even and y when odd, so 01 gets y, 74
			// gets x and 75 gets y. Combo 73 is skipped and never checked.
			for (int n = 1; n <= 96; n++)
			{
				if (n == 73) continue;
				Pick(Ctl<usComboBox>(f, "cboKeishitsu" + n.ToString("00")), n % 2 == 0 ? x : y);
			}
			// The note has a quote in it, so it must come through the save and the read-back
			// unchanged.
			Ctl<usTextMulti>(f, "txtBikou").txt.Text = "備考'" + u;
			Click(f, "btInsert");
			Assert.Contains("データの登録完了しました", Last());

			// 遺伝子選択: frmImochi saves the genes, the label names them.
			WhenShown<frmImochi>(d => ChooseGenes(d, "G" + u + "1", "G" + u + "2"));
			// btSuitei opens frmImochi modally, and the handler set up above ticks the genes and
			// saves; the label then joins their names with a comma and a space.
			Click(f, "btSuitei");
			Assert.Equal("Pia" + u + ", Pik" + u, Ctl<Label>(f, "lblImochi").Text);
			f.Close();

			// Exactly one live row for the line and region must hold every checked trait and the
			// note; the second Read returning false shows there is no duplicate.
			oraCn.Select("SELECT * FROM tourokuTokusei24 WHERE ineCode = '" + ineConfig.ineCode + "' AND jyukukiCode = '" + region + "' AND del_flag = false");
			Assert.True(oraCn.DR.Read());
			for (int n = 1; n <= 96; n++)
			{
				if (n != 73) Assert.Equal(n % 2 == 0 ? x : y, oraCn.DR[Keishitsu(n)].ToString());
			}
			Assert.Equal("備考'" + u, oraCn.DR["bikou"].ToString());
			Assert.False(oraCn.DR.Read());
			oraCn.Close();

			// Opened again: the saved values; one changed and saved again updates the row.
			f = new frmTourokuTokusei24(oraCn, ineConfig, region);
			f.Show();
			Assert.Equal(y, Ctl<usComboBox>(f, "cboKeishitsu01").getCode());
			Assert.Equal(x, Ctl<usComboBox>(f, "cboKeishitsu74").getCode());
			Assert.Equal(y, Ctl<usComboBox>(f, "cboKeishitsu75").getCode());
			Assert.Equal("Pia" + u + ", Pik" + u, Ctl<Label>(f, "lblImochi").Text);
			// Combo 96 held x because 96 is even; picking y and saving again must update the
			// single row, so string_agg gives just y.
			Pick(Ctl<usComboBox>(f, "cboKeishitsu96"), y);
			Click(f, "btInsert");
			Assert.Equal(y, Scalar(oraCn, "SELECT string_agg(keishitsu96, ',') FROM tourokuTokusei24 WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));

			// All genes taken off: the label empties.
			WhenShown<frmImochi>(d => ChooseGenes(d));
			// ChooseGenes with no codes clears the list's selection and saves, taking off every
			// gene of the line.
			Click(f, "btSuitei");
			Assert.Equal("", Ctl<Label>(f, "lblImochi").Text);

			Assert.True(Ctl<Button>(f, "btDelete").Enabled);
			Click(f, "btDelete");
			Assert.Contains("データの削除が完了しました", Last());
			Assert.True(f.IsDisposed || !f.Visible);
			Assert.Equal("0", Scalar(oraCn, "SELECT COUNT(*) FROM tourokuTokusei24 WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
		}

		[Fact]
		public void MenuOpensTourokuTokusei24ForTheChosenRegionOnly()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			ineConfig.ineCode = "TM" + u;
			frmMenu menu = new frmMenu(oraCn, ineConfig);
			menu.Show();
			// A region added (in マスタメンテナンス, say) while the menu is open is listed when the list drops down.
			Assert.Equal(1, oraCn.Execute("INSERT INTO jyukuki (jyukukiCode, chiiki, chihou) VALUES ('M" + u + "', '北陸" + u + "', '温暖地')"));
			// The menu button is found by its caption, and its region combo is taken as the next
			// control in the panel's order.
			Button bt = null;
			foreach (Control c in menu.pnlMenu.Controls) if (c.Text == "品種登録特性(24)") bt = (Button)c;
			usComboBox cbo = (usComboBox)menu.pnlMenu.Controls[menu.pnlMenu.Controls.IndexOf(bt) + 1];
			// With no region chosen, the button only shows a message and opens nothing.
			bt.PerformClick();
			Assert.Contains("寒暖熟期を選択して下さい", Last());

			string kandan = null;
			// Raising DropDown reloads the list, which is how the region inserted after the menu
			// opened becomes findable.
			Raise(cbo.cbo, "OnDropDown", EventArgs.Empty);
			cbo.cbo.SelectedIndex = cbo.cbo.FindString("M" + u + " ");
			// Reads lblKandan from the opened form before closing it, so the assertion can run
			// after PerformClick returns.
			WhenShown<frmTourokuTokusei24>(d => { kandan = Ctl<Label>(d, "lblKandan").Text; d.Close(); });
			bt.PerformClick();
			Assert.Equal("北陸" + u + " (温暖地)", kandan);
			menu.Close();
		}

		// ---------------------------------------------------------------- 新品種登録

		[Fact]
		public void NewChihouCreatesALineRefusesADuplicateAndDeletesItOnlyWhenUnused()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			string meisyo = "試" + u, keitou = "";
			// Builds a three-letter keitou from the numeric suffix, low base-26 digit first. A
			// suffix of 28 gives C (28 mod 26 = 2), then B (28 / 26 = 1), then A, so CBA. This
			// relies on Unique returning digits that int.Parse accepts.
			for (int n = int.Parse(u), i = 0; i < 3; i++, n /= 26) keitou += (char)('A' + n % 26);
			Assert.Equal(1, oraCn.Execute("INSERT INTO chihouKeitou (meisyo, keitou, shikenchi) VALUES ('" + meisyo + "', '" + keitou + "', 'S" + u + "')"));

			frmNewChihou f = new frmNewChihou(oraCn, ineConfig);
			f.Show();
			Pick(Ctl<usComboBox>(f, "cboKeitou"), meisyo);
			usTextJpn chihou = Ctl<usTextJpn>(f, "txtChihou");
			// Picking the keitou proposes the first local number: the name followed by 1号.
			Assert.Equal(meisyo + "1号", chihou.Text);
			chihou.Text = "";
			Click(f, "btInsert");
			Assert.Contains("地方番号を入力してください", Last());
			chihou.Text = meisyo + "1号";
			// lblIneCode shows the keitou, and txtIneNumber supplies the rest of the new ineCode.
			Assert.Equal(keitou, Ctl<Label>(f, "lblIneCode").Text);
			string ineCode = keitou + Ctl<usTextBox>(f, "txtIneNumber").Text;
			Click(f, "btInsert");
			// The new line is stored with suirikuCode 2, uruchiCode 2 and hyoujiNen 999999, and
			// the keitou's shikenchi becomes its breeding site number 1.
			Assert.Equal(meisyo + "1号", Scalar(oraCn, "SELECT chihouCode FROM ineMaster WHERE ineCode = '" + ineCode + "' AND suirikuCode = '2' AND uruchiCode = '2' AND hyoujiNen = '999999' AND del_flag = false"));
			Assert.Equal("S" + u, Scalar(oraCn, "SELECT ikuseichi FROM ikuseichi WHERE ineCode = '" + ineCode + "' AND ikuseiNo = 1 AND del_flag = false"));
			// The next number is proposed.
			Assert.Equal(meisyo + "2号", chihou.Text);

			chihou.Text = meisyo + "1号";
			// Reusing a local number already in ineMaster is refused, leaving one live row with
			// it.
			Click(f, "btInsert");
			Assert.Contains("入力した地方番号は既に存在しています", Last());
			Assert.Equal("1", Scalar(oraCn, "SELECT COUNT(*) FROM ineMaster WHERE chihouCode = '" + meisyo + "1号' AND del_flag = false"));

			// 削除: the line typed by its number, refused while a cross refers to it.
			usTextHinsyu hinsyu = Ctl<usTextHinsyu>(f, "txtHinsyu");
			hinsyu.Text = meisyo + "1号";
			// Validating resolves the typed local number to the line's ineCode, which is the line
			// btDelete acts on.
			Raise(hinsyu.txt, "OnValidating", new System.ComponentModel.CancelEventArgs());
			Assert.Equal(ineCode, hinsyu.hinsyu);
			// A kouhai row naming the line blocks deletion until it is removed again.
			Assert.Equal(1, oraCn.Execute("INSERT INTO kouhai (ineCode, ineOyaNo) VALUES ('" + ineCode + "', 'X" + u + "')"));
			Click(f, "btDelete");
			Assert.Contains("交配情報が設定されているため削除できません", Last());
			Assert.Equal(1, oraCn.Execute("DELETE FROM kouhai WHERE ineCode = '" + ineCode + "'"));
			Click(f, "btDelete");
			Assert.Contains("を削除しました", Last());
			// Deleting retires both the ineMaster row and its ikuseichi row.
			Assert.Equal("0", Scalar(oraCn, "SELECT COUNT(*) FROM ineMaster WHERE ineCode = '" + ineCode + "' AND del_flag = false"));
			Assert.Equal("0", Scalar(oraCn, "SELECT COUNT(*) FROM ikuseichi WHERE ineCode = '" + ineCode + "' AND del_flag = false"));
			f.Close();
		}

		// ---------------------------------------------------------------- ファイル添付

		[Fact]
		public void FileTempAttachesReplacesSavesAndDeletesFilesOnTheServer()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			ineConfig.ineCode = "ft" + u;
			// The local files get a temp folder of their own. The form copies them to the server
			// folder remote, named FT plus the suffix in upper case, although the ineCode was set
			// with lower-case ft.
			string local = Path.Combine(Path.GetTempPath(), "ft" + u);
			Directory.CreateDirectory(local);
			File.WriteAllText(Path.Combine(local, "report.pdf"), "pdf " + u);
			File.WriteAllText(Path.Combine(local, "memo.doc"), "doc " + u);
			string remote = PgConnect.getPicturePath() + "FT" + u + "/";

			frmFileTemp f = new frmFileTemp(oraCn, ineConfig);
			f.Show();
			// Without a chosen file the insert is refused.
			Click(f, "btInsert");
			Assert.Contains("登録するファイルを選択して下さい", Last());

			// ﾌｧｲﾙ参照, then 登録.
			WhenFileDialog(Path.Combine(local, "report.pdf"));
			// The file dialog's answer is set up before btFileSet, because the click waits while
			// the dialog is open.
			Click(f, "btFileSet");
			Assert.Equal(Path.Combine(local, "report.pdf"), Ctl<Label>(f, "lblFileName").Text);
			Ctl<usTextJpn>(f, "txtBikou").Text = "報告書";
			Click(f, "btInsert");
			// fileType is B1 for the pdf here and B2 for the doc below. dataSize equals the length
			// of the written text because File.WriteAllText writes ASCII characters as one byte
			// each.
			Assert.Equal("report.pdf B1 報告書 " + ("pdf " + u).Length, Scalar(oraCn, "SELECT fileName || ' ' || fileType || ' ' || title || ' ' || dataSize FROM picture WHERE ineCode = '" + ineConfig.ineCode + "' AND pictureNo = 1 AND del_flag = false"));
			Assert.Equal("pdf " + u, File.ReadAllText(remote + "report.pdf"));
			C1FlexGrid grid = Ctl<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal("report.pdf", grid[1, 1]);
			Assert.Equal("報告書", grid[1, 2]);

			// Another file replaces it: the row is updated, the old file goes from the server.
			DoubleClick(grid, 1, 1);
			// Double-clicking loads row 1 for editing, so the next insert replaces pictureNo 1
			// instead of adding a row.
			Assert.Equal("1", Ctl<Label>(f, "lblNo").Text);
			WhenFileDialog(Path.Combine(local, "memo.doc"));
			Click(f, "btFileSet");
			Click(f, "btInsert");
			Assert.Equal("memo.doc B2 報告書", Scalar(oraCn, "SELECT fileName || ' ' || fileType || ' ' || title FROM picture WHERE ineCode = '" + ineConfig.ineCode + "' AND pictureNo = 1 AND del_flag = false"));
			Assert.False(File.Exists(remote + "report.pdf"));
			Assert.Equal("doc " + u, File.ReadAllText(remote + "memo.doc"));

			// A replacement that the server cannot take (a folder holds its name): an error shows, the old file stays.
			File.WriteAllText(Path.Combine(local, "busy.pdf"), "busy " + u);
			// A directory named busy.pdf already on the server makes writing that file fail, which
			// drives the upload error path.
			Directory.CreateDirectory(remote + "busy.pdf");
			DoubleClick(grid, 1, 1);
			WhenFileDialog(Path.Combine(local, "busy.pdf"));
			Click(f, "btFileSet");
			Click(f, "btInsert");
			Assert.Contains("ファイルのアップロードでエラーが発生しました", Last());
			// After the failed upload the row still names memo.doc and the old file is untouched,
			// so nothing of the change was applied.
			Assert.Equal("memo.doc", Scalar(oraCn, "SELECT fileName FROM picture WHERE ineCode = '" + ineConfig.ineCode + "' AND pictureNo = 1 AND del_flag = false"));
			Assert.Equal("doc " + u, File.ReadAllText(remote + "memo.doc"));

			// ﾌｧｲﾙ保存: the server's file back to disk.
			string saved = Path.Combine(local, "saved.doc");
			// Selecting the row, without a double-click, is enough for btFileSave to know which
			// file to copy back.
			grid.Select(1, 1);
			WhenFileDialog(saved);
			Click(f, "btFileSave");
			Assert.Equal("doc " + u, File.ReadAllText(saved));

			// 削除: the row and the server's file.
			DoubleClick(grid, 1, 1);
			Click(f, "btDelete");
			Assert.Equal("0", Scalar(oraCn, "SELECT COUNT(*) FROM picture WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			Assert.False(File.Exists(remote + "memo.doc"));
			// Only the header row remains.
			Assert.Equal(1, grid.Rows.Count);
			f.Close();
			// Removes the temp folder holding the local copies; the server folder stays.
			Directory.Delete(local, true);
		}

		[Fact]
		public void FileTempWithoutAFileLeavesNoTransactionOpen()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique();
			ineConfig.ineCode = "FN" + u;
			frmFileTemp f = new frmFileTemp(oraCn, ineConfig);
			f.Show();
			Click(f, "btInsert");
			Assert.Contains("登録するファイルを選択して下さい", Last());
			f.Close();

			// What the session writes next (another form, say) is committed: a second connection sees it.
			Kubun(oraCn, "Z99", "N" + u, "after");
			// A connection with its own session, so it can read only data that oraCn's session has
			// committed.
			PgConnect other = new PgConnect();
			Assert.Equal("after", Scalar(other, "SELECT item FROM kubun WHERE kubun = 'Z99' AND code = 'N" + u + "'"));
			other.DisConnect();
		}
	}
}

/*
 * Drives the master-maintenance form through its UI against a live database. Each test opens
 * frmMaster with Open and picks a tree node with Select to show a panel. It then fills that
 * panel's text boxes by field name, presses its buttons, and checks both the grid and the table.
 * Live ignores rows whose del_flag is set, so a deleted row reads as absent, and Said joins the
 * messages gathered since Open cleared them. AddChangeDelete runs the shared add, change and
 * delete cycle. It sets only the key and one text field, so callers fill the panel's other
 * required fields first.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using winIneDB;
using Xunit;

namespace winIneDB.Tests
{
	// マスタメンテナンス: the tree picks a panel; on each panel a row is added, changed (double-click the row,
	// edit, 登録, answer Yes to replace) and deleted, and an empty entry gets the panel's message.
	public class MasterTests
	{
		static frmMaster Open(PgConnect oraCn, ineConfigData ineConfig)
		{
			// Clearing first means every later Said sees only messages raised while this form is
			// open, so a message left by an earlier test can't satisfy a Contains check.
			TestDb.Messages.Clear();
			frmMaster f = new frmMaster(oraCn, ineConfig);
			f.Show();
			return f;
		}

		/// <summary>
		/// Searches the whole tree depth-first and returns the first node that matches, checking
		/// parents before their children; returns null when no node matches.
		/// </summary>
		static TreeNode Node(TreeNodeCollection nodes, Func<TreeNode, bool> match)
		{
			foreach (TreeNode n in nodes)
			{
				if (match(n)) return n;
				TreeNode c = Node(n.Nodes, match);
				if (c != null) return c;
			}
			return null;
		}

		// The user clicks the node; the panel it shows is returned.
		static usPnlBase Select(frmMaster f, string tag, string panel)
		{
			TreeView tree = TestDb.Field<TreeView>(f, "treeMenu");
			// Clearing the selection first makes the next assignment a real change even when the
			// node is already selected, so the form reacts and shows the panel again.
			tree.SelectedNode = null;
			// tag.Equals(n.Tag) holds only for a node whose Tag is a string equal to tag, so
			// untagged nodes never match. If nothing matches, SelectedNode stays null and the
			// Visible assert below fails.
			tree.SelectedNode = Node(tree.Nodes, n => tag.Equals(n.Tag));
			usPnlBase p = TestDb.Field<usPnlBase>(f, panel);
			Assert.True(p.Visible);
			return p;
		}

		static void Set(usPnlBase p, string name, string text) { TestDb.Field<Control>(p, name).Text = text; }
		static string Get(usPnlBase p, string name) { return TestDb.Field<Control>(p, name).Text; }
		static void Click(usPnlBase p, string name) { TestDb.Field<Button>(p, name).PerformClick(); }

		static int Row(usPnlBase p, string code, int col = 0)
		{
			C1FlexGrid g = TestDb.Field<C1FlexGrid>(p, "flxIchiran");
			// Row 0 is the grid's header row, so data starts at 1. Cells are compared as objects,
			// so only a string cell equal to code matches. A result of -1 means the code is not
			// listed, which is what the delete check expects.
			for (int r = 1; r < g.Rows.Count; r++) if (code.Equals(g[r, col])) return r;
			return -1;
		}

		// Double-click the row whose first column holds code.
		static void Pick(usPnlBase p, string code)
		{
			C1FlexGrid g = TestDb.Field<C1FlexGrid>(p, "flxIchiran");
			// Selecting the row first makes it the current row for the double-click; the Get after
			// each Pick shows that the panel copies that row into its boxes.
			g.Select(Row(p, code), 0);
			TestDb.Raise(g, "OnDoubleClick", EventArgs.Empty);
		}

		static string Live(PgConnect oraCn, string sql)
		{
			// The caller's SQL must already contain a WHERE clause, because this appends an AND.
			// Only the first column of the first row is read, and null means there is no live row.
			oraCn.Select(sql + " AND del_flag = false");
			return oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
		}

		static string Said() { return string.Join("\n", TestDb.Messages); }

		// A code of the given length that no live prefecture or region row uses.
		static string FreeCode(PgConnect oraCn, int length)
		{
			string code;
			do code = TestDb.Unique(length);
			while (Live(oraCn, "SELECT kenCode FROM todoufuken WHERE kenCode = '" + code + "'") != null
				|| Live(oraCn, "SELECT jyukukiCode FROM jyukuki WHERE jyukukiCode = '" + code + "'") != null);
			return code;
		}

		// Adds a row, changes its second field after picking it from the list, then deletes it.
		static void AddChangeDelete(PgConnect oraCn, usPnlBase p, string key, string code, string field, string text, string sql)
		{
			Set(p, key, code);
			Set(p, field, text + "1");
			// After the first 登録, the table must hold text + "1", the grid must list the code, and
			// the key box must be emptied for the next entry.
			Click(p, "btInsert");
			Assert.Equal(text + "1", Live(oraCn, sql));
			Assert.True(Row(p, code) > 0);
			Assert.Equal("", Get(p, key));

			// Picking reloads the row into the boxes. Pressing 登録 on an existing key then brings
			// the replace question, and the stored value becomes text + "2".
			Pick(p, code);
			Assert.Equal(text + "1", Get(p, field));
			Set(p, field, text + "2");
			Click(p, "btInsert");
			Assert.Contains("置き換えますか", Said());
			Assert.Equal(text + "2", Live(oraCn, sql));

			// The row is picked again so that 削除 acts on it; afterwards it is gone from both the
			// live table and the grid.
			Pick(p, code);
			Click(p, "btDelete");
			Assert.Null(Live(oraCn, sql));
			Assert.Equal(-1, Row(p, code));
		}

		[Fact]
		public void EachNodeShowsItsPanelWithTheRowsOfItsTable()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			// Gives each master table one row with the same unique suffix and a per-table prefix,
			// so every panel has a row this test can find in its grid.
			string u = TestDb.Unique(6);
			oraCn.Execute("INSERT INTO todoufuken (kenCode, kenMei) VALUES ('T" + u + "', '県')");
			oraCn.Execute("INSERT INTO jyukuki (jyukukiCode, chiiki, chihou) VALUES ('J" + u + "', '地域', '地方')");
			oraCn.Execute("INSERT INTO shikenchi (shikenchi, setsuritsu, shikenchiMei) VALUES ('S" + u + "', '190004', '試験地')");
			oraCn.Execute("INSERT INTO chihouKeitou (keitou, meisyo, shikenchi) VALUES ('K" + u + "', '名称', 'S" + u + "')");
			oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei) VALUES ('I" + u + "', 'Pi')");
			oraCn.Execute("INSERT INTO ineuser (userid, passwd, shimei, kanriCode) VALUES (" + u + ", 'pw', '氏名', '2')");
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, saisyo, saidai) VALUES ('T002', 'C" + u + "', 'g', 0, 9.5)");

			frmMaster f = Open(oraCn, ineConfig);
			Assert.True(Row(Select(f, "todoufuken", "pnlTodoufuken"), "T" + u) > 0);
			// Together with the check at the end, this shows that showing one panel hides the one
			// shown before.
			Assert.False(TestDb.Field<usPnlBase>(f, "pnlIneuser").Visible);
			Assert.True(Row(Select(f, "jyukuki", "pnlJyukuki"), "J" + u) > 0);
			Assert.True(Row(Select(f, "shikenchi", "pnlShikenchi"), "S" + u) > 0);
			Assert.True(Row(Select(f, "keitou", "pnlChihouKeitou"), "K" + u) > 0);
			Assert.True(Row(Select(f, "imochiDNA", "pnlImochi"), "I" + u) > 0);
			Assert.True(Row(Select(f, "user", "pnlIneuser"), u) > 0);
			Assert.False(TestDb.Field<usPnlBase>(f, "pnlTodoufuken").Visible);

			// The schema's C000 rows are the nodes of 稲DBシステムコード: the note headings (C002) take a new code.
			// Its C003 rows list the trait value lists under 稲特性分類.
			TreeView tree = TestDb.Field<TreeView>(f, "treeMenu");
			// Nodes are matched by tag, not by text; F001's text keeps its full-width spaces.
			Assert.Equal("草　　型", Node(tree.Nodes, n => "F001".Equals(n.Tag)).Text);
			usPnlBase p = Select(f, "C002", "pnlKubun");
			Assert.Equal("文章項目データ", tree.SelectedNode.Text);
			Assert.Equal("C002", Get(p, "lblKubun"));
			Set(p, "txtCode", "B1M" + u);
			Set(p, "txtItem", "注" + u);
			Click(p, "btInsert");
			Assert.Equal("注" + u, Live(oraCn, "SELECT item FROM kubun WHERE kubun = 'C002' AND code = 'B1M" + u + "'"));
			Assert.True(Row(p, "B1M" + u) > 0);
			// Column 3 is hidden on the C002 panel but visible on the T002 panel below, where
			// column 4 shows the saidai inserted above.
			Assert.False(TestDb.Field<C1FlexGrid>(p, "flxIchiran").Cols[3].Visible);

			// A unit list shows its lower and upper bounds.
			p = Select(f, "T002", "pnlKubun");
			C1FlexGrid g = TestDb.Field<C1FlexGrid>(p, "flxIchiran");
			Assert.True(g.Cols[3].Visible);
			// Row finds the C + u row by its code in column 0, and that row's column 4 holds the
			// string 9.5.
			Assert.Equal("9.5", g[Row(p, "C" + u), 4]);
			f.Close();
		}

		[Fact]
		public void TodoufukenRowIsAddedChangedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = FreeCode(oraCn, 2);
			frmMaster f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "todoufuken", "pnlTodoufuken");
			AddChangeDelete(oraCn, p, "txtKenCode", code, "txtKenMei", "県" + code,
				"SELECT kenMei FROM todoufuken WHERE kenCode = '" + code + "'");

			// AddChangeDelete left the key box empty, so this click has neither code nor name and
			// gets the code message. With the code filled in, the name message comes next.
			Click(p, "btInsert");
			Assert.Contains("都道府県コードを入力してください。", Said());
			Set(p, "txtKenCode", code);
			Click(p, "btInsert");
			Assert.Contains("都道府県名を入力してください。", Said());
			f.Close();
		}

		[Fact]
		public void JyukukiRowIsAddedChangedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = FreeCode(oraCn, 4);
			frmMaster f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "jyukuki", "pnlJyukuki");
			// 地方 is required on this panel, but AddChangeDelete doesn't set it, so it is filled
			// beforehand.
			Set(p, "txtChihou", "北陸");
			AddChangeDelete(oraCn, p, "txtJyukukiCode", code, "txtChiiki", "地域" + code,
				"SELECT chiiki FROM jyukuki WHERE jyukukiCode = '" + code + "'");

			// By now the 地方 box is empty again, so code and 地域 alone bring the 地方 message.
			Set(p, "txtJyukukiCode", code);
			Set(p, "txtChiiki", "地域");
			Click(p, "btInsert");
			Assert.Contains("地方を入力してください。", Said());
			f.Close();
		}

		[Fact]
		public void PrefectureAndRegionCodesMustDiffer()
		{
			// 採用県 lists prefectures and regions under one code.
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = FreeCode(oraCn, 2);
			oraCn.Execute("INSERT INTO jyukuki (jyukukiCode, chiiki, chihou) VALUES ('" + code + "', '地域', '地方')");
			frmMaster f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "todoufuken", "pnlTodoufuken");
			Set(p, "txtKenCode", code);
			Set(p, "txtKenMei", "県");
			Click(p, "btInsert");
			Assert.Contains("寒暖熟期のコードと同じコードは使えません。", Said());
			Assert.Null(Live(oraCn, "SELECT kenMei FROM todoufuken WHERE kenCode = '" + code + "'"));
			// The jyukuki row is removed directly so the code doesn't stay taken.
			oraCn.Execute("DELETE FROM jyukuki WHERE jyukukiCode = '" + code + "'");
			f.Close();
		}

		[Fact]
		public void ShikenchiRowIsAddedChangedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = TestDb.Unique(5);
			frmMaster f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "shikenchi", "pnlShikenchi");

			Set(p, "txtShikenchi", code);
			// A four-digit 設立 value is refused; the six-digit value set next passes.
			Set(p, "txtSetsuritsu", "1990");
			Click(p, "btInsert");
			Assert.Contains("設立年月を６桁（YYYYMM）で入力してください。", Said());
			Set(p, "txtSetsuritsu", "199004");
			// With the founding fixed but no 試験地名, the name message comes; an empty 県 code is not
			// refused by itself.
			Set(p, "txtKenCode", "");
			Click(p, "btInsert");
			Assert.Contains("試験地名を入力してください。", Said());
			Set(p, "txtKenCode", "?!");
			Set(p, "txtShikenchiMei", "試験地");
			Click(p, "btInsert");
			Assert.Contains("都道府県に無いコードです。", Said());
			Set(p, "txtKenCode", "");

			// Rows here are read by shikenchi together with setsuritsu, which still holds 199004
			// from above.
			AddChangeDelete(oraCn, p, "txtShikenchi", code, "txtShikenchiMei", "試験地" + code,
				"SELECT shikenchiMei FROM shikenchi WHERE shikenchi = '" + code + "' AND setsuritsu = '199004'");
			f.Close();
		}

		[Fact]
		public void ChihouKeitouRowIsAddedChangedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = "Q" + TestDb.Unique(2);
			string site = TestDb.Unique(5);
			frmMaster f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "keitou", "pnlChihouKeitou");

			Set(p, "txtKeitou", code);
			Set(p, "txtMeisyo", "関東");
			Set(p, "txtShikenchi", site);
			// The site code has no shikenchi row yet, so the site message comes even though 名称 is
			// filled. Once the site row exists, an empty 名称 brings the name message instead.
			Click(p, "btInsert");
			Assert.Contains("育成地・試験地に無いコードです。", Said());
			oraCn.Execute("INSERT INTO shikenchi (shikenchi, setsuritsu, shikenchiMei) VALUES ('" + site + "', '190004', '試験地')");
			Set(p, "txtMeisyo", "");
			Click(p, "btInsert");
			Assert.Contains("地方番号名称を入力してください。", Said());

			AddChangeDelete(oraCn, p, "txtKeitou", code, "txtMeisyo", "名" + code,
				"SELECT meisyo FROM chihouKeitou WHERE keitou = '" + code + "'");
			f.Close();
		}

		[Fact]
		public void ImochiRowIsAddedChangedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = TestDb.Unique(4);
			frmMaster f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "imochiDNA", "pnlImochi");
			AddChangeDelete(oraCn, p, "txtIdenshiCode", code, "txtIdenshimei", "Pi" + code,
				"SELECT idenshimei FROM imochi WHERE idenshiCode = '" + code + "'");

			// With the name box emptied by the cycle, the code alone brings the 遺伝子名 message.
			Set(p, "txtIdenshiCode", code);
			Click(p, "btInsert");
			Assert.Contains("遺伝子名を入力してください。", Said());
			f.Close();
		}

		[Fact]
		public void KubunRowIsAddedChangedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = "K" + TestDb.Unique(8);
			frmMaster f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "T003", "pnlKubun");
			// Order and both bounds are set before the cycle, which fills only code and item.
			Set(p, "txtSortNo", "3");
			Set(p, "txtSaisyo", "0.5");
			Set(p, "txtSaidai", "100");
			AddChangeDelete(oraCn, p, "txtCode", code, "txtItem", "ha" + code,
				"SELECT item FROM kubun WHERE kubun = 'T003' AND code = '" + code + "'");
			Assert.Contains("区分の削除が完了しました。", Said());

			Set(p, "txtCode", code);
			Set(p, "txtItem", "a");
			// A fractional order is refused; the whole number 2 is then stored as entered, as the
			// sortNo read shows.
			Set(p, "txtSortNo", "1.5");
			Click(p, "btInsert");
			Assert.Contains("順番は整数で入力してください。", Said());
			Set(p, "txtSortNo", "2");
			// Both bounds are entered again so the stored row has them, and getCodeTan formats
			// them into the text checked below.
			Set(p, "txtSaisyo", "0.5");
			Set(p, "txtSaidai", "100");
			Click(p, "btInsert");
			Assert.Equal("2", Live(oraCn, "SELECT sortNo FROM kubun WHERE kubun = 'T003' AND code = '" + code + "'"));
			// The unit text the data forms show beside a value.
			Assert.Equal("(0.5 - 100)", new ineKubun(oraCn).getCodeTan("T003", code));

			// After the insert the item box is empty, so the code alone brings the item message.
			Set(p, "txtCode", code);
			Click(p, "btInsert");
			Assert.Contains("項目を入力してください。", Said());
			f.Close();
		}

		[Fact]
		public void IneuserRowIsAddedChangedAndDeletedAndLogsIn()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string id = TestDb.Unique(7);
			frmMaster f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "user", "pnlIneuser");
			ComboBox cbo = TestDb.Field<ComboBox>(p, "cboKanri");

			Set(p, "txtUserid", id);
			Set(p, "txtPasswd", "pw");
			Set(p, "txtShimei", "稲");
			// Id, password and name without a 管理 choice are refused. Index 1 and 所属1 are set
			// before the cycle runs.
			Click(p, "btInsert");
			Assert.Contains("管理コードを選択してください。", Said());
			cbo.SelectedIndex = 1;
			Set(p, "txtSyozoku1", "所属");
			AddChangeDelete(oraCn, p, "txtUserid", id, "txtShimei", "稲" + id,
				"SELECT shimei FROM ineuser WHERE userid = " + id);

			// The user added here logs in with the kanriCode chosen.
			Set(p, "txtUserid", id);
			Set(p, "txtPasswd", "pw2");
			Set(p, "txtShimei", "稲");
			cbo.SelectedIndex = 1;
			Click(p, "btInsert");
			// Choosing index 1 stores kanriCode "1".
			Assert.Equal("1", Live(oraCn, "SELECT kanriCode FROM ineuser WHERE passwd = 'pw2' AND userid = " + id));
			Pick(p, id);
			Assert.Equal("pw2", Get(p, "txtPasswd"));
			// Pick reloads the row: the new password appears, and the combo shows the entry for
			// code 1.
			Assert.Equal("1 : 確認者", cbo.Text);

			// The user logged in is not deleted.
			Set(p, "txtUserid", ineConfig.userid);
			// ineConfig.userid is the user this connection runs as, so 削除 is refused and that row
			// stays live.
			Click(p, "btDelete");
			Assert.Contains("ログイン中の利用ユーザは削除できません。", Said());
			Assert.NotNull(Live(oraCn, "SELECT userid FROM ineuser WHERE userid = " + ineConfig.userid));
			f.Close();
		}

		[Fact]
		public void OnlyManagersEditAndOnlyTheAdministratorEditsUsers()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig, "1");
			frmMaster f = Open(oraCn, ineConfig);
			Assert.True(TestDb.Field<Button>(Select(f, "todoufuken", "pnlTodoufuken"), "btInsert").Enabled);
			Assert.False(TestDb.Field<Button>(Select(f, "user", "pnlIneuser"), "btInsert").Enabled);
			f.Close();

			// With "2", both buttons on the imochi panel are disabled.
			oraCn = TestDb.Connect(out ineConfig, "2");
			f = Open(oraCn, ineConfig);
			usPnlBase p = Select(f, "imochiDNA", "pnlImochi");
			Assert.False(TestDb.Field<Button>(p, "btInsert").Enabled);
			Assert.False(TestDb.Field<Button>(p, "btDelete").Enabled);
			f.Close();
		}

		[Fact]
		public void MenuOpensMasterWithoutALine()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			// An empty ineCode means there is no current line; the マスタメンテナンス button must still
			// open the form.
			ineConfig.ineCode = "";
			frmMenu menu = new frmMenu(oraCn, ineConfig);
			menu.Show();
			Button bt = null;
			foreach (Control c in menu.pnlMenu.Controls) if (c.Text == "マスタメンテナンス") bt = (Button)c;
			frmMaster opened = null;
			// PerformClick returns only after the opened form closes, so the check runs from a
			// timer that the open form's message loop keeps ticking. The timer finds frmMaster,
			// stops itself and closes it, and the click then returns with opened set.
			Timer t = new Timer { Interval = 200 };
			t.Tick += delegate
			{
				foreach (Form o in Application.OpenForms) if (o is frmMaster) opened = (frmMaster)o;
				if (opened != null) { t.Stop(); opened.Close(); }
			};
			t.Start();
			bt.PerformClick();
			Assert.NotNull(opened);
			menu.Close();
		}
	}
}

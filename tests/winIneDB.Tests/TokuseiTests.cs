/*
 * Drives the real characteristics forms and their dialogs the way a user would: it types into
 * their controls and presses their buttons, then checks grids, labels, message texts and database
 * rows. Each fact gets its connection and config from TestDb.Connect. It then inserts its own
 * line, varieties and code rows under a unique suffix, so runs do not share keys. Dialogs opened
 * with ShowDialog are handled by Modal, which polls the open forms on a timer while the opening
 * call is blocked. Scalar reads single values back for the database checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using winIneDB;
using Xunit;
using static winIneDB.Tests.TestDb;

namespace winIneDB.Tests
{
	// The characteristics table (frmTokusei and its dialogs), adopting prefectures, generations,
	// Norin registration, display order and pictures.
	public class TokuseiTests
	{

		// Controls the dialogs build by name (the traits of frmTokuseiInput, the units of frmTokuseiTani).
		static T Ctl<T>(Form f, string name) where T : Control
		{
			// Searches child controls at any depth. The [0] throws when no control has the name,
			// and the cast throws when the first match is not a T, so a renamed control fails the
			// test right here.
			return (T)f.Controls.Find(name, true)[0];
		}

		// The user picks the item of a code in a code list.
		static void Pick(usComboBox cbo, string code)
		{
			// Clearing first makes the next assignment a real change, so the selection events fire
			// even when the wanted item was already selected.
			cbo.cbo.SelectedIndex = -1;
			// FindString matches the start of an item, so the trailing space keeps code "1" from
			// matching an item that begins "10". Items are taken to read as the code, a space,
			// then the name.
			cbo.cbo.SelectedIndex = cbo.cbo.FindString(code + " ");
			// FindString gives -1 when no item matches, which leaves the list empty and fails the
			// test here.
			Assert.True(cbo.cbo.SelectedIndex >= 0, code + " is not in the list");
		}


		// A form opens a dialog with ShowDialog: once it shows, act in it as the user would (the act ends by
		// closing it, else it is closed), then the caller goes on.
		static void Modal<T>(Action open, Action<T> act) where T : Form
		{
			// seen records that the dialog appeared. error carries an exception from the act out
			// of the timer handler.
			bool seen = false;
			Exception error = null;
			// A Windows Forms timer ticks on the UI thread. ShowDialog runs its own message loop,
			// so the ticks keep coming while open() is blocked inside it.
			Timer t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				// The forms are copied to a list because closing a form inside the loop changes
				// Application.OpenForms.
				foreach (Form f in new List<Form>(OpenForms()))
				{
					if (!(f is T) || !f.Visible) continue;
					// The timer is stopped before acting, so the act runs only once. A Modal
					// nested inside the act then polls with its own timer.
					t.Stop();
					seen = true;
					// The exception is not thrown from the Tick handler. It is kept and rethrown
					// after open() returns, with the dialog type in the message.
					try { act((T)f); } catch (Exception ex) { error = ex; }
					// If the act left the dialog open, closing it ends ShowDialog, so open()
					// returns instead of blocking the test.
					if (!f.IsDisposed && f.Visible) f.Close();
					return;
				}
			};
			t.Start();
			// Returns only once any dialog it showed modally has been closed.
			open();
			// Stopped and disposed so that no later tick of this call reaches the forms of the
			// next step.
			t.Stop();
			t.Dispose();
			if (error != null) throw new Exception("in " + typeof(T).Name, error);
			// Fails when open() returned without a visible T ever being found.
			Assert.True(seen, typeof(T).Name + " was not shown");
		}

		static IEnumerable<Form> OpenForms()
		{
			// Exposes the untyped Application.OpenForms collection as a sequence of Forms.
			foreach (Form f in Application.OpenForms) yield return f;
		}

		static string Scalar(PgConnect oraCn, string sql)
		{
			oraCn.Select(sql);
			// Gives the first column of the first row as text, or null when the query returns no
			// row. Only the first row is read.
			return oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
		}

		// A line of its own (ineMaster), chosen on the menu.
		static string NewLine(PgConnect oraCn, ineConfigData ineConfig, string suirikuCode = "2", string uruchiCode = "1")
		{
			// This one suffix is shared by every key the calling test creates.
			string u = TestDb.Unique();
			// Writing to ineConfig makes this line the current one for each form later built from
			// this object.
			ineConfig.ineCode = "L" + u;
			ineConfig.chihouCode = "系" + u;
			ineConfig.hinsyumei = "";
			// suirikuCode and uruchiCode are stored as given. The Norin test passes "8" for
			// uruchiCode and expects a proposed name containing 糯.
			oraCn.Execute("INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei, suirikuCode, uruchiCode) VALUES ('L" + u + "', '系" + u + "', '', '" + suirikuCode + "', '" + uruchiCode + "')");
			return u;
		}

		static string NewVariety(PgConnect oraCn, string u, string n)
		{
			// n tells apart the varieties of one test, for example "V"+u+"1" and "V"+u+"2".
			// hinsyumei is filled here, unlike the line's.
			oraCn.Execute("INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei) VALUES ('V" + u + n + "', 'V系" + u + n + "', '品" + u + n + "')");
			return "V" + u + n;
		}

		// The categories of the line (tokuseiTani), its site (cyousachi) and one comparison variety.
		static string TraitSetup(PgConnect oraCn, ineConfigData ineConfig, out string variety)
		{
			string u = NewLine(oraCn, ineConfig);
			// Two items under category code "K"+u. The first test picks code "2" and expects 晩 in
			// grid row 8, then picks "1" and expects 早.
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('K" + u + "', '1', '早', 1)");
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('K" + u + "', '2', '晩', 2)");
			// Only the second spare item is named; every category but 早晩性 is left to the standard row.
			oraCn.Execute("INSERT INTO tokuseiTani (ineCode, soubansei, yobimei02) VALUES ('" + ineConfig.ineCode + "', 'K" + u + "', '病害')");
			// The prefecture name and the site name are shown joined by a space in grid row 4, as
			// "北海道 本場".
			oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenCode, kenMei, cyousachiMei) VALUES ('" + ineConfig.ineCode + "', 'S1', '01', '北海道', '本場')");
			variety = NewVariety(oraCn, u, "1");
			return u;
		}

		[Fact]
		public void CharacteristicsColumnIsAddedEditedAndDeletedWithItsGenes()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string variety;
			string u = TraitSetup(oraCn, ineConfig, out variety);
			// Two genes whose codes start with "G"+u, the prefix the gene dialog selects by below.
			oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei) VALUES ('G" + u + "1', 'Pia" + u + "')");
			oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei) VALUES ('G" + u + "2', 'Pii" + u + "')");

			// The line's blank categories fall back to the standard row without an error.
			frmTokusei f = new frmTokusei(oraCn, ineConfig);
			// Show, not ShowDialog, so the test keeps control. The line already has a tokuseiTani
			// row, so no unit dialog appears.
			f.Show();
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			// Column 0 holds the labels. There is no data column yet because there are no entries.
			Assert.Equal(1, flx.Cols.Count);
			// Row 41 holds the first named spare item. yobimei01 is blank here, so the row shows
			// yobimei02.
			Assert.Equal("病害", flx[41, 0]);
			Assert.Equal("系" + u, Field<Label>(f, "lblKeito").Text);

			Modal<frmTokuseiInput>(() => Click(f, "btInsert"), d =>
			{
				// A new entry proposes table group "01".
				Assert.Equal("01", Ctl<usTextNumber>(d, "txtHyoGroup").Text);
				Pick(Ctl<usComboBox>(d, "cboCyousa"), "S1");
				Ctl<usCboHinsyu>(d, "cboHinsyu").hinsyu = variety;
				Ctl<usTextYYYY>(d, "txtKaishiNen").Text = "2020";
				Ctl<usTextYYYY>(d, "txtSyuryoNen").Text = "2022";
				Pick(Ctl<usComboBox>(d, "cboHyoujyun"), "1");
				Pick(Ctl<usComboBox>(d, "cbosoubansei"), "2");
				Ctl<usTextMMDD>(d, "txtsyusuiki").Text = "815";
				Ctl<usTextNumber>(d, "txtkancyou").txt.Text = "85.3";
				Ctl<usTextNumber>(d, "txtgenmaiSyuryo").txt.Text = "60";
				// txtyobi01 is hidden because its item has no name. txtyobi02 shows because
				// yobimei02 is named.
				Assert.False(Ctl<usTextJpn>(d, "txtyobi01").Visible);
				Assert.True(Ctl<usTextJpn>(d, "txtyobi02").Visible);
				Ctl<usTextJpn>(d, "txtyobi02").txt.Text = "少";
				// The genes of the variety, in the program's gene dialog.
				Modal<frmImochi>(() => Ctl<Button>(d, "btImochi").PerformClick(), im =>
				{
					ListBox lib = Field<ListBox>(im, "libImochi");
					// Selects every gene made for this run, then confirms. The label lists their
					// names joined by ", ".
					for (int i = 0; i < lib.Items.Count; i++)
						if (lib.Items[i].ToString().StartsWith("G" + u)) lib.SetSelected(i, true);
					Click(im, "btInsert");
				});
				Assert.Equal("Pia" + u + ", Pii" + u, Ctl<Label>(d, "lblImochi").Text);
				Ctl<Button>(d, "btInsert").PerformClick();
			});

			// One data column per saved entry, so column 1 is the new one.
			Assert.Equal(2, flx.Cols.Count);
			Assert.Equal("01", flx[1, 1]);
			Assert.Equal("S1", flx[2, 1]);
			Assert.Equal(variety, flx[3, 1]);
			Assert.Equal("北海道 本場", flx[4, 1]);
			// The two years become one period text.
			Assert.Equal("2020年 ～ 2022年", flx[5, 1]);
			Assert.Equal("標準", flx[7, 1]);
			Assert.Equal("晩", flx[8, 1]);
			// "815" is read as month 8, day 15 and shown as "08/15".
			Assert.Equal("08/15", flx[10, 1]);
			Assert.Equal("85.3", flx[12, 1]);
			Assert.Equal("Pia" + u + ", Pii" + u, flx[25, 1]);
			Assert.Equal("100", flx[34, 1]);
			Assert.Equal("少", flx[41, 1]);

			// Edit the column: its keys stay, the traits change.
			flx.Select(8, 1);
			// The selected cell is in column 1, so that entry is opened for editing.
			Modal<frmTokuseiInput>(() => Click(f, "btUpdate"), d =>
			{
				// The site is part of the key, so it is locked while an entry is edited.
				Assert.False(Ctl<usComboBox>(d, "cboCyousa").Enabled);
				Assert.Equal("85.3", Ctl<usTextNumber>(d, "txtkancyou").Text);
				Pick(Ctl<usComboBox>(d, "cbosoubansei"), "1");
				Ctl<usTextNumber>(d, "txtkancyou").txt.Text = "90";
				Ctl<Button>(d, "btInsert").PerformClick();
			});
			Assert.Equal("早", flx[8, 1]);
			// The value is shown with one decimal: "90" becomes "90.0".
			Assert.Equal("90.0", flx[12, 1]);
			// Still one live row, so editing updated the entry rather than adding one.
			Assert.Equal("1", Scalar(oraCn, "SELECT count(*) FROM tokusei WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));

			// A second column from the selected one: the same keys are refused.
			Modal<frmTokuseiInput>(() => Click(f, "btInsert"), d =>
			{
				// A new entry copies the selected column, keys included, so saving it unchanged
				// collides with column 1.
				Assert.Equal("S1", Ctl<usComboBox>(d, "cboCyousa").getCode());
				Ctl<Button>(d, "btInsert").PerformClick();
				// The refused dialog stays open, and Modal closes it.
				Assert.Contains("重複", TestDb.Messages[TestDb.Messages.Count - 1]);
			});
			Assert.Equal(2, flx.Cols.Count);

			// A second column, for another variety.
			string other = NewVariety(oraCn, u, "2");
			Modal<frmTokuseiInput>(() => Click(f, "btInsert"), d =>
			{
				// Only the variety changes, so the key differs and the entry is saved with the
				// copied site and traits.
				Ctl<usCboHinsyu>(d, "cboHinsyu").hinsyu = other;
				Ctl<Button>(d, "btInsert").PerformClick();
			});
			Assert.Equal(3, flx.Cols.Count);
			// The new entry is shown in column 1, ahead of the first one.
			Assert.Equal(other, flx[3, 1]);

			// Delete the first column: the label column is selected then, and a new entry starts afresh.
			flx.Select(8, 1);
			// Column 1 now holds other, so this removes the entry added last.
			Click(f, "btDelete");
			Assert.Equal(2, flx.Cols.Count);
			Assert.Equal(variety, flx[3, 1]);
			Assert.Equal(0, flx.Col);
			Modal<frmTokuseiInput>(() => Click(f, "btInsert"), d =>
			{
				// With column 0 current nothing is copied, so site and variety start empty.
				Assert.Equal("", Ctl<usComboBox>(d, "cboCyousa").getCode());
				Assert.Equal("", Ctl<usCboHinsyu>(d, "cboHinsyu").ineCode);
				d.Close();
			});
			int asked = TestDb.Messages.Count;
			// With column 0 current, delete asks nothing and removes nothing, so the message count
			// stays the same.
			Click(f, "btDelete");
			Assert.Equal(asked, TestDb.Messages.Count);
			flx.Select(8, 1);
			Click(f, "btDelete");
			// Only the label column is left, and no live tokusei row remains.
			Assert.Equal(1, flx.Cols.Count);
			Assert.Equal("0", Scalar(oraCn, "SELECT count(*) FROM tokusei WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			f.Close();
		}

		[Fact]
		public void CharacteristicsInputNeedsSiteAndVariety()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string variety;
			TraitSetup(oraCn, ineConfig, out variety);

			// Built directly and shown without a dialog, so the test can press its button and read
			// its messages.
			frmTokuseiInput d = new frmTokuseiInput(oraCn, ineConfig, "01", "", "", true);
			d.Show();
			// The site is checked before the variety. The first refusal names the site; the
			// second, after a site is picked, names the variety.
			Ctl<Button>(d, "btInsert").PerformClick();
			Assert.Contains("調査地を選択してください。", TestDb.Messages[TestDb.Messages.Count - 1]);
			Pick(Ctl<usComboBox>(d, "cboCyousa"), "S1");
			Ctl<Button>(d, "btInsert").PerformClick();
			Assert.Contains("品種名を入力してください。", TestDb.Messages[TestDb.Messages.Count - 1]);
			// A refused save leaves the dialog open.
			Assert.False(d.IsDisposed);
			d.Close();
		}

		[Fact]
		public void CategoryUnitsAreForcedFirstAndSetLater()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = NewLine(oraCn, ineConfig);
			// The category list is kubun 'C003'. Its row code "K"+u is what cbosoubansei offers in
			// the unit dialog below.
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C003', 'K" + u + "', '早晩" + u + "', 1)");

			// Without units the table asks for them first, and closes itself when the user gives none.
			frmTokusei f = new frmTokusei(oraCn, ineConfig);
			// The line has no tokuseiTani row, so showing the table opens the unit dialog from
			// inside Show. Closing that dialog unanswered leaves the table closed or hidden.
			Modal<frmTokuseiTani>(() => f.Show(), t => t.Close());
			Assert.True(f.IsDisposed || !f.Visible);

			// Given units, it opens with them.
			f = new frmTokusei(oraCn, ineConfig);
			Modal<frmTokuseiTani>(() => f.Show(), t =>
			{
				Pick(Ctl<usComboBox>(t, "cbosoubansei"), "K" + u);
				Ctl<usTextJpn>(t, "txtYobimei01").txt.Text = "倒伏";
				Click(t, "btUpdate");
			});
			// Saving units lets the table finish opening, with yobimei01 as its first spare item
			// in row 41.
			Assert.True(f.Visible);
			Assert.Equal("倒伏", Field<C1FlexGrid>(f, "flxIchiran")[41, 0]);
			// The chosen category code is stored on the line's live tokuseiTani row.
			Assert.Equal("K" + u, Scalar(oraCn, "SELECT soubansei FROM tokuseiTani WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));

			// 単位登録 changes them; the dialog shows what is set.
			Modal<frmTokuseiTani>(() => Click(f, "btTani"), t =>
			{
				Assert.Equal("K" + u, Ctl<usComboBox>(t, "cbosoubansei").getCode());
				// yobimei01 is cleared and yobimei02 is blank, so the newly named yobimei03 moves
				// into row 41.
				Ctl<usTextJpn>(t, "txtYobimei01").txt.Text = "";
				Ctl<usTextJpn>(t, "txtYobimei03").txt.Text = "芒";
				Click(t, "btUpdate");
			});
			Assert.Equal("芒", Field<C1FlexGrid>(f, "flxIchiran")[41, 0]);
			// The change updates the existing row rather than adding another.
			Assert.Equal("1", Scalar(oraCn, "SELECT count(*) FROM tokuseiTani WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			f.Close();
		}

		[Fact]
		public void StrengthsAndWeaknessesAreEdited()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string variety;
			TraitSetup(oraCn, ineConfig, out variety);
			frmTokusei f = new frmTokusei(oraCn, ineConfig);
			f.Show();

			// One dialog class serves both lists. btCyousyo opens it as 長所登録 and btTansyo as 短所登録.
			Modal<frmTokuseiCyosyo>(() => Click(f, "btCyousyo"), d =>
			{
				Assert.Equal("長所登録", d.Text);
				// The first number proposed is 1. 良食味 is accepted after 多収, so the number used
				// after an insert differs from the one just saved.
				Assert.Equal("1", Field<usTextNumber>(d, "txtNo").Text);
				Field<usTextJpn>(d, "txtJyohou").txt.Text = "多収";
				Click(d, "btInsert");
				Field<usTextJpn>(d, "txtJyohou").txt.Text = "良食味";
				Click(d, "btInsert");
				// The same number is refused; an edited line keeps its place.
				Field<usTextNumber>(d, "txtNo").txt.Text = "1";
				Field<usTextJpn>(d, "txtJyohou").txt.Text = "重複";
				Click(d, "btInsert");
				Assert.Contains("同じ順番のデータがあります。", TestDb.Messages[TestDb.Messages.Count - 1]);
				// Selecting list item 0 loads entry 1, so this insert replaces its text in place
				// instead of being refused.
				Field<ListBox>(d, "lstJyohou").SelectedIndex = 0;
				Field<usTextJpn>(d, "txtJyohou").txt.Text = "極多収";
				Click(d, "btInsert");
				d.Close();
			});
			Modal<frmTokuseiCyosyo>(() => Click(f, "btTansyo"), d =>
			{
				Assert.Equal("短所登録", d.Text);
				Field<usTextJpn>(d, "txtJyohou").txt.Text = "倒れやすい";
				Click(d, "btInsert");
				Field<usTextJpn>(d, "txtJyohou").txt.Text = "消す";
				Click(d, "btInsert");
				Field<ListBox>(d, "lstJyohou").SelectedIndex = 1;
				// Removes the selected second entry, 消す.
				Click(d, "btDelete");
				Assert.Equal(1, Field<ListBox>(d, "lstJyohou").Items.Count);
				d.Close();
			});

			C1FlexGrid cyousyo = Field<C1FlexGrid>(f, "flxcyousyo"), tansyo = Field<C1FlexGrid>(f, "flxTansyo");
			// Each grid has a header row: three rows mean two entries, two rows mean one.
			Assert.Equal(3, cyousyo.Rows.Count);
			Assert.Equal("極多収", cyousyo[1, 1]);
			Assert.Equal("良食味", cyousyo[2, 1]);
			Assert.Equal(2, tansyo.Rows.Count);
			Assert.Equal("倒れやすい", tansyo[1, 1]);
			f.Close();
		}

		[Fact]
		public void AdoptingPrefecturesAreSet()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string variety;
			string u = TraitSetup(oraCn, ineConfig, out variety);
			oraCn.Execute("INSERT INTO todoufuken (kenCode, kenMei) VALUES ('P" + u + "', '県" + u + "')");
			frmTokusei f = new frmTokusei(oraCn, ineConfig);
			f.Show();

			Modal<frmSaiyoken>(() => Click(f, "btSaiyou"), d =>
			{
				Pick(Field<usComboBox>(d, "cboSaiyo"), "P" + u);
				Field<usTextNumber>(d, "txtMenseki").txt.Text = "120";
				// The area unit proposes ha.
				Assert.Equal("ha", Field<usComboBox>(d, "cboMenseki").getMeisyo());
				Click(d, "btInsert");
				// The header row plus the new prefecture.
				Assert.Equal(2, Field<C1FlexGrid>(d, "flxIchiran").Rows.Count);
				// Edit the area of the row.
				Pick(Field<usComboBox>(d, "cboSaiyo"), "P" + u);
				Field<usTextNumber>(d, "txtMenseki").txt.Text = "150";
				Click(d, "btUpdate");
				Field<usTextJpn>(d, "txtBikou").txt.Text = "見込み";
				// btBikou stores the remark apart from the prefecture rows.
				Click(d, "btBikou");
				d.Close();
			});
			// The label is the prefecture name, two spaces, the area with its unit, then the
			// remark in parentheses.
			Assert.Equal("県" + u + "  150ha(見込み)", Field<Label>(f, "lblSaiyoKen").Text);

			Modal<frmSaiyoken>(() => Click(f, "btSaiyou"), d =>
			{
				Pick(Field<usComboBox>(d, "cboSaiyo"), "P" + u);
				Click(d, "btDelete");
				Assert.Equal(1, Field<C1FlexGrid>(d, "flxIchiran").Rows.Count);
				d.Close();
			});
			// Deleting the only prefecture leaves the remark, which stays on the label.
			Assert.Equal("(見込み)", Field<Label>(f, "lblSaiyoKen").Text);
			f.Close();
		}

		[Fact]
		public void GenerationsAreRecordedEditedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			NewLine(oraCn, ineConfig);
			frmSedai f = new frmSedai(oraCn, ineConfig);
			f.Show();
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");

			Click(f, "btInsert");
			// The year is required, so an insert with it empty is refused.
			Assert.Contains("年次を入力してください。", TestDb.Messages[TestDb.Messages.Count - 1]);

			Assert.Equal("1", Field<usTextNumber>(f, "txtSedaiNo").Text);
			Field<usTextYYYY>(f, "txtShiken").Text = "2019";
			Field<usTextJpn>(f, "txtSedai").txt.Text = "交配";
			Field<usTextJpn>(f, "txtKotaisu").txt.Text = "20";
			Click(f, "btInsert");
			// The next generation is proposed.
			Assert.Equal("2", Field<usTextNumber>(f, "txtSedaiNo").Text);
			// The proposed year is the last one plus one: 2019 gives 2020.
			Assert.Equal("2020", Field<usTextYYYY>(f, "txtShiken").Text);
			Assert.Equal("F1", Field<usTextJpn>(f, "txtSedai").Text);
			Field<usTextJpn>(f, "txtKeitousu").txt.Text = "5";
			Click(f, "btInsert");
			// Two leading columns, then one column per generation, here columns 2 and 3.
			Assert.Equal(4, flx.Cols.Count);
			Assert.Equal("交配", flx[1, 2]);
			Assert.Equal("R2", flx[0, 3]);
			// Rows 4 and 5 hold the values of txtKeitousu and txtKotaisu.
			Assert.Equal("5", flx[4, 3]);

			// Edit the first generation from the grid; afterwards the next free number is proposed.
			flx.Select(5, 2);
			// A double-click loads the selected column's generation into the inputs.
			TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("1", Field<usTextNumber>(f, "txtSedaiNo").Text);
			// rbSaisyoku is disabled while an existing generation is edited.
			Assert.False(Field<RadioButton>(f, "rbSaisyoku").Enabled);
			Field<usTextJpn>(f, "txtKotaisu").txt.Text = "30";
			Click(f, "btInsert");
			Assert.Equal("30", flx[5, 2]);
			// After the edit is saved, 3 is proposed: the number after the highest used, not the
			// one just edited.
			Assert.Equal("3", Field<usTextNumber>(f, "txtSedaiNo").Text);

			// Delete the second generation.
			flx.Select(4, 3);
			// Loading generation 2 first is what lets btDelete remove it.
			TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
			Click(f, "btDelete");
			Assert.Equal(3, flx.Cols.Count);
			// Only the first generation is left as a live senbatsu row.
			Assert.Equal("1", Scalar(oraCn, "SELECT count(*) FROM senbatsu WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false"));
			f.Close();
		}

		[Fact]
		public void NorinNumberIsRegisteredAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			NewLine(oraCn, ineConfig, "2", "8");
			frmNourin f = new frmNourin(oraCn, ineConfig);
			f.Show();
			usTextBox txtNourin = Field<usTextBox>(f, "txtNourin");
			// The proposed name keeps "???" where the number goes, and lblNouCode shows the code
			// prefix SUI.
			Assert.Equal("水稲農林糯???号", txtNourin.Text);
			Assert.Equal("SUI", Field<Label>(f, "lblNouCode").Text);

			// The placeholder must be replaced by the number.
			Click(f, "btInsert");
			Assert.Contains("'?'は数字に置き換えてください。", TestDb.Messages[TestDb.Messages.Count - 1]);

			// A fresh number for this run, so the derived code does not collide with an earlier
			// run.
			string no = TestDb.Unique(4);
			txtNourin.txt.Text = "水稲農林糯" + no + "号";
			// Validation derives the code from the name: the number followed by "0".
			TestDb.Raise(txtNourin, "OnValidated", EventArgs.Empty);
			Assert.Equal(no + "0", Field<usTextBox>(f, "txtNouCode").Text);
			Field<usTextYYYY>(f, "txtNourinNen").Text = "2021";
			Click(f, "btInsert");
			// The stored name passes the number through isCheck.changeNumber. The row's code is
			// "SUI" + number + "0".
			Assert.Equal("水稲農林糯" + isCheck.changeNumber(no) + "号",
				Scalar(oraCn, "SELECT nourinMei FROM nourin WHERE ineCode = '" + ineConfig.ineCode + "' AND nourinCode = 'SUI" + no + "0' AND del_flag = false"));

			// Another line may not take the same code.
			string first = ineConfig.ineCode;
			NewLine(oraCn, ineConfig, "2", "1");
			frmNourin g = new frmNourin(oraCn, ineConfig);
			g.Show();
			// The name differs but has the same number, so it derives the same code and is
			// refused.
			Field<usTextBox>(g, "txtNourin").txt.Text = "水稲農林" + no + "号";
			TestDb.Raise(Field<usTextBox>(g, "txtNourin"), "OnValidated", EventArgs.Empty);
			Click(g, "btInsert");
			Assert.Contains("既に登録されている農林コードです", TestDb.Messages[TestDb.Messages.Count - 1]);
			g.Close();

			// Delete: answering No keeps the number and the form.
			ineConfig.ineCode = first;
			TestDb.Answer = DialogResult.No;
			// finally restores the Yes answer even if the click throws, so later steps and tests
			// get Yes.
			try { Click(f, "btDelete"); } finally { TestDb.Answer = DialogResult.Yes; }
			// Answering No leaves f open without a dialog result.
			Assert.Equal(DialogResult.None, f.DialogResult);
			Click(f, "btDelete");
			Assert.Null(Scalar(oraCn, "SELECT nourinCode FROM nourin WHERE ineCode = '" + first + "' AND del_flag = false"));
			// After the delete, the field shows the placeholder name again.
			Assert.Equal("水稲農林糯???号", txtNourin.Text);
			f.Close();

			// An entry-only user can neither register nor delete.
			ineConfig.kanriCode = "2";
			f = new frmNourin(oraCn, ineConfig);
			f.Show();
			Assert.False(Field<Button>(f, "btInsert").Enabled);
			Assert.False(Field<Button>(f, "btDelete").Enabled);
			f.Close();
		}

		[Fact]
		public void VarietyOrderIsAddedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = NewLine(oraCn, ineConfig);
			string v1 = NewVariety(oraCn, u, "1"), v2 = NewVariety(oraCn, u, "2");
			frmNarabikae f = new frmNarabikae(oraCn, ineConfig);
			f.Show();
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");
			usCboHinsyu cbo = Field<usCboHinsyu>(f, "cboHinsyu");
			// The line itself comes first.
			Assert.Equal(2, flx.Rows.Count);
			Assert.Equal(ineConfig.ineCode, flx[1, 0]);

			cbo.hinsyu = v1;
			Click(f, "btInsert");
			cbo.hinsyu = v2;
			Click(f, "btInsert");
			cbo.hinsyu = v1;
			Click(f, "btInsert");
			// v1 is already listed, so the third insert is refused and only two varieties were
			// added.
			Assert.Contains("すでに登録されています", TestDb.Messages[TestDb.Messages.Count - 1]);
			Assert.Equal(4, flx.Rows.Count);
			Assert.Equal(v2, flx[3, 0]);

			// Deleting the first variety and adding it again puts it last.
			flx.Select(2, 1);
			// Row 2 holds v1.
			Click(f, "btDelete");
			cbo.hinsyu = v1;
			Click(f, "btInsert");
			// Reads the stored order of group '01' straight from sortHinsyu by sortNo.
			oraCn.Select("SELECT hikakuCode FROM sortHinsyu WHERE ineCode = '" + ineConfig.ineCode + "' AND hyoGroup = '01' AND del_flag = false ORDER BY sortNo");
			string order = "";
			while (oraCn.DR.Read()) order += oraCn.DR[0] + " ";
			Assert.Equal(ineConfig.ineCode + " " + v2 + " " + v1 + " ", order);

			// Another table group, chosen with the program's group dialog, has its own order.
			Modal<frmTitle>(() => Click(f, "btChgHyo"), t =>
			{
				// btTsuika adds a table group. Selecting row 2 and pressing btChenge switches the
				// form to that group.
				Click(t, "btTsuika");
				Field<C1FlexGrid>(t, "flxIchiran").Select(2, 1);
				Click(t, "btChenge");
			});
			// The new group lists only the line.
			Assert.Equal(2, flx.Rows.Count);
			cbo.hinsyu = v1;
			Click(f, "btInsert");
			// v1 gets sortNo 1 in group '02', whatever its place in '01'.
			Assert.Equal("1", Scalar(oraCn, "SELECT sortNo FROM sortHinsyu WHERE ineCode = '" + ineConfig.ineCode + "' AND hyoGroup = '02' AND hikakuCode = '" + v1 + "' AND del_flag = false"));
			f.Close();
		}

		// A picture file as the user has it: 40 x 20 pixels, the left half red.
		static string PictureFile()
		{
			// A unique name in the temp folder, so runs do not share a file.
			string path = Path.Combine(Path.GetTempPath(), "p" + TestDb.Unique() + ".png");
			using (Bitmap b = new Bitmap(40, 20))
			{
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.White);
					// The left 20 by 20 pixels are red and the right half stays white, so a turn
					// shows in where the red lands.
					g.FillRectangle(Brushes.Red, 0, 0, 20, 20);
				}
				b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			}
			return path;
		}

		static void Drop(frmPicture d, string path)
		{
			DataObject data = new DataObject(DataFormats.FileDrop, new string[] { path });
			// Raised on panelPicture with Link both allowed and chosen, and with key state and
			// position 0.
			TestDb.Raise(Field<Panel>(d, "panelPicture"), "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
		}

		[Fact]
		public void PictureIsAddedRotatedSavedAndDeleted()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			NewLine(oraCn, ineConfig);
			// Files go under the picture path in a folder named by the upper-case line code. File
			// names use the lower-case code.
			string folder = PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper() + "/";
			frmPictureList f = new frmPictureList(oraCn, ineConfig);
			f.Show();
			C1FlexGrid flx = Field<C1FlexGrid>(f, "flxIchiran");

			Modal<frmPicture>(() => Click(f, "btInsert"), d =>
			{
				Drop(d, PictureFile());
				Assert.Equal("( 40 X 20 )", Field<Label>(d, "lblWidth").Text);
				// One turn swaps width and height: 40 x 20 becomes 20 x 40.
				Click(d, "btKaiten");
				Assert.Equal("( 20 X 40 )", Field<Label>(d, "lblWidth").Text);
				Field<usTextJpn>(d, "txtTitle").txt.Text = "穂の写真";
				Click(d, "btInsert");
			});
			// The name is the lower-case code, "_", picture number 1 as three digits, then the
			// chosen type.
			string name = ineConfig.ineCode.ToLower() + "_001.png";
			Assert.Equal(2, flx.Rows.Count);
			Assert.Equal("穂の写真", flx[1, 1]);
			Assert.Equal(name, flx[1, 2]);
			// PNG is recorded as fileType G1, with the size after the turn.
			Assert.Equal("G1 20 40", Scalar(oraCn, "SELECT fileType || ' ' || Width || ' ' || Height FROM picture WHERE ineCode = '" + ineConfig.ineCode + "' AND pictureNo = 1 AND del_flag = false"));
			// The bitmap is built from the bytes rather than the path, so no handle on the file
			// stays open while it is checked.
			using (Bitmap b = new Bitmap(new MemoryStream(File.ReadAllBytes(folder + name))))
			{
				// Turned right: the red half is now on top.
				Assert.Equal(20, b.Width);
				Assert.Equal(40, b.Height);
				// A clockwise turn moves the left half to the top: pixel (10, 5) is red and (10,
				// 35) is white.
				Assert.Equal(Color.Red.ToArgb(), b.GetPixel(10, 5).ToArgb());
				Assert.Equal(Color.White.ToArgb(), b.GetPixel(10, 35).ToArgb());
			}

			// Open it from the list, turn it back and save it as JPEG.
			flx.Select(1, 1);
			Modal<frmPicture>(() => TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty), d =>
			{
				Assert.Equal("穂の写真", Field<usTextJpn>(d, "txtTitle").Text);
				Assert.Equal("( 20 X 40 )", Field<Label>(d, "lblWidth").Text);
				// Another turn gives 40 x 20 again.
				Click(d, "btKaiten");
				Field<RadioButton>(d, "rbJpeg").Checked = true;
				Click(d, "btInsert");
			});
			string jpg = ineConfig.ineCode.ToLower() + "_001.jpg";
			Assert.Equal(jpg, flx[1, 2]);
			// JPEG is recorded as G0. Saving under the new type leaves a .jpg in place of the
			// .png.
			Assert.Equal("G0 40 20", Scalar(oraCn, "SELECT fileType || ' ' || Width || ' ' || Height FROM picture WHERE ineCode = '" + ineConfig.ineCode + "' AND pictureNo = 1 AND del_flag = false"));
			Assert.True(File.Exists(folder + jpg));
			Assert.False(File.Exists(folder + name));

			// Delete it in the picture form: the row and the server file go.
			flx.Select(1, 1);
			// btPicture opens the selected picture, and deleting in that dialog removes both the
			// row and the file.
			Modal<frmPicture>(() => Click(f, "btPicture"), d => Click(d, "btDelete"));
			Assert.Equal(1, flx.Rows.Count);
			Assert.False(File.Exists(folder + jpg));
			f.Close();
		}

		[Fact]
		public void PictureThatCannotBeReadLeavesNoTransactionOpen()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = NewLine(oraCn, ineConfig);
			string path = Path.Combine(Path.GetTempPath(), "p" + u + ".jpg");
			// A real JPEG, so the drop is accepted. The file is deleted after the drop and before
			// the insert, so the save fails when reading it.
			using (Bitmap b = new Bitmap(8, 8)) b.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
			frmPicture d = new frmPicture(oraCn, ineConfig);
			d.Show();
			Drop(d, path);
			Field<usTextJpn>(d, "txtTitle").txt.Text = "消えた写真";
			File.Delete(path);
			Click(d, "btInsert");
			Assert.Contains("画像ファイル取得時にエラーが発生しました。", TestDb.Messages[TestDb.Messages.Count - 1]);
			d.Close();

			// What the program writes next is committed, as other connections see.
			oraCn.Execute("INSERT INTO todoufuken (kenCode, kenMei) VALUES ('Q" + u + "', '県')");
			// A second connection sees the write made on oraCn, which shows that no transaction
			// was left open on oraCn.
			PgConnect other = new PgConnect();
			Assert.Equal("県", Scalar(other, "SELECT kenMei FROM todoufuken WHERE kenCode = 'Q" + u + "'"));
			other.DisConnect();
		}

		[Fact]
		public void PictureNeedsATitle()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			NewLine(oraCn, ineConfig);
			frmPicture d = new frmPicture(oraCn, ineConfig);
			d.Show();
			// A picture is present, and only the title is missing.
			Drop(d, PictureFile());
			Click(d, "btInsert");
			Assert.Contains("画像タイトルを入力してください。", TestDb.Messages[TestDb.Messages.Count - 1]);
			// No filter on del_flag here: no picture row was written at all.
			Assert.Null(Scalar(oraCn, "SELECT pictureNo FROM picture WHERE ineCode = '" + ineConfig.ineCode + "'"));
			d.Close();
		}
	}
}

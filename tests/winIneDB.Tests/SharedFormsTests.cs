/*
 * Drives the shared WinForms screens against the test database: the search dialog with menu
 * selection, the variety combo box, the gene picker and the list viewer. Each test seeds rows with
 * unique codes, opens the form, reaches private controls by field name, clicks buttons, and then
 * checks grid cells, message text, stored rows or ineConfig.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using winIneDB;
using Xunit;

namespace winIneDB.Tests
{
	public class SharedFormsTests
	{
		/// <summary>
		/// Seeds an ineMaster row whose chihouCode is "C" plus the code. It returns the code so
		/// that later inserts can use it.
		/// </summary>
		static string addIne(PgConnect oraCn, string code, string name)
		{
			oraCn.Execute("INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei, hinsyumeiKana) VALUES ('" + code + "', 'C" + code + "', '" + name + "', 'カナ" + code + "')");
			return code;
		}

		[Fact]
		public void MenuSearchesAndChoosesTheCurrentLine()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = addIne(oraCn, TestDb.Unique(), "品種" + TestDb.Unique(5));
			// The nourin row gives the search a name to match, and the cyousachi and ikuseichi
			// rows supply what setIne copies into ineConfig and the label.
			oraCn.Execute("INSERT INTO nourin (ineCode, nourinMei) VALUES ('" + code + "', '農林" + code + "')");
			oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenMei, cyousachiMei) VALUES ('" + code + "', '31', '茨城県', 'つくば')");
			oraCn.Execute("INSERT INTO ikuseichi (ineCode, ikuseiNo, ikuseichi) VALUES ('" + code + "', 1, '31')");
			frmMenu menu = new frmMenu(oraCn, ineConfig);
			menu.Show();

			frmSearchi f = new frmSearchi(oraCn);
			f.Show();
			usTextBox txt = TestDb.Field<usTextBox>(f, "txtHinsyu");
			C1FlexGrid flx = TestDb.Field<C1FlexGrid>(f, "flxIchiran");
			// Messages are cleared first so that text from earlier steps cannot satisfy the
			// assertions; an empty search must only warn.
			TestDb.Messages.Clear();
			TestDb.Field<Button>(f, "btSearch").PerformClick();
			Assert.Contains("検索条件を入力して下さい", string.Join("\n", TestDb.Messages));
			txt.Text = "存在しない" + code;
			TestDb.Field<Button>(f, "btSearch").PerformClick();
			Assert.Contains("検索されませんでした", string.Join("\n", TestDb.Messages));

			txt.Text = "農林" + code;
			TestDb.Field<Button>(f, "btSearch").PerformClick();
			// Two rows mean the header row plus the single matching variety, with its code in
			// column 0.
			Assert.Equal(2, flx.Rows.Count);
			Assert.Equal(code, flx[1, 0]);
			flx.Select(1, 0);
			TestDb.Field<Button>(f, "btSelect").PerformClick();
			// setIne takes the selected line from the dialog and fills ineConfig and the menu
			// label, which joins kenMei and cyousachiMei with a space.
			menu.setIne(f);
			Assert.Equal(code, ineConfig.ineCode);
			Assert.Equal("C" + code, ineConfig.chihouCode);
			Assert.Equal("31", ineConfig.ikuseichi);
			Assert.Contains("茨城県 つくば", menu.lblIne.Text);
		}

		[Fact]
		public void CboHinsyuResolvesTypedTextAndRefusesAnUnknownOne()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string name = "品種" + TestDb.Unique(6);
			string code = addIne(oraCn, TestDb.Unique(), name);
			Form form = new Form();
			usCboHinsyu cbo = new usCboHinsyu();
			TextBox other = new TextBox();
			form.Controls.Add(cbo);
			form.Controls.Add(other);
			cbo.setOraCn(oraCn);
			form.Show();

			cbo.cbo.Focus();
			cbo.cbo.Text = name;
			// The combo resolves its text only when focus moves away. A known name sets ineCode,
			// while an unknown name clears it to an empty string and shows a message.
			other.Focus();
			Assert.Equal(code, cbo.ineCode);

			TestDb.Messages.Clear();
			cbo.cbo.Focus();
			cbo.cbo.Text = "無い" + name;
			other.Focus();
			Assert.Equal("", cbo.ineCode);
			Assert.Contains("登録されていません", string.Join("\n", TestDb.Messages));
			form.Dispose();
		}

		[Fact]
		public void ImochiStoresTheTickedGenesInPlaceOfTheEarlierOnes()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			ineConfig.ineCode = TestDb.Unique();
			string g = TestDb.Unique(6);
			foreach (string n in new[] { "1", "2", "3" })
				oraCn.Execute("INSERT INTO imochi (idenshiCode, idenshimei) VALUES ('X" + g + n + "', 'Pi" + n + "')");
			// Only the gene ending in 1 is stored before the form opens, so the result shows that
			// the ticked genes replace it rather than being added beside it.
			oraCn.Execute("INSERT INTO suiteiImochi (ineCode, hikakuCode, idenshiCode) VALUES ('" + ineConfig.ineCode + "', 'H1', 'X" + g + "1')");

			frmImochi f = new frmImochi(oraCn, ineConfig, "H1", "teikou");
			f.Show();
			ListBox lib = TestDb.Field<ListBox>(f, "libImochi");
			lib.ClearSelected();
			for (int i = 0; i < lib.Items.Count; i++)
				if (lib.Items[i].ToString().StartsWith("X" + g + "2") || lib.Items[i].ToString().StartsWith("X" + g + "3")) lib.SetSelected(i, true);
			TestDb.Field<Button>(f, "btInsert").PerformClick();

			// del_flag = false limits the check to rows that are still in force.
			oraCn.Select("SELECT idenshiCode FROM suiteiImochi WHERE ineCode = '" + ineConfig.ineCode + "' AND del_flag = false ORDER BY idenshiCode");
			string got = "";
			while (oraCn.DR.Read()) got += oraCn.DR["idenshiCode"] + ";";
			oraCn.Close();
			Assert.Equal("X" + g + "2;X" + g + "3;", got);
		}

		[Fact]
		public void IchiranShowsACopyOfTheCallersGridAndNotes()
		{
			ineConfigData ineConfig;
			TestDb.Connect(out ineConfig);
			C1FlexGrid src = new C1FlexGrid();
			src.Cols.Count = 3;
			src.Rows.Count = 3;
			src[0, 1] = "品種名";
			src[2, 2] = "12.5";
			frmIchiran f = new frmIchiran();
			f.ichiran = src;
			f.cyusyaku = "注釈の文";
			f.Show();
			C1FlexGrid flx = TestDb.Field<C1FlexGrid>(f, "flxIchiran");
			Assert.Equal(3, flx.Rows.Count);
			Assert.Equal("品種名", flx[0, 1]);
			Assert.Equal("12.5", flx[2, 2]);
			// Cell [1,1] was never set in the source grid, so it must stay empty in the shown
			// grid.
			Assert.Null(flx[1, 1]);
			Assert.Equal("注釈の文", TestDb.Field<TextBox>(f, "txtCyusyaku").Text);
		}
	}
}

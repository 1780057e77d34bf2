/*
 * Opens frmTitle as the data forms do and checks how title groups are added, named, switched to
 * and deleted, reading the title table after each step. The setup registers a C005 kubun row
 * naming sortHinsyu in temp1, and the delete test expects that table's rows of the deleted group
 * to be flagged too. A user whose kanriCode is "2" may switch groups but not add or delete them.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using winIneDB;
using Xunit;

namespace winIneDB.Tests
{
	// frmTitle as the data forms open it: new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup), then getHyoGroup().
	public class TitleTests
	{
		/// <summary>
		/// A fresh ineCode and table code per call keep tests from seeing each other's titles.
		/// </summary>
		static frmTitle open(out PgConnect oraCn, out ineConfigData ineConfig, out string hyoCode)
		{
			oraCn = TestDb.Connect(out ineConfig);
			ineConfig.ineCode = TestDb.Unique();
			hyoCode = "T" + TestDb.Unique(3);
			// temp1 names sortHinsyu, whose rows of a deleted group the delete test expects to be
			// flagged deleted.
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, temp1, temp2) VALUES ('C005', '" + hyoCode + "', '試験表', 'sortHinsyu', '')");
			frmTitle f = new frmTitle(oraCn, ineConfig, hyoCode, "01");
			// The form must be shown before its buttons answer PerformClick.
			f.Show();
			return f;
		}

		static string titles(PgConnect oraCn, ineConfigData ineConfig, string hyoCode)
		{
			// Live rows in group order become "group=title;", e.g. "01=;02=早植;".
			oraCn.Select("SELECT hyoGroup, title FROM title WHERE ineCode = '" + ineConfig.ineCode + "' AND hyoCode = '" + hyoCode + "' AND del_flag = false ORDER BY hyoGroup");
			string s = "";
			while (oraCn.DR.Read()) s += oraCn.DR["hyoGroup"] + "=" + oraCn.DR["title"] + ";";
			oraCn.Close();
			return s;
		}

		[Fact]
		public void AddTitleSwitchAndDeleteGroups()
		{
			PgConnect oraCn; ineConfigData ineConfig; string hyoCode;
			frmTitle f = open(out oraCn, out ineConfig, out hyoCode);
			C1FlexGrid flx = TestDb.Field<C1FlexGrid>(f, "flxIchiran");
			// Opening with group "01" is enough to create that group with an empty title.
			Assert.Equal("01=;", titles(oraCn, ineConfig, hyoCode));

			TestDb.Field<Button>(f, "btTsuika").PerformClick();
			Assert.Equal("01=;02=;", titles(oraCn, ineConfig, hyoCode));
			// The new group shows in grid row 2 as "表2" while its title is empty.
			Assert.Equal("表2", flx[2, 1]);

			flx.Select(2, 1);
			// Double-clicking the selected row loads it into txtTitle for editing.
			TestDb.Raise(flx, "OnDoubleClick", EventArgs.Empty);
			TestDb.Field<usTextJpn>(f, "txtTitle").Text = "早植";
			TestDb.Field<Button>(f, "btInsert").PerformClick();
			Assert.Equal("01=;02=早植;", titles(oraCn, ineConfig, hyoCode));

			flx.Select(2, 1);
			TestDb.Field<Button>(f, "btChenge").PerformClick();
			// btChenge makes the selected row's group the form's result.
			Assert.Equal("02", f.getHyoGroup());
			// A second form on group "02" reads back the saved title.
			Assert.Equal("早植", new frmTitle(oraCn, ineConfig, hyoCode, "02").setTitle());

			f = new frmTitle(oraCn, ineConfig, hyoCode, "02");
			f.Show();
			oraCn.Execute("INSERT INTO sortHinsyu (ineCode, hyoGroup, sortNo, hikakuCode) VALUES ('" + ineConfig.ineCode + "', '02', 1, 'X')");
			// Deleting group "02" must also flag the sortHinsyu row inserted for it.
			TestDb.Field<Button>(f, "btDelete").PerformClick();
			Assert.Equal("01=;", titles(oraCn, ineConfig, hyoCode));
			oraCn.Select("SELECT COUNT(*) AS n FROM sortHinsyu WHERE ineCode = '" + ineConfig.ineCode + "' AND hyoGroup = '02' AND del_flag = false");
			oraCn.DR.Read();
			Assert.Equal("0", oraCn.DR["n"].ToString());
			oraCn.Close();
		}

		[Fact]
		public void EntryUserCannotChangeGroups()
		{
			PgConnect oraCn; ineConfigData ineConfig; string hyoCode;
			// kanriCode "2" is an entry-only user.
			oraCn = TestDb.Connect(out ineConfig, "2");
			ineConfig.ineCode = TestDb.Unique();
			frmTitle f = new frmTitle(oraCn, ineConfig, "0007", "01");
			f.Show();
			// Adding and deleting groups are disabled for this user, while switching stays
			// enabled.
			Assert.False(TestDb.Field<Button>(f, "btTsuika").Enabled);
			Assert.False(TestDb.Field<Button>(f, "btDelete").Enabled);
			Assert.True(TestDb.Field<Button>(f, "btChenge").Enabled);
		}
	}
}

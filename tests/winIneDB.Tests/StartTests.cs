/*
 * Drives login against ineuser and checks what PgConnect's Execute and Select3 do to rows and
 * parameters. Login must fill ineConfig and the connection's updater and session from the user
 * row. An update is expected to leave the changed live row plus a deleted copy of the old values.
 * A delete leaves rows behind, none of them live. A failed parameter query must not leak its
 * parameter into the next one.
 */
using System.Data.Odbc;
using winIneDB;
using Xunit;

namespace winIneDB.Tests
{
	public class StartTests
	{
		[Fact]
		public void LoginSetsUserAndUpdaterFromIneuser()
		{
			ineConfigData ineConfig;
			// An empty kanriCode makes the later assertion prove that login read it from ineuser.
			PgConnect oraCn = TestDb.Connect(out ineConfig, "");
			string id = TestDb.Unique(6);
			oraCn.Execute("INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode) VALUES (" + id + ", 'pw', '稲太郎', 'A', 'B', '1')");
			// Clearing both first shows that login, not Connect, sets them.
			oraCn.updater = ""; oraCn.session = "";

			frmLogin login = new frmLogin(oraCn, ineConfig);
			login.Show();
			login.txtUserid.Text = id;
			login.txtPasswd.Text = "wrong";
			login.btLogin.PerformClick();
			// A wrong password keeps the dialog from returning OK.
			Assert.NotEqual(System.Windows.Forms.DialogResult.OK, login.DialogResult);
			Assert.Contains("パスワードが違います", string.Join("\n", TestDb.Messages));

			login.txtPasswd.Text = "pw";
			login.btLogin.PerformClick();
			Assert.Equal(System.Windows.Forms.DialogResult.OK, login.DialogResult);
			Assert.Equal("1", ineConfig.kanriCode);
			Assert.Equal("稲太郎", ineConfig.shimei);
			Assert.Equal(id, oraCn.updater);
			Assert.StartsWith(id, oraCn.session);
		}

		[Fact]
		public void ExecuteKeepsHistoryOnUpdateAndDelete()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string code = TestDb.Unique();
			oraCn.updater = "7"; oraCn.session = "s1";
			Assert.Equal(1, oraCn.Execute("INSERT INTO todoufuken (kenCode, kenMei) VALUES ('" + code + "', 'old')"));
			oraCn.updater = "8"; oraCn.session = "s2";
			Assert.Equal(1, oraCn.Execute("UPDATE todoufuken SET kenMei = 'new' WHERE kenCode = '" + code + "'"));

			// The updated row keeps the lower oid, so it comes first; the copy of the old values
			// follows.
			oraCn.Select("SELECT kenMei, updater, session, del_flag FROM todoufuken WHERE kenCode = '" + code + "' ORDER BY oid");
			Assert.True(oraCn.DR.Read());
			Assert.Equal("new", oraCn.DR["kenMei"].ToString());
			Assert.Equal("8", oraCn.DR["updater"].ToString());
			Assert.Equal("s2", oraCn.DR["session"].ToString());
			Assert.True(oraCn.DR.Read());
			Assert.Equal("old", oraCn.DR["kenMei"].ToString());
			Assert.Equal("7", oraCn.DR["updater"].ToString());
			// The copy of the old values carries its original updater and is flagged deleted.
			Assert.Equal("1", oraCn.DR["del_flag"].ToString());
			Assert.False(oraCn.DR.Read());

			Assert.Equal(1, oraCn.Execute("DELETE FROM todoufuken WHERE kenCode = '" + code + "'"));
			oraCn.Select("SELECT COUNT(*) AS n, SUM(CASE WHEN del_flag THEN 0 ELSE 1 END) AS live FROM todoufuken WHERE kenCode = '" + code + "'");
			oraCn.DR.Read();
			// Three rows remain: the live row, the copy from the update and one more from the
			// delete, and none of them is live.
			Assert.Equal("3", oraCn.DR["n"].ToString());
			Assert.Equal("0", oraCn.DR["live"].ToString());
			oraCn.Close();
		}

		[Fact]
		public void Select3AfterAFailedQueryBindsOnlyItsOwnValues()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			// 1 / 0 fails in the database, so Select3 reports false.
			Assert.False(oraCn.Select3("SELECT 1 / ? AS n", new PgParameter("zero", OdbcType.Int, 0, System.Data.ParameterDirection.Input)));
			// Only "abc" may be bound here, so 'abc' || 'd' gives "abcd".
			Assert.True(oraCn.Select3("SELECT ? || 'd' AS s", new PgParameter("abc", OdbcType.VarChar, "abc", System.Data.ParameterDirection.Input)));
			Assert.True(oraCn.DR3.Read());
			Assert.Equal("abcd", oraCn.DR3["s"].ToString());
			oraCn.Close();
		}
	}
}

/*
 * Wraps one ODBC connection to a PostgreSQL database for a Windows Forms program. The constructor
 * opens it. Four command/reader pairs let up to four result sets stay open at once, and a separate
 * command runs statements that change data. Static settings, changeable through setParameters
 * before construction, build the connection string and the image directory paths. Execute rewrites
 * UPDATE, DELETE and INSERT statements so rows are soft-deleted, old values are kept as copies,
 * and updater and session values set through the properties are stamped on. Failures caught by the
 * query, update and transaction methods are shown in a message box and recorded in an error flag
 * and message instead of being thrown.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
namespace winIneDB
{
	public class PgConnect
	{
		public OdbcConnection CN;
		/// <summary>
		/// CM, CM1, CM2 and CM3 each feed the reader with the same suffix (DR to DR3), so four
		/// SELECT results can be read side by side; CM_exec runs only non-query statements through
		/// Execute2.
		/// </summary>
		public OdbcCommand CM_exec, CM, CM1, CM2, CM3;
		public OdbcDataReader DR , DR1, DR2, DR3;
		/// <summary>
		/// Null until Transaction or Execute begins one; every Select and Execute2 call attaches it
		/// to its command so their statements run inside it.
		/// </summary>
		public OdbcTransaction TR;

		// postgresデータベース環境
		static private string userID = "<db-user>";		
		static private string passwd = "<db-password>";
		static private string dbname = "www";		
		static private string server = "db-server.example";	
		static private string portNo = "5432";
		//
		static private string picture_path = "/home/ineweb/public_html/images/picture/";
		static private string kouhaihosoku_path = "/home/ineweb/public_html/images/kouhaihosoku/";

		private bool pgErrFlg;	// エラーフラグ
		private string strSQL;  // SQL文
		private int eCount;		// 更新件数
		private string ErrMsg;	// エラーメッセージ
	
		/******
		 * 認証情報設定（ユーザー、パスワード、データベース名、サーバー名、ポート番号）
		 ******/
		public static void setParameters(string userID,String passwd,String dbname,String server, String portNo){
			// An empty argument keeps the current value. Supplying a user also moves both image
			// paths to the other home directory, so the paths follow the user argument alone.
			if(userID != "")
			{
				PgConnect.userID = userID;
				picture_path = "/home/vendor/public_html/images/picture/";
				kouhaihosoku_path = "/home/vendor/public_html/images/kouhaihosoku/";
			}
			if(passwd != "")
				PgConnect.passwd = passwd;
			if(dbname != "")
				PgConnect.dbname = dbname;
			if(server != "")
				PgConnect.server = server;
			if(portNo != "")
				PgConnect.portNo = portNo;
		}
		/****
		 * 画像ファイル保存場所の取得
		 ****/
		public static string getPicturePath(){

			return picture_path;
		}
		/****
		 *講評、走評画像の取得
		 ****/
		public static string getKouhaihosokuPath(){
			return kouhaihosoku_path;
		}
		// コンストラクタ
		public PgConnect()
		{
			ErrMsg = "";

			// Connection happens here, so values from setParameters apply only to objects built
			// after that call; callers check pgErrorFlg to see whether it opened.
			pgErrFlg = Connect();	// サーバ接続

			l_updater = "";
			l_session = "";
			TR_flag = false;

			DR = null;
			DR1 = null;
			DR2 = null;
			DR3 = null;
		}
		// デストラクタ
		~PgConnect()
		{
		}

		// 更新者
		public string updater {
			get{return l_updater;}
			set{l_updater = value;}
		}
		// セッションID
		public string session {
			get{return l_session;}
			set{l_session = value;}
		}

		// TRUE:接続状態	FALSE:未接続状態
		public bool Connect()
		{
			//Postgresサーバに接続
			ErrMsg = "";

			// The x64 driver name is tried first, then the Unicode one (Mono binds string
			// parameters as wide characters, which the ANSI driver refuses), then ANSI. The first
			// one that opens is kept. If none opens, ErrMsg holds the last failure.
			string[] driver = new string[]{"PostgreSQL ANSI(x64)", "PostgreSQL Unicode", "PostgreSQL ANSI"};
			// Example: if the x64 driver throws but the Unicode one opens, the catch sets the flag
			// false and continues, then the second try sets it true and the break ends the loop
			// with ErrMsg empty.
			foreach(string dvr in driver)
			{
				try
				{
					CN = new OdbcConnection("DRIVER="+ dvr +";SERVER="+ server +";DATABASE="+ dbname +";UID="+ userID +";PWD="+ passwd+";PORT="+portNo);
					CN.Open();

					CM_exec = CN.CreateCommand();
					CM = CN.CreateCommand();
					CM1 = CN.CreateCommand();
					CM2 = CN.CreateCommand();
					CM3 = CN.CreateCommand();

					pgErrFlg = true;
					ErrMsg = "";
				}
				catch(Exception ex)
				{
					pgErrFlg = false;
					ErrMsg = ex.ToString();
					continue;
				}
				break;
			}

			if(pgErrFlg == false)
				return false;
			pgErrFlg = true;
			return true;
		}

		// Postgresクローズ
		public bool DisConnect()
		{
			//Postgresサーバとの接続解除
			ErrMsg = "";
			try
			{
				// Open readers are closed before their commands are disposed, and the connection
				// is closed last.
				Close();
				Close1();
				Close2();
				Close3();

				if(CM_exec != null)
				{
					CM_exec.Dispose();
					CM_exec = null;
				}
				if(CM != null)
				{
					CM.Dispose();
					CM = null;
				}
				if(CM1 != null)
				{
					CM1.Dispose();
					CM1 = null;
				}
				if(CM2 != null)
				{
					CM2.Dispose();
					CM2 = null;
				}
				if(CM3 != null)
				{
					CM3.Dispose();
					CM3 = null;
				}
				if(CN != null)
				{
					CN.Close();
					CN.Dispose();
					CN = null;
				}
			}
			catch(Exception ex)
			{
				pgErrFlg = false;
				ErrMsg = ex.ToString();
				return false;
			}
			pgErrFlg = true;
			return true;
		}
		// 検索データリーダクローズ
		public void Close()
		{
			if(DR != null && DR.IsClosed==false)
			{
				DR.Close();
				DR.Dispose();
			}
		}
		// 検索データリーダクローズ
		public void Close1()
		{
			if(DR1 != null && DR1.IsClosed==false)
			{
				DR1.Close();
				DR1.Dispose();
			}
		}
		// 検索データリーダクローズ
		public void Close2()
		{
			if(DR2 != null && DR2.IsClosed==false)
			{
				DR2.Close();
				DR2.Dispose();
			}
		}
		// 検索データリーダクローズ
		public void Close3()
		{
			if(DR3 != null && DR3.IsClosed==false)
			{
				// Parameters are cleared here only while DR3 is still open; Select3 clears them
				// again anyway before adding new ones.
				CM3.Parameters.Clear();
				DR3.Close();
				DR3.Dispose();
			}
		}

		/****************
		 * SELECT処理
		 ********/
		public bool Select(String SQL)
		{
			ErrMsg = "";
			strSQL = SQL;
			try
			{
				// Each call replaces the reader in DR, so a loop still reading DR must issue its
				// inner queries through Select1, Select2 or Select3.
				Close();	// 検索リーダクローズ

				CM.CommandText = SQL;
				CM.Transaction = TR;
				DR = CM.ExecuteReader();
			}

			catch(Exception ex)
			{
				pgErrFlg = false;
				ErrMsg = ex.ToString();

				MessageBox.Show("SELECT処理でエラーが発生しました。\n" + ErrMsg + "\n\n" + SQL, "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			pgErrFlg = true;
			return true;
		}
		/// <summary>
		/// Same steps as Select but on CM1 and DR1, so a second result set can stay open beside DR.
		/// </summary>
		public bool Select1(String SQL)
		{
			ErrMsg = "";
			strSQL = SQL;
			try
			{
				Close1();	// 検索リーダクローズ

				CM1.CommandText = SQL;
				CM1.Transaction = TR;
				DR1 = CM1.ExecuteReader();
			}

			catch(Exception ex)
			{
				pgErrFlg = false;
				ErrMsg = ex.ToString();
				MessageBox.Show("SELECT処理でエラーが発生しました。\n" + ErrMsg + "\n\n" + SQL, "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			pgErrFlg = true;
			return true;
		}
		public bool Select2(String SQL)
		{
			ErrMsg = "";
			strSQL = SQL;
			try
			{
				Close2();	// 検索リーダクローズ

				CM2.CommandText = SQL;
				CM2.Transaction = TR;
				DR2 = CM2.ExecuteReader();
			}

			catch(Exception ex)
			{
				pgErrFlg = false;
				ErrMsg = ex.ToString();
				MessageBox.Show("SELECT処理でエラーが発生しました。\n" + ErrMsg + "\n\n" + SQL, "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			pgErrFlg = true;
			return true;
		}

		// パラメータ付きSELECT処理
		public bool Select3(String SQL, params PgParameter[] pgParameter)
		{
			ErrMsg = "";
			strSQL = SQL;

			bool ret = false;
			try
			{
				Close3();	// 検索リーダクローズ
				CM3.Parameters.Clear();

				CM3.CommandText = SQL;
				CM3.Transaction = TR;
				// Parameters are added after Prepare and bound by position, so the array order
				// must match the ? markers in SQL; for "... WHERE id = ? AND name = ?" the id
				// parameter comes first.
				CM3.Prepare();

				for (int cnt=0; cnt<pgParameter.Length; cnt++)
				{
					CM3.Parameters.Add(new OdbcParameter(pgParameter[cnt].Name, pgParameter[cnt].Type));
					CM3.Parameters[cnt].Direction = pgParameter[cnt].Direction;
					CM3.Parameters[cnt].Value     = pgParameter[cnt].Value;
				}

				DR3 = CM3.ExecuteReader();
				ret = true;
			}

			catch(Exception ex)
			{
				
				ErrMsg = ex.ToString();
				MessageBox.Show("SELECT処理でエラーが発生しました。\n" + ErrMsg + "\n\n" + SQL, "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Unlike the other Select methods, a failure leaves pgErrFlg unchanged; callers rely
			// on the returned value.
			return ret;
		}
		// SELECT処理
		public bool Select()
		{
			// Reruns the statement last stored in strSQL, either by an earlier call or through the
			// SQL property.
			return Select(strSQL);
		}
		public bool Select(String SQL, OdbcDataReader DR)
		{
			// The rows are read from this.DR; the reader argument is passed by value and stays as it is.
			return Select(SQL);
		}

		/****************
		 * 更新処理
		 ********/
		public int Execute2(String SQL)
		{
			ErrMsg = "";
			eCount = -1;
			strSQL = SQL;
			try
			{
				CM_exec.CommandText = SQL;
				CM_exec.Transaction = TR;

				// Returns the affected row count, -1 for an InvalidOperationException and -2 for
				// any other failure; Execute treats anything below 1, zero rows included, as
				// failure.
				eCount = CM_exec.ExecuteNonQuery();
			}
			catch(InvalidOperationException ie)
			{
				pgErrFlg = false;
				ErrMsg = ie.ToString();
				MessageBox.Show("更新処理でエラーが発生しました。\n" + ErrMsg + "\n\n" + SQL, "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return -1;
			}
			catch(Exception ex)
			{
				pgErrFlg = false;
				ErrMsg = ex.ToString();
				MessageBox.Show("更新処理でエラーが発生しました。\n" + ErrMsg + "\n\n" + SQL, "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return -2;
			}
			pgErrFlg = true;
			return eCount;
		}

		/*
		 * 
		 * update_flag == トランザクションの有無　false ... トランザクションを開始する(default)
		 **/
		public int Execute(String SQL, params bool[] update_flag)
		{
			ErrMsg = "";
			eCount = -1;
			strSQL = SQL;
			strSQL = strSQL.Trim();
			// Only a DELETE containing WHERE and any UPDATE are rewritten; a DELETE without WHERE
			// falls to the last branch and runs unchanged. Keywords must be upper case, since
			// StartsWith and IndexOf compare case-sensitively.
			if((strSQL.StartsWith("DELETE") && strSQL.IndexOf("WHERE") > 0) || strSQL.StartsWith("UPDATE") )
			{
				/****************
				 * ﾃﾞｰﾀ停止
				 ********/
				string update_table = "";
				string where = "";
				string set = "";
				bool flag = false;
				if(strSQL.StartsWith("DELETE"))
				{
					int s, e;
					s = strSQL.IndexOf("FROM");
					e = strSQL.IndexOf(" WHERE");
					// Example: "DELETE FROM t_item WHERE id = 3" gives s = 7 and e = 18, so the
					// table is Substring(12, 6) = "t_item" and where is " WHERE id = 3".
					update_table = strSQL.Substring(s+5, e-s-5).Trim();
					where = strSQL.Substring(e).TrimEnd();
					flag = true;
				}
				else
				{
					int s, e;
					s = strSQL.IndexOf(" SET");
					update_table = strSQL.Substring(7, s-7).Trim();
					e = strSQL.IndexOf(" WHERE");
					// Example: "UPDATE t_item SET name = 'a' WHERE id = 3" gives s = 13 and e =
					// 28, so the table is "t_item" and set becomes "name = 'a'", later followed by
					// ", ".
					set = strSQL.Substring(s+5, e-s-5).Trim();
					set += ", ";
					where = strSQL.Substring(e).TrimEnd();
					flag = false;
				}
				/*********************
				 * ﾃﾞｰﾀ登録
				 ****/
				// TRUE:物理削除、 FALSE:レコードコピー、登録
				where += " AND del_flag = false";
				string oid = "";
				// Only live rows (del_flag false) are collected; their oids form a list such as
				// "101,102" that later steps use to address exactly these rows. With no live
				// match, 0 is returned and nothing changes.
				SQL = "SELECT oid FROM " + update_table + where;
				OdbcCommand CM_oid = CN.CreateCommand();
				CM_oid.CommandText = SQL;
				CM_oid.Transaction = TR;
				OdbcDataReader DR_oid = CM_oid.ExecuteReader();
				while(DR_oid.Read())
				{
					if(oid != "") oid += ",";
					oid += DR_oid["oid"];
				}
				DR_oid.Close();
				if(oid == "")
				{
					return 0;
				}

				// Any argument at all, whatever its value, takes this branch: matching rows are
				// only marked deleted, no copy is made, and no transaction is begun or committed
				// here.
				if(update_flag.Length > 0)
				{
					SQL = "UPDATE " + update_table + " SET del_flag = true" + where;
					eCount = Execute2(SQL);
					if(eCount < 1)
					{
						Rollback();
						return eCount;
					}
				}
				else
				{
					/****************
					 * トランザクション開始
					 ********/
					if(TR_flag == false)
					{
						// A transaction is begun here only when the caller has not opened one with
						// Transaction, and only then is it committed at the end.
						TR = CN.BeginTransaction();
						CM.Transaction = TR;
					}

					/*********
					 * 削除
					 ********/
					SQL = "UPDATE " + update_table + " SET del_flag = true" + where;
					eCount = Execute2(SQL);
					if(eCount < 1)
					{
						Rollback();
						return eCount;
					}
					/*********
					 * コピー
					 ********/
					SQL = "INSERT INTO " + update_table + " SELECT * FROM " + update_table + " WHERE oid IN (" + oid + ")";
					// The rows were just marked deleted in this transaction, so the copies carry
					// del_flag true and keep the old values; being new rows, they are not in the
					// oid list the next step updates.
					eCount = Execute2(SQL);
					if(eCount < 1)
					{
						if(TR_flag == false) Rollback();
						return eCount;
					}

					/**********
					 * 更新
					 ********/
					CM_exec.Prepare();
					// Bound by position in the order added, matching the three ? markers below:
					// updater, del_flag, session.
					CM_exec.Parameters.Add(new OdbcParameter("updater", OdbcType.Int));
					CM_exec.Parameters[0].Direction = ParameterDirection.Input;
					CM_exec.Parameters[0].Value = l_updater;
					CM_exec.Parameters.Add(new OdbcParameter("del_flag", OdbcType.Bit));
					CM_exec.Parameters[1].Direction = ParameterDirection.Input;
					CM_exec.Parameters[1].Value = flag;
					CM_exec.Parameters.Add(new OdbcParameter("session", OdbcType.Text));
					CM_exec.Parameters[2].Direction = ParameterDirection.Input;
					CM_exec.Parameters[2].Value = l_session;

					// For UPDATE flag is false, so the originals come back live with the new SET
					// values; for DELETE it is true, so they stay deleted. Example: set "name =
					// 'a', " yields "SET name = 'a', timestamp = 'now', ...".
					SQL = "UPDATE " + update_table + " SET " + set + "timestamp = 'now', updater = ?, del_flag  = ?, session = ? WHERE oid IN (" + oid + ")";
					eCount = Execute2(SQL);
					// Cleared so these parameters are not sent with the next statement run on
					// CM_exec.
					CM_exec.Parameters.Clear();
					if(eCount < 1)
					{
						if(TR_flag == false) Rollback();
						return eCount;
					}

					/****************
					 * トランザクション終了
					 ********/
					if(TR_flag == false) Commit();
				}
			}
			else if(strSQL.StartsWith("INSERT"))
			{
				string table = "";
				string clmn = "";
				string value = "";
				int n;
				int n2, n3;
				n = strSQL.IndexOf("INTO ");
				n2 = strSQL.IndexOf("(");
				n3 = strSQL.IndexOf(")");
				// Example: "INSERT INTO t_item (id, name) VALUES (1, 'a')" gives table "t_item"
				// and columns "(id, name, timestamp, updater, del_flag, session)". The first "("
				// and ")" in the statement are taken as the column list.
				table = strSQL.Substring(n+5, n2-n-5).Trim();
				clmn = strSQL.Substring(n2, n3-n2+1);
				clmn = clmn.Insert(clmn.Length-1, ", timestamp, updater, del_flag, session");
				value = strSQL.Substring(n3+1).Trim();
				// For VALUES the extra values go before the last ")", giving "VALUES (1, 'a',
				// now(), ?, false, ?)"; for INSERT ... SELECT they go before " FROM", extending
				// the select list.
				if(value.StartsWith("VALUES"))
				{
					n = value.LastIndexOf(")");
				}
				else
				{
					n = value.IndexOf(" FROM");
				}
				value = value.Insert(n, ", now(), ?, false, ?");

				SQL = "INSERT INTO " + table + clmn + value;
				CM_exec.Prepare();
				CM_exec.Parameters.Add(new OdbcParameter("updater", OdbcType.Int));
				CM_exec.Parameters[0].Direction = ParameterDirection.Input;
				CM_exec.Parameters[0].Value = l_updater;
				CM_exec.Parameters.Add(new OdbcParameter("session", OdbcType.Text));
				CM_exec.Parameters[1].Direction = ParameterDirection.Input;
				CM_exec.Parameters[1].Value = l_session;

				eCount = Execute2(SQL);
				CM_exec.Parameters.Clear();
				if(eCount < 1)
				{
					return eCount;
				}
			}
			else
			{
				// Any other statement runs as given, without the extra columns or soft delete.
				eCount = Execute2(SQL);
				if(eCount < 1)
				{
					return eCount;
				}
			}
			pgErrFlg = true;
			return eCount;
		}

		// 更新件数
		public int ExecuteCount
		{
			// Holds the last count set by Execute or Execute2, including -1 or -2 after a failure.
			get{return eCount;}
		}

		// トランザクションスタート
		public bool Transaction()
		{
			ErrMsg = "";
			try
			{
				TR = CN.BeginTransaction();
				CM.Transaction = TR;
				// While TR_flag is true, Execute joins this transaction and leaves the commit to
				// the caller.
				TR_flag = true;
			}
			catch(Exception ex)
			{
				pgErrFlg = false;
				ErrMsg = ex.ToString();

				MessageBox.Show("トランザクションの開始でエラーが発生しました。\n" + ErrMsg + "\n\n", "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			pgErrFlg = true;
			return true;
		}

		// トランザクションコミット
		public bool Commit()
		{
			ErrMsg = "";
			try
			{
				TR.Commit();
				// Clearing the flag lets the next Execute begin and commit its own transaction
				// again.
				TR_flag = false;
			}
			catch(Exception ex)
			{
				pgErrFlg = false;
				ErrMsg = ex.ToString();	
				
				MessageBox.Show("コミット処理でエラーが発生しました。\n" + ErrMsg + "\n\n", "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			pgErrFlg = true;
			return true;
		}

		// トランザクションロールバック
		public bool Rollback()
		{
			ErrMsg = "";
			try
			{
				TR.Rollback();
				TR_flag = false;
			}
			catch(Exception ex)
			{
				pgErrFlg = false;
				ErrMsg = ex.ToString();

				MessageBox.Show("ロールバック処理でエラーが発生しました。\n" + ErrMsg + "\n\n", "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			pgErrFlg = true;
			return true;
		}

		// エラーフラグ
		public bool pgErrorFlg
		{
			get{return pgErrFlg;}
		}
		// エラーメッセージ
		public string ErrMessage
		{
			get{return ErrMsg;}
		}

		// SQL文
		public string SQL
		{
			get{return strSQL;}
			set{strSQL = value;}
		}

		/// <summary>
		/// Sent as the updater and session parameters on every INSERT, UPDATE and DELETE that
		/// Execute rewrites; both start empty.
		/// </summary>
		string l_updater;		// 更新者を取り出す為の定義
		string l_session;		// セッションIDを取り出す為の定義

		bool TR_flag;			// トランザクションのフラグ
	}
}

/*
 * Shows every undeleted imochi master entry in a multi-select list and saves which entries are
 * stored for the record keyed by ineConfig.ineCode. The constructor fills the list. The Load event
 * and the reset button both call setImochi to reselect what is already stored. The insert button
 * replaces the stored set inside one transaction. frmName picks which of five tables is read and
 * written, and hikakuHinsyu is part of the key only for the tokusei and teikou tables.
 */
namespace winIneDB
{
	using System;
	using System.Data;
	using System.Data.Odbc;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	public class frmImochi : usFrmBase
	{
		#region " Windows Form デザイナで生成されたコード "
		
		/// <summary>
		/// The list is filled here, before Load runs, so that setImochi has items to match stored
		/// codes against.
		/// </summary>
		public frmImochi(PgConnect oraCn, ineConfigData ineConfig, string hikakuHinsyu, string frmName) : base(oraCn, ineConfig)
		{
			InitializeComponent();
			this.hikakuHinsyu = hikakuHinsyu;
			this.frmName = frmName;

			SQL = "SELECT i.idenshiCode, i.idenshimei";
			SQL += "  FROM imochi        i";
			SQL += " WHERE i.del_flag = false";
			SQL += " ORDER BY i.idenshiCode";
			sqlRet = oraCn.Select(SQL);
			// If the query fails or returns no rows, the list simply stays empty.
			if (sqlRet == true && oraCn.DR.HasRows == true)
			{
				while (oraCn.DR.Read())
				{
					string empCode = oraCn.DR["idenshiCode"].ToString();
					if (empCode.Length == 1)
					{
						// A one-character code gets a leading space, so "5" is listed as " 5 :
						// name". Later steps Trim the item before isCheck.getCode reads the code
						// back.
						empCode = " " + empCode;
					}
					libImochi.Items.Add(empCode + " : " + oraCn.DR["idenshimei"]);
				}
			}
		}

		//Form は、コンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btReset;
		private System.Windows.Forms.Button btInsert;
		private System.Windows.Forms.ListBox libImochi;

		//メモ : 以下のプロシージャは、Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使って変更できます。  
		//コード エディタは使わないでください。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.libImochi = new System.Windows.Forms.ListBox();
			this.btReset = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//btClose
			//
			this.btClose.Location = new System.Drawing.Point(180, 212);
			this.btClose.TabIndex = 2;
			this.btClose.Visible = true;
			//
			//libImochi
			//
			this.libImochi.Location = new System.Drawing.Point(4, 8);
			this.libImochi.Name = "libImochi";
			this.libImochi.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.libImochi.Size = new System.Drawing.Size(260, 199);
			this.libImochi.Sorted = true;
			this.libImochi.TabIndex = 0;
			//	
			//btReset
			//
			this.btReset.Location = new System.Drawing.Point(4, 212);
			this.btReset.Name = "btReset";
			this.btReset.Size = new System.Drawing.Size(84, 28);
			this.btReset.TabIndex = 30;
			this.btReset.TabStop = false;
			this.btReset.Text = "ﾘｾｯﾄ(&R)";
			this.btReset.Click += new System.EventHandler(this.btReset_Click);
			//	
			//btInsert
			//
			this.btInsert.Location = new System.Drawing.Point(92, 212);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 1;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			//
			//frmImochi
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(270, 244);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.btReset, this.btInsert, this.btClose, this.libImochi});
			this.Name = "frmImochi";
			this.Text = "いもち病";
			this.Load += new System.EventHandler(this.frmImochi_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private string hikakuHinsyu;
		private string frmName;

		// SQL文字列リテラル用のエスケープ
		private static string escapeSql(object value)
		{
			// Doubling each single quote keeps the value inside the quoted SQL literal, so ab'c
			// becomes ab''c. A null value becomes an empty string through Convert.ToString.
			return Convert.ToString(value).Replace("'", "''");
		}

		#region " コントロール イベント "
		
		//-------------------------------------------------
		//初期表示データ取得
		//-------------------------------------------------
		private void frmImochi_Load(System.Object sender, System.EventArgs e)
		{
			setImochi();
		}

		// リセットボタン
		private void btReset_Click(System.Object sender, System.EventArgs e)
		{
			setImochi();
		}

		private void setImochi()
		{
			// Selection is cleared first so that reset drops the user's picks and only stored
			// codes end up selected.
			this.libImochi.ClearSelected();
			// Each frmName value selects its own table, and only tokusei and teikou also filter by
			// hikakuHinsyu. Any other value shows an error and leaves the list with nothing
			// selected.
			if (frmName.Equals("tokusei"))
			{
				SQL = "SELECT idenshiCode";
				SQL += "  FROM tokuseiImochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL += "   AND hikakuCode = '" + escapeSql(hikakuHinsyu) + "'";
				SQL += "   AND del_flag = false";
				SQL += " ORDER BY idenshiCode";
			}
			else if (frmName.Equals("teikou"))
			{
				SQL = "SELECT idenshiCode";
				SQL += "  FROM suiteiImochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL += "   AND hikakuCode = '" + escapeSql(hikakuHinsyu) + "'";
				SQL += "   AND del_flag = false";
				SQL += " ORDER BY idenshiCode";
			}
			else if (frmName.Equals("syubyou"))
			{
				SQL = "SELECT idenshiCode";
				SQL += "  FROM syubyouImochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL += "   AND del_flag = false";
				SQL += " ORDER BY idenshiCode";
			}
			else if (frmName.Equals("touroku"))
			{
				SQL = "SELECT idenshiCode";
				SQL += "  FROM tourokuTokuseiImochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL += "   AND del_flag = false";
				SQL += " ORDER BY idenshiCode";
			}
			else if (frmName.Equals("touroku24"))
			{
				SQL = "SELECT idenshiCode";
				SQL += "  FROM tourokuTokusei24Imochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL += "   AND del_flag = false";
				SQL += " ORDER BY idenshiCode";
			}
			else
			{
				this.errMsg("前画面の情報が取得できません。", "");
				return;
			}
			sqlRet = oraCn.Select(SQL);
			if (sqlRet == true && oraCn.DR.HasRows == true)
			{
				while (oraCn.DR.Read())
				{
					string empCode = oraCn.DR["idenshiCode"].ToString();
					// Every stored code is compared with every list item. Trimming the item lets a
					// space-padded one-character code still match. A stored code that no item
					// carries is ignored.
					for (int i = 0; i < this.libImochi.Items.Count; i++)
					{
						if (isCheck.getCode(this.libImochi.Items[i].ToString().Trim()).Equals(empCode))
						{
							this.libImochi.SetSelected(i, true);
						}
					}
				}
			}
		}

		// 登録ボタン
		private void btInsert_Click(System.Object sender, System.EventArgs e)
		{
			//選択登録されているのデータの削除
			this.oraCn.Transaction();
			// The stored set for this key is deleted and each selected item is inserted again,
			// inside the transaction opened just above, so deselected codes disappear. An unknown
			// frmName rolls back before anything is written.
			if (frmName.Equals("tokusei"))
			{
				SQL = "DELETE FROM tokuseiImochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL += "   AND hikakuCode = '" + escapeSql(hikakuHinsyu) + "'";
			}
			else if (frmName.Equals("teikou"))
			{
				SQL = "DELETE FROM suiteiImochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL += "   AND hikakuCode = '" + escapeSql(hikakuHinsyu) + "'";
			}
			else if (frmName.Equals("syubyou"))
			{
				SQL = "DELETE FROM syubyouImochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
			}
			else if (frmName.Equals("touroku"))
			{
				SQL = "DELETE FROM tourokuTokuseiImochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
			}
			else if (frmName.Equals("touroku24"))
			{
				SQL = "DELETE FROM tourokuTokusei24Imochi";
				SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
			}
			else
			{
				this.errMsg("前画面の情報が取得できません。", "");
				oraCn.Rollback();
				return;
			}
			// The delete's row count is not checked, so a key with no stored rows still goes on to
			// the inserts.
			sqlCount = this.oraCn.Execute(SQL, true);

			// With nothing selected the loop does nothing, and the commit below leaves the key
			// with no stored rows.
			foreach ( object item in this.libImochi.SelectedItems )
			{
				if (frmName.Equals("tokusei"))
				{
					SQL = "INSERT INTO tokuseiImochi";
					SQL += "           (ineCode, hikakuCode, idenshiCode)";
					SQL += "    VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
					SQL += "            '" + escapeSql(hikakuHinsyu) + "',";
					SQL += "            '" + escapeSql(isCheck.getCode(item.ToString().Trim())) + "')";
				}
				else if (frmName.Equals("teikou"))
				{
					SQL = "INSERT INTO suiteiImochi";
					SQL += "           (ineCode, hikakuCode, idenshiCode)";
					SQL += "    VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
					SQL += "            '" + escapeSql(hikakuHinsyu) + "',";
					SQL += "            '" + escapeSql(isCheck.getCode(item.ToString().Trim())) + "')";
				}
				else if (frmName.Equals("syubyou"))
				{
					SQL = "INSERT INTO syubyouImochi";
					SQL += "           (ineCode, idenshiCode)";
					SQL += "    VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
					SQL += "            '" + escapeSql(isCheck.getCode(item.ToString().Trim())) + "')";
				}
				else if (frmName.Equals("touroku"))
				{
					SQL = "INSERT INTO tourokuTokuseiImochi";
					SQL += "           (ineCode, idenshiCode)";
					SQL += "    VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
					SQL += "            '" + escapeSql(isCheck.getCode(item.ToString().Trim())) + "')";
				}
				else if (frmName.Equals("touroku24"))
				{
					SQL = "INSERT INTO tourokuTokusei24Imochi";
					SQL += "           (ineCode, idenshiCode)";
					SQL += "    VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
					SQL += "            '" + escapeSql(isCheck.getCode(item.ToString().Trim())) + "')";
				}
				else
				{
					this.errMsg("前画面の情報が取得できません。", "");
					oraCn.Rollback();
					return;
				}
				sqlCount = this.oraCn.Execute(SQL);
				// An insert that reports no affected row rolls back everything, the delete
				// included, and leaves the form open.
				if (sqlCount < 1)
				{
					this.oraCn.Rollback();
					return;
				}
			}
			// The commit is reached only after every insert has succeeded. The form then closes.
			this.oraCn.Commit();
			this.Close();
		}
		#endregion
	}
}

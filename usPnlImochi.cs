/*
 * Maintains the imochi table of gene codes and names through the panel's list-and-edit cycle.
 * setIchiran loads the active rows ordered by code, and setData copies the selected grid row into
 * the two boxes. The insert button inserts or renames, depending on whether getToroku finds the
 * code among the active rows.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// いもち病抵抗性遺伝子（imochi）の一覧と登録・削除
	/// </summary>
	public class usPnlImochi : usPnlBase
	{
		private usTextBox txtIdenshiCode;
		private usTextBox txtIdenshimei;

		public usPnlImochi()
		{
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.txtIdenshiCode = new winIneDB.usTextBox();
			this.txtIdenshimei = new winIneDB.usTextBox();
			this.SuspendLayout();
			// 
			// flxIchiran
			// 
			this.flxIchiran.ColumnInfo = "2,0,0,0,0,85,Columns:0{Width:80;Caption:\"コード\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
	"1{Width:240;Caption:\"遺伝子名\";TextAlignFixed:CenterCenter;}\t";
			// 
			// txtIdenshiCode
			// 
			this.txtIdenshiCode.Location = new System.Drawing.Point(120, 308);
			this.txtIdenshiCode.MaxLength = 4;
			this.txtIdenshiCode.Name = "txtIdenshiCode";
			this.txtIdenshiCode.Size = new System.Drawing.Size(56, 24);
			this.txtIdenshiCode.TabIndex = 1;
			// 
			// txtIdenshimei
			// 
			this.txtIdenshimei.Location = new System.Drawing.Point(120, 336);
			this.txtIdenshimei.MaxLength = 40;
			this.txtIdenshimei.Name = "txtIdenshimei";
			this.txtIdenshimei.Size = new System.Drawing.Size(300, 24);
			this.txtIdenshimei.TabIndex = 2;
			// 
			// usPnlImochi
			// 
			this.addLabel("コード", 4, 308, 112);
			this.addLabel("遺伝子名", 4, 336, 112);
			this.Controls.Add(this.txtIdenshiCode);
			this.Controls.Add(this.txtIdenshimei);
			this.Name = "usPnlImochi";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void setIchiran()
		{
			SQL = "SELECT idenshiCode, idenshimei";
			SQL += "  FROM imochi";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY idenshiCode";
			if (!selectIchiran(SQL))
				return;
			while (oraCn.DR.Read())
			{
				// Columns are added as code then name, matching getIchiran(0) and getIchiran(1) in
				// setData.
				addIchiran(oraCn.DR["idenshiCode"].ToString(), oraCn.DR["idenshimei"].ToString());
			}
			flxIchiran.Select(0, 0);
		}

		protected override void setData()
		{
			txtIdenshiCode.Text = getIchiran(0);
			txtIdenshimei.Text = getIchiran(1);
			txtIdenshimei.Focus();
		}

		protected override void setDataClear()
		{
			txtIdenshiCode.Text = "";
			txtIdenshimei.Text = "";
		}

		protected override void btInsert_Click(object sender, System.EventArgs e)
		{
			if (txtIdenshiCode.Text.Equals(""))
			{
				errMsg("遺伝子コードを入力してください。", txtIdenshiCode);
				return;
			}
			if (txtIdenshimei.Text.Equals(""))
			{
				errMsg("遺伝子名を入力してください。", txtIdenshimei);
				return;
			}
			SQL = "SELECT idenshiCode";
			SQL += "  FROM imochi";
			SQL += " WHERE idenshiCode = ?";
			SQL += "   AND del_flag = false";
			// Result 0 inserts. Result 1 updates only idenshimei, because the code is the key. Any
			// other result returns with nothing written.
			switch (getToroku(SQL, new PgParameter("idenshiCode", OdbcType.VarChar, txtIdenshiCode.Text, ParameterDirection.Input)))
			{
				case 0:
					SQL = "INSERT INTO imochi (idenshiCode, idenshimei)";
					SQL += "     VALUES ('" + sqlText(txtIdenshiCode.Text) + "',";
					SQL += "             '" + sqlText(txtIdenshimei.Text) + "')";
					break;
				case 1:
					SQL = "UPDATE imochi SET";
					SQL += "       idenshimei = '" + sqlText(txtIdenshimei.Text) + "'";
					SQL += " WHERE idenshiCode = '" + sqlText(txtIdenshiCode.Text) + "'";
					break;
				default:
					return;
			}
			execute(SQL, "遺伝子の登録が完了しました。");
		}

		protected override void btDelete_Click(object sender, System.EventArgs e)
		{
			// Deletion keys on the code alone, so it works on a typed code as well as one picked
			// from the list.
			if (txtIdenshiCode.Text.Equals(""))
			{
				errMsg("削除する遺伝子を選択して下さい。", txtIdenshiCode);
				return;
			}
			if (!isSakujyo())
				return;
			SQL = "DELETE FROM imochi";
			SQL += " WHERE idenshiCode = '" + sqlText(txtIdenshiCode.Text) + "'";
			execute(SQL, "遺伝子の削除が完了しました。");
		}
	}
}

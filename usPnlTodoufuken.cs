using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 都道府県（todoufuken）の一覧と登録・削除
	/// </summary>
	public class usPnlTodoufuken : usPnlBase
	{
		/// <summary>
		/// At most two characters. It is the key for the lookup, the update and the delete.
		/// </summary>
		private usTextBox txtKenCode;
		private usTextJpn txtKenMei;

		public usPnlTodoufuken()
		{
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.txtKenCode = new winIneDB.usTextBox();
			this.txtKenMei = new winIneDB.usTextJpn();
			this.SuspendLayout();
			// 
			// flxIchiran
			// 
			this.flxIchiran.ColumnInfo = "2,0,0,0,0,85,Columns:0{Width:80;Caption:\"コード\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
	"1{Width:200;Caption:\"都道府県名\";TextAlignFixed:CenterCenter;}\t";
			// 
			// txtKenCode
			// 
			this.txtKenCode.Location = new System.Drawing.Point(120, 308);
			this.txtKenCode.MaxLength = 2;
			this.txtKenCode.Name = "txtKenCode";
			this.txtKenCode.Size = new System.Drawing.Size(40, 24);
			this.txtKenCode.TabIndex = 1;
			// 
			// txtKenMei
			// 
			this.txtKenMei.Location = new System.Drawing.Point(120, 336);
			this.txtKenMei.MaxLength = 20;
			this.txtKenMei.Name = "txtKenMei";
			this.txtKenMei.Size = new System.Drawing.Size(180, 24);
			this.txtKenMei.TabIndex = 2;
			// 
			// usPnlTodoufuken
			// 
			this.addLabel("コード", 4, 308, 112);
			this.addLabel("都道府県名", 4, 336, 112);
			this.Controls.Add(this.txtKenCode);
			this.Controls.Add(this.txtKenMei);
			this.Name = "usPnlTodoufuken";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void setIchiran()
		{
			SQL = "SELECT kenCode, kenMei";
			SQL += "  FROM todoufuken";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY kenCode";
			if (!selectIchiran(SQL))
				return;
			while (oraCn.DR.Read())
			{
				// Code then name, matching getIchiran(0) and getIchiran(1) in setData.
				addIchiran(oraCn.DR["kenCode"].ToString(), oraCn.DR["kenMei"].ToString());
			}
			flxIchiran.Select(0, 0);
		}

		protected override void setData()
		{
			txtKenCode.Text = getIchiran(0);
			txtKenMei.Text = getIchiran(1);
			txtKenMei.Focus();
		}

		protected override void setDataClear()
		{
			txtKenCode.Text = "";
			txtKenMei.Text = "";
		}

		protected override void btInsert_Click(object sender, System.EventArgs e)
		{
			if (txtKenCode.Text.Equals(""))
			{
				errMsg("都道府県コードを入力してください。", txtKenCode);
				return;
			}
			if (txtKenMei.Text.Equals(""))
			{
				errMsg("都道府県名を入力してください。", txtKenMei);
				return;
			}
			// 採用県では都道府県と寒暖熟期のコードを一つの一覧にする
			if (new ineHinsyuData(oraCn).isJyukukiCode(txtKenCode.Text))
			{
				errMsg("寒暖熟期のコードと同じコードは使えません。", txtKenCode);
				return;
			}
			SQL = "SELECT kenCode";
			SQL += "  FROM todoufuken";
			SQL += " WHERE kenCode = ?";
			SQL += "   AND del_flag = false";
			// Result 0 inserts, and 1 updates only kenMei for the existing code. Anything else
			// returns with no statement run.
			switch (getToroku(SQL, new PgParameter("kenCode", OdbcType.VarChar, txtKenCode.Text, ParameterDirection.Input)))
			{
				case 0:
					SQL = "INSERT INTO todoufuken (kenCode, kenMei)";
					SQL += "     VALUES ('" + sqlText(txtKenCode.Text) + "',";
					SQL += "             '" + sqlText(txtKenMei.Text) + "')";
					break;
				case 1:
					SQL = "UPDATE todoufuken SET";
					SQL += "       kenMei = '" + sqlText(txtKenMei.Text) + "'";
					SQL += " WHERE kenCode = '" + sqlText(txtKenCode.Text) + "'";
					break;
				default:
					return;
			}
			execute(SQL, "都道府県の登録が完了しました。");
		}

		protected override void btDelete_Click(object sender, System.EventArgs e)
		{
			// Only emptiness is checked. The DELETE matches kenCode exactly as typed.
			if (txtKenCode.Text.Equals(""))
			{
				errMsg("削除する都道府県を選択して下さい。", txtKenCode);
				return;
			}
			if (!isSakujyo())
				return;
			SQL = "DELETE FROM todoufuken";
			SQL += " WHERE kenCode = '" + sqlText(txtKenCode.Text) + "'";
			execute(SQL, "都道府県の削除が完了しました。");
		}
	}
}

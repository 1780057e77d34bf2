/*
 * Lists the rows of the jyukuki table whose del_flag is false, ordered by code, and edits them
 * through three text boxes. setIchiran fills the three grid columns set in ColumnInfo, setData
 * copies the chosen row back into the boxes and setDataClear blanks them. The insert button checks
 * all three boxes and that the code is not a prefecture code, then builds an INSERT or UPDATE. The
 * delete button removes the row by code once isSakujyo agrees. Both buttons hand their SQL to
 * execute with a completion message.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 寒暖熟期（jyukuki）の一覧と登録・削除
	/// </summary>
	public class usPunlJyukuki : usPnlBase
	{
		private usTextBox txtJyukukiCode;
		private usTextJpn txtChiiki;
		private usTextJpn txtChihou;

		public usPunlJyukuki()
		{
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.txtJyukukiCode = new winIneDB.usTextBox();
			this.txtChiiki = new winIneDB.usTextJpn();
			this.txtChihou = new winIneDB.usTextJpn();
			this.SuspendLayout();
			// 
			// flxIchiran
			// 
			this.flxIchiran.ColumnInfo = "3,0,0,0,0,85,Columns:0{Width:80;Caption:\"コード\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
	"1{Width:200;Caption:\"地域\";TextAlignFixed:CenterCenter;}\t2{Width:200;Caption:\"地方\";TextAlignFixed:CenterCenter;}\t";
			// 
			// txtJyukukiCode
			// 
			this.txtJyukukiCode.Location = new System.Drawing.Point(120, 308);
			this.txtJyukukiCode.MaxLength = 4;
			this.txtJyukukiCode.Name = "txtJyukukiCode";
			this.txtJyukukiCode.Size = new System.Drawing.Size(56, 24);
			this.txtJyukukiCode.TabIndex = 1;
			// 
			// txtChiiki
			// 
			this.txtChiiki.Location = new System.Drawing.Point(120, 336);
			this.txtChiiki.MaxLength = 40;
			this.txtChiiki.Name = "txtChiiki";
			this.txtChiiki.Size = new System.Drawing.Size(300, 24);
			this.txtChiiki.TabIndex = 2;
			// 
			// txtChihou
			// 
			this.txtChihou.Location = new System.Drawing.Point(120, 364);
			this.txtChihou.MaxLength = 40;
			this.txtChihou.Name = "txtChihou";
			this.txtChihou.Size = new System.Drawing.Size(300, 24);
			this.txtChihou.TabIndex = 3;
			// 
			// usPunlJyukuki
			// 
			this.addLabel("コード", 4, 308, 112);
			this.addLabel("地域", 4, 336, 112);
			this.addLabel("地方", 4, 364, 112);
			this.Controls.Add(this.txtJyukukiCode);
			this.Controls.Add(this.txtChiiki);
			this.Controls.Add(this.txtChihou);
			this.Name = "usPunlJyukuki";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void setIchiran()
		{
			SQL = "SELECT jyukukiCode, chiiki, chihou";
			SQL += "  FROM jyukuki";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY jyukukiCode";
			// The loop reads oraCn.DR, which selectIchiran opens, so when selectIchiran returns
			// false nothing is added to the grid.
			if (!selectIchiran(SQL))
				return;
			while (oraCn.DR.Read())
			{
				addIchiran(oraCn.DR["jyukukiCode"].ToString(), oraCn.DR["chiiki"].ToString(), oraCn.DR["chihou"].ToString());
			}
			flxIchiran.Select(0, 0);
		}

		protected override void setData()
		{
			// Columns 0, 1 and 2 follow the grid order from ColumnInfo: code, region, district.
			txtJyukukiCode.Text = getIchiran(0);
			txtChiiki.Text = getIchiran(1);
			txtChihou.Text = getIchiran(2);
			txtChiiki.Focus();
		}

		protected override void setDataClear()
		{
			txtJyukukiCode.Text = "";
			txtChiiki.Text = "";
			txtChihou.Text = "";
		}

		protected override void btInsert_Click(object sender, System.EventArgs e)
		{
			if (txtJyukukiCode.Text.Equals(""))
			{
				errMsg("寒暖熟期コードを入力してください。", txtJyukukiCode);
				return;
			}
			// 表示は「地域(地方)」
			if (txtChiiki.Text.Equals(""))
			{
				errMsg("地域を入力してください。", txtChiiki);
				return;
			}
			if (txtChihou.Text.Equals(""))
			{
				errMsg("地方を入力してください。", txtChihou);
				return;
			}
			// 採用県では都道府県と寒暖熟期のコードを一つの一覧にする
			if (new ineHinsyuData(oraCn).getKenmei(txtJyukukiCode.Text) != "")
			{
				errMsg("都道府県のコードと同じコードは使えません。", txtJyukukiCode);
				return;
			}
			SQL = "SELECT jyukukiCode";
			SQL += "  FROM jyukuki";
			SQL += " WHERE jyukukiCode = ?";
			SQL += "   AND del_flag = false";
			// The existence check binds the code as a parameter. A result of 0 leads to INSERT, 1
			// leads to an UPDATE of the two text columns, and any other value returns without
			// writing.
			switch (getToroku(SQL, new PgParameter("jyukukiCode", OdbcType.VarChar, txtJyukukiCode.Text, ParameterDirection.Input)))
			{
				case 0:
					SQL = "INSERT INTO jyukuki (jyukukiCode, chiiki, chihou)";
					// The write statements put the values in as literals, each one passed through
					// sqlText first.
					SQL += "     VALUES ('" + sqlText(txtJyukukiCode.Text) + "',";
					SQL += "             '" + sqlText(txtChiiki.Text) + "',";
					SQL += "             '" + sqlText(txtChihou.Text) + "')";
					break;
				case 1:
					SQL = "UPDATE jyukuki SET";
					SQL += "       chiiki = '" + sqlText(txtChiiki.Text) + "',";
					SQL += "       chihou = '" + sqlText(txtChihou.Text) + "'";
					SQL += " WHERE jyukukiCode = '" + sqlText(txtJyukukiCode.Text) + "'";
					break;
				default:
					return;
			}
			execute(SQL, "寒暖熟期の登録が完了しました。");
		}

		protected override void btDelete_Click(object sender, System.EventArgs e)
		{
			if (txtJyukukiCode.Text.Equals(""))
			{
				errMsg("削除する寒暖熟期を選択して下さい。", txtJyukukiCode);
				return;
			}
			if (!isSakujyo())
				return;
			SQL = "DELETE FROM jyukuki";
			// Only the code picks the row, so the code box must still hold the value that setData
			// put there.
			SQL += " WHERE jyukukiCode = '" + sqlText(txtJyukukiCode.Text) + "'";
			execute(SQL, "寒暖熟期の削除が完了しました。");
		}
	}
}

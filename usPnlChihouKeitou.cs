/*
 * Lists the active rows of chihouKeitou in a three-column grid and writes one row back from the
 * three boxes below it. setIchiran fills the grid, and setData copies the selected row into the
 * boxes in the same column order. setDataClear empties the boxes. The insert and delete buttons
 * validate the boxes and pass one statement to execute. Insert also works as update, chosen by
 * what getToroku returns for the typed keitou.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 地方系統名（chihouKeitou）の一覧と登録・削除：稲品種番号の頭３文字、地方番号の名称、育成地
	/// </summary>
	public class usPnlChihouKeitou : usPnlBase
	{
		/// <summary>
		/// Key box. It upper-cases what is typed and takes at most three characters, so typing
		/// "abc" gives "ABC".
		/// </summary>
		private usTextBox txtKeitou;
		private usTextJpn txtMeisyo;
		private usTextBox txtShikenchi;

		public usPnlChihouKeitou()
		{
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.txtKeitou = new winIneDB.usTextBox();
			this.txtMeisyo = new winIneDB.usTextJpn();
			this.txtShikenchi = new winIneDB.usTextBox();
			this.SuspendLayout();
			// 
			// flxIchiran
			// 
			this.flxIchiran.ColumnInfo = "3,0,0,0,0,85,Columns:0{Width:80;Caption:\"系統\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
	"1{Width:200;Caption:\"地方番号名称\";TextAlignFixed:CenterCenter;}\t2{Width:80;Caption:\"育成地\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			// 
			// txtKeitou
			// 
			this.txtKeitou.Location = new System.Drawing.Point(120, 308);
			this.txtKeitou.MaxLength = 3;
			this.txtKeitou.Name = "txtKeitou";
			this.txtKeitou.Size = new System.Drawing.Size(48, 24);
			this.txtKeitou.TabIndex = 1;
			this.txtKeitou.txt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			// 
			// txtMeisyo
			// 
			this.txtMeisyo.Location = new System.Drawing.Point(120, 336);
			this.txtMeisyo.MaxLength = 20;
			this.txtMeisyo.Name = "txtMeisyo";
			this.txtMeisyo.Size = new System.Drawing.Size(180, 24);
			this.txtMeisyo.TabIndex = 2;
			// 
			// txtShikenchi
			// 
			this.txtShikenchi.Location = new System.Drawing.Point(120, 364);
			this.txtShikenchi.MaxLength = 5;
			this.txtShikenchi.Name = "txtShikenchi";
			this.txtShikenchi.Size = new System.Drawing.Size(64, 24);
			this.txtShikenchi.TabIndex = 3;
			// 
			// usPnlChihouKeitou
			// 
			this.addLabel("系統", 4, 308, 112);
			this.addLabel("地方番号名称", 4, 336, 112);
			this.addLabel("育成地コード", 4, 364, 112);
			this.Controls.Add(this.txtKeitou);
			this.Controls.Add(this.txtMeisyo);
			this.Controls.Add(this.txtShikenchi);
			this.Name = "usPnlChihouKeitou";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void setIchiran()
		{
			// 新品種登録(frmNewChihou)の選択肢と同じ順
			SQL = "SELECT keitou, meisyo, shikenchi";
			SQL += "  FROM chihouKeitou";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY shikenchi";
			if (!selectIchiran(SQL))
				return;
			while (oraCn.DR.Read())
			{
				// Columns are added as keitou, meisyo, shikenchi, the same order setData reads
				// back with getIchiran(0) to getIchiran(2).
				addIchiran(oraCn.DR["keitou"].ToString(), oraCn.DR["meisyo"].ToString(), oraCn.DR["shikenchi"].ToString());
			}
			flxIchiran.Select(0, 0);
		}

		protected override void setData()
		{
			txtKeitou.Text = getIchiran(0);
			txtMeisyo.Text = getIchiran(1);
			txtShikenchi.Text = getIchiran(2);
			txtMeisyo.Focus();
		}

		protected override void setDataClear()
		{
			txtKeitou.Text = "";
			txtMeisyo.Text = "";
			txtShikenchi.Text = "";
		}

		protected override void btInsert_Click(object sender, System.EventArgs e)
		{
			// 稲品種番号の頭３文字（新品種登録は keitou の３文字で育成地を引く）
			if (txtKeitou.Text.Length != 3)
			{
				errMsg("系統を３文字で入力してください。", txtKeitou);
				return;
			}
			if (txtMeisyo.Text.Equals(""))
			{
				errMsg("地方番号名称を入力してください。", txtMeisyo);
				return;
			}
			if (txtShikenchi.Text.Equals(""))
			{
				errMsg("育成地コードを入力してください。", txtShikenchi);
				return;
			}
			// The site code must pass ineHinsyuData.isCyousachi before anything is looked up or
			// written.
			if (!new ineHinsyuData(oraCn).isCyousachi(txtShikenchi.Text))
			{
				errMsg("育成地・試験地に無いコードです。", txtShikenchi);
				return;
			}
			SQL = "SELECT keitou";
			SQL += "  FROM chihouKeitou";
			SQL += " WHERE keitou = ?";
			SQL += "   AND del_flag = false";
			// Only results 0 and 1 lead to a write. 0 inserts a new row, and 1 changes meisyo and
			// shikenchi of the existing keitou. Any other value returns with no statement run.
			switch (getToroku(SQL, new PgParameter("keitou", OdbcType.VarChar, txtKeitou.Text, ParameterDirection.Input)))
			{
				case 0:
					SQL = "INSERT INTO chihouKeitou (keitou, meisyo, shikenchi)";
					SQL += "     VALUES ('" + sqlText(txtKeitou.Text) + "',";
					SQL += "             '" + sqlText(txtMeisyo.Text) + "',";
					SQL += "             '" + sqlText(txtShikenchi.Text) + "')";
					break;
				case 1:
					SQL = "UPDATE chihouKeitou SET";
					SQL += "       meisyo = '" + sqlText(txtMeisyo.Text) + "',";
					SQL += "       shikenchi = '" + sqlText(txtShikenchi.Text) + "'";
					SQL += " WHERE keitou = '" + sqlText(txtKeitou.Text) + "'";
					break;
				default:
					return;
			}
			execute(SQL, "地方系統名の登録が完了しました。");
		}

		protected override void btDelete_Click(object sender, System.EventArgs e)
		{
			// Only emptiness is checked here, so a keitou typed by hand is deleted just like one
			// picked from the grid.
			if (txtKeitou.Text.Equals(""))
			{
				errMsg("削除する地方系統を選択して下さい。", txtKeitou);
				return;
			}
			if (!isSakujyo())
				return;
			SQL = "DELETE FROM chihouKeitou";
			SQL += " WHERE keitou = '" + sqlText(txtKeitou.Text) + "'";
			execute(SQL, "地方系統名の削除が完了しました。");
		}
	}
}

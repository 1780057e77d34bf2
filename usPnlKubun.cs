/*
 * Edits the kubun rows of one category at a time; the category is set from outside through
 * setPnlInit(string) before the list is read. The category is kept in the kubun field and is a
 * fixed part of every query and write, so the same grid and boxes serve all categories. Categories
 * starting with "T" show and enable the minimum and maximum columns, and others hide them. Rows
 * are ordered by sortNo then code. Saving inserts or updates the (kubun, code) pair according to
 * getToroku.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 区分（kubun）の一覧と登録・削除：ツリーで選んだ区分のコードと項目。単位（T～）は最小値・最大値も
	/// </summary>
	public class usPnlKubun : usPnlBase
	{
		private System.Windows.Forms.Label lblKubun;
		private usTextBox txtCode;
		private usTextJpn txtItem;
		private usTextNumber txtSortNo;
		private usTextNumber txtSaisyo;
		private usTextNumber txtSaidai;

		/// <summary>
		/// Empty until setPnlInit(string) runs. The list query, the lookup, the insert, the update
		/// and the delete all filter on or write it.
		/// </summary>
		private string kubun = "";

		public usPnlKubun()
		{
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.lblKubun = new System.Windows.Forms.Label();
			this.txtCode = new winIneDB.usTextBox();
			this.txtItem = new winIneDB.usTextJpn();
			this.txtSortNo = new winIneDB.usTextNumber();
			this.txtSaisyo = new winIneDB.usTextNumber();
			this.txtSaidai = new winIneDB.usTextNumber();
			this.SuspendLayout();
			// 
			// flxIchiran
			// 
			this.flxIchiran.ColumnInfo = "5,0,0,0,0,85,Columns:0{Width:80;Caption:\"コード\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
	"1{Width:280;Caption:\"項目\";TextAlignFixed:CenterCenter;}\t2{Width:50;Caption:\"順番\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t" +
	"3{Width:70;Caption:\"最小値\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t4{Width:70;Caption:\"最大値\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t";
			// 
			// lblKubun
			// 
			this.lblKubun.BackColor = System.Drawing.Color.Silver;
			this.lblKubun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblKubun.Location = new System.Drawing.Point(384, 308);
			this.lblKubun.Name = "lblKubun";
			this.lblKubun.Size = new System.Drawing.Size(64, 24);
			this.lblKubun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(120, 308);
			this.txtCode.MaxLength = 10;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(100, 24);
			this.txtCode.TabIndex = 1;
			// 
			// txtItem
			// 
			this.txtItem.Location = new System.Drawing.Point(120, 336);
			this.txtItem.MaxLength = 100;
			this.txtItem.Name = "txtItem";
			this.txtItem.Size = new System.Drawing.Size(452, 24);
			this.txtItem.TabIndex = 2;
			// 
			// txtSortNo
			// 
			this.txtSortNo.Location = new System.Drawing.Point(120, 364);
			this.txtSortNo.MaxLength = 4;
			this.txtSortNo.Name = "txtSortNo";
			this.txtSortNo.Size = new System.Drawing.Size(56, 24);
			this.txtSortNo.TabIndex = 3;
			// 
			// txtSaisyo
			// 
			this.txtSaisyo.Location = new System.Drawing.Point(120, 392);
			this.txtSaisyo.MaxLength = 12;
			this.txtSaisyo.Name = "txtSaisyo";
			this.txtSaisyo.Size = new System.Drawing.Size(100, 24);
			this.txtSaisyo.TabIndex = 4;
			// 
			// txtSaidai
			// 
			this.txtSaidai.Location = new System.Drawing.Point(120, 420);
			this.txtSaidai.MaxLength = 12;
			this.txtSaidai.Name = "txtSaidai";
			this.txtSaidai.Size = new System.Drawing.Size(100, 24);
			this.txtSaidai.TabIndex = 5;
			// 
			// usPnlKubun
			// 
			this.addLabel("コード", 4, 308, 112);
			this.addLabel("区分", 300, 308, 80);
			this.addLabel("項目", 4, 336, 112);
			this.addLabel("順番", 4, 364, 112);
			this.addLabel("最小値", 4, 392, 112);
			this.addLabel("最大値", 4, 420, 112);
			this.Controls.Add(this.lblKubun);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.txtItem);
			this.Controls.Add(this.txtSortNo);
			this.Controls.Add(this.txtSaisyo);
			this.Controls.Add(this.txtSaidai);
			this.Name = "usPnlKubun";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// パネル表示時：区分を切り替えて読み直す
		/// </summary>
		public void setPnlInit(string kubun)
		{
			this.kubun = kubun;
			lblKubun.Text = kubun;
			// 単位（T001～T006、T999）だけが最小値・最大値を使う（ineKubun.getCodeTan）
			bool tani = kubun.StartsWith("T");
			flxIchiran.Cols[3].Visible = tani;
			flxIchiran.Cols[4].Visible = tani;
			txtSaisyo.Enabled = tani;
			txtSaidai.Enabled = tani;
			// The base setPnlInit runs last, so the new kubun value and column visibility are
			// already in place when the list is read again.
			setPnlInit();
		}

		protected override void setIchiran()
		{
			SQL = "SELECT code, item, sortNo, saisyo, saidai";
			SQL += "  FROM kubun";
			SQL += " WHERE kubun = ?";
			SQL += "   AND del_flag = false";
			SQL += " ORDER BY sortNo, code";
			if (!selectIchiran(SQL, new PgParameter("kubun", OdbcType.VarChar, kubun, ParameterDirection.Input)))
				return;
			// Rows of this parameterised select are read from DR3, not from DR as in the other
			// panels.
			while (oraCn.DR3.Read())
			{
				addIchiran(oraCn.DR3["code"].ToString(), oraCn.DR3["item"].ToString(), oraCn.DR3["sortNo"].ToString(),
					oraCn.DR3["saisyo"].ToString(), oraCn.DR3["saidai"].ToString());
			}
			flxIchiran.Select(0, 0);
		}

		protected override void setData()
		{
			txtCode.Text = getIchiran(0);
			txtItem.Text = getIchiran(1);
			txtSortNo.Text = getIchiran(2);
			txtSaisyo.Text = getIchiran(3);
			txtSaidai.Text = getIchiran(4);
			txtItem.Focus();
		}

		protected override void setDataClear()
		{
			txtCode.Text = "";
			txtItem.Text = "";
			txtSortNo.Text = "";
			txtSaisyo.Text = "";
			txtSaidai.Text = "";
		}

		protected override void btInsert_Click(object sender, System.EventArgs e)
		{
			if (txtCode.Text.Equals(""))
			{
				errMsg("コードを入力してください。", txtCode);
				return;
			}
			if (txtItem.Text.Equals(""))
			{
				errMsg("項目を入力してください。", txtItem);
				return;
			}
			if (!txtSortNo.Text.Equals("") && !isCheck.isInt(txtSortNo.Text))
			{
				errMsg("順番は整数で入力してください。", txtSortNo);
				return;
			}
			// An empty minimum or maximum is allowed. A bad value in either one reports the error
			// on txtSaisyo.
			if ((!txtSaisyo.Text.Equals("") && !isCheck.isDecimal(txtSaisyo.Text))
				|| (!txtSaidai.Text.Equals("") && !isCheck.isDecimal(txtSaidai.Text)))
			{
				errMsg("最小値・最大値は数値で入力してください。", txtSaisyo);
				return;
			}
			string where = " WHERE kubun = '" + sqlText(kubun) + "'";
			where += "   AND code = '" + sqlText(txtCode.Text) + "'";
			// The lookup binds kubun and code as parameters. The where string built just above
			// with sqlText is used only by the UPDATE branch.
			SQL = "SELECT code";
			SQL += "  FROM kubun";
			SQL += " WHERE kubun = ?";
			SQL += "   AND code = ?";
			SQL += "   AND del_flag = false";
			switch (getToroku(SQL, new PgParameter("kubun", OdbcType.VarChar, kubun, ParameterDirection.Input),
				new PgParameter("code", OdbcType.VarChar, txtCode.Text, ParameterDirection.Input)))
			{
				case 0:
					SQL = "INSERT INTO kubun (kubun, code, item, sortNo, saisyo, saidai)";
					SQL += "     VALUES ('" + sqlText(kubun) + "',";
					SQL += "             '" + sqlText(txtCode.Text) + "',";
					SQL += "             '" + sqlText(txtItem.Text) + "',";
					// The three numeric columns go in without quotes, which is why they were
					// checked as integer or decimal above. Empty input reaches
					// isCheck.COALESCE_NULL as it is.
					SQL += "             " + isCheck.COALESCE_NULL(txtSortNo.Text) + ",";
					SQL += "             " + isCheck.COALESCE_NULL(txtSaisyo.Text) + ",";
					SQL += "             " + isCheck.COALESCE_NULL(txtSaidai.Text) + ")";
					break;
				case 1:
					SQL = "UPDATE kubun SET";
					SQL += "       item = '" + sqlText(txtItem.Text) + "',";
					SQL += "       sortNo = " + isCheck.COALESCE_NULL(txtSortNo.Text) + ",";
					// For a category not starting with "T", the disabled boxes still hold what
					// setData copied in, and that value is written back.
					SQL += "       saisyo = " + isCheck.COALESCE_NULL(txtSaisyo.Text) + ",";
					SQL += "       saidai = " + isCheck.COALESCE_NULL(txtSaidai.Text);
					SQL += where;
					break;
				default:
					return;
			}
			execute(SQL, "区分の登録が完了しました。");
		}

		protected override void btDelete_Click(object sender, System.EventArgs e)
		{
			if (txtCode.Text.Equals(""))
			{
				errMsg("削除するコードを選択して下さい。", txtCode);
				return;
			}
			if (!isSakujyo())
				return;
			SQL = "DELETE FROM kubun";
			SQL += " WHERE kubun = '" + sqlText(kubun) + "'";
			SQL += "   AND code = '" + sqlText(txtCode.Text) + "'";
			execute(SQL, "区分の削除が完了しました。");
		}
	}
}

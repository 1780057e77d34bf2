/*
 * Manages ineuser rows, one per login user, each with a password, a name, two affiliations and an
 * access code. isKousin returns true only when ineConfig.kanriCode is "0". The grid carries the
 * password in a hidden sixth column so setData can put it back into the password box. The access
 * code is shown as the combo item text so setData can select it with IndexOf. Saving parses the
 * user number as an int and then inserts or updates according to getToroku.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 利用ユーザ（ineuser：ログインで確かめる利用者と管理コード）の一覧と登録・削除
	/// </summary>
	public class usPnlIneuser : usPnlBase
	{
		/// <summary>
		/// Nine characters at most, so the largest value, 999999999, still fits an int for
		/// int.TryParse.
		/// </summary>
		private usTextNumber txtUserid;
		private usTextBox txtPasswd;
		private usTextJpn txtShimei;
		private usTextJpn txtSyozoku1;
		private usTextJpn txtSyozoku2;
		private System.Windows.Forms.ComboBox cboKanri;

		public usPnlIneuser()
		{
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.txtUserid = new winIneDB.usTextNumber();
			this.txtPasswd = new winIneDB.usTextBox();
			this.txtShimei = new winIneDB.usTextJpn();
			this.txtSyozoku1 = new winIneDB.usTextJpn();
			this.txtSyozoku2 = new winIneDB.usTextJpn();
			this.cboKanri = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// flxIchiran
			// 
			this.flxIchiran.ColumnInfo = "6,0,0,0,0,85,Columns:0{Width:70;Caption:\"利用者番号\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t" +
	"1{Width:120;Caption:\"氏名\";TextAlignFixed:CenterCenter;}\t2{Width:130;Caption:\"所属１\";TextAlignFixed:CenterCenter;}\t" +
	"3{Width:130;Caption:\"所属２\";TextAlignFixed:CenterCenter;}\t4{Width:100;Caption:\"管理コード\";TextAlignFixed:CenterCenter;}\t5{Visible:False;}\t";
			// 
			// txtUserid
			// 
			this.txtUserid.Location = new System.Drawing.Point(120, 308);
			this.txtUserid.MaxLength = 9;
			this.txtUserid.Name = "txtUserid";
			this.txtUserid.Size = new System.Drawing.Size(100, 24);
			this.txtUserid.TabIndex = 1;
			// 
			// txtPasswd
			// 
			this.txtPasswd.Location = new System.Drawing.Point(120, 336);
			this.txtPasswd.MaxLength = 20;
			this.txtPasswd.Name = "txtPasswd";
			this.txtPasswd.Size = new System.Drawing.Size(180, 24);
			this.txtPasswd.TabIndex = 2;
			this.txtPasswd.txt.PasswordChar = '*';
			// 
			// txtShimei
			// 
			this.txtShimei.Location = new System.Drawing.Point(120, 364);
			this.txtShimei.MaxLength = 40;
			this.txtShimei.Name = "txtShimei";
			this.txtShimei.Size = new System.Drawing.Size(300, 24);
			this.txtShimei.TabIndex = 3;
			// 
			// txtSyozoku1
			// 
			this.txtSyozoku1.Location = new System.Drawing.Point(120, 392);
			this.txtSyozoku1.MaxLength = 60;
			this.txtSyozoku1.Name = "txtSyozoku1";
			this.txtSyozoku1.Size = new System.Drawing.Size(300, 24);
			this.txtSyozoku1.TabIndex = 4;
			// 
			// txtSyozoku2
			// 
			this.txtSyozoku2.Location = new System.Drawing.Point(120, 420);
			this.txtSyozoku2.MaxLength = 60;
			this.txtSyozoku2.Name = "txtSyozoku2";
			this.txtSyozoku2.Size = new System.Drawing.Size(300, 24);
			this.txtSyozoku2.TabIndex = 5;
			// 
			// cboKanri
			// 
			this.cboKanri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboKanri.Items.AddRange(new object[] {
			"0 : 管理者",
			"1 : 確認者",
			"2 : 入力者"});
			this.cboKanri.Location = new System.Drawing.Point(120, 448);
			this.cboKanri.Name = "cboKanri";
			this.cboKanri.Size = new System.Drawing.Size(140, 21);
			this.cboKanri.TabIndex = 6;
			// 
			// usPnlIneuser
			// 
			this.addLabel("利用者番号", 4, 308, 112);
			this.addLabel("パスワード", 4, 336, 112);
			this.addLabel("氏名", 4, 364, 112);
			this.addLabel("所属１", 4, 392, 112);
			this.addLabel("所属２", 4, 420, 112);
			this.addLabel("管理コード", 4, 448, 112);
			this.Controls.Add(this.txtUserid);
			this.Controls.Add(this.txtPasswd);
			this.Controls.Add(this.txtShimei);
			this.Controls.Add(this.txtSyozoku1);
			this.Controls.Add(this.txtSyozoku2);
			this.Controls.Add(this.cboKanri);
			this.Name = "usPnlIneuser";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 利用者の管理は管理者（管理コード "0"）だけ
		/// </summary>
		protected override bool isKousin()
		{
			return ineConfig.kanriCode == "0";
		}

		protected override void setIchiran()
		{
			SQL = "SELECT userid, passwd, shimei, syozoku1, syozoku2, kanriCode";
			SQL += "  FROM ineuser";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY userid";
			if (!selectIchiran(SQL))
				return;
			while (oraCn.DR.Read())
			{
				// 管理コードは選択肢の表示（"0 : 管理者"）で、無い値はそのまま
				string kanri = oraCn.DR["kanriCode"].ToString();
				foreach (string item in cboKanri.Items)
				{
					// An item replaces the raw code only when isCheck.getCode of that item equals
					// the stored value. With no match the raw code stays, IndexOf in setData
					// returns -1, and the combo is left unselected.
					if (isCheck.getCode(item).Equals(kanri)) kanri = item;
				}
				addIchiran(oraCn.DR["userid"].ToString(), oraCn.DR["shimei"].ToString(), oraCn.DR["syozoku1"].ToString(),
					oraCn.DR["syozoku2"].ToString(), kanri, oraCn.DR["passwd"].ToString());
			}
			flxIchiran.Select(0, 0);
		}

		protected override void setData()
		{
			txtUserid.Text = getIchiran(0);
			txtShimei.Text = getIchiran(1);
			txtSyozoku1.Text = getIchiran(2);
			txtSyozoku2.Text = getIchiran(3);
			cboKanri.SelectedIndex = cboKanri.Items.IndexOf(getIchiran(4));
			// The password comes from hidden column 5, so saving without retyping it writes the
			// same value back.
			txtPasswd.Text = getIchiran(5);
			txtShimei.Focus();
		}

		protected override void setDataClear()
		{
			txtUserid.Text = "";
			txtPasswd.Text = "";
			txtShimei.Text = "";
			txtSyozoku1.Text = "";
			txtSyozoku2.Text = "";
			cboKanri.SelectedIndex = -1;
		}

		protected override void btInsert_Click(object sender, System.EventArgs e)
		{
			int userid;
			if (!int.TryParse(txtUserid.Text, out userid))
			{
				errMsg("利用者番号を数字で入力してください。", txtUserid);
				return;
			}
			if (txtPasswd.Text.Equals(""))
			{
				errMsg("パスワードを入力してください。", txtPasswd);
				return;
			}
			if (txtShimei.Text.Equals(""))
			{
				errMsg("氏名を入力してください。", txtShimei);
				return;
			}
			// This also catches rows whose stored code matched no item, because setData left the
			// index at -1.
			if (cboKanri.SelectedIndex < 0)
			{
				errMsg("管理コードを選択してください。", cboKanri);
				return;
			}
			SQL = "SELECT userid";
			SQL += "  FROM ineuser";
			SQL += " WHERE userid = ?";
			SQL += "   AND del_flag = false";
			switch (getToroku(SQL, new PgParameter("userid", OdbcType.Int, userid, ParameterDirection.Input)))
			{
				case 0:
					SQL = "INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode)";
					SQL += "     VALUES (" + userid + ",";
					SQL += "             '" + sqlText(txtPasswd.Text) + "',";
					SQL += "             '" + sqlText(txtShimei.Text) + "',";
					SQL += "             '" + sqlText(txtSyozoku1.Text) + "',";
					SQL += "             '" + sqlText(txtSyozoku2.Text) + "',";
					SQL += "             '" + isCheck.getCode(cboKanri.Text) + "')";
					break;
				case 1:
					SQL = "UPDATE ineuser SET";
					SQL += "       passwd = '" + sqlText(txtPasswd.Text) + "',";
					SQL += "       shimei = '" + sqlText(txtShimei.Text) + "',";
					SQL += "       syozoku1 = '" + sqlText(txtSyozoku1.Text) + "',";
					SQL += "       syozoku2 = '" + sqlText(txtSyozoku2.Text) + "',";
					SQL += "       kanriCode = '" + isCheck.getCode(cboKanri.Text) + "'";
					SQL += " WHERE userid = " + userid;
					break;
				default:
					return;
			}
			execute(SQL, "利用ユーザの登録が完了しました。");
		}

		protected override void btDelete_Click(object sender, System.EventArgs e)
		{
			int userid;
			// int.TryParse fails on empty or non-numeric text, so this check also covers "nothing
			// selected". The parsed value is then used for the self-delete check and the DELETE,
			// so a typed "0012" is compared with ineConfig.userid as "12".
			if (!int.TryParse(txtUserid.Text, out userid))
			{
				errMsg("削除する利用ユーザを選択して下さい。", txtUserid);
				return;
			}
			// ログイン中の利用者を消すと、管理者がいなくなることがある
			if (userid.ToString().Equals(ineConfig.userid))
			{
				errMsg("ログイン中の利用ユーザは削除できません。", txtUserid);
				return;
			}
			if (!isSakujyo())
				return;
			SQL = "DELETE FROM ineuser";
			SQL += " WHERE userid = " + userid;
			execute(SQL, "利用ユーザの削除が完了しました。");
		}
	}
}

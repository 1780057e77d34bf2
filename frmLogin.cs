/*
 * Checks a user id and password against the ineuser table. On a match, it copies the user's name,
 * affiliations and kanriCode into the shared ineConfig, stamps the connection's updater and
 * session, and closes with DialogResult.OK. On a failure, the form stays open for another try.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// ログイン：利用者番号とパスワードを ineuser で確認する
	/// </summary>
	public class frmLogin : usFrmBase
	{
		public usTextBox txtUserid;
		public System.Windows.Forms.TextBox txtPasswd;
		public System.Windows.Forms.Button btLogin;
		private System.Windows.Forms.Label lblUserid;
		private System.Windows.Forms.Label lblPasswd;

		public frmLogin(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblUserid = new System.Windows.Forms.Label();
			this.lblPasswd = new System.Windows.Forms.Label();
			this.txtUserid = new usTextBox();
			this.txtPasswd = new System.Windows.Forms.TextBox();
			this.btLogin = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblUserid.Location = new System.Drawing.Point(24, 28);
			this.lblUserid.Size = new System.Drawing.Size(100, 20);
			this.lblUserid.Text = "利用者番号";
			this.txtUserid.Location = new System.Drawing.Point(130, 24);
			this.txtUserid.MaxLength = 8;
			this.txtUserid.Size = new System.Drawing.Size(144, 22);
			this.lblPasswd.Location = new System.Drawing.Point(24, 64);
			this.lblPasswd.Size = new System.Drawing.Size(100, 20);
			this.lblPasswd.Text = "パスワード";
			this.txtPasswd.Location = new System.Drawing.Point(130, 60);
			this.txtPasswd.PasswordChar = '*';
			this.txtPasswd.Size = new System.Drawing.Size(144, 22);
			this.btLogin.Location = new System.Drawing.Point(110, 111);
			this.btLogin.Size = new System.Drawing.Size(84, 28);
			this.btLogin.Text = "ログイン(&L)";
			this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
			this.AcceptButton = this.btLogin;
			this.ClientSize = new System.Drawing.Size(300, 150);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblUserid, this.txtUserid, this.lblPasswd, this.txtPasswd, this.btLogin});
			this.Text = "ログイン";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		private void btLogin_Click(object sender, System.EventArgs e)
		{
			SQL  = "SELECT userid, shimei, syozoku1, syozoku2, kanriCode";
			SQL += "  FROM ineuser";
			// The user id is trimmed but the password is sent as typed, and rows whose del_flag is
			// true never match.
			SQL += " WHERE CAST(userid AS text) = ?";
			SQL += "   AND passwd = ?";
			SQL += "   AND del_flag = false";
			oraCn.Select3(SQL,
				new PgParameter("userid", OdbcType.VarChar, txtUserid.Text.Trim(), ParameterDirection.Input),
				new PgParameter("passwd", OdbcType.VarChar, txtPasswd.Text, ParameterDirection.Input));
			if (!oraCn.DR3.Read())
			{
				oraCn.Close3();
				errMsg("利用者番号またはパスワードが違います。");
				txtPasswd.Text = "";
				txtUserid.Focus();
				return;
			}
			ineConfig.userid = oraCn.DR3["userid"].ToString();
			ineConfig.shimei = oraCn.DR3["shimei"].ToString();
			ineConfig.syozoku1 = oraCn.DR3["syozoku1"].ToString();
			ineConfig.syozoku2 = oraCn.DR3["syozoku2"].ToString();
			ineConfig.kanriCode = oraCn.DR3["kanriCode"].ToString();
			oraCn.Close3();
			oraCn.updater = ineConfig.userid;
			// The session is the user id and a 14-digit yyyyMMddHHmmss timestamp, joined by a
			// hyphen.
			oraCn.session = ineConfig.userid + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
			this.DialogResult = DialogResult.OK;
			Close();
		}
	}
}

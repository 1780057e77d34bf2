using System;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// メニュー：対象系統の選択と各画面の起動
	/// </summary>
	public class frmMenu : usFrmBase
	{
		public System.Windows.Forms.Label lblUser;
		public System.Windows.Forms.Label lblIne;
		public System.Windows.Forms.FlowLayoutPanel pnlMenu;

		public frmMenu(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			InitializeComponent();
			lblUser.Text = "利用者：" + ineConfig.userid + " " + ineConfig.shimei;
		}

		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.lblIne = new System.Windows.Forms.Label();
			this.pnlMenu = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			this.lblUser.Location = new System.Drawing.Point(12, 8);
			this.lblUser.Size = new System.Drawing.Size(600, 20);
			this.lblIne.Location = new System.Drawing.Point(12, 32);
			this.lblIne.Size = new System.Drawing.Size(600, 20);
			this.lblIne.Text = "系統：（未選択）";
			this.pnlMenu.Location = new System.Drawing.Point(12, 60);
			this.pnlMenu.Size = new System.Drawing.Size(616, 420);
			this.ClientSize = new System.Drawing.Size(640, 530);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblUser, this.lblIne, this.pnlMenu });
			this.Text = "稲系統データベース メニュー";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}

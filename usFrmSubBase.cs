/*
 * Subform base: it adds a title label built from the config and copies that label into the window
 * title when the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using winIneDB;

namespace winIneDB
{
	/// <summary>
	/// インヘリテイトによるサブフォーム作成用の基本フォーム
	/// </summary>
	public class usFrmSubBase : usFrmBase
	{

        private System.Windows.Forms.Label lblIneName1;
		private System.ComponentModel.IContainer components;

		public usFrmSubBase()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		public usFrmSubBase(PgConnect oraCn, ineConfigData ineConfig ) : base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// With chihouCode "A" and hinsyumei "B" the label reads "A( B )".
			this.lblIneName1.Text = ineConfig.chihouCode;
			if(!ineConfig.hinsyumei.Equals(""))
			{
				this.lblIneName1.Text = this.lblIneName1.Text + "( " +
					ineConfig.hinsyumei + " )";
			}
            // Only reached empty when both chihouCode and hinsyumei are empty, so the database
            // lookup is a fallback.
            if (this.lblIneName1.Text.Equals(""))
            {
                ineHinsyuData ineHinsyu = new ineHinsyuData(this.oraCn);
                this.lblIneName1.Text = ineHinsyu.getHinmei(ineConfig.ineCode, "hinsyumei");
            }
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.lblIneName1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(540, 308);
            this.btClose.TabIndex = 6;
            this.btClose.Visible = true;
            // 
            // lblIneName1
            // 
            this.lblIneName1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIneName1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblIneName1.Location = new System.Drawing.Point(4, 4);
            this.lblIneName1.Name = "lblIneName1";
            this.lblIneName1.Size = new System.Drawing.Size(260, 24);
            this.lblIneName1.TabIndex = 27;
            this.lblIneName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usFrmSubBase
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(630, 340);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.btClose,
                                                                          this.lblIneName1});
            this.Name = "usFrmSubBase";
            this.Load += new System.EventHandler(this.frmSubBase_Load);
            this.ResumeLayout(false);

		}
		#endregion

        protected void frmSubBase_Load(object sender, System.EventArgs e)
        {
            // With the parameterless constructor the label is still empty, giving "Title ～  ～".
            this.Text = this.Text + " ～ " + this.lblIneName1.Text + " ～";
        }

	}
}

/*
 * Pairs a small radio button with a label to its right, exposes the label text and the button's
 * checked state as properties, and lets Enter or Shift+Enter move focus forward or backward among
 * the parent's controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	public class usRadioButton : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.RadioButton rb;
		public System.Windows.Forms.Label lbl;

		private System.ComponentModel.Container components = null;

		public usRadioButton()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.rb = new System.Windows.Forms.RadioButton();
			this.lbl = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rb
			// 
			this.rb.Name = "rb";
			this.rb.Size = new System.Drawing.Size(16, 16);
			this.rb.TabIndex = 0;
			this.rb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_KeyDown);
			// 
			// lbl
			// 
			this.lbl.Location = new System.Drawing.Point(16, 0);
			this.lbl.Name = "lbl";
			this.lbl.Size = new System.Drawing.Size(56, 16);
			this.lbl.TabIndex = 1;
			this.lbl.Text = "XXXX";
			// 
			// usRadioButton
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbl,
																		  this.rb});
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.Name = "usRadioButton";
			this.Size = new System.Drawing.Size(76, 48);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Shift+Enter is tested first because the plain Enter test would also match it; both
		/// branches move focus through Parent, so the control must be placed in a container.
		/// </summary>
		private void rb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shift + Enter の場合
			if( e.Shift == true && e.KeyCode == Keys.Enter )
			{
				// Passing false for forward selects the previous tab stop, wrapping around at the
				// start.
				Parent.SelectNextControl( rb, false, true, true, true );
				e.Handled = true;

				return;
			} // if

			// Enter の場合
			if( e.KeyCode == Keys.Enter )
			{
				Parent.SelectNextControl(rb, true, true, true, true );
				e.Handled = true;
			} // if
		}

		/// <summary>
		/// ラジオボタンに表示する文字列
		/// </summary>
		public string text{
			// The caption lives in the separate label, not in rb.Text.
			get{ return this.lbl.Text;}
			set{ this.lbl.Text = value;}
		}

		/// <summary>
		/// ラジオボタン　Checked状態
		/// </summary>
		public bool Checked{
			get{ return this.rb.Checked;}
			set{ this.rb.Checked = value;}
		}

	}
}

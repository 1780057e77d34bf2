using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 数値入力用テキストボックス（数字と小数点のみ）
	/// </summary>
	public class usTextNumber : winIneDB.usTextBox
	{
		private System.ComponentModel.IContainer components;

		public usTextNumber()
		{
			// この呼び出しはデザイナで必要とされます。
			InitializeComponent();
		}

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

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// txt
			// 
			this.txt.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// usTextNumber
			// 
			this.Name = "usTextNumber";
			this.ResumeLayout(false);

		}
		#endregion

		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Digits and the decimal point (values such as 85.3 or race 777.7) pass, and so do
			// Backspace and the other control characters; every other key is swallowed.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || Char.IsControl(e.KeyChar))
			{
				return;
			}
			e.Handled = true;
		}
	}
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 月日入力用テキストボックス（表示は "08/15"、Text は "0815"）
	/// </summary>
	public class usTextMMDD : winIneDB.usTextBox
	{
		private System.ComponentModel.IContainer components;

		public usTextMMDD()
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
			this.txt.MaxLength = 5;
			this.txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.txt.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// usTextMMDD
			// 
			this.MaxLength = 5;
			this.Name = "usTextMMDD";
			this.ResumeLayout(false);

		}
		#endregion

		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Digits and the separators '-', '.', '/' (codes 45 to 57) pass, and Backspace.
			if (e.KeyChar >= 45 && e.KeyChar <= 57) return;
			if (e.KeyChar == 8) return;
			e.Handled = true;
		}

		/// <summary>
		/// "815", "0815", "8/15" are all shown as "08/15". A date that is not a real month and day
		/// keeps the focus in the box until it is mended or erased.
		/// </summary>
		private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txt.TextLength == 0) return;
			if (checkDate.toMMDD(this.txt.Text).Equals(""))
			{
				e.Cancel = true;
				return;
			}
			this.txt.Text = checkDate.getMMDD(this.txt.Text);
		}

		/// <summary>
		/// Gives the stored form "MMDD" ("0815"), "" when empty; accepts "0815" or "08/15".
		/// </summary>
		public override string Text
		{
			get
			{
				string mmdd = checkDate.toMMDD(this.txt.Text);
				if (mmdd.Equals("")) return this.txt.Text;
				return mmdd;
			}
			set
			{
				this.txt.Text = checkDate.getMMDD(value);
			}
		}
	}
}

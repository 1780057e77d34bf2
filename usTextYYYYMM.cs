/*
 * A year-and-month text box of up to seven characters that filters keys and converts input like
 * the year-only control, but uses checkDate.setYYYYMM. On success the box and lblYYYYMM show
 * seireki and wareki, one in each, with sFlg choosing which one stays in the box. Both values are
 * displayed with a slash before their last two characters. The control's Text returns seireki
 * without that slash. Validation hides the label while the box is empty or rejected and shows it
 * again after a successful conversion.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// usTextBox の概略の説明です。
	/// </summary>
	public class usTextYYYYMM : winIneDB.usTextBox
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private string seireki = "";
		public System.Windows.Forms.Label lblYYYYMM;
		private System.ComponentModel.IContainer components;

		public usTextYYYYMM()
		{
			// この呼び出しはデザイナで必要とされます。
			InitializeComponent();
		}

		/// <summary> 
		/// 使用されているすべてのリソースをクリーンアップします。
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

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblYYYYMM = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txt
			// 
			this.txt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txt.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txt.MaxLength = 7;
			this.txt.Size = new System.Drawing.Size(68, 22);
			this.txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.txt.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// lblYYYYMM
			// 
			this.lblYYYYMM.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYYYYMM.Location = new System.Drawing.Point(72, 4);
			this.lblYYYYMM.Name = "lblYYYYMM";
			this.lblYYYYMM.Size = new System.Drawing.Size(64, 16);
			this.lblYYYYMM.TabIndex = 1;
			this.lblYYYYMM.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// usTextYYYYMM
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txt, this.lblYYYYMM});
			this.MaxLength = 7;
			this.Name = "usTextYYYYMM";
			this.Resize += new System.EventHandler(this.usTextYYYYMM_Resize);
			this.ResumeLayout(false);

		}
		#endregion
		private void usTextYYYYMM_Resize(object sender, System.EventArgs e)
		{
			// Keeps the box 64 pixels wide so it ends before lblYYYYMM, which starts at x=72.
			this.txt.Width = 64;
		}

		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The range 45 to 57 covers '-', '.', '/' and the digits, so separators can be typed
			// among the numbers.
			if (e.KeyChar >= 45 && e.KeyChar <= 57)
			{
				return;
			}
			// A leading H, S, T or M, in either case, is allowed only while the caret is at
			// position 0.
			if (txt.SelectionStart == 0)
			{
				if (e.KeyChar == 72)
				{
					return;
				}
				if (e.KeyChar == 104)
				{
					return;
				}
			}
			if (txt.SelectionStart == 0)
			{
				if (e.KeyChar == 83)
				{
					return;
				}
				if (e.KeyChar == 115)
				{
					return;
				}
			}
			if (txt.SelectionStart == 0)
			{
				if (e.KeyChar == 84)
				{
					return;
				}
				if (e.KeyChar == 116)
				{
					return;
				}
			}
			if (txt.SelectionStart == 0)
			{
				if (e.KeyChar == 77)
				{
					return;
				}
				if (e.KeyChar == 109)
				{
					return;
				}
			}
			// Backspace passes; every other key is dropped.
			if (e.KeyChar == 8) return;
			e.Handled = true;
		}

		private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.lblYYYYMM.Text = "";
			// Hides the label until a conversion succeeds, so nothing shows beside an empty or
			// rejected entry.
			this.lblYYYYMM.Visible = false;
			this.seireki = "";
			if (txt.TextLength == 0) return;

			string sx = this.txt.Text;
			checkDate cd = new checkDate();
			cd.setYYYYMM(sx);
			if (cd.dateCheck == false)
			{
				// Cancelling keeps the focus here with the entry as typed.
				e.Cancel = true;
				return;
			}
			seireki = cd.seireki;
			if (cd.sFlg)
			{
				// The first four characters of seireki and the next two are joined with a slash,
				// e.g. "200104" becomes "2001/04".
				this.txt.Text = cd.seireki.Substring(0,4) + "/" + cd.seireki.Substring(4,2);
				// wareki is split before its last two characters whatever its length, e.g. "AB12"
				// becomes "AB/12".
				this.lblYYYYMM.Text 
					= cd.wareki.Substring(0,cd.wareki.Length-2) + "/" 
					+ cd.wareki.Substring(cd.wareki.Length-2,2);
				this.lblYYYYMM.Visible = true;
			}
			else
			{
				// Same formatting with the roles swapped: wareki goes in the box, seireki in the
				// label.
				this.txt.Text = cd.wareki.Substring(0,cd.wareki.Length-2) + "/" 
					+ cd.wareki.Substring(cd.wareki.Length-2,2);
				this.lblYYYYMM.Text 
					= cd.seireki.Substring(0,4) + "/" 
					+ cd.seireki.Substring(4,2);
				this.lblYYYYMM.Visible = true;
			}

		}

		public override string Text
		{
			get
			{
				// Returns seireki as checkDate produced it, without the slash added for display.
				return this.seireki;
			}
			set
			{
				// Assigning from code runs the same check and formatting but leaves the label's
				// Visible state as it was.
				this.txt.Text = value;
				this.lblYYYYMM.Text = "";
				this.seireki = "";

				if (txt.TextLength == 0) return;
				string sx = this.txt.Text;
				checkDate cd = new checkDate();
				cd.setYYYYMM(sx);
				if (cd.dateCheck == false)
				{
					// A rejected value is wiped from the box instead of cancelling.
					this.txt.Text = "";
					return;
				}
				seireki = cd.seireki;
				if (cd.sFlg)
				{
					this.txt.Text = cd.seireki.Substring(0,4) + "/" + cd.seireki.Substring(4,2);
					this.lblYYYYMM.Text 
						= cd.wareki.Substring(0,cd.wareki.Length-2) + "/" 
						+ cd.wareki.Substring(cd.wareki.Length-2,2);
				}
				else
				{
					this.txt.Text = cd.wareki.Substring(0,cd.wareki.Length-2) + "/" 
						+ cd.wareki.Substring(cd.wareki.Length-2,2);
					this.lblYYYYMM.Text 
						= cd.seireki.Substring(0,4) + "/" 
						+ cd.seireki.Substring(4,2);
				}
			}
		}
	}
}

/*
 * A text box for a year of up to four characters: it filters keystrokes, then on validation passes
 * the text to checkDate.setYYYY. When checkDate accepts the text, its seireki and wareki values
 * are split between the box and lbl_yyyy, with sFlg choosing which one stays in the box. The
 * seireki value is kept as the control's Text. The Validating handler and the Text setter run the
 * same conversion and differ only in how they treat rejected input.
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
	public class usTextYYYY : winIneDB.usTextBox
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private string seireki = "";
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label lbl_yyyy;
		private System.ComponentModel.IContainer components;

		public usTextYYYY()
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
				if (components != null) 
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
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_yyyy = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txt
			// 
			this.txt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txt.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txt.MaxLength = 4;
			this.txt.Size = new System.Drawing.Size(178, 22);
			this.txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.txt.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(44, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "年";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbl_yyyy
			// 
			this.lbl_yyyy.Location = new System.Drawing.Point(64, 8);
			this.lbl_yyyy.Name = "lbl_yyyy";
			this.lbl_yyyy.Size = new System.Drawing.Size(40, 16);
			this.lbl_yyyy.TabIndex = 2;
			this.lbl_yyyy.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// usTextYYYY
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txt,
																		  this.lbl_yyyy,
																		  this.label1});
			this.MaxLength = 4;
			this.Name = "usTextYYYY";
			this.Size = new System.Drawing.Size(180, 24);
			this.Resize += new System.EventHandler(this.usTextYYYY_Resize);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Fixes the input box at 44 pixels whatever size the control gets, so it ends where label1
		/// starts at x=44, just before lbl_yyyy at x=64.
		/// </summary>
		private void usTextYYYY_Resize(object sender, System.EventArgs e)
		{
			this.txt.Width = 44;
		}

		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The digits '0' to '9' are always let through.
			if (e.KeyChar >= 48 && e.KeyChar <= 57)
			{
				return;
			}
			// The letters H, S, T and M, in either case, pass only while the caret is at position
			// 0, so a single letter can lead the digits; CharacterCasing.Upper then shows it as a
			// capital.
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
			// Backspace stays allowed; any other key is swallowed by setting Handled.
			if (e.KeyChar == 8) return;
			e.Handled = true;
		}

		private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Clears the previous result first, so an empty or rejected entry leaves no stale
			// value behind.
			this.lbl_yyyy.Text = "";
			this.seireki = "";
			if (txt.TextLength == 0) return;

			string sx = this.txt.Text;
			checkDate cd = new checkDate();
			cd.setYYYY(sx);
			if (cd.dateCheck == false)
			{
				// Cancelling keeps the focus in the box with the typed text unchanged.
				e.Cancel = true;
				return;
			}
			seireki = cd.seireki;
			// sFlg decides which form stays in the box and which goes to the label; the stored
			// value is seireki either way.
			if (cd.sFlg)
			{
				this.txt.Text = cd.seireki;
				this.lbl_yyyy.Text = cd.wareki;
			}
			else
			{
				this.txt.Text = cd.wareki;
				this.lbl_yyyy.Text = cd.seireki;
			}
		}

		/// <summary>
		/// Reading returns the seireki kept by the last conversion, not the text on screen, so an
		/// empty box or a rejected value reads as empty.
		/// </summary>
		public override string Text
		{
			get
			{
				return this.seireki;
			}
			set
			{
				this.txt.Text = value;
				this.lbl_yyyy.Text = "";
				this.seireki = "";
				
				if (txt.TextLength == 0) return;
				string sx = this.txt.Text;
				checkDate cd = new checkDate();
				cd.setYYYY(sx);
				if (cd.dateCheck == false)
				{
					// Unlike Validating, a rejected value set from code is wiped from the box
					// instead of being cancelled.
					this.txt.Text = "";
					return;
				}
				seireki = cd.seireki;
				if (cd.sFlg)
				{
					this.txt.Text = cd.seireki;
					this.lbl_yyyy.Text = cd.wareki;
				}
				else
				{
					this.txt.Text = cd.wareki;
					this.lbl_yyyy.Text = cd.seireki;
				}

			}
		}
	}
}

/*
 * A small dialog asking for one line of text under a caption and a prompt. Only the OK button
 * copies the typed text into message; closing any other way leaves it empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 文字列入力ダイアログ（ＯＫで入力文字列、閉じるで""を message に返す）
	/// </summary>
	public class usFrmInput : usFrmBase
	{
		private System.Windows.Forms.Label lblMessage;
		private winIneDB.usTextJpn txtInput;
		private System.Windows.Forms.Button btOK;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays "" unless OK is pressed.
		/// </summary>
		private string l_message = "";

		/// <summary>
		/// text is the starting value shown in the box.
		/// </summary>
		public usFrmInput(string caption, string prompt, string text)
		{
			InitializeComponent();

			this.Text = caption;
			this.lblMessage.Text = prompt;
			this.txtInput.Text = text;
		}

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

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.txtInput = new winIneDB.usTextJpn();
			this.btOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(396, 20);
			this.lblMessage.TabIndex = 0;
			// 
			// txtInput
			// 
			this.txtInput.Location = new System.Drawing.Point(12, 36);
			this.txtInput.MaxLength = 100;
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(396, 24);
			this.txtInput.TabIndex = 1;
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(228, 80);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(84, 28);
			this.btOK.TabIndex = 2;
			this.btOK.Text = "ＯＫ(&O)";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// usFrmInput
			// 
			this.AcceptButton = this.btOK;
			this.CancelButton = this.btClose;
			this.ClientSize = new System.Drawing.Size(420, 116);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtInput);
			this.Controls.Add(this.btOK);
			this.Name = "usFrmInput";
			this.ResumeLayout(false);

		}
		#endregion

		private void btOK_Click(object sender, System.EventArgs e)
		{
			// Copied before closing, so message is available after the dialog returns.
			this.l_message = this.txtInput.Text;
			this.Close();
		}

		//入力文字列（閉じるで終了した時は""）
		public string message
		{
			get{ return this.l_message;}
		}
	}
}

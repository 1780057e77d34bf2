using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 複数行入力用テキストボックス（Enterで改行、利用者が編集すると inputFlg が true）
	/// </summary>
	public class usTextMulti : winIneDB.usTextBox
	{
		private System.ComponentModel.IContainer components;

		private bool l_inputFlg = false;
		private bool l_setText = false;

		public usTextMulti()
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
			this.txt.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txt.Multiline = true;
			this.txt.AcceptsReturn = true;
			this.txt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// usTextBox moves the focus on Enter. Its handler is private, so it is taken off here
			// and Enter inserts a newline instead.
			this.txt.KeyDown -= (KeyEventHandler)Delegate.CreateDelegate(typeof(KeyEventHandler), this,
				typeof(usTextBox).GetMethod("txt_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance));
			// 
			// usTextMulti
			// 
			this.Name = "usTextMulti";
			this.Resize += new System.EventHandler(this.usTextMulti_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		private void usTextMulti_Resize(object sender, System.EventArgs e)
		{
			this.txt.Height = this.Height - 2;
		}

		private void txt_TextChanged(object sender, System.EventArgs e)
		{
			if (!this.l_setText) this.l_inputFlg = true;
		}

		//利用者が編集した時 true（呼出し側で false に戻す）
		public bool inputFlg
		{
			get { return this.l_inputFlg; }
			set { this.l_inputFlg = value; }
		}

		/// <summary>
		/// Text set by code does not count as an edit.
		/// </summary>
		public override string Text
		{
			get
			{
				return this.txt.Text;
			}
			set
			{
				this.l_setText = true;
				this.txt.Text = value;
				this.l_setText = false;
			}
		}
	}
}

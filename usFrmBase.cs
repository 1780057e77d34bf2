/*
 * Base form for the program's dialogs: it holds a database connection, a config object and a close
 * button, and offers message-box helpers. A process-wide winOS object is made once by whichever
 * constructor runs first. It is then read on every resize to place the close button by the
 * window's size. Derived forms reach the connection, config and SQL scratch fields through
 * protected members.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// usFrmBase の概要の説明です。
	/// </summary>
	public class usFrmBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only by the two-argument constructor; the parameterless one leaves it null.
		/// </summary>
		protected PgConnect oraCn;
		protected ineConfigData ineConfig;
		protected string SQL;
		protected bool   sqlRet;
		protected int    sqlCount;
		protected DialogResult msgRet;
		public  System.Windows.Forms.Button btClose;

		// 20120131 他フォームに継承基本クラスより共通変数を移動
        static protected WinOS winOS;

		private System.ComponentModel.Container components = null;

		public usFrmBase()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
           // 20120131 他フォームに継承基本クラスより共通変数を移動
            if (winOS == null)
            {
                winOS = new WinOS();
            }
		}

        // [fSrfCalList.cs]他継承クラスからの渡し用コンストラクタ
        public usFrmBase(PgConnect oraCn, ineConfigData ineConfig)
        {
            InitializeComponent();

			this.oraCn = oraCn;
			this.ineConfig = ineConfig;

            // 20120131 他フォームに継承基本クラスより共通変数を移動
            if (winOS == null)
            {
                winOS = new WinOS();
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
			this.btClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btClose.Location = new System.Drawing.Point(388, 224);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(84, 28);
			this.btClose.TabIndex = 28;
			this.btClose.Text = "閉じる(&E)";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// usFrmBase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(518, 280);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btClose});
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "usFrmBase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Resize += new System.EventHandler(this.usFrmBase_Resize);
			this.Load += new System.EventHandler(this.usFrmBase_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void btClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Keeps the close button anchored to the lower right. IndexOf(...) &gt; 0 counts a match
		/// only after the first character of Caption. XP is tested first, so a caption holding both
		/// XP and NT takes XP's offsets. For a 526-wide form, XP gives Left 430 and the older
		/// systems give 434.
		/// </summary>
		private void usFrmBase_Resize(object sender, System.EventArgs e)
		{
			// Win系オペレーティングシステムによってサイズ微調整
		    if (winOS.Caption.ToUpper().IndexOf("XP")>0)
			{
				btClose.Left = this.Width - 96;
				btClose.Top = this.Height - 64;
			}
			else if (winOS.Caption.ToUpper().IndexOf("98")>0 ||
				     winOS.Caption.ToUpper().IndexOf("2000")>0 ||
					 winOS.Caption.ToUpper().IndexOf("ME")>0 ||
					 winOS.Caption.ToUpper().IndexOf("NT")>0)
			{
				btClose.Left = this.Width - 92;
				btClose.Top = this.Height - 57;
			}
			else
			{
				// Any other caption gets the same offsets as XP.
				btClose.Left = this.Width - 96;
				btClose.Top = this.Height - 64;
			}
		}

		// メッセージ用メソッド
		protected void errMsg( string message, string caption )
		{
			MessageBox.Show(message, caption,
				MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		
		// メッセージ用メソッド
		protected void errMsg( string message )
		{
				  this.errMsg( message, "エラー");
		}

		// メッセージ用メソッド
		protected void infoMsg( string message, string caption )
		{
			MessageBox.Show(message, caption,
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		// メッセージ用メソッド
		protected void infoMsg( string message )
		{
				  // The caption is left empty, unlike errMsg's default.
				  this.infoMsg( message, "");
		}

		private void usFrmBase_Load(object sender, System.EventArgs e)
		{
        }
	}
}

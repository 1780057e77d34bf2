/*
 * A WinForms user control that shows a pedigree diagram drawn by a PedigreeRenderer and passes
 * almost every public call straight through to it. The OracleConn setter must run first, because
 * it creates the renderer that painting, mouse handling and every property use. Moving the mouse
 * asks the renderer whether the pointer is over an item; if so, the hand cursor and a tooltip are
 * set. Clicks only act while the hand cursor is showing. A left click may redraw the diagram, and
 * a right click opens a menu whose items read the saved click position, set highlight slots 0 to
 * 2, redraw, and raise changeFlashIneCode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using winIneDB;

namespace winIneDB
{
	public class usKeifuzu : System.Windows.Forms.UserControl
	{
		#region OracleDBConnect
		/// <summary>
		/// Connection passed in through OracleConn; the setter also hands this same value to a new
		/// renderer.
		/// </summary>
		private PgConnect oraCn;
		#endregion
		/// <summary>
		/// Position of the right-click that opened the context menu. The menu handlers read it
		/// later, because by then the pointer is over the menu rather than the diagram.
		/// </summary>
		private int MouseX,MouseY;
		/// <summary>
		/// Backing delegate for changeFlashIneCode. The add and remove accessors lock on this,
		/// because a delegate += or -= is a read-modify-write that could lose a handler if two
		/// threads ran it at once.
		/// </summary>
		private ChangeFlashIneCode changeFlashIneCodeHandler;
		public event ChangeFlashIneCode changeFlashIneCode
		{
			add
			{
				lock(this)
				{
					changeFlashIneCodeHandler += value;
				}
			}
			remove
			{
				lock(this)
				{
					changeFlashIneCodeHandler -= value;
				}
			}
		}
		/// <summary>
		/// Stays null until OracleConn is assigned. Until then, any forwarding member, and also the
		/// Paint and MouseMove handlers, throws NullReferenceException.
		/// </summary>
		private PedigreeRenderer gKeifuzu=null;
		#region ControlNameDefine
		private System.Windows.Forms.ToolTip ttIneData;
		private System.Windows.Forms.ContextMenu ctmSetHinsyu;
		private System.Windows.Forms.MenuItem menuBozai;
		private System.Windows.Forms.MenuItem menuHinsyu1;
		private System.Windows.Forms.MenuItem menuHinsyu2;
		private System.Windows.Forms.MenuItem menuHinsyu3;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.ComponentModel.IContainer components;
		#endregion

		public usKeifuzu()
		{
			// この呼び出しは、Windows.Forms のフォーム デザイナで必要です。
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ttIneData = new System.Windows.Forms.ToolTip(this.components);
			this.ctmSetHinsyu = new System.Windows.Forms.ContextMenu();
			this.menuBozai = new System.Windows.Forms.MenuItem();
			this.menuHinsyu1 = new System.Windows.Forms.MenuItem();
			this.menuHinsyu2 = new System.Windows.Forms.MenuItem();
			this.menuHinsyu3 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			// 
			// ttIneData
			// 
			this.ttIneData.AutomaticDelay = 1000;
			this.ttIneData.ShowAlways = true;
			// 
			// ctmSetHinsyu
			// 
			this.ctmSetHinsyu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuBozai,
																						 this.menuItem1,
																						 this.menuHinsyu1,
																						 this.menuHinsyu2,
																						 this.menuHinsyu3});
			// 
			// menuBozai
			// 
			this.menuBozai.Index = 0;
			this.menuBozai.Text = "母材にした品種の表示";
			this.menuBozai.Click += new System.EventHandler(this.menuBozai_Click);
			// 
			// menuHinsyu1
			// 
			this.menuHinsyu1.Index = 2;
			this.menuHinsyu1.Text = "強調品種１";
			this.menuHinsyu1.Click += new System.EventHandler(this.menuHinsyu1_Click);
			// 
			// menuHinsyu2
			// 
			this.menuHinsyu2.Index = 3;
			this.menuHinsyu2.Text = "強調品種２";
			this.menuHinsyu2.Click += new System.EventHandler(this.menuHinsyu2_Click);
			// 
			// menuHinsyu3
			// 
			this.menuHinsyu3.Index = 4;
			this.menuHinsyu3.Text = "強調品種３";
			this.menuHinsyu3.Click += new System.EventHandler(this.menuHinsyu3_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// usKeifuzu
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.Name = "usKeifuzu";
			this.Size = new System.Drawing.Size(580, 348);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.usKeifuzu_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.usKeifuzu_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.usKeifuzu_MouseDown);

		}
		#region 系譜図の要求に必要な情報取得機能

		/// <summary>
		/// OracleDBConnect プロパティ  _接続情報はラッパークラスへセットした後に起動させることと。
		/// </summary>
		public PgConnect OracleConn
		{
			// Write-only. Each assignment builds a fresh renderer, so any ineCode, colours or
			// flags set on the previous one are dropped.
			set
			{
				oraCn = value;
				gKeifuzu = new PedigreeRenderer( value );
			}
		}
		/// <summary>
		/// 系譜図をFileNameで指定された名前で画像ファイルとして保存する関数
		/// </summary>
		/// <returns>成功すればTrueを返す</returns>
		public bool Save(string FileName,System.Drawing.Imaging.ImageFormat iFormat)
		{
			// Returns whatever the renderer's Save reports for this file name and format.
			return(gKeifuzu.Save(FileName,iFormat));
		}
		/// <summary>
		/// 現在表示されている系譜図を画像ファイルとして保存する関数(ダイアログで保存パスを確認する)
		/// </summary>
		/// <returns>操作がキャンセルされた場合にはFalseが返る</returns>
		public bool Save()
		{
			return(gKeifuzu.Save());
		}
		/// <summary>
		/// 編集中の系譜図の品種コードを置き換える。
		/// </summary>
		public string ineCode
		{
			get 
			{
				return(gKeifuzu.ineCode);
			}
			// The control is resized after the code is assigned, because the renderer's Height and
			// Width are read after the assignment.
			set
			{
				gKeifuzu.ineCode = value;
				this.Height =  gKeifuzu.Height;
				this.Width = gKeifuzu.Width;
			}
		}
		/// <summary>
		/// 系譜図の品種名称を返す。
		/// </summary>
		public string meisyo
		{
			get 
			{
				return(gKeifuzu.meisyo);
			}
		}
		/// <summary>
		/// NextWindowのプロパティ
		/// TrueだとウインドウでつながったそれぞれをClickすると系譜図が切り替わる
		/// </summary>
		public bool NextWindow
		{
			get
			{
				return(gKeifuzu.NextWindow);
			}
			set
			{
				gKeifuzu.NextWindow = value;
			}
		}
	
		public int LineType
		{
			get
			{
				return(gKeifuzu.LineType);
			}
			set
			{
				// Values outside 1 to 3 are replaced by 1, so 0 or 5 becomes 1, while 2 is kept.
				if(value < 1 || value > 3)
				{
					value = 1;
				}
				gKeifuzu.LineType = value;
			}
		}
		public int FontType
		{
			get
			{
				return gKeifuzu.FontType;
			}
			set
			{
				// Values outside 1 to 2 are replaced by 1, so 3 becomes 1.
				if(value < 1 || value > 2)
				{
					value = 1;
				}
				gKeifuzu.FontType = value;
			}
		}

		public bool CyoufukuCat
		{
			get
			{
				return(gKeifuzu.CyofukuCat);
			}
			set
			{
				gKeifuzu.CyofukuCat = value;
			}
		}
		public int kaisou
		{
			get
			{
				return(gKeifuzu.kaisou);
			}
			set
			{
				// Unlike LineType and FontType, out-of-range values fall back to 3, not 1, so 0 or
				// 11 becomes 3 and 10 is kept.
				if(value < 1 || value > 10)
				{
					value = 3;
				}
				gKeifuzu.kaisou = value;
			}
		}

		#endregion
		/// <summary>
		/// 系譜図の再取得、再描画
		/// </summary>
		public void keifuzuRefresh()
		{
			// The order matters: reset the renderer first so that its Height, Width and background
			// colour are current before the control copies them.
			gKeifuzu.keifuzuReset();
			this.Height =  gKeifuzu.Height;
			this.Width = gKeifuzu.Width;
			//バックカラーを再適用
			this.BackColor = gKeifuzu.getBackColor();

			// Refresh repaints at once through usKeifuzu_Paint, so the new diagram shows before
			// this method returns.
			this.Refresh();
		}
		/// <summary>
		/// 系譜図のMouseダウン
		/// </summary>
		private void usKeifuzu_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A right click opens the menu only while the cursor is the hand, which
			// usKeifuzu_MouseMove sets only when the renderer reports an item under the pointer.
			// The position is stored before the menu opens, for the menu handlers to use.
			if(e.Button == MouseButtons.Right)
			{
				if(this.Cursor == Cursors.Hand)
				{
					MouseX = e.X;
					MouseY = e.Y;
					// 指定された座標に、コンテキスト メニューを表示します。
					this.ctmSetHinsyu.Show(this, new Point(e.X, e.Y));
				}
			}
			else if(e.Button == MouseButtons.Left)
			{
				if(this.Cursor == Cursors.Hand)
				{
					// The renderer decides whether the left click changed the diagram; a full
					// refresh runs only when it returns true.
					if(gKeifuzu.MouseDown(e.X,e.Y))
					{
						keifuzuRefresh();
					}
				}
			}
		}
		/// <summary>
		/// 系譜図のMouseMove
		/// </summary>
		private void usKeifuzu_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A hit test runs on every move. On a hit, the tooltip text comes from the renderer
			// for that point; otherwise RemoveAll clears any tooltip that was showing.
			if(gKeifuzu.MouseMove(e.X,e.Y))
			{
				this.Cursor = Cursors.Hand;
				this.ttIneData.SetToolTip(this, gKeifuzu.getToolTip(e.X,e.Y));
			}
			else
			{
				this.Cursor = Cursors.Default;
				this.ttIneData.RemoveAll();
			}
		}
		/// <summary>
		/// 系譜図の再描画
		/// </summary>
		private void usKeifuzu_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// All drawing goes to the renderer, using the control's Graphics for this paint pass.
			gKeifuzu.keifuzuByouga(e.Graphics);
		}


		#region 一時的に同一系譜図で色を選択する時に使用する機能群
		/// <summary>
		/// 系譜図の色情報を初期状態に戻す。
		/// (再起動時に利用する)
		/// </summary>
		public void resetColor()
		{
			gKeifuzu.resetColor();
		}
		/// <summary>
		/// 背景色をダイアログで選ぶ。
		/// </summary>
		public void setBackColor()
		{
			// The dialog overload copies the chosen colour onto the control straight away. The
			// Color overload below only updates the renderer, so the control's BackColor follows
			// on the next keifuzuRefresh.
			gKeifuzu.setBackColor();
			//バックカラーを再適用
			this.BackColor = gKeifuzu.getBackColor();
		}
		/// <summary>
		/// 背景色を指定した色にする。
		/// </summary>
		/// <param name="setColor">設定する色</param>
		public void setBackColor(Color setColor)
		{
			gKeifuzu.setBackColor(setColor);;
		}

		/// <summary>
		/// 文字色をダイアログで選ぶ。
		/// </summary>
		public void setForeColor()
		{
			gKeifuzu.setForeColor();;
		}
		/// <summary>
		/// 文字色を指定した色にする。
		/// </summary>
		/// <param name="setColor">設定する色</param>
		public void setForeColor(Color setColor)
		{
			gKeifuzu.setForeColor(setColor);;
		}

		/// <summary>
		/// 現在品種の色をダイアログで選ぶ。
		/// </summary>
		public void setUruchiColor()
		{
			gKeifuzu.setUruchiColor();;
		}
		/// <summary>
		/// 現在品種の色を指定した色にする。
		/// </summary>
		/// <param name="setColor">設定する色</param>
		public void setUruchiColor(Color setColor)
		{
			gKeifuzu.setUruchiColor(setColor);;
		}
		/// <summary>
		/// 母品種の色をダイアログで選ぶ。
		/// </summary>
		public void setMochiColor()
		{
			gKeifuzu.setMochiColor();;
		}
		/// <summary>
		/// 母品種の色を指定した色にする。
		/// </summary>
		/// <param name="setColor">設定する色</param>
		public void setMochiColor(Color setColor)
		{
			gKeifuzu.setMochiColor(setColor);;
		}
		/// <summary>
		/// 吸収品種の色をダイアログで選ぶ。
		/// </summary>
		public void setSuitoColor()
		{
			gKeifuzu.setSuitoColor();;
		}
		/// <summary>
		/// 吸収品種の色を指定した色にする。
		/// </summary>
		/// <param name="setColor">設定する色</param>
		public void setSuitoColor(Color setColor)
		{
			gKeifuzu.setSuitoColor(setColor);;
		}

		/// <summary>
		/// 陸登品種の色をダイアログで選ぶ。
		/// </summary>
		public void setRikutoColor()
		{
			gKeifuzu.setRikutoColor();;
		}
		/// <summary>
		/// 陸登品種の色を指定した色にする。
		/// </summary>
		/// <param name="setColor">設定する色</param>
		public void setRikutoColor(Color setColor)
		{
			gKeifuzu.setRikutoColor(setColor);
		}
		/// <summary>
		/// 任意の品種の色をダイアログで選ぶ。
		/// </summary>
		public void setFlashColor(int index)
		{
			gKeifuzu.setFlashColor(index);
		}
		/// <summary>
		/// 任意の品種の色を指定した色にする。
		/// </summary>
		/// <param name="setColor">設定する色</param>
		public void setFlashColor(int index,Color setColor)
		{
			gKeifuzu.setFlashColor(index,setColor);
		}
		/// <summary>
		/// 系譜図背景色を返す。
		/// </summary>
		public Color getBackColor()
		{
			return(gKeifuzu.getBackColor());
		}
		/// <summary>
		/// 系譜図の文字色
		/// </summary>
		public Color getForeColor()
		{
			return(gKeifuzu.getForeColor());
		}

		/// <summary>
		/// 現在品種の色を返す。
		/// </summary>
		public Color getUruchiColor()
		{
			return(gKeifuzu.getUruchiColor());
		}
		/// <summary>
		/// 母品種の色を返す。
		/// </summary>
		public Color getMochiColor()
		{
			return(gKeifuzu.getMochiColor());
		}
		/// <summary>
		/// 吸収品種の色を返す。
		/// </summary>
		public Color getSuitoColor()
		{
			return(gKeifuzu.getSuitoColor());
		}
		/// <summary>
		/// 陸登品種の色を返す。
		/// </summary>
		public Color getRikutoColor()
		{
			return(gKeifuzu.getRikutoColor());
		}
		/// <summary>
		/// 任意の品種の色を返す。
		/// </summary>
		public Color getflashColor(int index)
		{
			return(gKeifuzu.getflashColor(index));
		}
		/// <summary>
		/// 現在品種の強調をする時のみTrueにする。
		/// </summary>
		/// <param name="flg">TrueでFlashさせる</param>
		public void setUruchiFlag(bool flg)
		{
			gKeifuzu.setUruchiFlag(flg);
		}
		/// <summary>
		/// 現在品種のFlash状態を返す。
		/// </summary>
		public bool getUruchiFlag()
		{
			return(gKeifuzu.getUruchiFlag());
		}
		/// <summary>
		/// 母品種の強調をする時のみTrueにする。
		/// </summary>
		/// <param name="flg">TrueでFlashさせる</param>
		public void setMochiFlag(bool flg)
		{
			gKeifuzu.setMochiFlag(flg);
		}
		/// <summary>
		/// 母品種のFlash状態を返す。
		/// </summary>
		public bool getMochiFlag()
		{
			return(gKeifuzu.getMochiFla());
		}
		/// <summary>
		/// 吸収品種の強調をする時のみTrueにする。
		/// </summary>
		/// <param name="flg">TrueでFlashさせる</param>
		public void setSuitoFlag(bool flg)
		{
			gKeifuzu.setSuitoFlag(flg);
		}
		/// <summary>
		/// 吸収品種のFlash状態を返す。
		/// </summary>
		public bool getSuitoFlag()
		{
			return(gKeifuzu.getSuitoFlag());
		}
		/// <summary>
		/// 陸登品種の強調をする時のみTrueにする。
		/// </summary>
		/// <param name="flg">TrueでFlashさせる</param>
		public void setRikutoFlag(bool flg)
		{
			gKeifuzu.setRikutoFlag(flg);
		}
		/// <summary>
		/// 陸登品種のFlash状態を返す。
		/// </summary>
		public bool getRikutoFlag()
		{
			return(gKeifuzu.getRikutoFlag());
		}
		/// <summary>
		/// Flashさせる品種を指定する(配列に0から格納しているのでindex=0を発光)
		/// </summary>
		/// <param name="index">発光品種(配列対応なので品種番号-1)</param>
		/// <param name="flg">TrueでFlashさせる</param>
		public void setFlashFlag(int index,bool flg)
		{
			// The index is zero-based, so highlight item 1 is index 0.
			gKeifuzu.setFlashFlag(index,flg);
		}
		/// <summary>
		/// 参照先優先品種が強調状態なのか返す。
		/// </summary>
		/// <param name="index">配列対応の為、強調品種 -1を指定(0始まり)</param>
		public bool getFlashFlag(int index)
		{
			return(gKeifuzu.getFlashFlag(index));
		}
		/// <summary>
		/// 置換対象でなく、EXE起動側が管理する強調品種用の品種コード
		/// </summary>
		/// <param name="index">0～2</param>
		/// <param name="fineCode">品種コード</param>

		public void setFlashIneCode(int index,string fineCode)
		{
			gKeifuzu.setFlashIneCode(index,fineCode);
		}
		public string getFlashIneCode(int index)
		{
			return(gKeifuzu.getFlashIneCode(index));
		}
		/// <summary>
		/// 現在の各Colorをレジストリに保存する。
		/// </summary>
		public void setColorRegistry()
		{
			gKeifuzu.setColorRegistry();;
		}
		/// <summary>
		/// レジストリからColor設定を行う。
		/// </summary>
		public void getColorRegistry()
		{
			gKeifuzu.getColorRegistry();
		}
		#endregion

		private void menuBozai_Click(object sender, System.EventArgs e)
		{
			// Uses the right-click position saved in MouseDown. The diagram is refreshed only when
			// the renderer reports a change.
			if(gKeifuzu.MouseDownBozai(MouseX,MouseY))
			{
				keifuzuRefresh();
			}
		}

		private void menuHinsyu1_Click(object sender, System.EventArgs e)
		{
			// An empty string from getIneCode means no item at the saved position, and then
			// nothing happens. Otherwise the code is stored in highlight slot 0, the diagram is
			// redrawn, and subscribers are told.
			string selectUrl = gKeifuzu.getIneCode(MouseX,MouseY);
			if(!selectUrl.Equals(""))
			{
				gKeifuzu.setFlashIneCode(0,selectUrl);
				keifuzuRefresh();
				// Raised after keifuzuRefresh, so handlers run once the diagram already shows the
				// new highlight.
				changeIneCode(0,selectUrl);
			}
		}
		/// <summary>
		/// Same sequence as menuHinsyu1_Click, but it writes highlight slot 1.
		/// </summary>
		private void menuHinsyu2_Click(object sender, System.EventArgs e)
		{
			string selectUrl = gKeifuzu.getIneCode(MouseX,MouseY);
			if(!selectUrl.Equals(""))
			{
				gKeifuzu.setFlashIneCode(1,selectUrl);
				keifuzuRefresh();
				changeIneCode(1,selectUrl);
			}
		}
		/// <summary>
		/// Same sequence again, for highlight slot 2.
		/// </summary>
		private void menuHinsyu3_Click(object sender, System.EventArgs e)
		{
			string selectUrl = gKeifuzu.getIneCode(MouseX,MouseY);
			if(!selectUrl.Equals(""))
			{
				gKeifuzu.setFlashIneCode(2,selectUrl);
				keifuzuRefresh();
				changeIneCode(2,selectUrl);
			}
		}
		// イベント ハンドラ
		public void changeIneCode( int index, string ineCode )
		{
			// With no subscribers the delegate is null, so the null check lets menu clicks work
			// even when no host has subscribed.
			if(changeFlashIneCodeHandler != null)
			{
				changeFlashIneCodeHandler.Invoke(index, ineCode);
			}
		}
	}
}

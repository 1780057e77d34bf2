/*
 * A form for viewing and editing text entries stored in the bunsyo table for the configured
 * ineCode. On load, it first limits editing to kanriCode "0" or "1". It then makes sure each
 * leading "B0" code from the kubun list has a starting row, and fills the grid through setData.
 * Double-click or Enter copies a grid row into the edit area through setBunsyo. The hidden lblNo
 * and lblCode labels then hold the key that update, title change and delete act on; an empty lblNo
 * means nothing is loaded. txtBunsyo.inputFlg marks unsaved edits, and the form checks it before
 * switching rows and before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace winIneDB
{
	/// <summary>
	/// frmBunsyo の概要の説明です。
	/// </summary>
	public class frmBunsyo : usFrmSubBase
	{
		#region △ フィールド領域 △

		/// <summary>
		/// Grid row index of the entry loaded into the edit area, taken from the selection in
		/// setBunsyo; used to put the selection back when the user keeps unsaved edits.
		/// </summary>
		int currentRow;

		#endregion

		#region △ デザイナ変数 △

		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.Button btUpdate;
		private System.Windows.Forms.Label lblTitle;
		private usTextMulti txtBunsyo;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblNo;
		private System.Windows.Forms.Button btNew;
		private System.Windows.Forms.Button btHenkou;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btWebPreview;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region C&D作成 コンストラクタ・デストラクタ(管理者用)
		/// <summary>
		/// The connection and config go to usFrmSubBase, which supplies the oraCn, ineConfig, SQL,
		/// sqlRet, sqlCount and msgRet members used throughout this form.
		/// </summary>
		public frmBunsyo(PgConnect oraCn, ineConfigData ineConfig)
			: base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose; the base class is
			// disposed in every case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region C&D作成 Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBunsyo));
			this.txtBunsyo = new winIneDB.usTextMulti();
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.lblTitle = new System.Windows.Forms.Label();
			this.btUpdate = new System.Windows.Forms.Button();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblNo = new System.Windows.Forms.Label();
			this.btNew = new System.Windows.Forms.Button();
			this.btHenkou = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btWebPreview = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(792, 500);
			this.btClose.TabIndex = 3;
			// 
			// txtBunsyo
			// 
			this.txtBunsyo.Enabled = false;
			this.txtBunsyo.Location = new System.Drawing.Point(4, 172);
			this.txtBunsyo.MaxLength = 32767;
			this.txtBunsyo.Name = "txtBunsyo";
			this.txtBunsyo.Size = new System.Drawing.Size(864, 320);
			this.txtBunsyo.TabIndex = 1;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.flxIchiran.ColumnInfo = "4,0,0,0,0,85,Columns:0{Width:5;}\t1{Width:5;}\t2{Width:214;TextAlign:LeftCenter;}\t" +
				"3{TextAlignFixed:LeftCenter;}\t";
			this.flxIchiran.ExtendLastCol = true;
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 32);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 5;
			this.flxIchiran.Rows.Fixed = 0;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.flxIchiran.Size = new System.Drawing.Size(864, 108);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("flxIchiran.Styles"));
			this.flxIchiran.TabIndex = 0;
			this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
			this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Blue;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle.ForeColor = System.Drawing.Color.Yellow;
			this.lblTitle.Location = new System.Drawing.Point(4, 144);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(420, 24);
			this.lblTitle.TabIndex = 32;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btUpdate
			// 
			this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btUpdate.Location = new System.Drawing.Point(696, 496);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(84, 28);
			this.btUpdate.TabIndex = 2;
			this.btUpdate.Text = "登　録(&A)";
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// lblCode
			// 
			this.lblCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCode.Location = new System.Drawing.Point(492, 144);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(56, 24);
			this.lblCode.TabIndex = 33;
			this.lblCode.Visible = false;
			// 
			// lblNo
			// 
			this.lblNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNo.Location = new System.Drawing.Point(432, 144);
			this.lblNo.Name = "lblNo";
			this.lblNo.Size = new System.Drawing.Size(56, 24);
			this.lblNo.TabIndex = 34;
			this.lblNo.Visible = false;
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(768, 4);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(96, 28);
			this.btNew.TabIndex = 38;
			this.btNew.TabStop = false;
			this.btNew.Text = "文書追加(&U)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// btHenkou
			// 
			this.btHenkou.Enabled = false;
			this.btHenkou.Location = new System.Drawing.Point(728, 144);
			this.btHenkou.Name = "btHenkou";
			this.btHenkou.Size = new System.Drawing.Size(132, 24);
			this.btHenkou.TabIndex = 39;
			this.btHenkou.TabStop = false;
			this.btHenkou.Text = "文書タイトル変更";
			this.btHenkou.Click += new System.EventHandler(this.btHenkou_Click);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(604, 496);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 40;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btWebPreview
			// 
			this.btWebPreview.Location = new System.Drawing.Point(622, 6);
			this.btWebPreview.Name = "btWebPreview";
			this.btWebPreview.Size = new System.Drawing.Size(140, 24);
			this.btWebPreview.TabIndex = 193;
			this.btWebPreview.TabStop = false;
			this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
			this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
			// 
			// frmBunsyo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(872, 526);
			this.Controls.Add(this.btWebPreview);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btHenkou);
			this.Controls.Add(this.btNew);
			this.Controls.Add(this.lblNo);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.btUpdate);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.flxIchiran);
			this.Controls.Add(this.txtBunsyo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(560, 340);
			this.Name = "frmBunsyo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "文書入力";
			this.Load += new System.EventHandler(this.frmBunsyo_Load);
			this.Resize += new System.EventHandler(this.frmBunsyo_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBunsyo_Closing);
			this.Controls.SetChildIndex(this.txtBunsyo, 0);
			this.Controls.SetChildIndex(this.flxIchiran, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.btUpdate, 0);
			this.Controls.SetChildIndex(this.lblCode, 0);
			this.Controls.SetChildIndex(this.lblNo, 0);
			this.Controls.SetChildIndex(this.btClose, 0);
			this.Controls.SetChildIndex(this.btNew, 0);
			this.Controls.SetChildIndex(this.btHenkou, 0);
			this.Controls.SetChildIndex(this.btDelete, 0);
			this.Controls.SetChildIndex(this.btWebPreview, 0);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region □ イベント処理 □

		#region ◇共通

		private void frmBunsyo_Load(object sender, System.EventArgs e)
		{
			// 管理者以外は制御
			switch (ineConfig.kanriCode)
			{
				// Codes "0" and "1" keep every editing button; any other value disables new, title
				// change, update and delete, leaving browsing and preview.
				case "0":
				case "1":
					break;
				default:
					this.btNew.Enabled = false;
					this.btHenkou.Enabled = false;
					this.btUpdate.Enabled = false;
					this.btDelete.Enabled = false;
					break;
			}

			// 文書一覧を取得
			this.flxIchiran.Rows.Count = 1;
			// Columns 0 and 1 hold bunsyoNo and bunsyoCode; zero width hides them while keeping
			// them readable as the row key.
			this.flxIchiran.Cols[0].Width = 0;
			this.flxIchiran.Cols[1].Width = 0;
			this.flxIchiran.Select(0, 0);

			ineKubun ik = new ineKubun(this.oraCn);
			// The loop count Length / 2 treats the array as two rows with the code in row 0; an
			// array of 10 elements visits 5 codes.
			string[,] itemList = ik.getCode(ineKubun.bunsyoCode);
			
			for (int i = 0; i < itemList.Length / 2; i++)
			{
				// Processing stops at the first code not starting with "B0", so only a leading run
				// of such codes is seeded.
				if (!itemList[0, i].Substring(0,2).Equals("B0"))
				{
					break;
				}

				// 連合会入力文書の場合に入力状態を初期化
				this.SQL = "SELECT ineCode";
				this.SQL += "  FROM bunsyo";
				this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
				this.SQL += "   AND hyoCode    = '0001'";
				this.SQL += "   AND bunsyoCode = '" + itemList[0, i] + "'";
				this.SQL += "   AND del_flag = false";

				// After Select, oraCn.DR holds the reader; a failed query ends the load before
				// setData, leaving the single empty grid row set above.
				sqlRet = this.oraCn.Select(this.SQL);

				if (!sqlRet)
				{
					return;
				}

				// A missing code other than B099 gets a first row with bunsyoNo 1 under hyoCode
				// 0001 and hyoGroup 01. B099 only appears once it is added through btNew.
				if (!oraCn.DR.HasRows && !itemList[0, i].Equals("B099"))
				{
					this.SQL = "INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo)";
					this.SQL += "    VALUES ('" + this.ineConfig.ineCode + "',";
					this.SQL += "            '0001',";
					this.SQL += "            '01',";
					this.SQL += "            '" + itemList[0, i] + "',";
					this.SQL += "             1)";

					this.sqlCount = this.oraCn.Execute(this.SQL);

					if (this.sqlCount < 1)
					{
						return;
					}
				}
			}

			// The grid is filled only after seeding, so newly inserted rows are listed.
			this.setData();

			this.flxIchiran.Focus();
			this.flxIchiran.Select(0, 0);
		}

		// ウィンドウのリサイズ
		private void frmBunsyo_Resize(object sender, System.EventArgs e)
		{
			// Grid等の大きさはフォームに合わせて変更
			this.flxIchiran.Width = this.Width - 16;
			// For example, a form 560 high gives a text box 320 high; the update button stays 184
			// from the right edge and 64 from the bottom.
			this.txtBunsyo.Width = this.Width - 16;
			this.txtBunsyo.Height = this.Height - 240;

			this.btUpdate.Left = this.Width - 184;
			this.btUpdate.Top = this.Height - 64;
		}

		// 文書データ設定処理
		private void setData()
		{
			// The title comes from the title table when a matching row exists, otherwise from the
			// kubun item name through NVL; rows are limited to B0 codes and sorted by code, then
			// number.
			this.SQL = "SELECT b.bunsyoNo, b.bunsyoCode, b.bunsyo, NVL(t.title, k.item) title";
			this.SQL += "  FROM bunsyo   b";
			this.SQL += "  LEFT JOIN kubun    k";
			this.SQL += "    ON b.bunsyoCode = k.Code";
			this.SQL += "   AND '" + ineKubun.bunsyoCode + "' = k.kubun";
			this.SQL += "   AND k.del_flag = false";
			this.SQL += "  LEFT JOIN title    t";
			this.SQL += "    ON b.ineCode    = t.ineCode";
			this.SQL += "   AND b.bunsyoCode = t.hyoCode";
			// hyoGroup is compared as text, and btHenkou stores lblNo.Text there, so bunsyoNo 2
			// matches hyoGroup '2'.
			this.SQL += "   AND CAST(b.bunsyoNo AS VARCHAR)  = t.hyoGroup";
			this.SQL += "   AND t.del_flag = false";
			this.SQL += " WHERE b.ineCode  = '" + this.ineConfig.ineCode + "'";
			this.SQL += "   AND b.hyoCode  = '0001'";
			this.SQL += "   AND b.hyoGroup = '01'";
			this.SQL += "   AND b.bunsyoCode LIKE 'B0%'";
			this.SQL += "   AND b.del_flag = false";
			this.SQL += " ORDER BY b.bunsyoCode, b.bunsyoNo";

			sqlRet = this.oraCn.Select(this.SQL);

			if (!sqlRet)
			{
				return;
			}

			try
			{
				int i = 0;

				// Clearing to zero rows and then adding one row per record keeps i equal to the
				// grid row; Rows.Fixed is 0, so row 0 is data.
				this.flxIchiran.Rows.Count = 0;

				while (oraCn.DR.Read())
				{
					this.flxIchiran.Rows.Add();

					this.flxIchiran[i, 0] = oraCn.DR["bunsyoNo"].ToString();
					this.flxIchiran[i, 1] = oraCn.DR["bunsyoCode"].ToString();
					this.flxIchiran[i, 2] = oraCn.DR["title"].ToString();
					this.flxIchiran[i, 3] = oraCn.DR["bunsyo"].ToString();
					
					i++;
				}

				this.flxIchiran.Select(0, 0);
			}
			catch (Exception err)
			{
				// A failure while reading is only shown as a message; rows added before it stay in
				// the grid.
				System.Windows.Forms.MessageBox.Show(err.Message);
			}
		}

		// 文書入力
		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			// 文章の編集中のIDの消失を防止			
			if (this.txtBunsyo.inputFlg)
			{
				// Yes discards the edits and loads the clicked row; No or Cancel puts the
				// selection back on currentRow and returns focus to the editor.
				msgRet = System.Windows.Forms.MessageBox.Show("編集したデータがありますが登録されていません。\n登録する場合は「いいえ」を選択して、「登録」ボタンをクリックしてください。\n編集した内容を無視して切り替える場合は「はい」を選択してください。",
					"確認",
					System.Windows.Forms.MessageBoxButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.Information,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);

				if (msgRet == DialogResult.No || msgRet == DialogResult.Cancel)
				{
					this.flxIchiran.Select(currentRow, 0);
					this.txtBunsyo.Focus();
					return;
				}
			}

			this.setBunsyo();
		}

		// 文書設定処理
		private void setBunsyo()
		{
			// Row is negative when nothing is selected, for example in an empty grid.
			if (this.flxIchiran.Row < 0)
			{
				return;
			}

			this.lblNo.Text = this.flxIchiran[this.flxIchiran.Row, 0].ToString();
			this.lblCode.Text = this.flxIchiran[this.flxIchiran.Row, 1].ToString();
			this.lblTitle.Text = this.flxIchiran[this.flxIchiran.Row, 2].ToString();
			this.txtBunsyo.Text = this.flxIchiran[this.flxIchiran.Row, 3].ToString();
			this.txtBunsyo.Enabled = true;
			// The title button follows btUpdate, so it stays disabled for users restricted in
			// Load.
			this.btHenkou.Enabled = this.btUpdate.Enabled;

			// The flag is reset after the text is loaded, so a freshly loaded entry counts as
			// having no unsaved edits.
			this.txtBunsyo.inputFlg = false;
			this.currentRow = this.flxIchiran.Selection.r1;

			this.txtBunsyo.Focus();
		}

		// 文書入力
		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter takes the same path as a double-click, including the unsaved-edit check;
				// the designer sets KeyActionEnter to None, so the grid does not also move.
				this.flxIchiran_DoubleClick(sender, e);
			}
		}

		// 更新
		private void btUpdate_Click(object sender, System.EventArgs e)
		{
			// lblNo is empty before any row is loaded and after an update or delete.
			if (this.lblNo.Text.Equals(""))
			{
				return;
			}

			this.SQL = "UPDATE bunsyo SET";
			// Single quotes are doubled to fit the SQL literal; bunsyoNo goes in unquoted as a
			// number.
			this.SQL += "       bunsyo     = '" + this.txtBunsyo.Text.Replace("'", "''") + "'";
			this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
			this.SQL += "   AND hyoCode    = '0001'";
			this.SQL += "   AND hyoGroup   = '01'";
			this.SQL += "   AND bunsyoNo   =  " + this.lblNo.Text;
			this.SQL += "   AND bunsyoCode = '" + this.lblCode.Text + "'";

			this.sqlCount = this.oraCn.Execute(this.SQL);

			// 実行に失敗した場合は後続処理(メッセージ表示非表示以前)を行わない
			if (this.sqlCount < 1)
			{
				// Zero affected rows leaves the edit area and inputFlg as they are, so the user
				// can retry.
				return;
			}

			// The grid is patched by matching the hidden key columns instead of reloading. Column
			// 2 takes lblTitle, so a title changed through btHenkou shows up here.
			for (int i = 0; i < this.flxIchiran.Rows.Count; i++)
			{
				if ( this.flxIchiran[i, 0].ToString().Equals(this.lblNo.Text) && this.flxIchiran[i, 1].ToString().Equals(this.lblCode.Text) )
				{
					this.flxIchiran[i, 2] = this.lblTitle.Text;
					this.flxIchiran[i, 3] = this.txtBunsyo.Text;
				}
			}

			System.Windows.Forms.MessageBox.Show("更新が完了しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Information);

			this.txtBunsyo.inputFlg = false;

			// 編集領域初期化
			this.lblNo.Text = "";
			this.lblCode.Text = "";
			this.lblTitle.Text = "";
			this.txtBunsyo.Text = "";
			this.txtBunsyo.Enabled = false;
			this.btHenkou.Enabled = false;

			this.flxIchiran.Focus();
		}

		// タイトル変更
		private void btHenkou_Click(object sender, System.EventArgs e)
		{
			string newTitle;

			// The dialog is modal; f.message holds the entered text, and an empty value changes
			// nothing.
			usFrmInput f = new usFrmInput("タイトル変更", "新しいタイトルを入力してください。", this.lblTitle.Text);
			f.ShowDialog();

			newTitle = f.message;

			if (newTitle.Equals(""))
			{
				return;
			}

			// Titles are keyed by ineCode, hyoCode = bunsyoCode and hyoGroup = bunsyoNo as text,
			// the same key the setData join uses.
			this.SQL = "SELECT title";
			this.SQL += "  FROM title";
			this.SQL += " WHERE ineCode  = '" + this.ineConfig.ineCode + "'";
			this.SQL += "   AND hyoCode  = '" + this.lblCode.Text + "'";
			this.SQL += "   AND hyoGroup = '" + this.lblNo.Text + "'";
			this.SQL += "   AND del_flag = false";

			sqlRet = this.oraCn.Select(this.SQL);

			// 検索失敗の場合は後続処理を行わない
			if (!sqlRet)
			{
				return;
			}

			// 検索したレコードがあればその行を更新する、なければ新たにその行を作る。
			if (this.oraCn.DR.HasRows)
			{
				this.SQL = "UPDATE title SET";
				this.SQL += "       title = '" + newTitle.Replace("'", "''") + "'";
				this.SQL += " WHERE ineCode  = '" + this.ineConfig.ineCode + "'";
				this.SQL += "   AND hyoCode  = '" + this.lblCode.Text + "'";
				this.SQL += "   AND hyoGroup = '" + this.lblNo.Text + "'";

				this.sqlCount = this.oraCn.Execute(this.SQL);
			}
			else
			{	
				this.SQL = "INSERT INTO title (ineCode, hyoCode, hyoGroup, title)";
				this.SQL += "    VALUES ('" + this.ineConfig.ineCode + "',";
				this.SQL += "            '" + this.lblCode.Text + "',";
				this.SQL += "            '" + this.lblNo.Text + "',";
				this.SQL += "            '" + newTitle.Replace("'", "''") + "')";

				this.sqlCount = this.oraCn.Execute(this.SQL);
			}
			
			// 更新した場合は再描画を行う
			if (this.sqlCount > 0)
			{
				// Only the label changes here; the grid's title column picks it up on the next
				// update or reload.
				this.lblTitle.Text = newTitle;
			}

			return;
		}

		// 新規文書追加
		private void btNew_Click(object sender, System.EventArgs e)
		{
			string bunsyoCode;
			int bunsyoNo;

			// frmBunsyoNew returns the chosen code; an empty value means nothing was chosen.
			frmBunsyoNew f = new frmBunsyoNew(this.oraCn, ineConfig);
			f.ShowDialog();
			bunsyoCode = f.bunsyoCode;

			if (bunsyoCode.Equals(""))
			{
				return;
			}

			// The next number is the highest non-deleted bunsyoNo plus one, with COALESCE giving 0
			// when none exist: existing 1 and 2 give 3, none gives 1.
			this.SQL = "SELECT COALESCE(MAX(bunsyoNo), 0) AS bunsyoNo";
			this.SQL += "  FROM bunsyo";
			this.SQL += " WHERE ineCode = '" + this.ineConfig.ineCode + "'";
			this.SQL += "   AND hyoCode = '0001'";
			this.SQL += "   AND bunsyoCode = '" + bunsyoCode + "'";
			this.SQL += "   AND del_flag = false";

			sqlRet = this.oraCn.Select(this.SQL);

			if (!sqlRet)
			{
				return;
			}

			if (this.oraCn.DR.Read())
			{
				bunsyoNo = Convert.ToInt32(this.oraCn.DR["bunsyoNo"].ToString()) + 1;

				this.SQL = "INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo)";
				this.SQL += "    VALUES ('" + this.ineConfig.ineCode + "',";
				this.SQL += "            '0001',";
				this.SQL += "            '01',";
				this.SQL += "            '" + bunsyoCode + "',";
				this.SQL += "             " + bunsyoNo + ")";
	
				this.sqlCount = this.oraCn.Execute(this.SQL);

				if (this.sqlCount < 1)
				{
					return;
				}
			}

			// The grid is reloaded to show the new row; the edit area is not touched.
			this.setData();
		}

		// 削除
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			if (this.lblNo.Text.Equals(""))
			{
				return;
			}

			// The row is removed from the table by its full key rather than flagged through
			// del_flag.
			this.SQL = "DELETE FROM bunsyo";
			this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
			this.SQL += "   AND hyoCode    = '0001'";
			this.SQL += "   AND hyoGroup   = '01'";
			this.SQL += "   AND bunsyoNo   =  " + this.lblNo.Text;
			this.SQL += "   AND bunsyoCode = '" + this.lblCode.Text + "'";

			this.sqlCount = this.oraCn.Execute(this.SQL);

			if (this.sqlCount < 1)
			{
				return;
			}

			// The grid rows matching the key are removed in place without a reload.
			for (int i = 0; i < this.flxIchiran.Rows.Count; i++)
			{
				if ( this.flxIchiran[i, 0].ToString().Equals(this.lblNo.Text) && this.flxIchiran[i, 1].ToString().Equals(this.lblCode.Text) )
				{
					this.flxIchiran.Rows.Remove(i);
				}
			}

			System.Windows.Forms.MessageBox.Show("文書を削除しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Information);

			this.txtBunsyo.inputFlg = false;

			// 編集領域初期化
			this.lblNo.Text = "";
			this.lblCode.Text = "";
			this.lblTitle.Text = "";
			this.txtBunsyo.Text = "";
			this.txtBunsyo.Enabled = false;
			this.btHenkou.Enabled = false;

			this.flxIchiran.Focus();
		}
		#endregion

		#region ◇ 入力内容チェック

		// 文書プレビュー表示
		private void btWebPreview_Click(object sender, System.EventArgs e)
		{            
			// Opens the preview through ineConfig with the "bunsyo" argument.
			this.ineConfig.OpenURL("bunsyo");
		}
		#endregion

		// ウィンドウを閉じる
		private void frmBunsyo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			// 文章の編集中のIDの消失を防止			
			if (this.txtBunsyo.inputFlg)
			{
				// No or Cancel sets e.Cancel to keep the form open; Yes lets it close and drops
				// the edits.
				msgRet = System.Windows.Forms.MessageBox.Show("編集したデータがありますが登録されていません。\n登録する場合は「いいえ」を選択して、「登録」ボタンをクリックしてください。\n編集した内容を無視してウィンドウを閉じる場合は「はい」を選択してください。",
					"終了確認",
					System.Windows.Forms.MessageBoxButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.Information,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);

				if (msgRet == DialogResult.No || msgRet == DialogResult.Cancel)
                {
                    e.Cancel = true;
				}
			}

			return;
		}
		#endregion
	}
}

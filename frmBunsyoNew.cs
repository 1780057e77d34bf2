/*
 * Shows a picker dialog listing document block codes and their text, read from the kubun table for
 * kubun C002, with codes starting with B0 and not flagged deleted, sorted by code. The user
 * chooses a row with the select button, a double-click or Enter. Each of these stores column 0 of
 * the current row in newBunsyo and closes the form. Callers read bunsyoCode after the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 追加する文章の選択
	/// </summary>
	public class frmBunsyoNew : winIneDB.usFrmBase
	{
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays empty unless a row is chosen, so closing without a choice yields an empty string.
		/// </summary>
		private string newBunsyo = "";		// 選択された文章のコード

		public frmBunsyoNew(PgConnect oraCn,ineConfigData ineConfig) : base (oraCn,ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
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
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(304, 212);
			this.btClose.TabIndex = 2;
			this.btClose.Visible = true;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.Cols = new C1.Win.C1FlexGrid.ColumnCollection(2, 0, 0, 0, 0, 80, "0{AllowEditing:False;TextAlign:CenterCenter;}\t1{AllowEditing:False;}\t");
			this.flxIchiran.ExtendLastCol = true;
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 32);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 10;
			this.flxIchiran.Rows.Fixed = 0;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(388, 176);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:ControlTex" +
				"t;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highl" +
				"ightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackCol" +
				"or:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}" +
				"\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDar" +
				"k;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubto" +
				"tal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDark" +
				"Dark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
				"total5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.flxIchiran.TabIndex = 0;
			this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
			this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(212, 212);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(84, 28);
			this.btOK.TabIndex = 1;
			this.btOK.Text = "選　択(&G)";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(376, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "追加する文書を選択してください";
			// 
			// frmBunsyoNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(394, 244);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btClose,
																		  this.label1,
																		  this.btOK,
																		  this.flxIchiran});
			this.MinimizeBox = false;
			this.Name = "frmBunsyoNew";
			this.ShowInTaskbar = false;
			this.Text = "追加する文書の選択";
			this.Load += new System.EventHandler(this.frmBunsyoNew_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// 文章ブロックの一覧を取得
		private void frmBunsyoNew_Load(object sender, System.EventArgs e)
		{
			// クリア
			this.flxIchiran.Rows.Count = 0;

			// 文章ブロックの取得
			SQL = "SELECT code, item";
			SQL += "  FROM kubun";
			SQL += " WHERE kubun = 'C002'";
			SQL += "   AND code LIKE 'B0%'";
			SQL += "   AND del_flag = false";
			SQL += " ORDER BY code";

			// If the query fails, the grid stays empty because its rows were already cleared.
			sqlRet = this.oraCn.Select(SQL);
			if (!sqlRet)
			{
				return;
			}
			while (this.oraCn.DR.Read())
			{
				this.flxIchiran.Rows.Add();
				// Rows.Add appends at the end, so Count - 1 is the row just added. Column 0 holds
				// the code and column 1 the item text.
				this.flxIchiran[this.flxIchiran.Rows.Count - 1,0] = this.oraCn.DR["code"];
				this.flxIchiran[this.flxIchiran.Rows.Count - 1,1] = this.oraCn.DR["item"];
			}
		}

		// 選択ボタン
		private void btOK_Click(object sender, System.EventArgs e)
		{
			// Row is negative when nothing is selected, for example in an empty list. This check
			// keeps the code from reading a cell that does not exist.
			if (this.flxIchiran.Row < 0)
			{
				return;
			}

			this.newBunsyo = this.flxIchiran[this.flxIchiran.Row,0].ToString();
			this.Close();
		}

		// デブルクリックでボタン押下と同じ
		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.flxIchiran.Row < 0)
			{
				return;
			}

			this.newBunsyo = this.flxIchiran[this.flxIchiran.Row,0].ToString();
			this.Close();
		}

		// Enterキーでボタン押下と同じ
		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (this.flxIchiran.Row < 0)
				{
					return;
				}

				this.newBunsyo = this.flxIchiran[this.flxIchiran.Row,0].ToString();
				this.Close();
			}
		}

		// 画面を閉じる
		private void btClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 選択された文書ブロックコードを返す
		/// </summary>
		public string bunsyoCode
		{
			get{ return this.newBunsyo;}
		}
	}
}

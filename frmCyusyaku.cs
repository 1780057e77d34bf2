/*
 * Edits the note texts stored in bunsyo for one ineCode, hyoCode and hyoGroup, limited to codes
 * starting with B1. On load it fills the heading combo from kubun, lists the notes and clears the
 * inputs. cyusyakuList is filled in step with lstCyusyaku, so a list index maps to the note's
 * number, code and text. lblNo and lblCode keep the key of the loaded note: when empty, the next
 * save inserts; when set, saving updates and deleting removes that row. After each successful
 * change the list is rebuilt and the inputs cleared.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 注釈入力：表(hyoCode)・表グループ(hyoGroup)の注釈（bunsyo の文書コード B1xx）を編集する
	/// </summary>
	public class frmCyusyaku : usFrmBase
	{
		#region △ フィールド領域 △

		private string hyoCode;
		private string hyoGroup;
		private ArrayList cyusyakuList = new ArrayList();	// 一覧の各行 {bunsyoNo, bunsyoCode, bunsyo}
		/// <summary>
		/// This is the list index of the note shown in the inputs, or -1 when none is. It lets a
		/// repeated selection be ignored and lets a refused switch restore the old selection.
		/// </summary>
		private int currentRow = -1;

		#endregion

		#region △ デザイナ変数 △

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstCyusyaku;
		private System.Windows.Forms.Label label2;
		private usComboBox cboCode;
		private System.Windows.Forms.Label label3;
		private usTextNumber txtNo;
		private System.Windows.Forms.Label label4;
		private usTextMulti txtBunsyo;
		/// <summary>
		/// lblNo and lblCode are hidden. They keep the loaded note's original number and code, so
		/// an update or delete still finds the row after the user edits both fields.
		/// </summary>
		private System.Windows.Forms.Label lblNo;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		private System.Windows.Forms.Button btNew;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region C&D作成 コンストラクタ・デストラクタ
		/// <summary>
		/// hyoCode and hyoGroup stay fixed for the form's lifetime, and every query below filters
		/// on them.
		/// </summary>
		public frmCyusyaku(PgConnect oraCn, ineConfigData ineConfig, string hyoCode, string hyoGroup)
			: base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.hyoCode = hyoCode;
			this.hyoGroup = hyoGroup;
		}
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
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
		#endregion

		#region C&D作成 Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lstCyusyaku = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboCode = new winIneDB.usComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtNo = new winIneDB.usTextNumber();
			this.label4 = new System.Windows.Forms.Label();
			this.txtBunsyo = new winIneDB.usTextMulti();
			this.lblNo = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.btNew = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(548, 392);
			this.btClose.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.Text = "注釈一覧";
			// 
			// lstCyusyaku
			// 
			this.lstCyusyaku.Location = new System.Drawing.Point(8, 28);
			this.lstCyusyaku.Name = "lstCyusyaku";
			this.lstCyusyaku.Size = new System.Drawing.Size(624, 134);
			this.lstCyusyaku.TabIndex = 0;
			this.lstCyusyaku.SelectedIndexChanged += new System.EventHandler(this.lstCyusyaku_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 176);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 20);
			this.label2.Text = "見出し";
			// 
			// cboCode
			// 
			this.cboCode.LeaveCheck = true;
			this.cboCode.Location = new System.Drawing.Point(64, 172);
			this.cboCode.Name = "cboCode";
			this.cboCode.Size = new System.Drawing.Size(360, 24);
			this.cboCode.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(448, 176);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 20);
			this.label3.Text = "順　番";
			// 
			// txtNo
			// 
			this.txtNo.Location = new System.Drawing.Point(500, 172);
			this.txtNo.MaxLength = 3;
			this.txtNo.Name = "txtNo";
			this.txtNo.Size = new System.Drawing.Size(56, 24);
			this.txtNo.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 204);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 20);
			this.label4.Text = "注　釈";
			// 
			// txtBunsyo
			// 
			this.txtBunsyo.Location = new System.Drawing.Point(8, 224);
			this.txtBunsyo.MaxLength = 32767;
			this.txtBunsyo.Name = "txtBunsyo";
			this.txtBunsyo.Size = new System.Drawing.Size(624, 160);
			this.txtBunsyo.TabIndex = 3;
			// 
			// lblNo
			// 
			this.lblNo.Name = "lblNo";
			this.lblNo.Visible = false;
			// 
			// lblCode
			// 
			this.lblCode.Name = "lblCode";
			this.lblCode.Visible = false;
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(272, 392);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 4;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(364, 392);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 5;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(456, 392);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 6;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// frmCyusyaku
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(640, 428);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lstCyusyaku);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cboCode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtNo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtBunsyo);
			this.Controls.Add(this.lblNo);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.btNew);
			this.MinimizeBox = false;
			this.Name = "frmCyusyaku";
			this.ShowInTaskbar = false;
			this.Text = "注釈入力";
			this.Load += new System.EventHandler(this.frmCyusyaku_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCyusyaku_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		#region □ イベント処理 □

		private void frmCyusyaku_Load(object sender, System.EventArgs e)
		{
			// 管理者以外は制御
			switch (ineConfig.kanriCode)
			{
				// Only kanriCode "0" and "1" keep saving and deleting. Any other code leaves the
				// notes viewable only.
				case "0":
				case "1":
					break;
				default:
					this.btInsert.Enabled = false;
					this.btDelete.Enabled = false;
					break;
			}

			// 見出し（文章項目 B1xx）
			this.SQL = "SELECT code, item";
			this.SQL += "  FROM kubun";
			this.SQL += " WHERE kubun = '" + ineKubun.bunsyoCode + "'";
			this.SQL += "   AND code LIKE 'B1%'";
			this.SQL += "   AND del_flag = false";
			this.SQL += " ORDER BY sortNo, code";
			this.cboCode.setItem(this.oraCn, this.SQL);

			// setData fills the list first; setDataClear then proposes the next number from the
			// same rows.
			this.setData();
			this.setDataClear();
		}

		// 注釈一覧の設定
		private void setData()
		{
			this.SQL = "SELECT b.bunsyoNo, b.bunsyoCode, k.item, b.bunsyo";
			this.SQL += "  FROM bunsyo b";
			// The LEFT JOIN keeps notes whose code has no current kubun entry; they are listed
			// with an empty heading.
			this.SQL += "  LEFT JOIN kubun k";
			this.SQL += "    ON b.bunsyoCode = k.code";
			this.SQL += "   AND k.kubun = '" + ineKubun.bunsyoCode + "'";
			this.SQL += "   AND k.del_flag = false";
			this.SQL += " WHERE b.ineCode  = ?";
			this.SQL += "   AND b.hyoCode  = ?";
			this.SQL += "   AND b.hyoGroup = ?";
			this.SQL += "   AND b.bunsyoCode LIKE 'B1%'";
			this.SQL += "   AND b.del_flag = false";
			this.SQL += " ORDER BY b.bunsyoNo, b.bunsyoCode";

			// The list is reset before the query, so a failed Select3 leaves it empty rather than
			// showing old rows.
			this.currentRow = -1;
			this.lstCyusyaku.Items.Clear();
			this.cyusyakuList.Clear();

			if (!this.oraCn.Select3(this.SQL, this.keyParameter()))
			{
				return;
			}

			while (this.oraCn.DR3.Read())
			{
				string[] row = new string[] {	this.oraCn.DR3["bunsyoNo"].ToString(),
												this.oraCn.DR3["bunsyoCode"].ToString(),
												this.oraCn.DR3["bunsyo"].ToString() };
				// Each list line shows the number padded to three places, the heading, and the
				// text with carriage returns removed and line feeds turned into spaces. Note 2
				// with text "A\r\nB" shows as "  2  heading：A B".
				this.cyusyakuList.Add(row);
				// 一覧には1行で表示する
				this.lstCyusyaku.Items.Add(row[0].PadLeft(3) + "  " + this.oraCn.DR3["item"].ToString() + "：" + row[2].Replace("\r", "").Replace("\n", " "));
			}
		}

		// ineCode, hyoCode, hyoGroup のパラメータ
		private PgParameter[] keyParameter()
		{
			// The order ineCode, hyoCode, hyoGroup matches the three ? marks in every query that
			// uses it.
			return new PgParameter[] {	new PgParameter("ineCode", OdbcType.VarChar, this.ineConfig.ineCode, ParameterDirection.Input),
										new PgParameter("hyoCode", OdbcType.VarChar, this.hyoCode, ParameterDirection.Input),
										new PgParameter("hyoGroup", OdbcType.VarChar, this.hyoGroup, ParameterDirection.Input) };
		}

		// 入力領域の初期化（新しい注釈の順番を設定）
		private void setDataClear()
		{
			// Emptying lblNo and lblCode switches the next save to an insert.
			this.lblNo.Text = "";
			this.lblCode.Text = "";
			this.cboCode.setCode("");
			this.txtNo.Text = "";
			this.txtBunsyo.Text = "";
			this.txtBunsyo.inputFlg = false;
			this.currentRow = -1;
			// currentRow is reset first. The selection change fired here then returns at its
			// negative-index test without asking about unsaved edits.
			this.lstCyusyaku.SelectedIndex = -1;

			// The proposed number is the largest current number plus one, or 1 when the group has
			// no notes: numbers 1, 2 and 5 give 6. The user may still change it.
			this.SQL = "SELECT COALESCE(MAX(bunsyoNo), 0) + 1 AS bunsyoNo";
			this.SQL += "  FROM bunsyo";
			this.SQL += " WHERE ineCode  = ?";
			this.SQL += "   AND hyoCode  = ?";
			this.SQL += "   AND hyoGroup = ?";
			this.SQL += "   AND bunsyoCode LIKE 'B1%'";
			this.SQL += "   AND del_flag = false";

			if (this.oraCn.Select3(this.SQL, this.keyParameter()) && this.oraCn.DR3.Read())
			{
				this.txtNo.Text = this.oraCn.DR3["bunsyoNo"].ToString();
			}
		}

		// 注釈の選択
		private void lstCyusyaku_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A row equal to currentRow is ignored. This includes the one restored below, so
			// restoring does not ask again.
			if (this.lstCyusyaku.SelectedIndex < 0 || this.lstCyusyaku.SelectedIndex == this.currentRow)
			{
				return;
			}

			// 文章の編集中の消失を防止
			if (this.txtBunsyo.inputFlg)
			{
				msgRet = System.Windows.Forms.MessageBox.Show("編集したデータがありますが登録されていません。\n登録する場合は「いいえ」を選択して、「登録」ボタンをクリックしてください。\n編集した内容を無視して切り替える場合は「はい」を選択してください。",
					"確認",
					System.Windows.Forms.MessageBoxButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.Information,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);

				// With No or Cancel the old selection is restored and the edits are kept. With Yes
				// the chosen note replaces them.
				if (msgRet == DialogResult.No || msgRet == DialogResult.Cancel)
				{
					this.lstCyusyaku.SelectedIndex = this.currentRow;
					this.txtBunsyo.Focus();
					return;
				}
			}

			// The chosen row fills the inputs and sets the hidden key. Clearing inputFlg marks the
			// loaded text as unedited.
			string[] row = (string[])this.cyusyakuList[this.lstCyusyaku.SelectedIndex];
			this.currentRow = this.lstCyusyaku.SelectedIndex;
			this.lblNo.Text = row[0];
			this.lblCode.Text = row[1];
			this.cboCode.setCode(row[1]);
			this.txtNo.Text = row[0];
			this.txtBunsyo.Text = row[2];
			this.txtBunsyo.inputFlg = false;
		}

		// 登録（一覧で選択中の注釈は更新、それ以外は追加）
		private void btInsert_Click(object sender, System.EventArgs e)
		{
			string bunsyoCode = this.cboCode.getCode();
			if (bunsyoCode.Equals(""))
			{
				errMsg("見出しを選択してください。");
				this.cboCode.Focus();
				return;
			}
			if (!isCheck.isInt(this.txtNo.Text))
			{
				errMsg("順番を数字で入力してください。");
				this.txtNo.Focus();
				return;
			}
			// Convert.ToInt32 turns "007" into 7. The duplicate check below is skipped when the
			// number equals the loaded note's own, so resaving a note under its number is not
			// refused.
			int bunsyoNo = Convert.ToInt32(this.txtNo.Text);

			// 順番の重複チェック
			if (!bunsyoNo.ToString().Equals(this.lblNo.Text))
			{
				this.SQL = "SELECT bunsyoNo";
				this.SQL += "  FROM bunsyo";
				this.SQL += " WHERE ineCode  = ?";
				this.SQL += "   AND hyoCode  = ?";
				this.SQL += "   AND hyoGroup = ?";
				this.SQL += "   AND bunsyoCode LIKE 'B1%'";
				this.SQL += "   AND bunsyoNo = " + bunsyoNo;
				this.SQL += "   AND del_flag = false";

				if (!this.oraCn.Select3(this.SQL, this.keyParameter()))
				{
					return;
				}
				// Any active B1 note with this number blocks the save, whatever its heading.
				if (this.oraCn.DR3.HasRows)
				{
					errMsg("同じ順番の注釈があります。");
					this.txtNo.Focus();
					return;
				}
			}

			// An update is keyed by the hidden original number and code, so changing either one
			// changes that same row rather than adding a new one.
			if (this.lblNo.Text.Equals(""))
			{
				this.SQL = "INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo)";
				this.SQL += "    VALUES ('" + this.ineConfig.ineCode + "',";
				this.SQL += "            '" + this.hyoCode + "',";
				this.SQL += "            '" + this.hyoGroup + "',";
				this.SQL += "            '" + bunsyoCode + "',";
				this.SQL += "             " + bunsyoNo + ",";
				// Single quotes in the note text are doubled so the text fits inside the SQL
				// literal.
				this.SQL += "            '" + this.txtBunsyo.Text.Replace("'", "''") + "')";
			}
			else
			{
				this.SQL = "UPDATE bunsyo SET";
				this.SQL += "       bunsyoCode = '" + bunsyoCode + "',";
				this.SQL += "       bunsyoNo   =  " + bunsyoNo + ",";
				this.SQL += "       bunsyo     = '" + this.txtBunsyo.Text.Replace("'", "''") + "'";
				this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
				this.SQL += "   AND hyoCode    = '" + this.hyoCode + "'";
				this.SQL += "   AND hyoGroup   = '" + this.hyoGroup + "'";
				this.SQL += "   AND bunsyoNo   =  " + this.lblNo.Text;
				this.SQL += "   AND bunsyoCode = '" + this.lblCode.Text + "'";
			}

			this.sqlCount = this.oraCn.Execute(this.SQL);

			// 実行に失敗した場合は後続処理を行わない
			if (this.sqlCount < 1)
			{
				// When nothing was changed, the inputs keep their contents so the user can retry.
				return;
			}

			this.setData();
			this.setDataClear();
		}

		// 削除
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless a listed note is loaded.
			if (this.lblNo.Text.Equals(""))
			{
				return;
			}

			msgRet = MessageBox.Show("選択した注釈を削除します。よろしいですか？", "確認",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// Only No cancels, because the dialog offers just Yes and No.
			if (msgRet == DialogResult.No)
			{
				return;
			}

			this.SQL = "DELETE FROM bunsyo";
			this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
			this.SQL += "   AND hyoCode    = '" + this.hyoCode + "'";
			this.SQL += "   AND hyoGroup   = '" + this.hyoGroup + "'";
			this.SQL += "   AND bunsyoNo   =  " + this.lblNo.Text;
			this.SQL += "   AND bunsyoCode = '" + this.lblCode.Text + "'";

			this.sqlCount = this.oraCn.Execute(this.SQL);

			if (this.sqlCount < 1)
			{
				return;
			}

			this.setData();
			this.setDataClear();
		}

		// クリア
		private void btNew_Click(object sender, System.EventArgs e)
		{
			// The inputs are cleared without asking, even when there are unsaved edits.
			this.setDataClear();
		}

		// ウィンドウを閉じる
		private void frmCyusyaku_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 文章の編集中の消失を防止
			if (this.txtBunsyo.inputFlg)
			{
				msgRet = System.Windows.Forms.MessageBox.Show("編集したデータがありますが登録されていません。\n登録する場合は「いいえ」を選択して、「登録」ボタンをクリックしてください。\n編集した内容を無視してウィンドウを閉じる場合は「はい」を選択してください。",
					"終了確認",
					System.Windows.Forms.MessageBoxButtons.YesNoCancel,
					System.Windows.Forms.MessageBoxIcon.Information,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);

				// No or Cancel keeps the form open with the edits. Yes lets it close, and the
				// edits are lost.
				if (msgRet == DialogResult.No || msgRet == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
		}

		#endregion
	}
}

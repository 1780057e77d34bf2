/*
 * Maintains the shirahakareKinkabu master table: a grid lists every row whose del_flag is false,
 * ordered by kinCode. Double-click or Enter on a grid row reloads that row's code and name into
 * the two text boxes. The register button validates the inputs, asks before overwriting an
 * existing code, and then runs an UPDATE or an INSERT; the delete button runs a DELETE for the
 * entered code. After each successful write the inputs are cleared and setIchiran refills the
 * grid. The SQL string, sqlCount, errMsg, btClose, oraCn with its reader DR, and ineConfig are
 * inherited from usFrmBase and shared by every handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
/// <summary>
/// 接種菌株
/// </summary>
namespace winIneDB
{
    /// <summary>
    /// 接種菌株 の概要の説明です。
    /// </summary>
    public class frmShiKinKabu : usFrmBase
    {
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Two-column list, code in column 0 and name in column 1; row 0 is never filled with data.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btInsert;
        private System.Windows.Forms.Button btNew;
        private usTextJpn txtKinmeisyo;
        /// <summary>
        /// MaxLength 2 caps the characters typed, and btInsert_Click then checks the Shift_JIS byte
        /// length.
        /// </summary>
        private usTextBox txtKinCode;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The connection and config are handed to usFrmBase, which holds the oraCn and ineConfig
		/// that the handlers below use.
		/// </summary>
		public frmShiKinKabu(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds non-control components, hence the
			// guard.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtKinCode = new winIneDB.usTextBox();
            this.txtKinmeisyo = new winIneDB.usTextJpn();
            this.btDelete = new System.Windows.Forms.Button();
            this.btInsert = new System.Windows.Forms.Button();
            this.btNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(280, 296);
            this.btClose.TabIndex = 8;
            this.btClose.Visible = true;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.Yellow;
            this.label5.Location = new System.Drawing.Point(4, 236);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 24);
            this.label5.TabIndex = 1;
            this.label5.Text = "コード";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(4, 264);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "接種菌株";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
            this.flxIchiran.ColumnInfo = "2,0,0,0,0,85,Columns:0{Width:60;Caption:\"コード\";AllowEditing:False;TextAlign:Cente" +
    "rCenter;TextAlignFixed:CenterCenter;}\t1{Width:180;Caption:\"接種菌株名称\";TextAlignFixed" +
    ":CenterCenter;}\t";
            this.flxIchiran.ForeColor = System.Drawing.SystemColors.WindowText;
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.Location = new System.Drawing.Point(4, 4);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxIchiran.Size = new System.Drawing.Size(360, 228);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
    ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
    "t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;" +
    "}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTo" +
    "tal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fore" +
    "Color:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{" +
    "BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark" +
    ";ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubto" +
    "tal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxIchiran.TabIndex = 0;
            this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
            this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
            // 
            // txtKinCode
            // 
            this.txtKinCode.Location = new System.Drawing.Point(96, 236);
            this.txtKinCode.MaxLength = 2;
            this.txtKinCode.Name = "txtKinCode";
            this.txtKinCode.Size = new System.Drawing.Size(28, 24);
            this.txtKinCode.TabIndex = 2;
            // 
            // txtKinmeisyo
            // 
            this.txtKinmeisyo.Location = new System.Drawing.Point(96, 264);
            this.txtKinmeisyo.MaxLength = 40;
            this.txtKinmeisyo.Name = "txtKinmeisyo";
            this.txtKinmeisyo.Size = new System.Drawing.Size(268, 24);
            this.txtKinmeisyo.TabIndex = 4;
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(4, 296);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(84, 28);
            this.btDelete.TabIndex = 6;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(188, 296);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(84, 28);
            this.btInsert.TabIndex = 5;
            this.btInsert.Text = "登　録(&A)";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // btNew
            // 
            this.btNew.Location = new System.Drawing.Point(96, 296);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(84, 28);
            this.btNew.TabIndex = 7;
            this.btNew.TabStop = false;
            this.btNew.Text = "クリア(&C)";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // frmShiKinKabu
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(370, 328);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.flxIchiran,
            this.btClose,
            this.btDelete,
            this.btInsert,
            this.btNew,
            this.txtKinmeisyo,
            this.txtKinCode,
            this.label5,
            this.label4});
            this.Name = "frmShiKinKabu";
            this.Text = "いもち病 菌データ";
            this.Load += new System.EventHandler(this.frmShiKinKabu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// 菌株 ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmShiKinKabu_Load(object sender, System.EventArgs e)
        {
            #region 利用者情報による各種ボタン許可制限 
            // Only kanriCode "0" or "1" keeps the edit buttons usable; any other value, including
            // an unexpected one, leaves the form read-only, though btClose stays enabled.
            switch (ineConfig.kanriCode)
            {
                case "0":
                case "1":
                    break;
                default:
                    btDelete.Enabled = false;
                    btInsert.Enabled = false;
                    btNew.Enabled = false;
                    break;
            }
            #endregion
            setIchiran();        // 菌株一覧の設定
        }
        /// <summary>
        /// 菌株一覧の設定
        /// </summary>
        public void setIchiran()
        {
            // Truncating to one row before loading keeps repeated calls from appending duplicates;
            // if the query fails, the grid is left with that single empty row.
            flxIchiran.Rows.Count = 1;
            SQL = "SELECT kinCode, kinmeisyo";
            SQL += "  FROM shirahakareKinkabu";
            SQL += " WHERE del_flag = false";
            SQL += " ORDER BY kinCode";
            if(!oraCn.Select(SQL))
                return;
            // i is incremented before writing, so data lands at rows 1, 2, … and matches each
            // Rows.Add.
            int i = 0;
            while (oraCn.DR.Read())
            {
                flxIchiran.Rows.Add();
                i++;
                flxIchiran[i, 0] = oraCn.DR["kinCode"].ToString();
                flxIchiran[i, 1] = oraCn.DR["kinmeisyo"].ToString();
            }
            // Selecting row 0 means setData ignores Enter until the user moves onto a data row.
            flxIchiran.Select(0,0);
         }

        /// <summary>
        /// SQL 文字列リテラル用のエスケープ
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string sqlText(string value)
        {
            // Doubles single quotes for use inside a quoted SQL literal, e.g. O'Neil becomes
            // O''Neil; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 検索ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSearch_Click(object sender, EventArgs e)
        {
             setIchiran();        // 菌株一覧の設定
        }
        /// <summary>
        /// 一覧表のダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
        {
            // Clearing first means a row that is no longer found leaves both boxes empty rather
            // than showing stale values.
            setDataClear();
            setData();
        }
        /// <summary>
        /// 一覧表のキーダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch ((int)e.KeyCode)
            {
                case (int)System.Windows.Forms.Keys.Return:
                    setDataClear();
                    setData();
                    break;
            }
        }

        /// <summary>
        /// 菌株への入力デ－タを設定
        /// </summary>
        private void setData()
        {
            // Row 0 is not a data row, so nothing is loaded for it.
            if (flxIchiran.Row < 1)
                return;
            // The row is re-read by its code instead of copied from the grid, so the boxes show
            // the table's current name.
            SQL = "SELECT kinCode, kinmeisyo";
            SQL += "  FROM shirahakareKinkabu";
            SQL += " WHERE kinCode = '" + sqlText(flxIchiran[flxIchiran.Row, 0].ToString()) + "'";      // コード
            SQL += "   AND del_flag = false";
            if (!oraCn.Select(SQL))
                return;
            if (oraCn.DR.Read())
            {
                txtKinCode.Text = oraCn.DR["kinCode"].ToString();                              // コード
                txtKinmeisyo.Text = oraCn.DR["kinmeisyo"].ToString();                          // 名称
            }
            txtKinmeisyo.Focus();
        }
        /// <summary>
        /// 菌株への入力デ－タをクリア
        /// </summary>
        private void setDataClear()
        {
            txtKinCode.Text = "";                       // コード
            txtKinmeisyo.Text = "";                     // 名称
        }
        /// <summary>
        /// クリアボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNew_Click(object sender, System.EventArgs e)
        {
             setDataClear();
        }
        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btInsert_Click(object sender, System.EventArgs e)
        {
            // Counting Shift_JIS bytes accepts "01" (two 1-byte digits) and also one full-width
            // character (2 bytes), but rejects a single digit.
            if (Encoding.GetEncoding("Shift_JIS").GetByteCount(txtKinCode.Text) != 2)            // ２バイト以外−＞エラー
            {
                errMsg("２桁のコードを入力してください。", "未入力");
                txtKinCode.Focus();
                return;
            }
            if (txtKinmeisyo.Text.Equals(""))
            {
                errMsg("接種菌株を入力してください。", "未入力");
                txtKinmeisyo.Focus();
                return;
            }
            // 既存データチェック
            SQL = "SELECT kinCode";
            SQL += "  FROM shirahakareKinkabu";
            SQL += " WHERE kinCode = '" + sqlText(txtKinCode.Text) + "'";
            SQL += "   AND del_flag = false";
            if (!oraCn.Select(SQL))
                return;
            if (oraCn.DR.Read())
            {
                DialogResult result = MessageBox.Show("入力した菌株が既に登録されています。置き換えますか。",
                    "レース更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Answering No leaves both inputs untouched so they can be edited.
                if (result == DialogResult.No)
                    return;
                // 既存データを更新
                SQL = "UPDATE shirahakareKinkabu SET";
                SQL += "       kinmeisyo = '" + sqlText(txtKinmeisyo.Text) + "'";
                SQL += " WHERE kinCode = '" + sqlText(txtKinCode.Text) + "'";
            }
            else
            {
                // 新規データを登録
                SQL = "INSERT INTO shirahakareKinkabu";
                SQL += "            (kinCode, kinmeisyo)";
                SQL += "     VALUES ('" + sqlText(txtKinCode.Text) + "',";
                SQL += "             '" + sqlText(txtKinmeisyo.Text) + "')";
            }
            sqlCount = oraCn.Execute(SQL);
            // A negative count is taken as failure; the inputs and grid are then left as they
            // were.
            if (sqlCount < 0)
                return;
            // Clearing and refilling before the message lets the user see the updated list behind
            // the dialog.
            setDataClear();
            setIchiran();
            // 正常処理
            MessageBox.Show("菌株の登録が完了しました。",
                "正常終了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            // Only emptiness is checked here, not whether the code exists in the table.
            if (txtKinCode.Text.Equals(""))
            {
                errMsg("削除する菌株を選択して下さい。。", "未入力");
                return;
            }
            DialogResult result = MessageBox.Show("選択した菌株を削除しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;

            // Execute only sets del_flag on the live row, keeping a history copy.
            SQL = "DELETE FROM shirahakareKinkabu";
            SQL += " WHERE kinCode = '" + sqlText(txtKinCode.Text) + "'";
            sqlCount = oraCn.Execute(SQL);
            if (sqlCount < 0)
                return;
            setDataClear();
            setIchiran();
            // 正常処理
            MessageBox.Show("菌株の削除が完了しました。",
                "正常終了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
    }
}

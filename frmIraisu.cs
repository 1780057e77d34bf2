/*
 * Maintains the request counts stored in table iraikasyo for the ineCode held in ineConfig, shown
 * as a grid and edited through fields under it. setIchiran builds the grid with one column per
 * distinct year and generation pair and two rows per kenteiCode. A double-click or Enter loads the
 * chosen cell into the fields through setDataClear and setData. btInsert_Click then either adds a
 * new row or replaces the loaded one. The combo's Enabled flag records which of the two applies,
 * and every query replaces the shared reader oraCn.DR, so each result is read before the next
 * query runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// frmIraisu の概要の説明です。
	/// </summary>
	public class frmIraisu : usFrmSubBase
	{
	    /// <summary>
	    /// Used both to filter the notes shown in lblCyusyaku and to open frmCyusyaku, so the
	    /// editor and this display work on the same notes.
	    /// </summary>
	    private const string hyoCode = "0005";          // 表コード
	    private       string hyoGroup = "01";           // 表グループ

	    /// <summary>
	    /// Rows 0 and 1 hold the year and generation headers. Column 0 and column 1 hold the
	    /// labels, and the zero-width column 2 holds kenteiCode. Each data column from index 3
	    /// onward stands for one year and generation pair.
	    /// </summary>
	    private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
	    private usTextYYYY txtShiken;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.Button btNew;
	    private System.Windows.Forms.Label lblCyusyaku;
	    private System.Windows.Forms.Button btDelete;
	    private System.Windows.Forms.Button btInsert;
	    private usTextJpn txtBikou;
	    private System.Windows.Forms.Label label19;
	    private System.Windows.Forms.Button btCyusyaku;
	    private System.Windows.Forms.Label label7;
	    private System.Windows.Forms.Label label1;
	    private usTextNumber txtSedaiNo;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.Label label8;
	    private usTextJpn txtSedai;
	    /// <summary>
	    /// Enabled means a new entry is being typed, and disabled means setData has loaded an
	    /// existing row. btInsert_Click branches on this state.
	    /// </summary>
	    private usComboBox cboIraiKubun;
		private usTextNumber txtIraikasyosu;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Hands the connection and configuration to the base form, which makes oraCn and ineConfig
		/// available to the handlers below.
		/// </summary>
		public frmIraisu(PgConnect oraCn, ineConfigData ineConfig) :
	        base(oraCn, ineConfig)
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
	      // Releases the designer container only on an explicit dispose, then lets the base form
	      // release its own resources.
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
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.txtShiken = new usTextYYYY();
			this.label2 = new System.Windows.Forms.Label();
			this.cboIraiKubun = new usComboBox();
			this.btNew = new System.Windows.Forms.Button();
			this.lblCyusyaku = new System.Windows.Forms.Label();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.txtBikou = new usTextJpn();
			this.label19 = new System.Windows.Forms.Label();
			this.btCyusyaku = new System.Windows.Forms.Button();
			this.txtIraikasyosu = new usTextNumber();
			this.label7 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtSedaiNo = new usTextNumber();
			this.label3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtSedai = new usTextJpn();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(816, 336);
			this.btClose.TabIndex = 13;
			this.btClose.Visible = true;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
			this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.Cols = new C1.Win.C1FlexGrid.ColumnCollection(3, 2, 0, 0, 0, 80, "0{Width:78;Caption:\"年次\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t" +
				"1{Width:80;Caption:\"年次\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t");
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 36);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 4;
			this.flxIchiran.Rows.Fixed = 2;
			this.flxIchiran.Size = new System.Drawing.Size(896, 172);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Control;" +
				"Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highlig" +
				"htText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:" +
				"Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tG" +
				"randTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubto" +
				"tal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDar" +
				"kDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\t" +
				"Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.flxIchiran.TabIndex = 0;
			this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
			this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
			// 
			// txtShiken
			// 
			this.txtShiken.Location = new System.Drawing.Point(564, 216);
			this.txtShiken.MaxLength = 4;
			this.txtShiken.Name = "txtShiken";
			this.txtShiken.Size = new System.Drawing.Size(100, 24);
			this.txtShiken.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(484, 216);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 24);
			this.label2.TabIndex = 2;
			this.label2.Text = "年　次";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboIraiKubun
			// 
			this.cboIraiKubun.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboIraiKubun.LeaveCheck = true;
			this.cboIraiKubun.Location = new System.Drawing.Point(116, 216);
			this.cboIraiKubun.Name = "cboIraiKubun";
			this.cboIraiKubun.Size = new System.Drawing.Size(240, 24);
			this.cboIraiKubun.SQL = null;
			this.cboIraiKubun.TabIndex = 1;
			this.cboIraiKubun.cbo.SelectionChangeCommitted += new System.EventHandler(this.cboIraiKubun_SelectedIndexChanged);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(816, 300);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 11;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// lblCyusyaku
			// 
			this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCyusyaku.Location = new System.Drawing.Point(4, 300);
			this.lblCyusyaku.Name = "lblCyusyaku";
			this.lblCyusyaku.Size = new System.Drawing.Size(620, 60);
			this.lblCyusyaku.TabIndex = 17;
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(632, 300);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 9;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(724, 300);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 10;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(116, 272);
			this.txtBikou.MaxLength = 200;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(780, 24);
			this.txtBikou.TabIndex = 8;
			this.txtBikou.Visible = false;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label19.ForeColor = System.Drawing.Color.Yellow;
			this.label19.Location = new System.Drawing.Point(4, 272);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(108, 24);
			this.label19.TabIndex = 16;
			this.label19.Text = "備　　考";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label19.Visible = false;
			// 
			// btCyusyaku
			// 
			this.btCyusyaku.Location = new System.Drawing.Point(632, 336);
			this.btCyusyaku.Name = "btCyusyaku";
			this.btCyusyaku.Size = new System.Drawing.Size(96, 24);
			this.btCyusyaku.TabIndex = 12;
			this.btCyusyaku.TabStop = false;
			this.btCyusyaku.Text = "注釈登録(&T)";
			this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
			// 
			// txtIraikasyosu
			// 
			this.txtIraikasyosu.Location = new System.Drawing.Point(100, 244);
			this.txtIraikasyosu.MaxLength = 5;
			this.txtIraikasyosu.Name = "txtIraikasyosu";
			this.txtIraikasyosu.Size = new System.Drawing.Size(76, 24);
			this.txtIraikasyosu.TabIndex = 5;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.Yellow;
			this.label7.Location = new System.Drawing.Point(4, 244);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(92, 24);
			this.label7.TabIndex = 15;
			this.label7.Text = "依頼箇所数";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(364, 216);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "世代番号";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtSedaiNo
			// 
			this.txtSedaiNo.Enabled = false;
			this.txtSedaiNo.Location = new System.Drawing.Point(444, 216);
			this.txtSedaiNo.MaxLength = 2;
			this.txtSedaiNo.Name = "txtSedaiNo";
			this.txtSedaiNo.Size = new System.Drawing.Size(32, 24);
			this.txtSedaiNo.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(4, 216);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(108, 24);
			this.label3.TabIndex = 14;
			this.label3.Text = "試験調査区分";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.Yellow;
			this.label8.Location = new System.Drawing.Point(672, 216);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(76, 24);
			this.label8.TabIndex = 3;
			this.label8.Text = "世　代";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtSedai
			// 
			this.txtSedai.Location = new System.Drawing.Point(752, 216);
			this.txtSedai.MaxLength = 10;
			this.txtSedai.Name = "txtSedai";
			this.txtSedai.Size = new System.Drawing.Size(140, 24);
			this.txtSedai.TabIndex = 4;
			// 
			// frmIraisu
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(906, 368);
			this.Controls.Add(this.txtSedai);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtSedaiNo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.txtIraikasyosu);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.btCyusyaku);
			this.Controls.Add(this.btNew);
			this.Controls.Add(this.lblCyusyaku);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.txtBikou);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.cboIraiKubun);
			this.Controls.Add(this.txtShiken);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.flxIchiran);
			this.Name = "frmIraisu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "依頼箇所数";
			this.Load += new System.EventHandler(this.frmIraisu_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	  private void frmIraisu_Load(object sender, System.EventArgs e)
	  {
	    // Only kanriCode "0" or "1" may edit; any other value disables every button that writes
	    // data, which leaves the form read-only.
	    switch (ineConfig.kanriCode)
	    {
	      case "0":
	      case "1":
	        break;
	      default:
	        btDelete.Enabled = false;
	        btInsert.Enabled = false;
	        btNew.Enabled    = false;
	        btCyusyaku.Enabled = false;
	        break;
	    }

	    // Forces generation names to upper case, so a typed "f3" is held as "F3" and matches the
	    // "F" prefix that btInsert_Click generates.
	    txtSedai.txt.CharacterCasing = CharacterCasing.Upper;

	    // 試験調査区分コンボセット
	    cboIraiKubun.setItemKbn(oraCn, ineKubun.iraiCode, "1");

	    // 世代番号 
	    SQL = "SELECT (COALESCE(MAX(sedaiNo), 0) + 1) AS sedaiNo";    
	    // Proposes the next generation number for the combo's code, ignoring rows with del_flag
	    // set. For example, a highest sedaiNo of 4 gives 5, and no rows gives 0 + 1 = 1.
	    SQL = SQL + "  FROM iraikasyo";
	    SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
	    SQL = SQL + "   AND kenteiCode = '" + cboIraiKubun.getCode() + "'";
	    SQL = SQL + "   AND del_flag = false";
	    sqlRet = oraCn.Select(SQL);
	    if (sqlRet == false) return;
	    // An aggregate without GROUP BY always returns one row, so reading without checking
	    // HasRows is sufficient here.
	    oraCn.DR.Read();
	    txtSedaiNo.Text = oraCn.DR["sedaiNo"].ToString();

	    setIchiran();
	    setCyusyaku();

	    // 試験調査区分にフォーカス設定
	    cboIraiKubun.Select();
	  }

	  private void btInsert_Click(object sender, System.EventArgs e)
	  {
	    // The three checks run in order, and the first empty field found gets the message and the
	    // focus.
	    if (cboIraiKubun.getCode().Equals(""))
	    {
	      errMsg("試験調査区分を入力してください。", "未入力");
	      cboIraiKubun.Focus();
	      return;
	    }

	    if (txtShiken.Text.Equals(""))
	    {
	      errMsg("年次を入力してください。", "未入力");
	      txtShiken.Focus();
	      return;
	    }

	    if (txtSedai.Text.Equals(""))
	    {
	      errMsg("世代を入力してください。", "未入力");
	      txtSedai.Focus();
	      return;
	    }

	    // An enabled combo means a new row, so the key has to be checked for duplicates; a
	    // disabled combo means an update of the row loaded by setData.
	    if (cboIraiKubun.Enabled == true)
	    {
	      // Looks for a live row with the same kenteiCode and sedaiNo, and any hit blocks the
	      // insert.
	      SQL = "SELECT ineCode";
	      SQL = SQL + "  FROM iraikasyo";
	      SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
	      SQL = SQL + "   AND kenteiCode = '" + cboIraiKubun.getCode() + "'";
	      SQL = SQL + "   AND sedaiNo    = '" + txtSedaiNo.Text.Replace("'", "''") + "'";
	      SQL = SQL + "   AND del_flag = false";
	      sqlRet = oraCn.Select(SQL);
	      if (sqlRet == false) return;
	      if (oraCn.DR.HasRows == true)
	      {
	        errMsg("試験調査区分・世代番号でデータが重複しています。\n", "重複");
	        cboIraiKubun.Focus();
	        return;
	      }
	      msgRet = MessageBox.Show("新規登録します。よろしいですか？", "確認",
	                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
	      if (msgRet == DialogResult.No) return; 
	    }
	    else
	    {
	      msgRet = MessageBox.Show("データの更新をします。よろしいですか？", "確認",
	                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
	      if (msgRet == DialogResult.No) return; 

	      // The update is a delete followed by a fresh insert. This DELETE has no del_flag
	      // condition, so it also removes flagged rows with the same key.
	      SQL = "DELETE FROM iraikasyo";
	      SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
	      SQL = SQL + "   AND kenteiCode = '" + cboIraiKubun.getCode() + "'";
	      SQL = SQL + "   AND sedaiNo    = '" + txtSedaiNo.Text.Replace("'", "''") + "'";
	      sqlCount = oraCn.Execute(SQL, true);
	      // A negative count stops the update. A count of zero passes, so the insert still runs
	      // when nothing was deleted.
	      if (sqlCount < 0) return;
	     
	    }

	    SQL = "INSERT INTO iraikasyo (ineCode, kenteiCode, sedaiNo, ikuseiNen, sedaimei, iraikasyosu)";
	    SQL = SQL + "               VALUES ('" + ineConfig.ineCode + "',";
	    SQL = SQL + "'" + cboIraiKubun.getCode() + "',";
	    // An empty field becomes SQL NULL instead of a quoted empty string. The request count
	    // below is handled the same way.
	    if (txtSedaiNo.Text == "")
	    {
	      SQL = SQL + "Null,";
	    }
	    else
	    {
	      SQL = SQL + "'" + txtSedaiNo.Text.Replace("'", "''") + "',";
	    }
	    SQL = SQL + "'" + txtShiken.Text.Replace("'", "''") + "',";
	    SQL = SQL + "'" + txtSedai.Text.Replace("'", "''") + "',";
	    if (txtIraikasyosu.Text == "")
	    {
	      SQL = SQL + "Null";
	    }
	    else
	    {
	      SQL = SQL + "'" + txtIraikasyosu.Text.Replace("'", "''") + "'";
	    }
	    SQL = SQL + ")";

	    sqlCount = oraCn.Execute(SQL);
	    // If fewer than one row is inserted, the method stops, and the grid and fields keep their
	    // current values.
	    if (sqlCount < 1) return;

	    setIchiran();

	    // Switches back to new-entry mode and proposes MAX+1 again, so the user can enter the next
	    // column straight away.
	    cboIraiKubun.Enabled = true;
	    cboIraiKubun_SelectedIndexChanged(null, null);   // 世代番号は MAX+1（更新後も）
	    // Advances the year by one, so 2020 becomes 2021. Convert.ToInt32 throws on text that is
	    // not a number.
	    txtShiken.Text  = "" + (Convert.ToInt32(txtShiken.Text) + 1);
	    // Derives the next generation name: an empty result from isCheck.getNumber gives "F1", and
	    // a result of "3" gives "F" + (3 + 1) = "F4".
	    if (isCheck.getNumber(txtSedai.Text).Equals(""))
	    {
	      txtSedai.Text = "F1";
	    }
	    else
	    {
	      txtSedai.Text  = "F" + (Convert.ToInt32(isCheck.getNumber(txtSedai.Text)) + 1);
	    }
	    txtIraikasyosu.Text = "";
	    txtBikou.Text = "";

	    // 依頼箇所数にフォーカス
	    txtIraikasyosu.Focus();
	  }

		/// <summary>
		/// Rebuilds the grid from scratch in two passes. The first pass creates the columns, and
		/// the second fills one hidden row and one visible row per kenteiCode.
		/// </summary>
		private void setIchiran()
		{
			String kenteiBak;                    // 検定機関コードブレイク用
	    ineKubun  muKbn = new ineKubun(oraCn);
	    ineHinsyuData hin = new ineHinsyuData(oraCn);
	    checkDate     cd  = new checkDate();

	    // フレックスクリア
	    flxIchiran.Rows.Count = 2;
			flxIchiran.Cols.Count = 3;
	    flxIchiran.Rows[0].AllowMerging = true;
	    flxIchiran.Rows[1].AllowMerging = true;
			flxIchiran.Cols[0].Width = 50;
			flxIchiran.Cols[1].Width = 140;
			flxIchiran.Cols[2].Width = 0;
	    flxIchiran.Cols[0].AllowMerging = true;

			// The same caption is written to columns 0 and 1 so that free merging joins them into
			// one header cell.
			flxIchiran[0, 0] = "年　次";
			flxIchiran[0, 1] = "年　次";
			flxIchiran[1, 0] = "世　代";
			flxIchiran[1, 1] = "世　代";

	    // Each distinct year and generation pair, ordered by year, becomes one data column.
	    SQL = "SELECT ineCode, ikuseiNen, sedaimei";
	    SQL = SQL + "  FROM iraikasyo";
	    SQL = SQL + " WHERE ineCode   = '" + ineConfig.ineCode + "'";
	    SQL = SQL + "   AND del_flag = false";
	    SQL = SQL + " GROUP BY ineCode, ikuseiNen ,sedaimei";
	    SQL = SQL + " ORDER BY ikuseiNen";
	    sqlRet = oraCn.Select(SQL);
	    if (sqlRet == false) return;
	    System.Data.Odbc.OdbcDataReader dr = oraCn.DR;

	    while (dr.Read())
	    {
	      flxIchiran.Cols.Add();
	      flxIchiran.Cols[flxIchiran.Cols.Count-1].TextAlign      = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
	      flxIchiran.Cols[flxIchiran.Cols.Count-1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
	      flxIchiran.Cols[flxIchiran.Cols.Count - 1].Width = 45;
	      // The header shows cd.wareki, the converted year text. The matching loop below compares
	      // against this same text.
	      cd.setYYYY(dr["ikuseiNen"].ToString());
	      flxIchiran[0, flxIchiran.Cols.Count-1] = cd.wareki;
	      flxIchiran[1, flxIchiran.Cols.Count-1] = dr["sedaimei"].ToString();
	    }

	    SQL = "SELECT ineCode, kenteiCode, sedaiNo, ikuseiNen, sedaimei,";
	    SQL = SQL + "       iraikasyosu";
	    SQL = SQL + "  FROM iraikasyo";
	    SQL = SQL + " WHERE ineCode   = '" + ineConfig.ineCode + "'";
	    SQL = SQL + "   AND del_flag = false";
	    // Sorting by kenteiCode first lets the loop start a new pair of rows each time the code
	    // changes.
	    SQL = SQL + " ORDER BY ineCode, kenteiCode, sedaiNo, ikuseiNen, sedaimei";
	    sqlRet = oraCn.Select(SQL);
	    if (sqlRet == false) return;
	    dr = oraCn.DR;
	    kenteiBak  = "";
	    while (dr.Read())
	    {
		    if (! kenteiBak.Equals(dr["kenteiCode"].ToString())) 
	      {
		      // Adds a zero-height row, which holds each column's sedaiNo, and a visible row,
		      // which holds the counts. setData reads the hidden row as Row-1.
		      flxIchiran.Rows.Count += 2;
		      flxIchiran.Rows[(flxIchiran.Rows.Count - 2)].Height = 0;
		      flxIchiran[(flxIchiran.Rows.Count - 1), 0] = "配布数";
		      flxIchiran[(flxIchiran.Rows.Count - 2), 0] = "配布数";
		      flxIchiran[(flxIchiran.Rows.Count - 1), 1] = muKbn.getCode(ineKubun.iraiCode, dr["kenteiCode"].ToString());
	        flxIchiran[(flxIchiran.Rows.Count - 1), 2] = dr["kenteiCode"].ToString();
		      kenteiBak = dr["kenteiCode"].ToString();
			  }
	      cd.setYYYY(dr["ikuseiNen"].ToString());
		    // Searches the data columns for the one whose header year and generation equal this
		    // record's values, writes into it and stops.
		    for (int i = 3; i < flxIchiran.Cols.Count; i++) 
	      {
			    if (cd.wareki.Equals(flxIchiran[0, i].ToString()) == true &&
	            dr["sedaimei"].ToString().Equals(flxIchiran[1, i].ToString()) == true)
				  {
	          flxIchiran[(flxIchiran.Rows.Count - 2), i] = dr["sedaiNo"].ToString();
	          flxIchiran[(flxIchiran.Rows.Count - 1), i] = dr["iraikasyosu"].ToString();
	          break;
				  }
			  }
		  }
	    flxIchiran.Select(0,0);
		}

	  private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
	  {
	    setDataClear();
	    setData();
	  }

	  private void flxIchiran_KeyDown(object sender, KeyEventArgs e)
	  {
	    if (e.KeyCode == Keys.Enter)
	    {
	      setDataClear();
	      setData();
	    }
	  }

	  private void setData()
	  {
	    String kenteiCode = "";
	    int    sedaiNo = 0;

	    // フレックスにデータがあるかチェック
	    setDataClear();
	    // Clicks on header rows, on label columns or on the first hidden row load nothing, and the
	    // form stays cleared.
	    if (flxIchiran.Col < 3 || flxIchiran.Row < 3) return;
	    
	    kenteiCode = flxIchiran[flxIchiran.Row, 2].ToString();
	    // The sedaiNo comes from the hidden row just above the clicked count row, in the same
	    // column.
	    sedaiNo    = Convert.ToInt32(flxIchiran[flxIchiran.Row-1, flxIchiran.Col]);

	    // データを取得する。
	    SQL = "SELECT ineCode, kenteiCode, sedaiNo, ikuseiNen, sedaimei,";
	    SQL = SQL + "       iraikasyosu";
	    SQL = SQL + "  FROM iraikasyo";
	    SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
	    SQL = SQL + "   AND kenteiCode = '" + kenteiCode + "'";
	    SQL = SQL + "   AND sedaiNo    =  " + sedaiNo ;
	    SQL = SQL + "   AND del_flag = false";
	    sqlRet = oraCn.Select(SQL);
	    if (sqlRet == false || oraCn.DR.HasRows == false) return;
	    System.Data.Odbc.OdbcDataReader dr = oraCn.DR;
		  dr.Read();

	    cboIraiKubun.setCode(dr["kenteiCode"].ToString());
	    // Disabling the combo puts btInsert_Click into update mode for this key.
	    cboIraiKubun.Enabled = false;
	    txtSedaiNo.Text    = dr["sedaiNo"].ToString();
	    txtShiken.Text     = dr["ikuseiNen"].ToString();
	    txtSedai.Text      = dr["sedaimei"].ToString();
	    txtIraikasyosu.Text = dr["iraikasyosu"].ToString();

	    cboIraiKubun.Enabled = false;
	    txtSedaiNo.Enabled   = false;
	    txtShiken.Focus();
	  }

	  private void setDataClear()
	  {
	    String kenteiCode = "";

	    // フレックスから試験調査区分コードを取得
	    try
	    {
	      cboIraiKubun.setCode(flxIchiran[flxIchiran.Row, 2].ToString());
	    }
	    catch
	    {
	      cboIraiKubun.setCode("1");
	    }

	    kenteiCode = cboIraiKubun.getCode();
	    txtSedaiNo.Text = "";
	    // 世代番号をセット
	    SQL = "SELECT (COALESCE(MAX(sedaiNo), 0) + 1) AS sedaiNo";    
	    SQL = SQL + "  FROM iraikasyo";
	    SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
	    SQL = SQL + "   AND kenteiCode = '" + kenteiCode + "'";
	    SQL = SQL + "   AND del_flag = false";
	    sqlRet = oraCn.Select(SQL);
	    if (sqlRet == false) return;
	    // Checks for a row before reading, even though the aggregate query always returns one.
	    if (oraCn.DR.HasRows == true)
	    {
	      oraCn.DR.Read();
	      txtSedaiNo.Text = oraCn.DR["sedaiNo"].ToString();
	    }
	    else
	    {
	      txtSedaiNo.Text = "";
	    }

	    // Re-enables the combo, which returns btInsert_Click to new-entry mode.
	    cboIraiKubun.Enabled = true;
	    txtShiken.Text     = "";
	    txtSedai.Text      = "";
	    txtIraikasyosu.Text = "";
	    txtBikou.Text      = "";
	  }

	  private void btNew_Click(object sender, System.EventArgs e)
	  {
	    setDataClear();
	  }

	  private void btDelete_Click(object sender, System.EventArgs e)
	  {
	    msgRet = MessageBox.Show("データの削除をします。よろしいですか？", "確認",
	                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
	    if (msgRet == DialogResult.No) return; 

	    // Removes the matching rows outright instead of setting del_flag. The count is not
	    // checked, and the grid and fields are refreshed either way.
	    SQL = "DELETE FROM iraikasyo";
	    SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
	    SQL = SQL + "   AND kenteiCode = '" + cboIraiKubun.getCode() + "'";
	    SQL = SQL + "   AND sedaiNo    = '" + txtSedaiNo.Text.Replace("'", "''") + "'";
	    sqlCount = oraCn.Execute(SQL);

	    setIchiran();
	    setDataClear();
	  }

	  private void btCyusyaku_Click(object sender, System.EventArgs e)
	  {
	    frmCyusyaku f = new frmCyusyaku(oraCn, ineConfig, hyoCode, hyoGroup);
	    // Modal, so the notes are reloaded only after the dialog has closed and any edits are
	    // saved.
	    f.ShowDialog();
	    setCyusyaku();
	  }

	  private void setCyusyaku()
	  {
	    // Clearing first means a failed or empty query leaves the label blank and no stale notes
	    // remain.
	    lblCyusyaku.Text = "";

	    // 注釈文のセット
	    SQL = "SELECT k.item, b.bunsyo";
	    SQL = SQL + "  FROM bunsyo b,";
	    SQL = SQL + "       kubun  k";
	    SQL = SQL + " WHERE b.ineCode    =    '" + ineConfig.ineCode + "'";
	    SQL = SQL + "   AND b.hyoCode    =    '" + hyoCode + "'";
	    SQL = SQL + "   AND b.hyoGroup   =    '" + hyoGroup + "'";
	    // Selects notes whose code starts with B1 and joins them to kubun entries of type C002 for
	    // their headings.
	    SQL = SQL + "   AND b.bunSyocode LIKE 'B1%'";
	    SQL = SQL + "   AND k.kubun      =    'C002'";
	    SQL = SQL + "   AND b.bunSyocode =    k.code";
	    SQL = SQL + "   AND b.del_flag = false";
	    SQL = SQL + "   AND k.del_flag = false";
	    SQL = SQL + " ORDER BY bunSyono";
	    sqlRet = oraCn.Select(SQL);
	    if (sqlRet == false || oraCn.DR.HasRows == false) return;

	    while (oraCn.DR.Read())
	    {
	      // Each note adds two lines, its heading and then its text.
	      lblCyusyaku.Text = lblCyusyaku.Text + oraCn.DR["item"].ToString() + "\n";
	      lblCyusyaku.Text = lblCyusyaku.Text + oraCn.DR["bunsyo"].ToString() + "\n";
	    }
	  }

	  /// <summary>
	  /// Wired to SelectionChangeCommitted, so it runs only when the user commits a choice.
	  /// btInsert_Click also calls it with null arguments, which it never reads.
	  /// </summary>
	  private void cboIraiKubun_SelectedIndexChanged(object sender, System.EventArgs e)
	  {
	    // 世代番号をセット
	    SQL = "SELECT (COALESCE(MAX(sedaiNo), 0) + 1) AS sedaiNo";    
	    SQL = SQL + "  FROM iraikasyo";
	    SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
	    SQL = SQL + "   AND kenteiCode = '" + cboIraiKubun.getCode() + "'";
	    SQL = SQL + "   AND del_flag = false";
	    sqlRet = oraCn.Select(SQL);
	    if (sqlRet == false) return;
	    oraCn.DR.Read();
	    txtSedaiNo.Text = oraCn.DR["sedaiNo"].ToString();
	  }
	}
}

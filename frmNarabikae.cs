/*
 * Keeps an ordered list of sortHinsyu rows for the configured ineCode and the current hyoGroup.
 * Users add the entry picked in cboHinsyu or delete the selected grid row. On load, and after the
 * group is switched through frmTitle, the form first makes sure a sortNo 0 row exists whose
 * hikakuCode is the form's own ineCode, then refills the grid with setIchiran and the subtitle
 * with setTitle. Insert and delete read grid cells, so they depend on setIchiran's column layout:
 * 0 holds hikakuCode, 1 sortNo, 2 the name.
 */
namespace winIneDB {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using C1.Win.C1FlexGrid;

	/// <summary>
	/// frmNarabikae の概要の説明です。
	/// </summary>
	public class frmNarabikae : winIneDB.usFrmBase {
		private string hyoCode = ineKubun.frmNarabikaeCode;
		/// <summary>
		/// Starts as "01" and is replaced only by the value frmTitle returns; every query filters
		/// on it, and cboHinsyu is given the same value whenever it changes.
		/// </summary>
		private string hyoGroup = "01";
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Insert reads its hinsyu and ineCode properties and writes them into grid columns 2 and
		/// 0.
		/// </summary>
		private winIneDB.usCboHinsyu cboHinsyu;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblSubTitle;
		private System.Windows.Forms.Button btChgHyo;

		public frmNarabikae(winIneDB.PgConnect oraCn, winIneDB.ineConfigData ineConfig) : base(oraCn, ineConfig) {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNarabikae));
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.btInsert = new System.Windows.Forms.Button();
            this.cboHinsyu = new winIneDB.usCboHinsyu();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.btChgHyo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(274, 282);
            this.btClose.TabIndex = 4;
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxIchiran.ColumnInfo = "3,0,0,0,0,85,Columns:0{Width:4;TextAlignFixed:CenterCenter;}\t1{Width:25;Caption:" +
    "\"No.\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t2{Width:151;Caption:\"" +
    "品 種 名\";TextAlignFixed:CenterCenter;}\t";
            this.flxIchiran.ExtendLastCol = true;
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.Location = new System.Drawing.Point(4, 85);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxIchiran.Size = new System.Drawing.Size(356, 156);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("flxIchiran.Styles"));
            this.flxIchiran.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(4, 245);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "品 種 名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(96, 281);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(84, 28);
            this.btDelete.TabIndex = 2;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(184, 281);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(84, 28);
            this.btInsert.TabIndex = 3;
            this.btInsert.Text = "追 加(&I)";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // cboHinsyu
            // 
            this.cboHinsyu.hinsyu = "";
            this.cboHinsyu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboHinsyu.ineCode = "";
            this.cboHinsyu.Location = new System.Drawing.Point(120, 249);
            this.cboHinsyu.Name = "cboHinsyu";
            this.cboHinsyu.Size = new System.Drawing.Size(232, 24);
            this.cboHinsyu.TabIndex = 1;
            this.cboHinsyu.Tag = "";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(344, 40);
            this.label2.TabIndex = 6;
            this.label2.Text = "「生産力検定試験」、「搗精・食味試験」、「抵抗性試験」の表示順および優先される収量比の品種が、登録順に設定されます";
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.BackColor = System.Drawing.Color.White;
            this.lblSubTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSubTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSubTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSubTitle.Location = new System.Drawing.Point(4, 11);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(252, 24);
            this.lblSubTitle.TabIndex = 35;
            this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btChgHyo
            // 
            this.btChgHyo.Location = new System.Drawing.Point(262, 10);
            this.btChgHyo.Name = "btChgHyo";
            this.btChgHyo.Size = new System.Drawing.Size(96, 28);
            this.btChgHyo.TabIndex = 34;
            this.btChgHyo.TabStop = false;
            this.btChgHyo.Text = "表の切替(&H)";
            this.btChgHyo.Click += new System.EventHandler(this.btChgHyo_Click);
            // 
            // frmNarabikae
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(364, 318);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.btChgHyo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboHinsyu);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btInsert);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flxIchiran);
            this.Name = "frmNarabikae";
            this.Text = "表示順の指定";
            this.Load += new System.EventHandler(this.frmNarabikae_Load);
            this.Controls.SetChildIndex(this.btClose, 0);
            this.Controls.SetChildIndex(this.flxIchiran, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btInsert, 0);
            this.Controls.SetChildIndex(this.btDelete, 0);
            this.Controls.SetChildIndex(this.cboHinsyu, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btChgHyo, 0);
            this.Controls.SetChildIndex(this.lblSubTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void frmNarabikae_Load(object sender, System.EventArgs e) {
			// Leaves only the fixed header row, replacing the two rows set in the designer; data
			// rows therefore start at index 1.
			this.flxIchiran.Rows.Count = 1;
			// Hides the hikakuCode column; its cells are still read by the duplicate check in
			// btInsert_Click.
			this.flxIchiran.Cols[ 0 ].Width = 0;
			this.flxIchiran.Select(0, 0);

			// The combo gets the same connection and keys as the form before the user can pick
			// anything.
			this.cboHinsyu.setOraCn(this.oraCn);
			this.cboHinsyu.hyoCode = this.hyoCode;
			this.cboHinsyu.hyoGroup = this.hyoGroup;
			this.cboHinsyu.ineCode = this.ineConfig.ineCode;

			//----------------------------------------------------------------------
			// 表示順に新規に登録するレコードを作成する。
			//----------------------------------------------------------------------
			this.SQL	=  "SELECT ineCode";
			this.SQL +=  "  FROM sortHinsyu";
			// Looks for the form's own row, where hikakuCode equals ineCode; if none exists, one
			// is inserted below with sortNo 0 so it lists first and added entries number from 1.
			this.SQL	=  this.SQL + " WHERE ineCode    = '" + sqlStr(this.ineConfig.ineCode) + "'";
			this.SQL	=  this.SQL + "   AND hyoGroup   = '" + sqlStr(this.hyoGroup)           + "'";
			this.SQL	=  this.SQL + "   AND hikakuCode = '" + sqlStr(this.ineConfig.ineCode)  + "'";
			this.SQL	+=  "   AND del_flag = false";
			this.sqlRet = this.oraCn.Select(this.SQL);
			// A failed query leaves the grid and subtitle unloaded.
			if(this.sqlRet != true){
				return;
			}
			if(this.oraCn.DR.HasRows == false){
				this.SQL	=  "INSERT INTO sortHinsyu (ineCode, hyoGroup, sortNo, hikakuCode)";
				this.SQL	=  this.SQL + "     VALUES ('" + sqlStr(this.ineConfig.ineCode) + "',";
				this.SQL	=  this.SQL + "             '" + sqlStr(this.hyoGroup)          + "',";
				this.SQL	=  this.SQL + "             '" + "0"                    + "',";
				this.SQL	=  this.SQL + "             '" + sqlStr(this.ineConfig.ineCode) + "')";
				this.sqlCount = this.oraCn.Execute(this.SQL);
				// If the insert affects no row, loading stops here with an empty grid.
				if(this.sqlCount < 1){
					return;
				}
			}

			//----------------------------------------------------------------------
			// 表示順一覧
			//----------------------------------------------------------------------
			this.setIchiran();

			//----------------------------------------------------------------------
			// 表題の設定
			//----------------------------------------------------------------------
			this.setTitle();
		}

		/// <summary>
		/// 表示順登録時のイベントハンドラ
		/// </summary>
		private void btInsert_Click(object sender, System.EventArgs e) {
			string wSortNo;
			int i;

			// 品種名入力チェック
			if(this.cboHinsyu.hinsyu.Equals("")){
				MessageBox.Show("品種名を入力してください。", "未入力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.cboHinsyu.Focus();
				return;
			}

			// 自身のデータの場合は登録不可
			if(this.cboHinsyu.ineCode.Equals(this.ineConfig.ineCode)){
				// The form's own code is already the sortNo 0 row created at load, so picking it
				// again is refused.
				MessageBox.Show(this.cboHinsyu.hinsyu + "は登録できません。", "未入力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.cboHinsyu.Focus();
				return;
			}

			// 登録済み品種データの場合は登録不可
			for(i=1; i<this.flxIchiran.Rows.Count; i++){
				if(this.flxIchiran[i,0].ToString().Equals(this.cboHinsyu.ineCode)){
					MessageBox.Show("入力した品種はすでに登録されています。", "未入力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.cboHinsyu.Focus();
					return;
				}
			}

			//----------------------------------------------------------------------
			// チェック終了し表示順登録へ
			//----------------------------------------------------------------------
			this.SQL	=  "SELECT (COALESCE(MAX(sortNo), 0) + 1) AS sortNo";
			this.SQL	+=  "  FROM sortHinsyu";
			this.SQL	=  this.SQL + " WHERE ineCode    = '" + sqlStr(this.ineConfig.ineCode) + "'";
			this.SQL	=  this.SQL + "   AND hyoGroup   = '" + sqlStr(this.hyoGroup)          + "'";
			this.SQL	+=  "   AND del_flag = false";
			this.sqlRet = this.oraCn.Select(this.SQL);
			if(this.sqlRet != true || this.oraCn.DR.HasRows == false){
				return;
			}
			this.oraCn.DR.Read();
			// Kept as text because it goes straight into a quoted SQL literal and a grid cell.
			wSortNo = this.oraCn.DR["sortNo"].ToString();

			this.SQL	=  "INSERT INTO sortHinsyu (ineCode, hyoGroup, sortNo, hikakuCode)";
			this.SQL	=  this.SQL + "     VALUES ('" + sqlStr(this.ineConfig.ineCode) + "',";
			this.SQL	=  this.SQL + "             '" + sqlStr(this.hyoGroup)          + "',";
			this.SQL	=  this.SQL + "             '" + sqlStr(wSortNo)                + "',";
			this.SQL	=  this.SQL + "             '" + sqlStr(this.cboHinsyu.ineCode) + "')";
			this.sqlCount = this.oraCn.Execute(this.SQL);
			if(this.sqlCount < 1){
				return;
			}

			//----------------------------------------------------------------------
			// 明細データ追加
			//----------------------------------------------------------------------
			this.flxIchiran.Rows.Add();
			// Appending is enough without a reload, because the new sortNo is the largest and so
			// matches the ORDER BY position.
			this.flxIchiran[ this.flxIchiran.Rows.Count - 1, 0 ] = this.cboHinsyu.ineCode;
			this.flxIchiran[ this.flxIchiran.Rows.Count - 1, 1 ] = wSortNo;
			this.flxIchiran[ this.flxIchiran.Rows.Count - 1, 2 ] = this.cboHinsyu.hinsyu;

			//----------------------------------------------------------------------
			// 入力欄初期化
			//----------------------------------------------------------------------
			this.cboHinsyu.hinsyu = "";
			// Clearing hinsyu means the empty-name check above blocks a repeat insert until a new
			// entry is picked.
			this.cboHinsyu.Focus();
		}

		//==============================================================================
		/// <summary>
		/// 表示順使用品種一覧のセット
		/// </summary>
		//==============================================================================
		private void setIchiran() {
			int i;
			
			// Used to look up the name shown in column 2 for each hikakuCode.
			ineHinsyuData ineHinsyuData = new ineHinsyuData(this.oraCn);

			this.SQL	=  "SELECT sortNo, hikakuCode";
			this.SQL	+=  "  FROM sortHinsyu";
			this.SQL	=  this.SQL + " WHERE ineCode    = '" + sqlStr(this.ineConfig.ineCode) + "'";
			this.SQL	=  this.SQL + "   AND hyoGroup   = '" + sqlStr(this.hyoGroup)           + "'";
			this.SQL	+=  "   AND del_flag = false";
			this.SQL	+=  " ORDER BY sortNo";
			// The grid is cleared before querying, so a failed select leaves it empty rather than
			// stale.
			this.flxIchiran.Rows.Count = 1;
			// Reads through DR2 while getHinmei is called for each row inside the loop.
			this.sqlRet = this.oraCn.Select2(this.SQL);
			if(this.sqlRet != true){
				return;
			}
			// i follows the index of the row just added, so the first record lands in row 1 below
			// the header.
			i = 0;
			while(this.oraCn.DR2.Read()){
				this.flxIchiran.Rows.Add();
				i = i + 1;
				this.flxIchiran[ i, 0 ] = this.oraCn.DR2["hikakuCode"].ToString();
				this.flxIchiran[ i, 1 ] = this.oraCn.DR2["sortNo"].ToString();
				this.flxIchiran[ i, 2 ] = ineHinsyuData.getHinmei(this.oraCn.DR2["hikakuCode"].ToString());
			}
			this.flxIchiran.Select(0, 0);
			this.cboHinsyu.Focus();
		}

		//==============================================================================
		/// <summary>
		/// 表示順登録データ削除時のイベントハンドラ
		/// </summary>
		//==============================================================================
		private void btDelete_Click(object sender, System.EventArgs e) {
			// Row 0 is the header and a negative value means nothing is selected; both are
			// ignored.
			if(this.flxIchiran.Row <= 0){
				return;
			}
			this.SQL	=  "DELETE FROM sortHinsyu";
			this.SQL	=  this.SQL + " WHERE ineCode  = '" + sqlStr(this.ineConfig.ineCode)              + "'";
			this.SQL	=  this.SQL + "   AND hyoGroup = '" + sqlStr(this.hyoGroup)                       + "'";
			// Matches every row in this ineCode and hyoGroup whose sortNo equals the selected
			// row's column 1 value.
			this.SQL	=  this.SQL + "   AND sortNo   = '" + sqlStr(this.flxIchiran[ this.flxIchiran.Row, 1 ]) + "'";
			this.sqlCount = this.oraCn.Execute(this.SQL);
			// Only a negative count stops here; a count of zero still removes the grid row below.
			if(this.sqlCount < 0){
				return;
			}

			//----------------------------------------------------------------------
			// 明細データ削除
			//----------------------------------------------------------------------
			this.flxIchiran.Rows.Remove( this.flxIchiran.Row );
			// Focus returns to the combo so another entry can be typed at once.
			this.cboHinsyu.Focus();
		}

		/// <summary>
		/// 表示順と表の組み合わせを切り替える時のイベントハンドラ
		/// </summary>
		private void btChgHyo_Click(object sender, System.EventArgs e) {
			// The dialog opens modally with the current group; the chosen group is read after it
			// closes.
			frmTitle frmTitle = new frmTitle(this.oraCn, this.ineConfig, this.hyoCode, this.hyoGroup);
			frmTitle.ShowDialog();
			this.hyoGroup = frmTitle.getHyoGroup();

			this.cboHinsyu.hyoGroup = this.hyoGroup;
			// Resets the combo's code to the form's own code, so no earlier pick carries over into
			// the new group.
			this.cboHinsyu.ineCode = this.ineConfig.ineCode;

			//----------------------------------------------------------------------
			// 表示順に新規に登録するレコードを作成する。
			//----------------------------------------------------------------------
			this.SQL	=  "SELECT ineCode";
			this.SQL	+=  "  FROM sortHinsyu";
			// Same own-row check and sortNo 0 insert as at load, now for the newly chosen group.
			this.SQL	=  this.SQL + " WHERE ineCode    = '" + sqlStr(this.ineConfig.ineCode) + "'";
			this.SQL	=  this.SQL + "   AND hyoGroup   = '" + sqlStr(this.hyoGroup)           + "'";
			this.SQL	=  this.SQL + "   AND hikakuCode = '" + sqlStr(this.ineConfig.ineCode)  + "'";
			this.SQL	+=  "   AND del_flag = false";
			this.sqlRet = this.oraCn.Select(this.SQL);
			if(this.sqlRet != true){
				return;
			}
			if(this.oraCn.DR.HasRows == false){
				this.SQL	=  "INSERT INTO sortHinsyu (ineCode, hyoGroup, sortNo, hikakuCode)";
				this.SQL	=  this.SQL + "     VALUES ('" + sqlStr(this.ineConfig.ineCode) + "',";
				this.SQL	=  this.SQL + "             '" + sqlStr(this.hyoGroup)          + "',";
				this.SQL	=  this.SQL + "             '" + "0"                    + "',";
				this.SQL	=  this.SQL + "             '" + sqlStr(this.ineConfig.ineCode) + "')";
				this.sqlCount = this.oraCn.Execute(this.SQL);
				if(this.sqlCount < 1){
					return;
				}
			}

			//----------------------------------------------------------------------
			// 表示順一覧
			//----------------------------------------------------------------------
			this.setIchiran();

			//----------------------------------------------------------------------
			// 表題の設定
			//----------------------------------------------------------------------
			this.setTitle();
		}

		//==============================================================================
		/// <summary>
		/// 表題のセット
		/// </summary>
		//==============================================================================
		private void setTitle() {
			// Cleared first because the title is appended with +=.
			this.lblSubTitle.Text = "";
			// This frmTitle is never shown; it is created only to produce the title text for the
			// current hyoCode and hyoGroup.
			frmTitle frmTitle = new frmTitle(this.oraCn, this.ineConfig, this.hyoCode, this.hyoGroup);
			this.lblSubTitle.Text += frmTitle.setTitle();
		}

		//==============================================================================
		/// <summary>
		/// SQL文字列リテラル用のエスケープ
		/// </summary>
		//==============================================================================
		private static string sqlStr(object value) {
			// Convert.ToString turns null into an empty string, and each single quote is doubled
			// so the value fits inside '...' literals; for example a'b becomes a''b.
			return Convert.ToString(value).Replace("'", "''");
		}
	}
}

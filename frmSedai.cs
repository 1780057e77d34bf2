/*
 * Keeps records in the senbatsu table for the configured ineCode, each keyed by a kind code ('2'
 * for 栽植 or '6' for 選抜) and a generation number (sedaiNo), and shows them in a grid. The grid is
 * transposed so that each column is one year and generation name. On load, the form sets
 * permissions, the next free number and the grid headings, then fills the grid and the annotation
 * label. Selecting a data cell runs setDataClear and then setData, which copy one record into the
 * inputs and disable both radio buttons. btInsert_Click and btDelete_Click read that disabled
 * state and the radio choice to pick the record they write or remove. All SQL text is built into
 * the shared SQL field and passes values through sqlEscape.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// Uses oraCn, ineConfig, SQL, sqlRet, sqlCount, msgRet, errMsg and btClose without declaring
	/// them, so these come from usFrmSubBase and are shared by every method below.
	/// </summary>
	public class frmSedai : usFrmSubBase
	{
		const string hyoCode = "0004";
		/// <summary>
		/// Passed with hyoCode to frmCyusyaku and used as a filter in setCyusyaku, so both read the
		/// same annotation group.
		/// </summary>
		string hyoGroup      = "01";
		/// <summary>
		/// Row layout set in frmSedai_Load: 0 year, 1 generation name, 2 hidden 栽植 sedaiNo, 3-5 栽植
		/// counts, 6 hidden 選抜 sedaiNo, 7-9 選抜 counts, 10 remarks; columns 0-1 hold headings and
		/// data starts at column 2.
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
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Disabled in the designer, so it is only filled by code: by the MAX+1 queries or from a
		/// loaded record. Together with the selected kind it is the key used for insert and delete.
		/// </summary>
		private usTextNumber txtSedaiNo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label8;
		private usTextJpn txtSedai;
		/// <summary>
		/// Besides choosing the kind, the Enabled state of these two buttons tells new entry
		/// (enabled) from editing a loaded record (disabled).
		/// </summary>
		private System.Windows.Forms.RadioButton rbSaisyoku;
		private System.Windows.Forms.RadioButton rbSenbatsu;
		private usTextJpn txtKotaisu;
		private usTextJpn txtKeitougun;
		private usTextJpn txtKeitousu;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent has to run here before frmSedai_Load touches any control.
		/// </summary>
		public frmSedai(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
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
			this.btNew = new System.Windows.Forms.Button();
			this.lblCyusyaku = new System.Windows.Forms.Label();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.txtBikou = new usTextJpn();
			this.label19 = new System.Windows.Forms.Label();
			this.btCyusyaku = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtSedaiNo = new usTextNumber();
			this.label3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtSedai = new usTextJpn();
			this.rbSenbatsu = new System.Windows.Forms.RadioButton();
			this.rbSaisyoku = new System.Windows.Forms.RadioButton();
			this.txtKotaisu = new usTextJpn();
			this.txtKeitougun = new usTextJpn();
			this.txtKeitousu = new usTextJpn();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(816, 336);
			this.btClose.TabIndex = 14;
			this.btClose.Visible = true;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
			this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.Cols = new C1.Win.C1FlexGrid.ColumnCollection(3, 2, 0, 0, 0, 80, "0{Width:78;Caption:\"年次\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t1{Width:80;Caption:\"年次\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t");
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 36);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 4;
			this.flxIchiran.Rows.Fixed = 2;
			this.flxIchiran.Size = new System.Drawing.Size(896, 172);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Control;Border:" +
				"Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige" +
				";}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandT" +
				"otal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
				"al5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.flxIchiran.TabIndex = 0;
			this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
			this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
			// 
			// txtShiken
			// 
			this.txtShiken.Location = new System.Drawing.Point(444, 216);
			this.txtShiken.MaxLength = 4;
			this.txtShiken.Name = "txtShiken";
			this.txtShiken.Size = new System.Drawing.Size(100, 24);
			this.txtShiken.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(364, 216);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 24);
			this.label2.TabIndex = 23;
			this.label2.Text = "年　次";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(816, 300);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 12;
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
			this.lblCyusyaku.TabIndex = 22;
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(632, 300);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 10;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(724, 300);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 11;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(120, 272);
			this.txtBikou.MaxLength = 200;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(780, 24);
			this.txtBikou.TabIndex = 9;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label19.ForeColor = System.Drawing.Color.Yellow;
			this.label19.Location = new System.Drawing.Point(4, 272);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 24);
			this.label19.TabIndex = 21;
			this.label19.Text = "備　　考";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btCyusyaku
			// 
			this.btCyusyaku.Location = new System.Drawing.Point(632, 336);
			this.btCyusyaku.Name = "btCyusyaku";
			this.btCyusyaku.Size = new System.Drawing.Size(96, 24);
			this.btCyusyaku.TabIndex = 13;
			this.btCyusyaku.TabStop = false;
			this.btCyusyaku.Text = "注釈登録(&T)";
			this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(244, 244);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(92, 24);
			this.label4.TabIndex = 19;
			this.label4.Text = "系 統 数";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.label7.TabIndex = 18;
			this.label7.Text = "系統群数";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label9.ForeColor = System.Drawing.Color.Yellow;
			this.label9.Location = new System.Drawing.Point(484, 244);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(92, 24);
			this.label9.TabIndex = 20;
			this.label9.Text = "個 体 数";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(244, 216);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 24);
			this.label1.TabIndex = 16;
			this.label1.Text = "世代番号";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtSedaiNo
			// 
			this.txtSedaiNo.Enabled = false;
			this.txtSedaiNo.Location = new System.Drawing.Point(324, 216);
			this.txtSedaiNo.MaxLength = 2;
			this.txtSedaiNo.Name = "txtSedaiNo";
			this.txtSedaiNo.Size = new System.Drawing.Size(32, 24);
			this.txtSedaiNo.TabIndex = 3;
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
			this.label3.TabIndex = 15;
			this.label3.Text = "栽植選抜区分";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.Yellow;
			this.label8.Location = new System.Drawing.Point(552, 216);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(76, 24);
			this.label8.TabIndex = 17;
			this.label8.Text = "世　代";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtSedai
			// 
			this.txtSedai.Location = new System.Drawing.Point(632, 216);
			this.txtSedai.MaxLength = 10;
			this.txtSedai.Name = "txtSedai";
			this.txtSedai.Size = new System.Drawing.Size(108, 24);
			this.txtSedai.TabIndex = 5;
			// 
			// rbSaisyoku
			// 
			this.rbSaisyoku.Checked = true;
			this.rbSaisyoku.Location = new System.Drawing.Point(120, 216);
			this.rbSaisyoku.Name = "rbSaisyoku";
			this.rbSaisyoku.Size = new System.Drawing.Size(52, 20);
			this.rbSaisyoku.TabIndex = 1;
			this.rbSaisyoku.TabStop = true;
			this.rbSaisyoku.Tag = "2";
			this.rbSaisyoku.Text = "栽植";
			this.rbSaisyoku.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbSaisyoku_KeyDown);
			this.rbSaisyoku.CheckedChanged += new System.EventHandler(this.rbSaisyoku_CheckedChanged);
			// 
			// rbSenbatsu
			// 
			this.rbSenbatsu.Location = new System.Drawing.Point(176, 216);
			this.rbSenbatsu.Name = "rbSenbatsu";
			this.rbSenbatsu.Size = new System.Drawing.Size(52, 20);
			this.rbSenbatsu.TabIndex = 2;
			this.rbSenbatsu.Tag = "6";
			this.rbSenbatsu.Text = "選抜";
			this.rbSenbatsu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbSenbatsu_KeyDown);
			this.rbSenbatsu.CheckedChanged += new System.EventHandler(this.rbSenbatsu_CheckedChanged);
			// 
			// txtKotaisu
			// 
			this.txtKotaisu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtKotaisu.Location = new System.Drawing.Point(580, 244);
			this.txtKotaisu.MaxLength = 20;
			this.txtKotaisu.Name = "txtKotaisu";
			this.txtKotaisu.Size = new System.Drawing.Size(136, 24);
			this.txtKotaisu.TabIndex = 8;
			// 
			// txtKeitougun
			// 
			this.txtKeitougun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtKeitougun.Location = new System.Drawing.Point(100, 244);
			this.txtKeitougun.MaxLength = 20;
			this.txtKeitougun.Name = "txtKeitougun";
			this.txtKeitougun.Size = new System.Drawing.Size(136, 24);
			this.txtKeitougun.TabIndex = 6;
			// 
			// txtKeitousu
			// 
			this.txtKeitousu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtKeitousu.Location = new System.Drawing.Point(340, 244);
			this.txtKeitousu.MaxLength = 20;
			this.txtKeitousu.Name = "txtKeitousu";
			this.txtKeitousu.Size = new System.Drawing.Size(136, 24);
			this.txtKeitousu.TabIndex = 7;
			// 
			// frmSedai
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(906, 368);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtKeitousu,
																		  this.txtKeitougun,
																		  this.txtKotaisu,
																		  this.rbSenbatsu,
																		  this.rbSaisyoku,
																		  this.txtSedai,
																		  this.label8,
																		  this.label3,
																		  this.txtSedaiNo,
																		  this.label1,
																		  this.btClose,
																		  this.label9,
																		  this.label4,
																		  this.label7,
																		  this.btCyusyaku,
																		  this.btNew,
																		  this.lblCyusyaku,
																		  this.btDelete,
																		  this.btInsert,
																		  this.txtBikou,
																		  this.label19,
																		  this.txtShiken,
																		  this.label2,
																		  this.flxIchiran});
			this.Name = "frmSedai";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "選抜経過";
			this.Load += new System.EventHandler(this.frmSedai_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// frmSedai_Load
		/// （メイン画面初期表示イベント）
		/// </summary>
		private void frmSedai_Load(object sender, System.EventArgs e)
		{
			// kanriCode "0" or "1" keeps editing; any other value leaves the screen view-only by
			// disabling delete, register, clear and annotation buttons.
			switch (ineConfig.kanriCode)
			{
				case "0":
				case "1":
					break;
				default:
					this.btDelete.Enabled = false;
					this.btInsert.Enabled = false;
					this.btNew.Enabled    = false;
					this.btCyusyaku.Enabled = false;
					break;
			}
			// Upper-cases the generation name, so typing "f3" stores "F3", which matches the "F"
			// prefix built in btInsert_Click.
			this.txtSedai.txt.CharacterCasing  = CharacterCasing.Upper;
			this.txtKotaisu.txt.ImeMode    = ImeMode.Off;
			this.txtKeitougun.txt.ImeMode  = ImeMode.Off;
			this.txtKeitousu.txt.ImeMode   = ImeMode.Off;

			// SELECT sedaiNo
			SQL = "SELECT (COALESCE(MAX(sedaiNo), 0) + 1) AS sedaiNo";
			// COALESCE gives 1 when no 栽植 row exists; with numbers 1, 2 and 4 present the result
			// is 5. Only kind '2' is queried because rbSaisyoku starts checked.
			SQL = SQL + "  FROM senbatsu";
			SQL = SQL + " WHERE ineCode    = '" + sqlEscape(ineConfig.ineCode) + "'";		// 系統株コード
			SQL = SQL + "   AND saibaiCode = '2'";								// 栽培区分(2:栽植)
			SQL = SQL + "   AND del_flag = false";								// 削除フラグ

			// Select2 fills the second reader DR2, so this lookup does not touch DR, which the
			// grid and annotation queries use.
			this.sqlRet = this.oraCn.Select2(SQL);
			// On failure the grid is left in its designer layout and neither setIchiran nor
			// setCyusyaku runs.
			if (!this.sqlRet) return;

			// データ読込み
			this.oraCn.DR2.Read();

			// 世代番号
			this.txtSedaiNo.Text = this.oraCn.DR2["sedaiNo"].ToString();


			// *** 一覧設定 ***
			// 栽植／選抜経過を行及び列に行転換して入力します。
			this.flxIchiran.Rows.Count = 11;
			// Replaces the designer's 4 rows and 3 columns; the designer's two fixed rows stay, so
			// rows 0 and 1 act as headers.
			this.flxIchiran.Cols.Count = 2;

			// 結合させる行列及び行列幅等を設定
			this.flxIchiran.Rows[0].AllowMerging = true;
			// With merging set to Free, adjacent cells holding equal text merge, which is why the
			// headings below are written twice.
			this.flxIchiran.Rows[1].AllowMerging = true;
			this.flxIchiran.Cols[0].AllowMerging = true;
			this.flxIchiran.Cols[0].Width        = 30;
			this.flxIchiran.Cols[1].Width        = 70;

			// 不要行は非表示
			this.flxIchiran.Rows[2].Visible        = false;
			// These rows hold the sedaiNo of each column's 栽植 and 選抜 record; setData reads them to
			// locate the record for a clicked cell.
			this.flxIchiran.Rows[6].Visible        = false;


			// 横のタイトル等をセット
			//   年次、世代
			this.flxIchiran[0, 0] = "年　次";
			// Same text in columns 0 and 1 so the heading spans both.
			this.flxIchiran[0, 1] = "年　次";
			this.flxIchiran[1, 0] = "世　代";
			this.flxIchiran[1, 1] = "世　代";
			//   栽植
			this.flxIchiran[3, 0] = "栽植";
			// Repeated in rows 3-5 so column 0 merges them vertically into one 栽植 label; rows 7-9
			// do the same for 選抜.
			this.flxIchiran[4, 0] = "栽植";
			this.flxIchiran[5, 0] = "栽植";
			//   選抜
			this.flxIchiran[7, 0] = "選抜";
			this.flxIchiran[8, 0] = "選抜";
			this.flxIchiran[9, 0] = "選抜";

			this.flxIchiran[3, 1] = "系統群数";
			this.flxIchiran[4, 1] = "系統数";
			this.flxIchiran[5, 1] = "個体数";
			this.flxIchiran[7, 1] = "系統群数";
			this.flxIchiran[8, 1] = "系統数";
			this.flxIchiran[9, 1] = "個体数";

			//   備考
			this.flxIchiran.Rows[10].AllowMerging = true;
			// Row 10 merges across columns 0 and 1 like rows 0 and 1.
			this.flxIchiran[10,  0] = "　　備　考";
			this.flxIchiran[10,  1] = "　　備　考";


			// 一覧表示
			this.setIchiran();

			// 注釈表示
			this.setCyusyaku();

			// Focus設定
			this.rbSaisyoku.Select();
		}

		/// <summary>
		/// sqlEscape
		/// （SQL文字列リテラル用に単一引用符をエスケープ）
		/// </summary>
		private static string sqlEscape(string value)
		{
			// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'K
			// becomes O''K; null becomes an empty string.
			if (value == null) return "";
			return value.Replace("'", "''");
		}

		/// <summary>
		/// btInsert_Click
		/// （登録ボタンクリックイベント）
		/// </summary>
		private void btInsert_Click(object sender, System.EventArgs e)
		{
			// 必須チェック
			if (this.txtShiken.Text.Equals(""))
			{
				// Only year and generation name are required; the counts and remarks can be empty
				// and are then stored as empty strings.
				errMsg("年次を入力してください。", "未入力");
				this.txtShiken.Focus();
				return;
			}
			if (this.txtSedai.Text.Equals(""))
			{
				errMsg("世代を入力してください。", "未入力");
				this.txtSedai.Focus();
				return;
			}


			DialogResult  result;
			string        saibaiCode;

			// The kind code follows the radio button and is not user text, so it goes into the SQL
			// without sqlEscape.
			if (this.rbSaisyoku.Checked) saibaiCode = "2";
			else                         saibaiCode = "6";

			// Enabled means new entry; setData disables both buttons after loading a record, which
			// sends the else branch into update.
			if (this.rbSaisyoku.Enabled)
			{
				// 登録処理

				// 新規の場合、栽培区分・世代番号でデータが登録済みかチェック
				// SELECT
				SQL = "SELECT ineCode";
				// Rejects a second record with the same ineCode, kind and sedaiNo among rows not
				// flagged deleted.
				SQL = SQL + "  FROM senbatsu";
				SQL = SQL + " WHERE ineCode    = '" + sqlEscape(ineConfig.ineCode) + "'";			// 系統株コード
				SQL = SQL + "   AND saibaiCode = '" + saibaiCode         + "'";			// 栽培区分
				SQL = SQL + "   AND sedaiNo    = '" + sqlEscape(this.txtSedaiNo.Text) + "'";	// 世代番号
				SQL = SQL + "   AND del_flag = false";									// 削除フラグ

				this.sqlRet = this.oraCn.Select(SQL);
				if (!this.sqlRet) return;

				// 該当データの判定
				if (this.oraCn.DR.HasRows)
				{
					errMsg("栽植選抜区分・世代番号でデータが重複しています。\n", "重複");
					this.rbSaisyoku.Focus();
					return;
				}

				// 新規登録処理
				result  = MessageBox.Show("新規登録します。よろしいですか？", "確認", 
					                         MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// Answering No leaves the inputs as they are and writes nothing.
				if (result == DialogResult.No)
				{
					return;
				}
			}
			else
			{
				// 更新処理
				result  = MessageBox.Show("データの更新をします。よろしいですか？", "確認", 
					                         MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					return;
				}

				// delete文を作成し、実行する。
				SQL = "DELETE FROM senbatsu";
				// An update is done as a delete followed by the insert below; this delete does not
				// filter on del_flag, so it removes flagged rows with the same key as well.
				SQL = SQL + " WHERE ineCode    = '" + sqlEscape(ineConfig.ineCode) + "'";			// 系統株コード
				SQL = SQL + "   AND saibaiCode = '" + saibaiCode         + "'";			// 栽培区分
				SQL = SQL + "   AND sedaiNo    = '" + sqlEscape(this.txtSedaiNo.Text) + "'";	// 世代番号

				this.sqlCount = this.oraCn.Execute(SQL, true);
				// Only a negative count stops; zero deleted rows still goes on to the insert.
				if (this.sqlCount < 0) return;
			}


			// insert文を作成し、実行する。
			SQL  = "INSERT INTO senbatsu (ineCode,     saibaiCode, sedaiNo, ikuseiNen, sedaimei,";
			SQL += "                      keitougunsu, keitousu,   kotaisu, bikou)";
			SQL += "              VALUES ('" + sqlEscape(ineConfig.ineCode) + "',";				// 系統株コード
			SQL += "                      '" + saibaiCode         + "',";				// 栽培区分
			SQL += "                      '" + sqlEscape(this.txtSedaiNo.Text)   + "',";	// 世代番号
			SQL += "                      '" + sqlEscape(this.txtShiken.Text)    + "',";	// 年次
			SQL += "                      '" + sqlEscape(this.txtSedai.Text)     + "',";	// 世代名
			SQL += "                      '" + sqlEscape(this.txtKeitougun.Text) + "',";	// 系統群数
			SQL += "                      '" + sqlEscape(this.txtKeitousu.Text)  + "',";	// 系統数
			SQL += "                      '" + sqlEscape(this.txtKotaisu.Text)   + "',";	// 個体数
			SQL += "                      '" + sqlEscape(this.txtBikou.Text)     + "')";	// 備考

			this.sqlCount = this.oraCn.Execute(SQL);
			// If nothing is inserted the method stops here, so the inputs and the edit mode stay
			// unchanged.
			if (this.sqlCount < 1) return;


			// 一覧表示
			this.setIchiran();



			// 栽培区分の選択可能にする
			this.rbSaisyoku.Enabled = true;
			// Going back to new-entry mode so the next register is treated as an insert.
			this.rbSenbatsu.Enabled = true;

			// 次の世代番号、年次、世代の取得
			//   世代番号（区分の最大＋１、更新の後も空いている番号）
			if (this.rbSaisyoku.Checked) this.rbSaisyoku_CheckedChanged(this, e);
			else                         this.rbSenbatsu_CheckedChanged(this, e);
			//   年次
			this.txtShiken.Text  = Convert.ToString(Convert.ToInt32(this.txtShiken.Text) + 1);
			//   世代
			if (isCheck.getNumber(this.txtSedai.Text).Equals(""))
			{
				this.txtSedai.Text   = "F1";
			}
			else
			{
				this.txtSedai.Text   = "F" + Convert.ToString(Convert.ToInt32(isCheck.getNumber(this.txtSedai.Text)) + 1);
			}


			// 系統群名以下の項目を初期化
			this.txtKeitougun.Text = "";
			// Year and generation keep their advanced values; only the counts and remarks are
			// cleared for the next entry.
			this.txtKeitousu.Text  = "";
			this.txtKotaisu.Text   = "";
			this.txtBikou.Text     = "";
			this.txtKeitougun.Focus();
		}

		/// <summary>
		/// setIchiran
		/// （一覧表示情報セット処理）
		/// </summary>
		private void setIchiran()
		{
			new ineKubun(oraCn);
			new ineHinsyuData(oraCn);
			// setYYYY takes the stored year and its wareki value is what row 0 shows.
			checkDate      chkDate = new checkDate();
			System.Data.Odbc.OdbcDataReader DR;

			// 列をいちどもとにもどす
			this.flxIchiran.Cols.Count = 2;


			// SELECT
			SQL = "SELECT m.sedaimei, m.ikuseiNen,";
			// m has one row per distinct ineCode, generation name and year; the two LEFT JOINs
			// attach the kind '2' and kind '6' rows with the same triple, so a column can have
			// only one side filled.
			SQL += "       sai.sedaiNo   sai_sedaiNo,   sai.keitougunsu sai_keitougunsu,";
			SQL += "       sai.keitousu  sai_keitousu,  sai.kotaisu     sai_kotaisu,";
			SQL += "       sai.bikou     sai_bikou,";
			SQL += "       sen.sedaiNo   sen_sedaiNo,   sen.keitougunsu sen_keitougunsu,";
			SQL += "       sen.keitousu  sen_keitousu,  sen.kotaisu     sen_kotaisu,";
			SQL += "       sen.bikou     sen_bikou,";
			SQL += "       CASE m.sedaimei";
			// sortNo puts the generation named 交配 before the others within the same year.
			SQL += "       WHEN '交配' THEN 0 ELSE 1 END AS sortNo";
			SQL += "  FROM (SELECT ineCode, sedaiMei, ikuseiNen";
			SQL += "          FROM senbatsu WHERE del_flag = false GROUP BY ineCode, sedaiMei, ikuseiNen) m";
			SQL += "  LEFT JOIN (SELECT ineCode, saibaiCode, sedaiNo, ikuseiNen, sedaimei,";
			SQL += "                    keitougunsu, keitousu,   kotaisu, bikou FROM senbatsu";
			SQL += "              WHERE saibaiCode = '2' AND del_flag = false) sai";
			SQL += "    ON m.ineCode    = sai.ineCode";
			SQL += "   AND m.sedaiMei  = sai.sedaiMei";
			SQL += "   AND m.ikuseiNen = sai.ikuseiNen";
			SQL += "  LEFT JOIN (SELECT ineCode, saibaiCode, sedaiNo, ikuseiNen, sedaimei,";
			SQL += "                    keitougunsu, keitousu,   kotaisu, bikou FROM senbatsu";
			SQL += "              WHERE saibaiCode = '6' AND del_flag = false) sen";
			SQL += "    ON m.ineCode   = sen.ineCode";
			SQL += "   AND m.sedaiMei  = sen.sedaiMei";
			SQL += "   AND m.ikuseiNen = sen.ikuseiNen";
			SQL += " WHERE m.ineCode   = '" + sqlEscape(ineConfig.ineCode) + "'";			// 系統株コード
			SQL += " ORDER BY m.ikuseiNen, sortNo, m.sedaimei";

			// On failure the grid keeps only the two heading columns, because the columns were
			// already reset above.
			sqlRet = this.oraCn.Select(SQL);
			if (!this.sqlRet) return;


			// 一覧にデータ表示
			DR = this.oraCn.DR;

			// Each result row becomes one new column appended at the right.
			while (DR.Read())
			{
				this.flxIchiran.Cols.Add();
				this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].TextAlign      = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].Width           = 45;

				// 通常の表示
				chkDate.setYYYY(DR["ikuseiNen"].ToString());
				this.flxIchiran[0,  flxIchiran.Cols.Count - 1] = chkDate.wareki;
				this.flxIchiran[1,  flxIchiran.Cols.Count - 1] = DR["sedaimei"].ToString();
				// Stored in hidden row 2 (and row 6 below) for setData; missing joins come back as
				// empty strings.
				this.flxIchiran[2,  flxIchiran.Cols.Count - 1] = DR["sai_sedaiNo"].ToString();
				this.flxIchiran[3,  flxIchiran.Cols.Count - 1] = DR["sai_keitougunsu"].ToString();
				this.flxIchiran[4,  flxIchiran.Cols.Count - 1] = DR["sai_keitousu"].ToString();
				this.flxIchiran[5,  flxIchiran.Cols.Count - 1] = DR["sai_kotaisu"].ToString();
				this.flxIchiran[6,  flxIchiran.Cols.Count - 1] = DR["sen_sedaiNo"].ToString();
				this.flxIchiran[7,  flxIchiran.Cols.Count - 1] = DR["sen_keitougunsu"].ToString();
				this.flxIchiran[8,  flxIchiran.Cols.Count - 1] = DR["sen_keitousu"].ToString();
				this.flxIchiran[9,  flxIchiran.Cols.Count - 1] = DR["sen_kotaisu"].ToString();
				// Both kinds' remarks are shown in one cell, separated by a space.
				this.flxIchiran[10, flxIchiran.Cols.Count - 1] = DR["sai_bikou"].ToString() + " " + DR["sen_bikou"].ToString();
			}



			// 一行目選択状態に
			this.flxIchiran.Select(0, 0);
		}

		/// <summary>
		/// flxIchiran_DoubleClick
		/// （一覧ダブルクリックイベント）
		/// </summary>
		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			// 栽培区分と世代番号から系統株・史料情報を検索し、表示
			setDataClear();
			// setDataClear runs first, so if setData finds nothing the form is left in new-entry
			// state.
			setData();
		}

		/// <summary>
		/// flxIchiran_KeyDown
		/// （一覧クリック後Enterキー押下イベント）
		/// </summary>
		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the grid does the same as a double-click.
			if (e.KeyCode == Keys.Return)
			{
				// 栽培区分と世代番号から系統株・史料情報を検索し、表示
				setDataClear();
				setData();
			}
		}

		/// <summary>
		/// setData
		/// （栽培区分と世代番号から系統株・史料情報を検索し、表示）
		/// </summary>
		private void setData()
		{
			string saibaiCode = "";
			int    sedaiNoInt = 0;

			// 栽培区分と世代番号を取得
			if (this.flxIchiran.Col < 2) return;

			// Rows 3-5 select the 栽植 record and rows 7-9 the 選抜 record of the clicked column; rows
			// 0, 1 and 10 leave saibaiCode empty and sedaiNoInt at 0 in the query.
			if (this.flxIchiran.Row >= 3 && this.flxIchiran.Row <= 5)
			{
				// An empty hidden cell means this column has no record of that kind, so nothing is
				// loaded.
				if (this.flxIchiran[2,  this.flxIchiran.Col].ToString().Equals("")) return;
				saibaiCode = "2";
				sedaiNoInt = Convert.ToInt32(this.flxIchiran[2,  this.flxIchiran.Col].ToString());
			}
			else if (this.flxIchiran.Row >= 7 && this.flxIchiran.Row <= 9)
			{
				if (this.flxIchiran[6,  this.flxIchiran.Col].ToString().Equals("")) return;
				saibaiCode = "6";
				sedaiNoInt = Convert.ToInt32(this.flxIchiran[6,  this.flxIchiran.Col].ToString());
			}


			// SELECT
			SQL  = "SELECT ineCode,     saibaiCode, sedaiNo, ikuseiNen, sedaimei,";
			SQL += "       keitougunsu, keitousu,   kotaisu, bikou";
			SQL += "  FROM senbatsu";
			SQL = SQL + " WHERE ineCode    = '" + sqlEscape(ineConfig.ineCode) + "'";			// 系統株コード
			SQL = SQL + "   AND saibaiCode = '" + saibaiCode         + "'";			// 栽培区分
			SQL = SQL + "   AND sedaiNo    = '" + sedaiNoInt         + "'";			// 世代番号
			SQL += "   AND del_flag = false";										// 削除フラグ

			sqlRet = this.oraCn.Select(SQL);
			// No matching row leaves the form as setDataClear left it.
			if (!this.sqlRet || !this.oraCn.DR.HasRows) return;

			System.Data.Odbc.OdbcDataReader DR;

			DR = this.oraCn.DR;

			// データ読込み
			DR.Read();


			// 栽培区分・世代番号を表示
			if      (DR["saibaiCode"].ToString().Equals("2"))
			{
				// Setting Checked can raise CheckedChanged, which overwrites txtSedaiNo with the
				// next free number, so the record's number must be written after this.
				this.rbSaisyoku.Checked = true;
			}
			else if (DR["saibaiCode"].ToString().Equals("6"))
			{
				this.rbSenbatsu.Checked = true;
			}
			this.txtSedaiNo.Text   = DR["sedaiNo"].ToString();		// 世代番号
			this.txtShiken.Text    = DR["ikuseiNen"].ToString();	// 年次
			this.txtSedai.Text     = DR["sedaimei"].ToString();		// 世代名
			this.txtKeitougun.Text = DR["keitougunsu"].ToString();	// 系統群数
			this.txtKeitousu.Text  = DR["keitousu"].ToString();		// 系統数
			this.txtKotaisu.Text   = DR["kotaisu"].ToString();		// 個体数
			this.txtBikou.Text     = DR["bikou"].ToString();		// 備考

			// Disabling both buttons fixes the kind and switches btInsert_Click to update;
			// setDataClear and a successful insert enable them again.
			this.rbSaisyoku.Enabled = false;
			this.rbSenbatsu.Enabled = false;
			this.txtSedaiNo.Enabled = false;
			this.txtShiken.Focus();
		}

		/// <summary>
		/// setDataClear
		/// （データ情報クリア）
		/// </summary>
		private void setDataClear()
		{
			// 栽培区分を表示
			this.rbSaisyoku.Enabled = true;
			// Checking 栽植 can raise rbSaisyoku_CheckedChanged, which runs its own MAX+1 query
			// before the one below.
			this.rbSenbatsu.Enabled = true;
			this.rbSaisyoku.Checked = true;

			// 世代番号をクリア
			this.txtSedaiNo.Text = "";
			// 栽培区分を保持
			string saibaiCode;
			// Because of the line above, the kind here is '2'.
			if (this.rbSaisyoku.Checked) saibaiCode = "2";
			else                         saibaiCode = "6";

			// 次の世代番号を取得
			// SELECT sedaiNo
			SQL = "SELECT (COALESCE(MAX(sedaiNo), 0) + 1) AS sedaiNo";
			SQL += "  FROM senbatsu";
			SQL = SQL + " WHERE ineCode    = '" + sqlEscape(ineConfig.ineCode) + "'";		// 系統株コード
			SQL = SQL + "   AND saibaiCode = '" + saibaiCode        + "'";		// 栽培区分
			SQL += "   AND del_flag = false";									// 削除フラグ

			this.sqlRet = this.oraCn.Select2(SQL);
			// On failure txtSedaiNo stays empty and the other inputs keep their values.
			if (!this.sqlRet) return;

			// データ読込み
			this.oraCn.DR2.Read();

			// 世代番号
			this.txtSedaiNo.Text = this.oraCn.DR2["sedaiNo"].ToString();


			// 世代番号以下の項目を初期化
			this.txtShiken.Text    = "";
			// Clears everything after the generation number, leaving a blank new 栽植 entry.
			this.txtSedai.Text     = "";
			this.txtKeitougun.Text = "";
			this.txtKeitousu.Text  = "";
			this.txtKotaisu.Text   = "";
			this.txtBikou.Text     = "";
		}

		/// <summary>
		/// btNew_Click
		/// （新規登録ボタンクリックイベント）
		/// </summary>
		private void btNew_Click(object sender, System.EventArgs e)
		{
			// Returns the form to new-entry mode with the next 栽植 number.
			setDataClear();
		}

		/// <summary>
		/// btDelete_Click
		/// （削除ボタンクリックイベント）
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			msgRet = MessageBox.Show("データの削除をします。よろしいですか？", "確認", 
				                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// msgRet is a shared field, not a local.
			if (msgRet == DialogResult.No) return;

			// 削除処理

			string saibaiCode;

			// The key comes from the current inputs: the loaded record after setData, or in
			// new-entry mode the next unused number, which has no row.
			if (this.rbSaisyoku.Checked) saibaiCode = "2";
			else                         saibaiCode = "6";

			// delete文を作成し、実行する。
			SQL = "DELETE FROM senbatsu";
			// Physically removes the row instead of setting del_flag.
			SQL = SQL + " WHERE ineCode    = '" + sqlEscape(ineConfig.ineCode) + "'";		// 系統株コード
			SQL = SQL + "   AND saibaiCode = '" + saibaiCode        + "'";		// 栽培区分
			SQL = SQL + "   AND sedaiNo    = '" + sqlEscape(this.txtSedaiNo.Text) + "'";	// 世代番号

			// The count is not checked; the grid refresh and form reset below run either way.
			this.sqlCount = this.oraCn.Execute(SQL);


			// 一覧表示
			this.setIchiran();


			// データ情報クリア
			this.setDataClear();
		}

		/// <summary>
		/// btCyusyaku_Click
		/// （注釈登録ボタンクリックイベント）
		/// </summary>
		private void btCyusyaku_Click(object sender, System.EventArgs e)
		{
			// 注釈登録画面へ
			frmCyusyaku frm = new frmCyusyaku(this.oraCn, this.ineConfig, hyoCode, hyoGroup);
			// ShowDialog blocks until the annotation screen closes, so the label refresh below
			// sees any saved changes.
			frm.ShowDialog();

			// 注釈欄設定
			this.setCyusyaku();
		}

		/// <summary>
		/// Each matching annotation adds two lines, its kubun item and then its text, so two rows
		/// give four lines in the label, in bunSyono order.
		/// </summary>
		private void setCyusyaku()															// 注釈表示設定（ラベル用）
		{
			// Cleared first, so a failed query leaves an empty label rather than old text.
			lblCyusyaku.Text = "";

			// 注釈・文言検索開始
			SQL  = "SELECT k.item, b.bunsyo";
			SQL += "  FROM bunsyo b,";
			SQL += "       kubun  k";
			SQL = SQL + " WHERE b.ineCode    =    '" + sqlEscape(ineConfig.ineCode) + "'";	// 系統株コード
			SQL += "   AND b.hyoCode    =    '0004'";								// 0004
			SQL = SQL + "   AND b.hyoGroup   =    '" + hyoGroup + "'";				// 01
			SQL += "   AND b.bunSyocode LIKE 'B1%'";								// B1で始まる
			SQL += "   AND k.kubun      =    'C002'";								// 分書コード
			SQL += "   AND b.bunSyocode =    k.code";								// 結合条件
			SQL += "   AND b.del_flag = false";										// 分書テーブル 削除フラグ
			SQL += "   AND k.del_flag = false";										// 区分テーブル 削除フラグ
			SQL += " ORDER BY bunSyono";

			// Select実行
			this.sqlRet  = this.oraCn.Select(SQL);
			if (!this.sqlRet) return;												// エラーが出たら終了

			if (this.oraCn.DR.HasRows)
			{
				while(this.oraCn.DR.Read())
				{
					lblCyusyaku.Text = lblCyusyaku.Text + this.oraCn.DR["item"].ToString()   + "\n";
					lblCyusyaku.Text = lblCyusyaku.Text + this.oraCn.DR["bunsyo"].ToString() + "\n";
				}
			}
		}

		/// <summary>
		/// rbSaisyoku_KeyDown
		/// （栽培区分・栽植ラジオボタンキーダウンイベント）
		/// </summary>
		private void rbSaisyoku_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shift+Enter moves focus to the previous control and Enter to the next, with
			// wrap-around. Setting Handled stops the key's default processing.
			if (e.KeyCode == Keys.Return && e.Shift)
			{
				// 前項目へ
				this.rbSaisyoku.Parent.SelectNextControl(this.rbSaisyoku, false, true, true, true);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Return)
			{
				// 次項目へ
				this.rbSaisyoku.Parent.SelectNextControl(this.rbSaisyoku, true, true, true, true);
				e.Handled = true;
			}
		}

		/// <summary>
		/// rbSenbatsu_KeyDown
		/// （栽培区分・選抜ラジオボタンキーダウンイベント）
		/// </summary>
		private void rbSenbatsu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Same Enter and Shift+Enter navigation as rbSaisyoku_KeyDown.
			if (e.KeyCode == Keys.Return && e.Shift)
			{
				// 前項目へ
				this.rbSenbatsu.Parent.SelectNextControl(this.rbSenbatsu, false, true, true, true);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Return)
			{
				// 次項目へ
				this.rbSenbatsu.Parent.SelectNextControl(this.rbSenbatsu, true, true, true, true);
				e.Handled = true;
			}
		}

		/// <summary>
		/// rbSaisyoku_CheckedChanged
		/// （栽培区分・栽植ラジオボタンチェックイベント）
		/// </summary>
		private void rbSaisyoku_CheckedChanged(object sender, System.EventArgs e)
		{
			// 次の世代番号を取得
			// SELECT sedaiNo
			SQL = "SELECT (COALESCE(MAX(sedaiNo), 0) + 1) AS sedaiNo";
			// Recomputes the next 栽植 sedaiNo as MAX+1 (1 when none exist). It is also called
			// directly from btInsert_Click after a save.
			SQL += "  FROM senbatsu";
			SQL = SQL + " WHERE ineCode    = '" + sqlEscape(ineConfig.ineCode) + "'";		// 系統株コード
			SQL += "   AND saibaiCode = '2'";									// 栽培区分(2:栽植)
			SQL += "   AND del_flag = false";									// 削除フラグ

			this.sqlRet = this.oraCn.Select2(SQL);
			// On failure txtSedaiNo keeps its previous value.
			if (!this.sqlRet) return;

			// データ読込み
			this.oraCn.DR2.Read();

			// 世代番号
			this.txtSedaiNo.Text = this.oraCn.DR2["sedaiNo"].ToString();
		}

		/// <summary>
		/// rbSenbatsu_CheckedChanged
		/// （栽培区分・選抜ラジオボタンチェックイベント）
		/// </summary>
		private void rbSenbatsu_CheckedChanged(object sender, System.EventArgs e)
		{
			// 次の世代番号を取得
			// SELECT sedaiNo
			SQL = "SELECT (COALESCE(MAX(sedaiNo), 0) + 1) AS sedaiNo";
			// Same MAX+1 lookup as rbSaisyoku_CheckedChanged, but for kind '6'.
			SQL += "  FROM senbatsu";
			SQL = SQL + " WHERE ineCode    = '" + sqlEscape(ineConfig.ineCode) + "'";		// 系統株コード
			SQL += "   AND saibaiCode = '6'";									// 栽培区分(6:選抜)
			SQL += "   AND del_flag = false";									// 削除フラグ

			this.sqlRet = this.oraCn.Select2(SQL);
			if (!this.sqlRet) return;

			// データ読込み
			this.oraCn.DR2.Read();

			// 世代番号
			this.txtSedaiNo.Text = this.oraCn.DR2["sedaiNo"].ToString();
		}
	}
}

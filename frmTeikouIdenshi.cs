/*
 * Edits one grid of rice blast resistance reactions for the current variety record
 * (ineConfig.ineCode) and table group: rows are keyed by survey site, test year and compared
 * variety, and columns by inoculated strain. setIchiran loads the grid from v_teikouimochi,
 * btColSet_Click and btGyoTuika_Click add strain columns and data rows, and btInsert_Click
 * rewrites every teikouImochi row of the current ineCode and hyoGroup in one transaction.
 * setKinkabu registers a strain and rebuilds its kinIdenshi and raceHosoku rows from the entered
 * race, both for ineConfig.ineCode and for ineCode '00000000'. All queries share oraCn and the
 * SQL, sqlRet and sqlCount members. inputFlg marks unsaved grid edits, so switching tables or
 * closing asks first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace winIneDB
{
	/// <summary>
	/// いもち病抵抗性推定遺伝子を入力するクラスです。
	/// </summary>
	public class frmTeikouIdenshi : usFrmSubBase
	{
		#region プロパティ
		/// <summary>
		/// Current table group; it starts at "01" and is replaced only by btChgHyo_Click. It scopes
		/// the teikouImochi rows that are loaded, deleted and inserted, and the note text.
		/// </summary>
		string hyoGroup  = "01";
		/// <summary>
		/// Table code passed to the title, note, variety and Excel helpers; setCyusyaku repeats the
		/// same literal '0016' in its query.
		/// </summary>
		const string hyoCode  = "0016";

		/// <summary>
		/// ユーザーが入力中ならtrue。
		/// </summary>
		bool inputFlg;
		#endregion

		#region デザイナ
		private System.Windows.Forms.Label lblSubTitle;
		private System.Windows.Forms.Button btChgHyo;
		/// <summary>
		/// Grid layout relied on throughout: fixed row 0 holds the strain name, row 1 the race
		/// text, and row 2 (height 0 after load) the kinCode. Hidden columns 0-2 hold site code,
		/// year and compared variety code, and columns 3-6 their display text plus the estimated
		/// genes. Strain columns run from 7 up to Cols.Count-2, and the last column is read as a
		/// check box that marks a row for deletion.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btColRemove;
		private System.Windows.Forms.Button btColSet;
		private System.Windows.Forms.Label label5;
		private winIneDB.usComboBox cboCyousa;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkHeikin;
		private winIneDB.usTextYYYY txtShiken;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblHeikin;
		private winIneDB.usCboHinsyu cboHinsyu;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblCyusyaku;
		private System.Windows.Forms.Button btInsert;
		private System.Windows.Forms.Button btCyusyaku;
		private winIneDB.usTextNumber txtRace;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btKinkabu;
		private System.Windows.Forms.Label lblImochi;
		private System.Windows.Forms.Button btSuitei;
		private System.Windows.Forms.Button btGyoTuika;
		private winIneDB.usTextBox txtHosoku;
		private winIneDB.usComboBox cboKinkabu;
		private System.Windows.Forms.CheckBox chkKakusu;
		private System.Windows.Forms.Button btKakudai;
		private System.Windows.Forms.Button btWebPreview;
		private System.Windows.Forms.Button btExcelOut;
		private System.Windows.Forms.Button btExcelIn;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region 規定処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="oraCn">データベースオブジェクト</param>
		/// <param name="ineConfig">共通設定プロパティ</param>
		public frmTeikouIdenshi(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Only disposes the designer container when called from Dispose(); the base class
			// still runs on both paths.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTeikouIdenshi));
			this.lblSubTitle = new System.Windows.Forms.Label();
			this.btChgHyo = new System.Windows.Forms.Button();
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label4 = new System.Windows.Forms.Label();
			this.btColRemove = new System.Windows.Forms.Button();
			this.btColSet = new System.Windows.Forms.Button();
			this.txtRace = new winIneDB.usTextNumber();
			this.label5 = new System.Windows.Forms.Label();
			this.cboCyousa = new winIneDB.usComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkHeikin = new System.Windows.Forms.CheckBox();
			this.txtShiken = new winIneDB.usTextYYYY();
			this.label2 = new System.Windows.Forms.Label();
			this.lblHeikin = new System.Windows.Forms.Label();
			this.cboHinsyu = new winIneDB.usCboHinsyu();
			this.label3 = new System.Windows.Forms.Label();
			this.lblCyusyaku = new System.Windows.Forms.Label();
			this.btInsert = new System.Windows.Forms.Button();
			this.btCyusyaku = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.btKinkabu = new System.Windows.Forms.Button();
			this.lblImochi = new System.Windows.Forms.Label();
			this.btSuitei = new System.Windows.Forms.Button();
			this.btGyoTuika = new System.Windows.Forms.Button();
			this.txtHosoku = new winIneDB.usTextBox();
			this.cboKinkabu = new winIneDB.usComboBox();
			this.chkKakusu = new System.Windows.Forms.CheckBox();
			this.btKakudai = new System.Windows.Forms.Button();
			this.btWebPreview = new System.Windows.Forms.Button();
			this.btExcelOut = new System.Windows.Forms.Button();
			this.btExcelIn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(800, 484);
			this.btClose.TabIndex = 16;
			// 
			// lblSubTitle
			// 
			this.lblSubTitle.BackColor = System.Drawing.Color.White;
			this.lblSubTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSubTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblSubTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblSubTitle.Location = new System.Drawing.Point(328, 4);
			this.lblSubTitle.Name = "lblSubTitle";
			this.lblSubTitle.Size = new System.Drawing.Size(456, 24);
			this.lblSubTitle.TabIndex = 28;
			this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btChgHyo
			// 
			this.btChgHyo.Location = new System.Drawing.Point(788, 4);
			this.btChgHyo.Name = "btChgHyo";
			this.btChgHyo.Size = new System.Drawing.Size(96, 26);
			this.btChgHyo.TabIndex = 17;
			this.btChgHyo.TabStop = false;
			this.btChgHyo.Text = "表の切替(&H)";
			this.btChgHyo.Click += new System.EventHandler(this.btChgHyo_Click);
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
			this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flxIchiran.ColumnInfo = resources.GetString("flxIchiran.ColumnInfo");
			this.flxIchiran.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 190);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 4;
			this.flxIchiran.Rows.Fixed = 3;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(880, 228);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Empty");
			this.flxIchiran.TabIndex = 13;
			this.flxIchiran.Click += new System.EventHandler(this.flxIchiran_Click);
			this.flxIchiran.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.flxIchiran_KeyPressEdit);
			this.flxIchiran.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flxIchiran_KeyDownEdit);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(4, 36);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 24);
			this.label4.TabIndex = 0;
			this.label4.Text = "接種菌株";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btColRemove
			// 
			this.btColRemove.Location = new System.Drawing.Point(688, 36);
			this.btColRemove.Name = "btColRemove";
			this.btColRemove.Size = new System.Drawing.Size(92, 26);
			this.btColRemove.TabIndex = 4;
			this.btColRemove.TabStop = false;
			this.btColRemove.Text = "菌株を削除";
			this.btColRemove.Click += new System.EventHandler(this.btColRemove_Click);
			// 
			// btColSet
			// 
			this.btColSet.Location = new System.Drawing.Point(574, 36);
			this.btColSet.Name = "btColSet";
			this.btColSet.Size = new System.Drawing.Size(104, 26);
			this.btColSet.TabIndex = 3;
			this.btColSet.Text = "菌株の追加";
			this.btColSet.Click += new System.EventHandler(this.btColSet_Click);
			// 
			// txtRace
			// 
			this.txtRace.Location = new System.Drawing.Point(452, 36);
			this.txtRace.MaxLength = 5;
			this.txtRace.Name = "txtRace";
			this.txtRace.Size = new System.Drawing.Size(60, 24);
			this.txtRace.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.Yellow;
			this.label5.Location = new System.Drawing.Point(360, 36);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 24);
			this.label5.TabIndex = 1;
			this.label5.Text = "レース";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboCyousa
			// 
			this.cboCyousa.LeaveCheck = true;
			this.cboCyousa.Location = new System.Drawing.Point(96, 68);
			this.cboCyousa.Name = "cboCyousa";
			this.cboCyousa.Size = new System.Drawing.Size(372, 24);
			this.cboCyousa.SQL = null;
			this.cboCyousa.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "調 査 地";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkHeikin
			// 
			this.chkHeikin.Location = new System.Drawing.Point(200, 98);
			this.chkHeikin.Name = "chkHeikin";
			this.chkHeikin.Size = new System.Drawing.Size(120, 20);
			this.chkHeikin.TabIndex = 8;
			this.chkHeikin.Text = "平均を入力する";
			this.chkHeikin.Visible = false;
			// 
			// txtShiken
			// 
			this.txtShiken.Location = new System.Drawing.Point(96, 98);
			this.txtShiken.MaxLength = 4;
			this.txtShiken.Name = "txtShiken";
			this.txtShiken.Size = new System.Drawing.Size(100, 24);
			this.txtShiken.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(4, 98);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 24);
			this.label2.TabIndex = 8;
			this.label2.Text = "試験年次";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeikin
			// 
			this.lblHeikin.Location = new System.Drawing.Point(246, 98);
			this.lblHeikin.Name = "lblHeikin";
			this.lblHeikin.Size = new System.Drawing.Size(40, 20);
			this.lblHeikin.TabIndex = 9;
			this.lblHeikin.Visible = false;
			// 
			// cboHinsyu
			// 
			this.cboHinsyu.hinsyu = "";
			this.cboHinsyu.ImeMode = System.Windows.Forms.ImeMode.On;
			this.cboHinsyu.ineCode = "";
			this.cboHinsyu.Location = new System.Drawing.Point(96, 128);
			this.cboHinsyu.Name = "cboHinsyu";
			this.cboHinsyu.Size = new System.Drawing.Size(512, 24);
			this.cboHinsyu.TabIndex = 10;
			this.cboHinsyu.Tag = "";
			this.cboHinsyu.Validating += new System.ComponentModel.CancelEventHandler(this.cboHinsyu_Validating);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(4, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 24);
			this.label3.TabIndex = 3;
			this.label3.Text = "品種名";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCyusyaku
			// 
			this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCyusyaku.Location = new System.Drawing.Point(4, 456);
			this.lblCyusyaku.Name = "lblCyusyaku";
			this.lblCyusyaku.Size = new System.Drawing.Size(684, 60);
			this.lblCyusyaku.TabIndex = 7;
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(796, 424);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 14;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btCyusyaku
			// 
			this.btCyusyaku.Location = new System.Drawing.Point(696, 488);
			this.btCyusyaku.Name = "btCyusyaku";
			this.btCyusyaku.Size = new System.Drawing.Size(96, 26);
			this.btCyusyaku.TabIndex = 15;
			this.btCyusyaku.TabStop = false;
			this.btCyusyaku.Text = "注釈登録(&T)";
			this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Yellow;
			this.label6.Location = new System.Drawing.Point(4, 160);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 24);
			this.label6.TabIndex = 4;
			this.label6.Text = "推定遺伝子";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btKinkabu
			// 
			this.btKinkabu.Location = new System.Drawing.Point(788, 36);
			this.btKinkabu.Name = "btKinkabu";
			this.btKinkabu.Size = new System.Drawing.Size(96, 26);
			this.btKinkabu.TabIndex = 5;
			this.btKinkabu.TabStop = false;
			this.btKinkabu.Text = "菌株の詳細";
			this.btKinkabu.Click += new System.EventHandler(this.btKinkabu_Click);
			// 
			// lblImochi
			// 
			this.lblImochi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblImochi.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblImochi.Location = new System.Drawing.Point(224, 160);
			this.lblImochi.Name = "lblImochi";
			this.lblImochi.Size = new System.Drawing.Size(168, 24);
			this.lblImochi.TabIndex = 5;
			this.lblImochi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btSuitei
			// 
			this.btSuitei.Location = new System.Drawing.Point(100, 160);
			this.btSuitei.Name = "btSuitei";
			this.btSuitei.Size = new System.Drawing.Size(120, 26);
			this.btSuitei.TabIndex = 11;
			this.btSuitei.TabStop = false;
			this.btSuitei.Text = "いもち病遺伝子型";
			this.btSuitei.Click += new System.EventHandler(this.btSuitei_Click);
			// 
			// btGyoTuika
			// 
			this.btGyoTuika.Location = new System.Drawing.Point(592, 160);
			this.btGyoTuika.Name = "btGyoTuika";
			this.btGyoTuika.Size = new System.Drawing.Size(112, 26);
			this.btGyoTuika.TabIndex = 12;
			this.btGyoTuika.Text = "行を追加";
			this.btGyoTuika.Click += new System.EventHandler(this.btGyoTuika_Click);
			// 
			// txtHosoku
			// 
			this.txtHosoku.Location = new System.Drawing.Point(512, 36);
			this.txtHosoku.MaxLength = 10;
			this.txtHosoku.Name = "txtHosoku";
			this.txtHosoku.Size = new System.Drawing.Size(48, 24);
			this.txtHosoku.TabIndex = 2;
			// 
			// cboKinkabu
			// 
			this.cboKinkabu.LeaveCheck = false;
			this.cboKinkabu.Location = new System.Drawing.Point(96, 36);
			this.cboKinkabu.Name = "cboKinkabu";
			this.cboKinkabu.Size = new System.Drawing.Size(256, 24);
			this.cboKinkabu.SQL = null;
			this.cboKinkabu.TabIndex = 0;
			this.cboKinkabu.Leave += new System.EventHandler(this.cboKinkabu_Leave);
			// 
			// chkKakusu
			// 
			this.chkKakusu.Location = new System.Drawing.Point(260, 432);
			this.chkKakusu.Name = "chkKakusu";
			this.chkKakusu.Size = new System.Drawing.Size(204, 20);
			this.chkKakusu.TabIndex = 202;
			this.chkKakusu.TabStop = false;
			this.chkKakusu.Text = "入力されていない項目を隠す";
			this.chkKakusu.CheckedChanged += new System.EventHandler(this.chkKakusu_CheckedChanged);
			// 
			// btKakudai
			// 
			this.btKakudai.Location = new System.Drawing.Point(612, 424);
			this.btKakudai.Name = "btKakudai";
			this.btKakudai.Size = new System.Drawing.Size(140, 24);
			this.btKakudai.TabIndex = 201;
			this.btKakudai.TabStop = false;
			this.btKakudai.Text = "一覧を拡大表示";
			this.btKakudai.Click += new System.EventHandler(this.btKakudai_Click);
			// 
			// btWebPreview
			// 
			this.btWebPreview.Location = new System.Drawing.Point(468, 424);
			this.btWebPreview.Name = "btWebPreview";
			this.btWebPreview.Size = new System.Drawing.Size(140, 24);
			this.btWebPreview.TabIndex = 200;
			this.btWebPreview.TabStop = false;
			this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
			this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
			// 
			// btExcelOut
			// 
			this.btExcelOut.Location = new System.Drawing.Point(4, 424);
			this.btExcelOut.Name = "btExcelOut";
			this.btExcelOut.Size = new System.Drawing.Size(116, 24);
			this.btExcelOut.TabIndex = 199;
			this.btExcelOut.TabStop = false;
			this.btExcelOut.Text = "Excelに出力";
			this.btExcelOut.Click += new System.EventHandler(this.btExcelOut_Click);
			// 
			// btExcelIn
			// 
			this.btExcelIn.Location = new System.Drawing.Point(124, 424);
			this.btExcelIn.Name = "btExcelIn";
			this.btExcelIn.Size = new System.Drawing.Size(116, 24);
			this.btExcelIn.TabIndex = 198;
			this.btExcelIn.TabStop = false;
			this.btExcelIn.Text = "Excelから取込";
			this.btExcelIn.Click += new System.EventHandler(this.btExcelIn_Click);
			// 
			// frmTeikouIdenshi
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(890, 520);
			this.Controls.Add(this.chkKakusu);
			this.Controls.Add(this.btKakudai);
			this.Controls.Add(this.btWebPreview);
			this.Controls.Add(this.btExcelOut);
			this.Controls.Add(this.btExcelIn);
			this.Controls.Add(this.flxIchiran);
			this.Controls.Add(this.cboKinkabu);
			this.Controls.Add(this.txtHosoku);
			this.Controls.Add(this.btGyoTuika);
			this.Controls.Add(this.lblImochi);
			this.Controls.Add(this.btSuitei);
			this.Controls.Add(this.btKinkabu);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btCyusyaku);
			this.Controls.Add(this.lblCyusyaku);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.cboHinsyu);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtShiken);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cboCyousa);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btColRemove);
			this.Controls.Add(this.btColSet);
			this.Controls.Add(this.txtRace);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblSubTitle);
			this.Controls.Add(this.btChgHyo);
			this.Controls.Add(this.chkHeikin);
			this.Controls.Add(this.lblHeikin);
			this.Name = "frmTeikouIdenshi";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "いもち病抵抗性推定遺伝子";
			this.Load += new System.EventHandler(this.frmTeikouIdenshi_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTeikouIdenshi_Closing);
			this.Controls.SetChildIndex(this.lblHeikin, 0);
			this.Controls.SetChildIndex(this.chkHeikin, 0);
			this.Controls.SetChildIndex(this.btChgHyo, 0);
			this.Controls.SetChildIndex(this.lblSubTitle, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.txtRace, 0);
			this.Controls.SetChildIndex(this.btColSet, 0);
			this.Controls.SetChildIndex(this.btColRemove, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cboCyousa, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.txtShiken, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.cboHinsyu, 0);
			this.Controls.SetChildIndex(this.btInsert, 0);
			this.Controls.SetChildIndex(this.lblCyusyaku, 0);
			this.Controls.SetChildIndex(this.btCyusyaku, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.btKinkabu, 0);
			this.Controls.SetChildIndex(this.btSuitei, 0);
			this.Controls.SetChildIndex(this.lblImochi, 0);
			this.Controls.SetChildIndex(this.btGyoTuika, 0);
			this.Controls.SetChildIndex(this.txtHosoku, 0);
			this.Controls.SetChildIndex(this.cboKinkabu, 0);
			this.Controls.SetChildIndex(this.flxIchiran, 0);
			this.Controls.SetChildIndex(this.btClose, 0);
			this.Controls.SetChildIndex(this.btExcelIn, 0);
			this.Controls.SetChildIndex(this.btExcelOut, 0);
			this.Controls.SetChildIndex(this.btWebPreview, 0);
			this.Controls.SetChildIndex(this.btKakudai, 0);
			this.Controls.SetChildIndex(this.chkKakusu, 0);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region クラスイベント
		/// <summary>
		/// ロード時の処理を行います。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void frmTeikouIdenshi_Load(object sender, System.EventArgs e)
		{
			// Only kanriCode "0" or "1" keeps the editing buttons enabled. Any other value,
			// including null, disables adding or removing strains, adding rows, saving and editing
			// notes, which leaves the form view-only.
			switch (ineConfig.kanriCode)
			{
				case "0" :
				case "1" :
					break;
				default :
					btColSet.Enabled	= false;
					btColRemove.Enabled	= false;
					btGyoTuika.Enabled	= false;
					btInsert.Enabled	= false;
					btCyusyaku.Enabled	= false;
					break;
			}

			txtRace.setReadOnly(true);
			txtHosoku.setReadOnly(true);

			// The variety combo needs the connection and the table code, group and ineCode set
			// before setImochiKijyun runs. btChgHyo_Click repeats the group and ineCode
			// assignments when the group changes.
			cboHinsyu.setOraCn(oraCn);
			cboHinsyu.hyoCode  = hyoCode;
			cboHinsyu.hyoGroup = hyoGroup;
			cboHinsyu.ineCode  = ineConfig.ineCode;
			cboHinsyu.setImochiKijyun();

			cboCyousa.setItem(oraCn, ineConfig.shikenchi, ineConfig.ikuseichi);
			cboKinkabu.setItem(oraCn, "SELECT kinMeisyo FROM kinkabu WHERE del_flag = false ORDER BY kinMeisyo");

			// Hides the kinCode header row and the three key columns; their values are still read
			// when saving and checking duplicates.
			flxIchiran.Rows[2].Height = 0;
			flxIchiran.Cols[0].Visible = false;
			flxIchiran.Cols[1].Visible = false;
			flxIchiran.Cols[2].Visible = false;

			// setIchiran also clears inputFlg, so a freshly opened form counts as unchanged.
			setIchiran();
			setCyusyaku();
			setTitle();
		}

		/// <summary>
		/// SQLの文字列リテラルに埋め込む値の引用符をエスケープします。
		/// </summary>
		/// <param name="value">埋め込む値</param>
		/// <returns>エスケープ後の値</returns>
		private static string escapeSql(string value)
		{
			// Doubles single quotes so a value can sit inside a SQL string literal; for example
			// a'b becomes a''b. Null becomes an empty string rather than throwing.
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// 菌株が追加された時の処理を行います。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btColSet_Click(object sender, System.EventArgs e)
		{
			string kinCode = "";

			// The strain name and race are both required. A race of "999" is what the message asks
			// for when the race is unknown, and setKinkabu handles that value separately.
			if (cboKinkabu.Text.Equals(""))
			{
				errMsg("接種菌株を入力してください。", "未入力");
				cboKinkabu.Focus();
				return;
			}

			if (txtRace.Text.Equals(""))
			{
				errMsg("レースを入力してください。\nレースが不明の場合は'999'と入力してください。", "未入力");
				txtRace.Focus();
				return;
			}

			if (!isCheck.isDecimal(txtRace.Text))
			{
				errMsg("数値が不正です。", "入力ミス");
				txtRace.Focus();
				return;
			}

			// Rejects a strain name that has no undeleted kinKabu row, comparing
			// case-insensitively. Because of this check, setKinkabu usually finds an existing
			// kinCode here.
			if (!cboKinkabu.Text.Equals(""))
			{
				SQL = "SELECT COUNT(*) AS masCount ";
				SQL+= "  FROM kinKabu ";
				SQL+= " WHERE  UPPER(kinMeisyo) = UPPER('" + escapeSql(cboKinkabu.Text) + "')";
				SQL+= "   AND del_flag = false";
				sqlRet = oraCn.Select(SQL);
				if (!sqlRet)
				{
					MessageBox.Show("菌株情報取得でエラーが発生しました。", "取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				oraCn.DR.Read();
				int masCount = Convert.ToInt32(oraCn.DR["masCount"].ToString());
				if (masCount == 0)
				{
					MessageBox.Show("入力したいもち病菌は登録されていません。\n「いもち病菌 登録」で登録してください。","入力ミス", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// Scans only the strain columns (7 to Cols.Count-2). A name that already has a column
			// is either given a new race in place or rejected as a duplicate; a second column is
			// never added.
			for (int i = 7; i < flxIchiran.Cols.Count-1; i++)
			{
				if (flxIchiran[0,i].ToString().Equals(cboKinkabu.Text))
				{
					// Row 1 stores the race and supplement joined as one string. Any difference,
					// even in the supplement alone, counts as a race change.
					if (!flxIchiran[1,i].ToString().Equals(txtRace.Text + txtHosoku.Text))
					{
						DialogResult brekey = MessageBox.Show(
							"レースが更新されています。置き換えますか。" , "レース更新" , MessageBoxButtons.YesNo , MessageBoxIcon.Question);
						if (brekey == DialogResult.No)
						{
							return;
						}
						
						// checkHasRows is true here, so setKinkabu fails and rolls back if the
						// strain name has no kinKabu row. It also fails, in the unknown-race case,
						// when the strain has no '00000000' kinIdenshi row.
						if(!setKinkabu(ref kinCode, true))
						{
							return;
						}
						
						flxIchiran[1,i] = txtRace.Text + txtHosoku.Text;
						flxIchiran[2,i] = kinCode;

						cboKinkabu.Text ="";
						txtRace.Text ="";
						txtHosoku.Text ="";
						txtRace.Enabled = true;
						txtHosoku.Enabled = true;
						cboKinkabu.Focus();
						return;
					}

					errMsg("同じデータを入力出来ません。", "入力ミス");
					cboKinkabu.Focus();
					return;
				}
			}

			// Inserting at Cols.Count-1 keeps the check column last. The new strain column is then
			// always at Cols.Count-2, which is why the following lines use that index.
			flxIchiran.Cols.Insert(flxIchiran.Cols.Count-1);
			
			flxIchiran.Cols[flxIchiran.Cols.Count-2].TextAlign		= TextAlignEnum.CenterCenter;
			flxIchiran.Cols[flxIchiran.Cols.Count-2].TextAlignFixed = TextAlignEnum.CenterCenter;
			flxIchiran.Cols[flxIchiran.Cols.Count-2].Width			= 50;

			//フレックスの追加された菌株カラムに菌株名とレース
			flxIchiran[0, flxIchiran.Cols.Count-2] = cboKinkabu.Text; 
			flxIchiran[1, flxIchiran.Cols.Count-2] = txtRace.Text + txtHosoku.Text;

			// The column is filled before the database work. If setKinkabu fails, it is removed
			// again so the grid never keeps a strain without a kinCode in row 2.
			if(!setKinkabu(ref kinCode, false))
			{
				flxIchiran.Cols.Remove(flxIchiran.Cols.Count-2);
				return;
			}

			flxIchiran[2, flxIchiran.Cols.Count-2] = kinCode;

			cboKinkabu.Text = "";
			txtRace.Text    = "";
			txtHosoku.Text  = "";
			txtRace.Enabled = true;
			txtHosoku.Enabled = true;
			cboKinkabu.Focus();
			inputFlg = true;
		}

		/// <summary>
		/// 新菌株に対して、菌株の登録と、接種菌株への紐付けを行います。
		/// </summary>
		/// <param name="kinCode">接種菌株登録で登録した或は、登録済みのレースに対しての菌株コードを受ける変数</param>
		/// <param name="checkHasRows">菌株に接種菌株が登録されていない場合。真の時にメッセージを出力して終了</param>
		/// <returns>
		/// 成功:true
		/// 失敗:false
		/// </returns>
		private bool setKinkabu(ref string kinCode, bool checkHasRows)
		{
			// Turns the race text into the integer compared with imochi."BIT". The digit before
			// and after the dot are joined and read as base 8. Example: "123.4" becomes "1234",
			// which is 1*512+2*64+3*8+4 = 668. Text with no dot, or a dot in first place, gets a
			// trailing "0", so "123" becomes "1230" = 664. Race "999" skips this step.
			string race = txtRace.Text.Trim();

			if (race != "999") 
			{
				string hingo;	
				string shitsu;
				int index = race.IndexOf(".");
				if (index < 1) {
						race += "0";
				} else {
					hingo = race.Substring(0, index);
					shitsu = race.Substring(index + 1);
					race = hingo + shitsu; 
				}

				//仕様書ページ「1-2-4-1.いもち病菌ID編集」参照
				try 
				{
					race = RadixConvert.ToUInt32(race, 8).ToString();
				} 
				catch (ArgumentOutOfRangeException e) 
				{
					// On a conversion error, returns before any transaction is opened, so nothing
					// needs rolling back.
					errMsg("数値の範囲が不正です。0～777.7の範囲内の8進数で入力してください。\n" + e.ToString(), "入力ミス");
					txtRace.Focus();
			        return false;
				}
			}

			// Every later failure calls Rollback and returns false. Only a complete run reaches
			// Commit, so the strain, race supplement and gene rows change together or not at all.
			oraCn.Transaction();

			//菌株マスタの登録
			SQL = "SELECT kinCode";
			SQL+= "  FROM kinKabu";
			SQL+= " WHERE  UPPER(kinMeisyo) = UPPER('" + escapeSql(cboKinkabu.Text) + "')";
			SQL+= "   AND del_flag = false";
			
			sqlRet = oraCn.Select(SQL);
			// With checkHasRows false, a missing name is not an error; the else branch below
			// creates the strain instead.
			if (!sqlRet || (!oraCn.DR.HasRows && checkHasRows ==true ))
			{
				oraCn.Rollback();
				return false;
			}
			
			if (oraCn.DR.Read())//菌株検索が成功した場合
			{
				kinCode = oraCn.DR["kinCode"].ToString();
			}
			else //菌株が新規なら
			{
				// 削除済みの菌株のコードも使わない
				SQL = "SELECT (COALESCE(MAX(kinCode), 0) + 1) AS kinCode";
				SQL+= "  FROM kinKabu";
				
				sqlRet = oraCn.Select(SQL);
				oraCn.DR.Read();
				kinCode = oraCn.DR["kinCode"].ToString();	//新規の菌株コードを取得
				
				SQL = "INSERT INTO kinKabu(kinCode, kinMeisyo)";
				SQL+= "            VALUES (" + kinCode + ",";
				SQL+= "                    '" + escapeSql(cboKinkabu.Text) + "')";
				
				sqlCount = oraCn.Execute(SQL);
				if (sqlCount < 1)
				{
					oraCn.Rollback();
					return false;
				}
			}

			//接種菌株紐付けのデータ挿入
			if (txtRace.Text.Trim().Equals("999")) //レースが不明の場合
			{
				//既存菌株レースの削除
				SQL  = "DELETE FROM raceHosoku";
				SQL+= " WHERE ineCode = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL+= "   AND kinCode = " + kinCode;

				if (!txtHosoku.Text.Equals(""))
				{
					sqlCount = oraCn.Execute(SQL,true);
				}
				else
				{
					sqlCount = oraCn.Execute(SQL);
				}

				// The deletes accept zero affected rows (only a negative count fails), because the
				// strain may have no earlier rows. The inserts below require at least one row.
				if (sqlCount < 0)
				{
					oraCn.Rollback();
					return false;
				}

				//菌株レース補足の登録
				if (!txtHosoku.Text.Equals(""))
				{
					SQL = "INSERT INTO raceHosoku(ineCode, kinCode, hosoku)";
					SQL+= "            VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
					SQL+= "                     " + kinCode + ",";
					SQL+= "                    '" + escapeSql(txtHosoku.Text) + "')";
					sqlCount = oraCn.Execute(SQL);
					if (sqlCount < 1)
					{
						oraCn.Rollback();
						return false;
					}
				}

				//既存菌株の削除
				SQL = "DELETE FROM kinIdenshi";
				SQL+= " WHERE ineCode = '" + ineConfig.ineCode + "'";
				SQL+= "   AND kinCode = " + kinCode;
				
				sqlCount = oraCn.Execute(SQL,true);
				if (sqlCount < 0)
				{
					oraCn.Rollback();
					return false;
				}


				//新規菌株の推定遺伝子型の登録
				SQL = "INSERT INTO kinIdenshi(ineCode, kinCode, idenshiCode) ";
				SQL+= " VALUES ('" + escapeSql(ineConfig.ineCode) + "', ";
				SQL+= kinCode;
				SQL+= ", 99)";

				sqlCount = oraCn.Execute(SQL);
				if (sqlCount < 1)
				{
					oraCn.Rollback();
					return false;
				}

				//新規菌株の基準は入力・表示されるか
				SQL = "SELECT ineCode";
				SQL+= "  FROM kinIdenshi";
				SQL+= " WHERE ineCode = '00000000'";
				SQL+= "   AND kinCode = " + kinCode;
				SQL+= "   AND del_flag = false";

				sqlRet = oraCn.Select(SQL);
				// A strain reached with checkHasRows true must already have a '00000000'
				// kinIdenshi row in this branch. Otherwise the whole registration is rolled back.
				if (!sqlRet || (!oraCn.DR.HasRows && checkHasRows==true ))
				{
					oraCn.Rollback();
					return false;
				}

				//新規菌株の抵抗性遺伝子型の登録(公的なデータ)
				if (!oraCn.DR.Read())
				{
					SQL = "INSERT INTO kinIdenshi(ineCode, kinCode, idenshiCode) ";
					SQL += " VALUES ('00000000', " + kinCode + ", 99)";	
	
					sqlCount = oraCn.Execute(SQL);
					if (sqlCount < 1)
					{
						oraCn.Rollback();
						return false;
					}
				}
			}
			else //レースが入力されていれば
			{
				//既存菌株レースの削除
				SQL = "DELETE FROM raceHosoku";
				SQL+= " WHERE ineCode = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL+= "   AND kinCode = " + kinCode;

				if (!txtHosoku.Text.Equals(""))
				{
					sqlCount = oraCn.Execute(SQL,true);
				}
				else
				{
					sqlCount = oraCn.Execute(SQL);
				}

				if (sqlCount < 0)
				{
					oraCn.Rollback();
					return false;
				}

				//菌株レース補足の登録
				if (!txtHosoku.Text.Equals(""))
				{
					SQL = "INSERT INTO raceHosoku(ineCode, kinCode, hosoku)";
					SQL+= "            VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
					SQL+= "                    " + kinCode + ",";
					SQL+= "                    '" + escapeSql(txtHosoku.Text) + "')";
					sqlCount = oraCn.Execute(SQL);
					if (sqlCount < 1)
					{
						oraCn.Rollback();
						return false;
					}
				}

				//基準の既存菌株レースの削除
				SQL = "DELETE FROM raceHosoku";
				SQL+= " WHERE ineCode = '00000000'";
				SQL+= "   AND kinCode = " + kinCode;

				if (!txtHosoku.Text.Equals(""))
				{
					sqlCount = oraCn.Execute(SQL,true);
				}
				else
				{
					sqlCount = oraCn.Execute(SQL);
				}

				if (sqlCount < 0)
				{
					oraCn.Rollback();
					return false;
				}

				//菌株レース補足の登録
				if (!txtHosoku.Text.Equals(""))
				{
					SQL = "INSERT INTO raceHosoku(ineCode, kinCode, hosoku)";
					SQL+= "            VALUES ('00000000',";
					SQL+= "                    " + kinCode + ",";
					SQL+= "                    '" + escapeSql(txtHosoku.Text) + "')";
					sqlCount = oraCn.Execute(SQL);
					if (sqlCount < 1)
					{
						oraCn.Rollback();
						return false;
					}
				}

				//既存菌株の削除
				SQL = "DELETE FROM kinIdenshi";
				SQL+= " WHERE ineCode = '" + ineConfig.ineCode + "'";
				SQL+= "   AND kinCode = " + kinCode;
				
				sqlCount = oraCn.Execute(SQL,true);
				if (sqlCount < 0)
				{
					oraCn.Rollback();
					return false;
				}

				SQL = "INSERT INTO kinIdenshi(ineCode, kinCode, idenshiCode) ";
				SQL+= "SELECT '" + escapeSql(ineConfig.ineCode) + "', ";
				SQL+= kinCode + ", idenshiCode";
				SQL+= "  FROM imochi ";
				// Selects every imochi row whose BIT value is fully contained in the race value.
				// Example: race 668 (binary 1010011100) matches BIT 4 or BIT 12, but not BIT 2. A
				// race that matches no row inserts nothing, and the check below then rolls the
				// whole registration back.
				SQL+= " WHERE CAST(\"BIT\" AS integer) & CAST(" + race + " AS integer) = CAST(\"BIT\" AS integer) ";
				SQL+= "   AND del_flag = false";
				SQL+= " ORDER BY RACE";
				sqlCount = oraCn.Execute(SQL);
				if (sqlCount < 1)
				{
					oraCn.Rollback();
					return false;
				}

				//既存菌株の削除
				SQL = "DELETE FROM kinIdenshi";
				SQL+= " WHERE ineCode = '00000000'";
				SQL+= "   AND kinCode = " + kinCode;
				
				sqlCount = oraCn.Execute(SQL,true);
				if (sqlCount < 0)
				{
					oraCn.Rollback();
					return false;
				}
				
				// Copies the rows just written for ineConfig.ineCode, so the '00000000' gene set
				// of this strain ends up identical to the one derived from the entered race.
				SQL = "INSERT INTO kinIdenshi(ineCode, kinCode, idenshiCode) ";
				SQL+= "SELECT '00000000' ineCode, kinCode, idenshiCode";
				SQL+= "  FROM kinIdenshi";
				SQL+= " WHERE ineCode = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL+= "   AND kinCode = " + kinCode;
				SQL+= "   AND del_flag = false";
				sqlCount = oraCn.Execute(SQL);
				if (sqlCount < 1)
				{
					oraCn.Rollback();
					return false;
				}
			}
			oraCn.Commit();
			return true;
		}

		/// <summary>
		/// 入力された菌株が削除された時の処理を行います。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btColRemove_Click(object sender, System.EventArgs e)
		{
			// Only the grid changes; saved rows stay in the database until btInsert_Click rewrites
			// the table group. The match is case-sensitive on the row-0 name, unlike the database
			// lookups.
			for (int i = 7; i < (flxIchiran.Cols.Count-1); i++)
			{
				if(flxIchiran[0,i].ToString().Equals(cboKinkabu.Text))
				{
					flxIchiran.Cols.Remove(i);
				}
			}
			cboKinkabu.Text ="";
			txtHosoku.Text ="";
			txtRace.Text ="";
			txtRace.Enabled = true;
			inputFlg = true;
		}

		/// <summary>
		/// EDITテキストボックスKeyPressEditイベントの処理を行います。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void flxIchiran_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
		{
		}

		/// <summary>
		/// EDITテキストボックスKeyDownEditイベントでの入力チェックを行います。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void flxIchiran_KeyDownEdit(object sender, KeyEditEventArgs e)
		{
			// Any key in the cell editor counts as an edit. Enter moves right, or from the last
			// strain column or the check column it wraps to column 7 of the next row. On the last
			// row it stays put.
			inputFlg = true;
			if (e.KeyCode == Keys.Return)
			{
				if (flxIchiran.Col == flxIchiran.Cols.Count-1 || flxIchiran.Col == flxIchiran.Cols.Count-2)
				{
					if (flxIchiran.Row != flxIchiran.Rows.Count-1)
					{
						flxIchiran.Select(flxIchiran.Row + 1, 7);
					}
				}
				else
				{
					flxIchiran.Select(flxIchiran.Row, flxIchiran.Col + 1);
				}
			}
		}

		/// <summary>
		/// Saves the grid by deleting every teikouImochi row of this ineCode and hyoGroup and
		/// inserting one row per data row and strain column. For example, 2 data rows and 3 strains
		/// give 6 inserts. Rows ticked in the last column are dropped from the grid first, so they
		/// are not written back.
		/// </summary>
		private void btInsert_Click(object sender, System.EventArgs e)
		{
			for (int i = 2; i < flxIchiran.Rows.Count; i++)
			{
				if (flxIchiran.GetCellCheck(i, flxIchiran.Cols.Count-1) == CheckEnum.Checked)
				{
					DialogResult result = MessageBox.Show("削除するデータがあります。処理を続けますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.No)
						return;
					else
						break;
				}
			}
			// Three rows means only the fixed header rows remain, so there is nothing to save.
			if (flxIchiran.Rows.Count == 3)
			{
				errMsg("登録するデータがありません", "");
				return;
			}

			oraCn.Transaction();

			try
			{
				//登録済のデータを消去
				SQL = "DELETE FROM teikouImochi";
				SQL+= " WHERE ineCode     = '" + escapeSql(ineConfig.ineCode) + "'";
				SQL+= "   AND hyoGroup    = '" + escapeSql(hyoGroup) + "'";
				sqlCount = oraCn.Execute(SQL);
				if (sqlCount < 0)
				{
					oraCn.Rollback();
					return;
				}

				// Removes rows bottom-up so each removal does not shift the indices still to be
				// visited. The loop stops before the fixed rows 0 and 1.
				for (int i = flxIchiran.Rows.Count-1; i > 1; i--)
				{
					if (flxIchiran.GetCellCheck(i, flxIchiran.Cols.Count-1) == CheckEnum.Checked)
					{
						flxIchiran.Rows.Remove(i);
						continue;
					}
				}

				for (int Counter = 3; Counter < flxIchiran.Rows.Count; Counter++)
				{
					//フレックスから接種菌株データ件数だけ抽出
					for (int i = 7; i < flxIchiran.Cols.Count-1; i++)
					{
						SQL = "INSERT INTO teikouImochi (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode,";
						SQL+= "                          kinCode, hannou)";
						SQL+= "    VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
						SQL+= "            '" + escapeSql(hyoGroup) + "',";
						SQL+= "            '" + escapeSql(Convert.ToString(flxIchiran[Counter, 0])) + "',";
						SQL+= "            '" + escapeSql(Convert.ToString(flxIchiran[Counter, 1])) + "',";
						SQL+= "            '" + escapeSql(Convert.ToString(flxIchiran[Counter, 2])) + "',";
						// The kinCode comes from the hidden row 2 of the strain column and is
						// written without quotes. The reaction cell is normalized with
						// isCheck.changeEng, and an empty cell is stored as an empty string.
						SQL+= "             " + flxIchiran[2, i] + ",";	// 菌株コード
						if(flxIchiran[Counter, i] == null)
						{
							SQL+= "            '')"; 	
						}
						else
						{
							SQL+= "            '" + escapeSql(isCheck.changeEng(flxIchiran[Counter, i].ToString ()))+ "')";	// いもち病データ
						}
						sqlCount = oraCn.Execute(SQL);
						if (sqlCount < 0)
						{
							oraCn.Rollback();
							return;
						}
					}
				}

				oraCn.Commit();
				MessageBox.Show("登録処理が完了しました。","完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// inputFlg is cleared only after a successful commit. Any failure leaves it set,
				// so closing still asks about unsaved edits.
				inputFlg = false;
			}
			catch (Exception ex)
			{
				errMsg(ex.Message);
				oraCn.Rollback();
			}
		}

		/// <summary>
		/// 「注釈登録」ボタンの処理を行います
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btCyusyaku_Click(object sender, System.EventArgs e)
		{
			frmCyusyaku wfrmCyusyaku = new frmCyusyaku(oraCn, ineConfig, hyoCode,  hyoGroup);
			wfrmCyusyaku.ShowDialog();
			setCyusyaku();
		}
		
		/// <summary>
		/// ラベルに注釈書きを反映する。
		/// </summary>
		private void setCyusyaku()
		{
			// Rebuilds the label on every call. Each matching note adds two lines, its kubun item
			// and then its text, in bunSyono order. With no matching notes the label stays empty.
			lblCyusyaku.Text = "";
			SQL = "SELECT k.item, b.bunsyo";
			SQL+= "  FROM bunsyo b,";
			SQL+= "       kubun  k";
			SQL+= " WHERE b.ineCode    =    '" + escapeSql(ineConfig.ineCode) + "'";
			SQL+= "   AND b.hyoCode    =    '0016'";
			SQL+= "   AND b.hyoGroup   =    '" + escapeSql(hyoGroup) + "'";
			SQL+= "   AND b.bunSyocode LIKE 'B1%'";
			SQL+= "   AND k.kubun      =    'C002'";
			SQL+= "   AND b.bunSyocode =    k.code";
			SQL+= "   AND b.del_flag = false";
			SQL+= "   AND k.del_flag = false";
			SQL+= " ORDER BY bunSyono";
			sqlRet = oraCn.Select(SQL);
			if (!sqlRet || !oraCn.DR.HasRows) 
			{
				return;
			}
			while (oraCn.DR.Read()) 
			{
				lblCyusyaku.Text += oraCn.DR["item"].ToString() + "\n";
				lblCyusyaku.Text += oraCn.DR["bunsyo"].ToString() + "\n";
			}
		}
		
		/// <summary>
		/// 「表の切替」ボタンの処理を行います
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btChgHyo_Click(object sender, System.EventArgs e)
		{
			// Only the "Yes" answer continues. "No" and "Cancel" both return so the user can save
			// first.
			if (inputFlg)
			{
				msgRet = MessageBox.Show("編集したデータがありますが登録されていません。\n登録する場合は「いいえ」を選択して、「登録」ボタンをクリックしてください。\n編集した内容を無視して表を切り替える場合は「はい」を選択してください。"
					, "確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information ,MessageBoxDefaultButton.Button1);
				if (msgRet == DialogResult.No || msgRet == DialogResult.Cancel)
				{
					return;
				}
			}

			// The dialog's chosen group replaces hyoGroup. The variety combo, title, grid and
			// notes are then refreshed in that order, and setIchiran resets inputFlg for the new
			// group.
			frmTitle wfrmTitle = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			wfrmTitle.ShowDialog();
			hyoGroup = wfrmTitle.getHyoGroup();
			cboHinsyu.hyoGroup = hyoGroup;
			cboHinsyu.ineCode  = ineConfig.ineCode;
			cboHinsyu.setImochiKijyun();
			setTitle();
			setIchiran();
			setCyusyaku();
		}
		
		/// <summary>
		/// サブタイトル表示を設定
		/// </summary>
		private void setTitle()
		{
			lblSubTitle.Text = "いもち病抵抗性遺伝子の推定　";
			// frmTitle is only used here to build the title text for the current code and group;
			// it is never shown.
			frmTitle wfrmTitle = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			lblSubTitle.Text += wfrmTitle.setTitle();
		}

		/// <summary>
		/// クローズ時の処理を行います。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void frmTeikouIdenshi_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing goes ahead only on "Yes"; "No" or "Cancel" sets e.Cancel and the form stays
			// open.
			if (inputFlg)
			{
				msgRet = MessageBox.Show( "編集したデータがありますが登録されていません。\n登録する場合は「いいえ」を選択して、「登録」ボタンをクリックしてください。\n編集した内容を無視してウィンドウを閉じる場合は「はい」を選択してください。"
					, "終了確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information ,MessageBoxDefaultButton.Button1);
				if (msgRet == DialogResult.No || msgRet == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
		}
		#endregion

		#region ユーザイベント
		/// <summary>
		/// 「菌株の詳細」ボタンの処理を行います
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btKinkabu_Click(object sender, System.EventArgs e)
		{
			// Joins the hidden row-2 kinCodes of all strain columns with commas, for example
			// "3,7,12". With no strain columns, no dialog opens.
			string kinkabuCode = "";
			//フレックスから接種菌株データ件数だけ抽出
			for (int j = 7; j < flxIchiran.Cols.Count-1; j++)
			{
				if (!kinkabuCode.Equals(""))
				{
					kinkabuCode += ",";
				}
				kinkabuCode += flxIchiran[2, j];
			}

			if(kinkabuCode.Equals(""))
			{
				return;
			}

			frmKinkabu wfrmKinkabu = new frmKinkabu(oraCn, ineConfig);
			wfrmKinkabu.kinkabuCode = kinkabuCode;
			wfrmKinkabu.ShowDialog();
		}

		/// <summary>
		/// 接種菌株フォーカスロスト時 
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void cboKinkabu_Leave(object sender, System.EventArgs e)
		{
			// The name is first normalized through isCheck.changeHaifun. The plain name "不明" is
			// then replaced by the next free numbered name: all non-digits are stripped from names
			// containing it, and one is added to the highest number. Existing names 不明1 and 不明3
			// give 不明4.
			cboKinkabu.Text = isCheck.changeHaifun(cboKinkabu.Text);
			if (cboKinkabu.Text.Equals("不明"))
			{
				// 不明の後の番号の最大値（無い時は0）
				SQL = "SELECT COALESCE(MAX(CAST(NULLIF(regexp_replace(kinMeisyo, '[^0-9]', '', 'g'), '') AS integer)), 0) kinMeisyo";
				SQL+= "  FROM kinKabu";
				SQL+= " WHERE kinMeisyo LIKE '%不明%'";
				SQL+= "   AND del_flag = false";

				sqlRet = oraCn.Select(SQL);
				if (!sqlRet || !oraCn.DR.HasRows)
				{
					cboKinkabu.Text = "不明1";
				}
				else
				{
					oraCn.DR.Read();
					string kinMeisyo = oraCn.DR["kinMeisyo"].ToString();
					int i = Convert.ToInt32(isCheck.getNumber(kinMeisyo)) + 1;
					cboKinkabu.Text = "不明" + i;
				}
			}
			
			// Looks up the race already stored for this strain under ineCode '00000000'. The race
			// values of its linked imochi rows are summed, and only the first (viewrace, hosoku)
			// group is used.
			SQL = "SELECT SUM(imo.race) race, viewrace, hosoku";
			SQL+= "  FROM kinKabu kab";
			SQL+= "   INNER JOIN kinIdenshi idn";
			SQL+= "      ON kab.kinCode = idn.kinCode";
			SQL+= "     AND idn.del_flag = false";
			SQL+= "   INNER JOIN imochi imo";
			SQL+= "      ON idn.idenshiCode = imo.idenshiCode";
			SQL+= "     AND imo.del_flag = false";
			SQL+= "    LEFT JOIN raceHosoku rac";
			SQL+= "      ON idn.ineCode = rac.ineCode";
			SQL+= "     AND idn.kinCode = rac.kinCode";
			SQL+= "     AND rac.del_flag = false";
			SQL+= "  WHERE idn.ineCode = '00000000' ";            
			SQL+= "    AND UPPER(kab.kinMeisyo) = UPPER('" + escapeSql(cboKinkabu.Text) + "') ";
			SQL+= "    AND kab.del_flag = false";
			SQL+= "  GROUP BY viewrace, hosoku";
			
			sqlRet = oraCn.Select(SQL);
			if (!sqlRet)
			{
				return;
			}

			if (oraCn.DR.HasRows)
			{
				oraCn.DR.Read();
				txtRace.Text = "";
				// Shows viewrace when present. Otherwise the summed race is formatted as "000.0",
				// so 12.5 shows as "012.5" and 5 as "005.0". A null sum leaves the race empty.
				if (!oraCn.DR["race"].ToString().Equals(""))
				{
					if (oraCn.DR["viewrace"].ToString() != "")
					{
						txtRace.Text = oraCn.DR["viewrace"].ToString();
					}
					else
					{
						txtRace.Text = Convert.ToDouble(oraCn.DR["race"].ToString()).ToString("000.0");
					}
				}
				txtHosoku.Text = oraCn.DR["hosoku"].ToString();
				txtRace.Focus();
			}
			else
			{
				// An unregistered name clears the race and supplement for fresh input.
				txtRace.Enabled = true;
				txtRace.Text = "";
				txtHosoku.Enabled = true;
				txtHosoku.Text = "";
				txtRace.Focus();
			}
		}

		/// <summary>
		/// 「いもち病遺伝子型」ボタンの処理を行います
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btSuitei_Click(object sender, System.EventArgs e)
		{
			// The dialog works on the selected variety's code, so a blank code stops here. The
			// label is refreshed after the dialog in case the genes changed.
			if (cboHinsyu.ineCode.Equals(""))
			{
				infoMsg("品種名を入力してください。", "未入力");
				cboHinsyu.Focus();
				return;
			}

			frmImochi wfrmImochi = new frmImochi(oraCn, ineConfig, cboHinsyu.ineCode, "teikou");
			wfrmImochi.ShowDialog();
			setImochi();
		}
		
		
		/// <summary>
		/// コンボボックスフォーカスロスト時 
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void cboHinsyu_Validating(object sender, CancelEventArgs e)
		{
			SQL = "SELECT idenshiCode";
			SQL+= "  FROM suiteiImochi";
			SQL+= " WHERE ineCode     = '" + escapeSql(ineConfig.ineCode) + "'";
			SQL+= "   AND hikakuCode  = '" + escapeSql(cboHinsyu.ineCode) + "'";
			SQL+= "   AND del_flag = false";

			sqlRet = oraCn.Select(SQL);
			if (!sqlRet)
			{
				return;
			}

			// The first time a variety is chosen for this ineCode, its '00000000' suiteiImochi
			// rows are copied to this ineCode. This runs outside any transaction, and its row
			// count is not checked.
			if (!oraCn.DR.HasRows)
			{
				SQL = "INSERT INTO suiteiImochi(ineCode, hikakuCode, idenshiCode)";
				SQL+= "SELECT '" + escapeSql(ineConfig.ineCode) + "' , '";
				SQL+= escapeSql(cboHinsyu.ineCode) + "', idenshiCode";
				SQL+= "  FROM suiteiImochi";
				SQL+= " WHERE ineCode     = '00000000'";
				SQL+= "   AND hikakuCode  = '" + escapeSql(cboHinsyu.ineCode) + "'";
				SQL+= "   AND del_flag = false";

				sqlCount = oraCn.Execute(SQL);
			}
			setImochi();
		}
		
		/// <summary>
		/// 「行を追加」ボタンの処理を行います
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btGyoTuika_Click(object sender, System.EventArgs e)
		{
			if (cboCyousa.getCode().Equals(""))
			{
				errMsg("調査地を入力してください。", "未入力");
				cboCyousa.Focus();
				return;
			}

			// The year may only be blank when chkHeikin is checked, and the designer starts that
			// box hidden.
			if (txtShiken.Text.Equals("") && !chkHeikin.Checked)
			{
				errMsg("試験年次を入力してください。", "未入力");
				txtShiken.Focus();
				return;
			}

			string wikuNen =txtShiken.Text;

			if (cboHinsyu.ineCode.Equals(""))
			{
				errMsg("品種を入力してください。","未入力");
				cboHinsyu.Focus();
				return;
			}

			// The key is the three hidden columns: site code, year and variety code. A second row
			// with the same key would create duplicate teikouImochi rows when saved, so it is
			// refused here.
			for (int i = 3; i < flxIchiran.Rows.Count; i++)
			{
				if (flxIchiran[i, 0].ToString().Equals(cboCyousa.getCode()) &&
					flxIchiran[i, 1].ToString().Equals(wikuNen) &&
					flxIchiran[i, 2].ToString().Equals(cboHinsyu.ineCode))
				{
					errMsg("調査地・試験年次・品種名でデータが重複しています。\nデータの入力をやり直すか、表の追加をしてください。", "重複");
					cboCyousa.Focus();
					return;
				}
			}

			// lblImochi holds the estimated genes of the chosen variety. A blank label only warns,
			// and the row can still be added with an empty gene column.
			if (lblImochi.Text.Equals(""))
			{
				DialogResult result = MessageBox.Show("いもち病推定遺伝子型が設定されていません。行を追加しますか？", "未設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
					return;
			}

			flxIchiran.Rows.Add();

			int i2 = flxIchiran.Rows.Count-1;
				
			flxIchiran[i2, 0] = cboCyousa.getCode();
			flxIchiran[i2, 1] = wikuNen;
			flxIchiran[i2, 2] = cboHinsyu.ineCode;
			flxIchiran[i2, 3] = cboCyousa.getMeisyo();
			// checkDate.setDateAvg turns the stored year text into its display form; the raw text
			// stays in hidden column 1.
			flxIchiran[i2, 4] = checkDate.setDateAvg(wikuNen);
			flxIchiran[i2, 5] = cboHinsyu.hinsyu;
			flxIchiran[i2, 6] = lblImochi.Text;

			cboHinsyu.Focus();
			inputFlg = true;
		}
		
		/// <summary>
		/// 登録済のデータを一覧に設定。
		/// </summary>
		private void setIchiran()
		{
			ineKubun wcln = new ineKubun(oraCn);
			ineHinsyuData wcls = new ineHinsyuData(oraCn);
			int i, j;

			string cyousachi = "";
			string wikuNen   = "";
			string hinsyu    = "";

			//表示用一覧のクリア
			flxIchiran.Rows.Count = 3;
			inputFlg = false;
			int listCols = flxIchiran.Cols.Count-2;
			for (i = listCols; i > 6; i--)
			{
				flxIchiran.Cols.Remove(i);
			}

			SQL = "SELECT ikuseiNen, cyousachi, kenmei,    hikakuCode,";
			SQL+= "       kincode,   hannou,    kinmeisyo, race, viewrace, hosoku";
			SQL+= "  FROM v_teikouimochi";
			SQL+= " WHERE ineCode  = '" + escapeSql(ineConfig.ineCode) + "'";
			SQL+= "   AND hyoGroup = '" + escapeSql(hyoGroup) + "'";
			// The ORDER BY keeps each (site, year, variety) group together with its strains in a
			// fixed order, which the row and column counting below depends on.
			SQL+= " ORDER BY cyousachi, ikuseiNen, sortNo, sortIneCode, hikakuCode, viewrace, kincode";

			sqlRet = oraCn.Select(SQL);
			if (!sqlRet)
			{
				return;
			}
			// The outer reader stays open on DR while getSuiteiImochi queries through Select2 and
			// DR2, so the nested lookup does not disturb this loop.
			System.Data.Odbc.OdbcDataReader dr = oraCn.DR;

			// i is the current grid row and j the current strain column. A change in any key field
			// starts a new row (i++) and resets j to 7; otherwise j moves one column right.
			// Because i starts at 2, the first record lands on row 3.
			i = 2;
			j = 7;
			while(dr.Read())
			{
				if (!cyousachi.ToString().Equals(dr["cyousachi"].ToString()) ||
					!wikuNen.ToString().Equals(dr["ikuseiNen"].ToString()) ||
					!hinsyu.ToString().Equals(dr["hikakuCode"].ToString()))
				{
					j = 7;
					i++;
				}
				else
				{
					j++;
				}
				
				if (j == 7)
				{
					flxIchiran.Rows.Add();

					flxIchiran[i, 0] = dr["cyousachi"].ToString();
					flxIchiran[i, 1] = dr["ikuseiNen"].ToString();
					flxIchiran[i, 2] = dr["hikakuCode"].ToString();
					flxIchiran[i, 3] = wcls.getIkuseichi(ineConfig.ineCode, dr["cyousachi"].ToString());
					flxIchiran[i, 4] = checkDate.setDateAvg(dr["ikuseiNen"].ToString());
					flxIchiran[i, 5] = wcls.getHinmei(dr["hikakuCode"].ToString());
					flxIchiran[i, 6] = getSuiteiImochi(dr["hikakuCode"].ToString());
					flxIchiran[i, 7] = false;

					cyousachi = dr["cyousachi"].ToString();
					wikuNen   = dr["ikuseiNen"].ToString();
					hinsyu    = dr["hikakuCode"].ToString();
				}

				// Strain columns and their headers are created only while reading the first data
				// row (i == 3). Later groups must list the same strains in the same order. For
				// example, a first group of 3 records creates columns 7-9, and each later group
				// fills its columns 7-9 in record order.
				if (i == 3)
				{
					flxIchiran.Cols.Insert(flxIchiran.Cols.Count-1);
				
					flxIchiran[0, j] = dr["kinMeisyo"].ToString();
					
					try {
						//データハンドル上、左詰で表示される為、フレックスでセットするタイミングでレイアウトを定めています。
						if (dr["viewrace"].ToString() != "") {
							flxIchiran[1, j] = dr["viewrace"].ToString();
						} else {
							flxIchiran[1, j] = Convert.ToDouble(dr["race"].ToString()).ToString("000.0");
						}

						// The supplement is appended to the race header only when it contains no
						// dot. Conversion errors while building the header are swallowed, which
						// leaves a partial or empty race.
						if (!dr["Hosoku"].ToString().Equals("") && dr["Hosoku"].ToString().IndexOf(".") == -1)
						{
							flxIchiran[1, j] += dr["Hosoku"].ToString();
						}
					} catch {

					}

					flxIchiran[2, j] = dr["kinCode"].ToString();// 菌株コード

					//フレックスへのレイアウト設定
					flxIchiran.Cols[flxIchiran.Cols.Count-2].TextAlign		= TextAlignEnum.CenterCenter;
					flxIchiran.Cols[flxIchiran.Cols.Count-2].TextAlignFixed	= TextAlignEnum.CenterCenter;
					flxIchiran.Cols[flxIchiran.Cols.Count-2].Width			= 50;
				}

				flxIchiran[i, j] = dr["hannou"].ToString();		// いもち病データ
			}
			
			//先頭へスクロール
			flxIchiran.Select(0,0);
		}

		/// <summary>
		/// 「一覧を拡大表示」ボタンの処理を行います。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btKakudai_Click(object sender, System.EventArgs e)
		{
			frmIchiran wfrmIchiran = new frmIchiran();
			wfrmIchiran.barTitle = this.Text;
			wfrmIchiran.subTitle = lblSubTitle.Text;
			// The viewer gets this form's grid object and current title and note text. It is
			// modal, so this form waits until it closes.
			wfrmIchiran.ichiran = flxIchiran;
			wfrmIchiran.cyusyaku = lblCyusyaku.Text;
			wfrmIchiran.ShowDialog();
		}

		/// <summary>
		/// いもち病抵抗性遺伝子の推定Excel出力
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btExcelOut_Click(object sender, System.EventArgs e)
		{
			ExcelImochi cExcel = new ExcelImochi(oraCn, ineConfig, hyoCode);
			cExcel.researchDataSave();
			cExcel = null;
			GC.Collect();
		}
		
		/// <summary>
		/// いもち病抵抗性遺伝子の推定Excel取込み
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btExcelIn_Click(object sender, System.EventArgs e)
		{
			ExcelImochi cExcel = new ExcelImochi(oraCn, ineConfig, hyoCode);
			// The import writes to the database, so the title, grid and notes are reloaded
			// afterwards. setIchiran also clears inputFlg, which discards any unsaved grid edits.
			cExcel.researchDataLoad();
			cExcel = null;
			GC.Collect();
			
			setTitle();
			setIchiran();
			setCyusyaku();
		}

		/// <summary>
		/// 指定した品種の推定遺伝子型を取得
		/// </summary>
		/// <param name="hinsyu">推定遺伝子を取得する品種コード</param>
		/// <returns>推定遺伝子名</returns>
		private string getSuiteiImochi(string hinsyu)
		{
			string imochi = "";
			SQL = "SELECT i.idenshimei";
			SQL+= "  FROM suiteiImochi s,";
			SQL+= "       imochi       i";
			SQL+= " WHERE s.idenshiCode = i.idenshiCode";
			SQL+= "   AND s.ineCode     = '" + escapeSql(ineConfig.ineCode) + "'";
			SQL+= "   AND s.hikakuCode  = '" + escapeSql(hinsyu) + "'";
			SQL+= "   AND s.del_flag = false";
			SQL+= "   AND i.del_flag = false";
			SQL+= " ORDER BY s.idenshiCode";

			// Uses the second reader (Select2/DR2) so that it can run inside setIchiran's loop
			// over DR. The gene names are joined with ", " in idenshiCode order. No rows, or a
			// failed query, gives an empty string.
			sqlRet = oraCn.Select2(SQL);
			if (!sqlRet || !oraCn.DR2.HasRows)
			{
				return "";
			}

			while(oraCn.DR2.Read())
			{
				if (!imochi.Equals(""))
				{
					imochi += ", ";
				}
				imochi += oraCn.DR2["idenshimei"].ToString();
			}

			return imochi;
		}
		
		/// <summary>
		/// 推定遺伝子型ラベルを設定する。
		/// </summary>
		private void setImochi()
		{
			lblImochi.Text = getSuiteiImochi(cboHinsyu.ineCode);
		}

		/// <summary>
		/// フレックスの入力されていない列を隠します。
		/// </summary>
		private void flxKakusu()
		{
			if (chkKakusu.Checked)
			{
				// A column stays visible when at least one data row (3 and below) has non-empty
				// text in it. The loop runs from column 7 to the last column, so the check column
				// is tested as well. Unticking shows every one of these columns again.
				for (var j = 7; j < flxIchiran.Cols.Count; j++)
				{
					Boolean kakusu = false;
					for (var i = 3; i < flxIchiran.Rows.Count; i++)
					{
						if (flxIchiran[i, j] != null)
						{
							if (!flxIchiran[i, j].ToString().Equals(""))
							{
								kakusu = true;
								break;
							}
						}
					}
					flxIchiran.Cols[j].Visible = kakusu;
				}
			}
			else
			{
				for (var j = 7; j < flxIchiran.Cols.Count; j++)
				{
					flxIchiran.Cols[j].Visible = true;
				}
			}
		}

		/// <summary>
		/// Webでプレビュー表示。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void btWebPreview_Click(object sender, System.EventArgs e)
		{
			// Passes only the page key "teikouimochi"; ineConfig.OpenURL builds the rest of the
			// target.
			ineConfig.OpenURL("teikouimochi");
		}

		/// <summary>
		/// 入力されていない列を隠します
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void chkKakusu_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs only when the box changes state. Columns added or reloaded later are not
			// rehidden until the box is toggled again.
			flxKakusu();
		}

		/// <summary>
		/// 一覧クリック時の処理です。
		/// </summary>
		/// <param name="sender">イベントの発生元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納し渡すクラス。</param>
		private void flxIchiran_Click(object sender, System.EventArgs e)
		{
		}
		private void racetxt_Click(object sender, System.EventArgs e)
		{

		}
		#endregion
	}
}

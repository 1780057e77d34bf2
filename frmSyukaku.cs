/*
 * Edits harvest survey records in the syukakubutsu table for one ineCode and one table group
 * (hyoGroup), using the unit settings in syukakubutsuTani. On load and after any change of group,
 * units or imported data, setTani runs first: it rebuilds the grid's columns, including any named
 * spare items, and the unit labels. setIchiran then fills the grid from v_syukakubutsu. Picking a
 * row runs setDataClear and then setData, which reloads that record into the input controls, locks
 * its key fields and stores the row in flxRow. btInsert_Click reads flxRow and lblHeikin to choose
 * between a new insert and a delete-then-insert update.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	public class frmSyukaku : usFrmSubBase
	{
		#region 定数/変数/プロパティ/コンストラクタ
		/// <summary>
		/// Unit codes read from syukakubutsuTani in setTani; each is turned into label text through
		/// the kubun omosa category.
		/// </summary>
		private string zenjyu = "";						// 玄米藁の全重の単位
		private string seigenmai = "";					// 玄米藁の精玄米重の単位
		private string kuzujyu = "";					// 玄米藁の屑米重の単位
		private string warajyu = "";					// 玄米藁の藁重の単位
		private string seimomi = "";					// 玄米藁の精籾重の単位
		private string senryu = "";						// 玄米藁の千粒重の単位
		/// <summary>
		/// Slot k holds the grid column of spare item k+1, or 0 when that item has no name and no
		/// column; rebuilt by setTani and read by setIchiran.
		/// </summary>
		private int[] yobiCel;							// 予備項目列位置
		/// <summary>
		/// 0 means new-entry mode, since grid row 0 is the header; otherwise it is the grid row
		/// loaded by setData, whose hidden key columns identify the record to replace on update.
		/// </summary>
		private int flxRow = 0;							// 選択行
		/// <summary>
		/// Passed to cboHinsyu, the notes dialog, the title dialog and the Excel class to identify
		/// this table.
		/// </summary>
		private const string hyoCode = "0008";			// 表コード
		/// <summary>
		/// Every query filters on this group; btChgHyo_Click replaces it with the group chosen in
		/// frmTitle.
		/// </summary>
		private string hyoGroup = "01";					// 処理対象グループ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public frmSyukaku(PgConnect oraCn, ineConfigData ineConfig)
			: base(oraCn, ineConfig)
		{
			// Builds the controls declared below; the connection and configuration are handed to
			// the base form first.
			InitializeComponent();
		}
		#endregion

		#region Dispose
		/// <summary>
		///  使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer.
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

		#region Windows Form Designer generated code
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Columns 0-3 hold the raw site code, ikuseiNen key, variety code and sortNo and are given
		/// zero width in setTani; columns 4-22 are shown; named spare items are appended after 22,
		/// and the last column always holds 備考.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblSubTitle;
		private System.Windows.Forms.Button btChgHyo;
		private System.Windows.Forms.Button btTani;
		/// <summary>
		/// Its ineCode property is what insert, delete and averaging use as hikakuCode, and setData
		/// sets its hinsyu to the loaded record's variety.
		/// </summary>
		private usCboHinsyu cboHinsyu;
		private usComboBox cboCyousa;
		private System.Windows.Forms.CheckBox chkHeikin;
		private usTextYYYY txtShiken;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Hidden label holding the ikuseiNen key of the loaded record ("A" plus three digits for
		/// an average); insert and delete read it.
		/// </summary>
		private System.Windows.Forms.Label lblHeikin;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblCyusyaku;
		private System.Windows.Forms.Button btCyusyaku;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		private usTextJpn txtBikou;
		private System.Windows.Forms.Label label19;
		private usTextJpn txtYobi10;
		private System.Windows.Forms.Label lblYobi10;
		private usTextJpn txtYobi9;
		private usTextJpn txtYobi8;
		private usTextJpn txtYobi7;
		private usTextJpn txtYobi6;
		private usTextJpn txtYobi5;
		private usTextJpn txtYobi4;
		private usTextJpn txtYobi3;
		private usTextJpn txtYobi2;
		private usTextJpn txtYobi1;
		private System.Windows.Forms.Label lblYobi9;
		private System.Windows.Forms.Label lblYobi8;
		private System.Windows.Forms.Label lblYobi7;
		private System.Windows.Forms.Label lblYobi6;
		private System.Windows.Forms.Label lblYobi5;
		private System.Windows.Forms.Label lblYobi4;
		private System.Windows.Forms.Label lblYobi3;
		private System.Windows.Forms.Label lblYobi2;
		private System.Windows.Forms.Label lblYobi1;
		private System.Windows.Forms.Button btNew;
		private usTextNumber txtZenjyu;
		private usTextNumber txtWarajyu;
		private usTextNumber txtNenjitsu;
		private usTextNumber txtGenmaijyu;
		private usTextNumber txtWaraBuai;
		private usTextNumber txtFunen;
		private usTextNumber txtKuzujyu;
		private usTextNumber txtMomijyu;
		private usTextNumber txtKuzuBuai;
		private usTextNumber txtSenryu;
		private System.Windows.Forms.Label lblZenjyu;
		private System.Windows.Forms.Label lblWarajyu;
		private System.Windows.Forms.Label lblNenjitsu;
		private System.Windows.Forms.Label lblGenmaijyu;
		private System.Windows.Forms.Label lblWaraBuai;
		private System.Windows.Forms.Label lblFunen;
		private System.Windows.Forms.Label lblKuzujyu;
		private System.Windows.Forms.Label lblMomijyu;
		private System.Windows.Forms.Label lblKuzuBuai;
		private System.Windows.Forms.Label lblSenryu;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label lblMomisuri;
		private usTextNumber txtMomisuri;
		private System.Windows.Forms.Button btSetAvg;
		private usComboBox cboSehiCode;
		private System.Windows.Forms.Label label37;
		private usComboBox cboIsyoku;
		private System.Windows.Forms.Label label36;
		private usComboBox cboTahata;
		private System.Windows.Forms.Label label40;
		private usComboBox cboNae;
		private System.Windows.Forms.Label label20;
		private usComboBox cboSakuki;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button btKakudai;
		private System.Windows.Forms.CheckBox chkKakusu;
		private System.Windows.Forms.Button btExcelOut;
		private System.Windows.Forms.Button btExcelIn;
		private System.Windows.Forms.Button btWebPreview;
		/// <summary>
		///  デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		///  コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.lblSubTitle = new System.Windows.Forms.Label();
			this.btChgHyo = new System.Windows.Forms.Button();
			this.btTani = new System.Windows.Forms.Button();
			this.cboHinsyu = new winIneDB.usCboHinsyu();
			this.cboCyousa = new winIneDB.usComboBox();
			this.chkHeikin = new System.Windows.Forms.CheckBox();
			this.txtShiken = new winIneDB.usTextYYYY();
			this.label2 = new System.Windows.Forms.Label();
			this.lblHeikin = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lblCyusyaku = new System.Windows.Forms.Label();
			this.btCyusyaku = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.txtBikou = new winIneDB.usTextJpn();
			this.label19 = new System.Windows.Forms.Label();
			this.txtYobi10 = new winIneDB.usTextJpn();
			this.lblYobi10 = new System.Windows.Forms.Label();
			this.txtYobi9 = new winIneDB.usTextJpn();
			this.txtYobi8 = new winIneDB.usTextJpn();
			this.txtYobi7 = new winIneDB.usTextJpn();
			this.txtYobi6 = new winIneDB.usTextJpn();
			this.txtYobi5 = new winIneDB.usTextJpn();
			this.txtYobi4 = new winIneDB.usTextJpn();
			this.txtYobi3 = new winIneDB.usTextJpn();
			this.txtYobi2 = new winIneDB.usTextJpn();
			this.txtYobi1 = new winIneDB.usTextJpn();
			this.lblYobi9 = new System.Windows.Forms.Label();
			this.lblYobi8 = new System.Windows.Forms.Label();
			this.lblYobi7 = new System.Windows.Forms.Label();
			this.lblYobi6 = new System.Windows.Forms.Label();
			this.lblYobi5 = new System.Windows.Forms.Label();
			this.lblYobi4 = new System.Windows.Forms.Label();
			this.lblYobi3 = new System.Windows.Forms.Label();
			this.lblYobi2 = new System.Windows.Forms.Label();
			this.lblYobi1 = new System.Windows.Forms.Label();
			this.btNew = new System.Windows.Forms.Button();
			this.txtZenjyu = new winIneDB.usTextNumber();
			this.txtWarajyu = new winIneDB.usTextNumber();
			this.txtNenjitsu = new winIneDB.usTextNumber();
			this.txtGenmaijyu = new winIneDB.usTextNumber();
			this.txtWaraBuai = new winIneDB.usTextNumber();
			this.txtFunen = new winIneDB.usTextNumber();
			this.txtKuzujyu = new winIneDB.usTextNumber();
			this.txtMomijyu = new winIneDB.usTextNumber();
			this.txtKuzuBuai = new winIneDB.usTextNumber();
			this.txtSenryu = new winIneDB.usTextNumber();
			this.lblZenjyu = new System.Windows.Forms.Label();
			this.lblWarajyu = new System.Windows.Forms.Label();
			this.lblNenjitsu = new System.Windows.Forms.Label();
			this.lblGenmaijyu = new System.Windows.Forms.Label();
			this.lblWaraBuai = new System.Windows.Forms.Label();
			this.lblFunen = new System.Windows.Forms.Label();
			this.lblKuzujyu = new System.Windows.Forms.Label();
			this.lblMomijyu = new System.Windows.Forms.Label();
			this.lblKuzuBuai = new System.Windows.Forms.Label();
			this.lblSenryu = new System.Windows.Forms.Label();
			this.lblMomisuri = new System.Windows.Forms.Label();
			this.txtMomisuri = new winIneDB.usTextNumber();
			this.label15 = new System.Windows.Forms.Label();
			this.btSetAvg = new System.Windows.Forms.Button();
			this.cboSehiCode = new winIneDB.usComboBox();
			this.label37 = new System.Windows.Forms.Label();
			this.cboIsyoku = new winIneDB.usComboBox();
			this.label36 = new System.Windows.Forms.Label();
			this.cboTahata = new winIneDB.usComboBox();
			this.label40 = new System.Windows.Forms.Label();
			this.cboNae = new winIneDB.usComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.cboSakuki = new winIneDB.usComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.btKakudai = new System.Windows.Forms.Button();
			this.chkKakusu = new System.Windows.Forms.CheckBox();
			this.btExcelOut = new System.Windows.Forms.Button();
			this.btExcelIn = new System.Windows.Forms.Button();
			this.btWebPreview = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(872, 520);
			this.btClose.TabIndex = 36;
			this.btClose.Visible = true;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 204);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 30;
			this.label1.Text = "調 査 地";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(4, 232);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 24);
			this.label3.TabIndex = 33;
			this.label3.Text = "品種名";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
			this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.ColumnInfo = "24,7,0,0,0,85,Columns:0{Width:4;}\t1{Width:4;TextAlignFixed:CenterCenter;}\t2{Width" +
				":3;}\t3{Width:3;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Width:16" +
				"0;Caption:\"調査地\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:Cente" +
				"rCenter;}\t5{Width:180;Caption:\"品種名\";AllowMerging:True;TextAlign:LeftCente" +
				"r;TextAlignFixed:CenterCenter;}\t6{Width:65;Caption:\"試験年次\";TextAlign:Cente" +
				"rCenter;TextAlignFixed:CenterCenter;}\t7{Width:65;Caption:\"田畑\";TextAlign:Cen" +
				"terCenter;TextAlignFixed:CenterCenter;}\t8{Width:65;Caption:\"作期\";TextAlign:C" +
				"enterCenter;TextAlignFixed:CenterCenter;}\t9{Width:65;Caption:\"苗の種類\";TextAlign" +
				":CenterCenter;TextAlignFixed:CenterCenter;}\t10{Width:65;Caption:\"移植法\";TextA" +
				"lign:CenterCenter;TextAlignFixed:CenterCenter;}\t11{Width:65;Caption:\"施肥水準" +
				"\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t12{Width:57;Caption:\"全" +
				"重\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t13{Width:56;Caption:\"" +
				"精玄米重\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t14{Width:62;Capti" +
				"on:\"屑米重\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t15{Width:72;Ca" +
				"ption:\"屑米重歩合\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t16{Width:" +
				"58;Caption:\"藁重\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t17{Width" +
				":80;Caption:\"玄米藁歩合\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t18{W" +
				"idth:61;Caption:\"精籾重\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t19{" +
				"Width:63;Caption:\"籾摺歩合\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t20{" +
				"Width:64;Caption:\"玄米千粒重\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
				"21{Width:64;Caption:\"稔実歩合\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;" +
				"}\t22{Width:60;Caption:\"不稔歩合\";TextAlign:CenterCenter;TextAlignFixed:CenterCent" +
				"er;}\t23{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 64);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 2;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(952, 136);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Cont" +
				"rol;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Hi" +
				"ghlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{Back" +
				"Color:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Bo" +
				"th;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlD" +
				"arkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:Contr" +
				"olDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:Whit" +
				"e;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.flxIchiran.TabIndex = 0;
			this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
			this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
			// 
			// lblSubTitle
			// 
			this.lblSubTitle.BackColor = System.Drawing.Color.White;
			this.lblSubTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSubTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblSubTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblSubTitle.Location = new System.Drawing.Point(304, 4);
			this.lblSubTitle.Name = "lblSubTitle";
			this.lblSubTitle.Size = new System.Drawing.Size(448, 24);
			this.lblSubTitle.TabIndex = 171;
			this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btChgHyo
			// 
			this.btChgHyo.Location = new System.Drawing.Point(756, 4);
			this.btChgHyo.Name = "btChgHyo";
			this.btChgHyo.Size = new System.Drawing.Size(96, 28);
			this.btChgHyo.TabIndex = 38;
			this.btChgHyo.TabStop = false;
			this.btChgHyo.Text = "表の切替(&H)";
			this.btChgHyo.Click += new System.EventHandler(this.btChgHyo_Click);
			// 
			// btTani
			// 
			this.btTani.Location = new System.Drawing.Point(860, 4);
			this.btTani.Name = "btTani";
			this.btTani.Size = new System.Drawing.Size(96, 28);
			this.btTani.TabIndex = 37;
			this.btTani.TabStop = false;
			this.btTani.Text = "単位登録(&T)";
			this.btTani.Click += new System.EventHandler(this.btTani_Click);
			// 
			// cboHinsyu
			// 
			this.cboHinsyu.hinsyu = "";
			this.cboHinsyu.ImeMode = System.Windows.Forms.ImeMode.On;
			this.cboHinsyu.ineCode = "";
			this.cboHinsyu.Location = new System.Drawing.Point(80, 232);
			this.cboHinsyu.Name = "cboHinsyu";
			this.cboHinsyu.Size = new System.Drawing.Size(512, 24);
			this.cboHinsyu.TabIndex = 2;
			this.cboHinsyu.Tag = "";
			// 
			// cboCyousa
			// 
			this.cboCyousa.LeaveCheck = true;
			this.cboCyousa.Location = new System.Drawing.Point(120, 204);
			this.cboCyousa.Name = "cboCyousa";
			this.cboCyousa.Size = new System.Drawing.Size(372, 24);
			this.cboCyousa.SQL = null;
			this.cboCyousa.TabIndex = 1;
			// 
			// chkHeikin
			// 
			this.chkHeikin.Location = new System.Drawing.Point(780, 236);
			this.chkHeikin.Name = "chkHeikin";
			this.chkHeikin.Size = new System.Drawing.Size(120, 20);
			this.chkHeikin.TabIndex = 4;
			this.chkHeikin.Text = "平均を入力する";
			this.chkHeikin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkHeikin_KeyDown);
			this.chkHeikin.CheckedChanged += new System.EventHandler(this.chkHeikin_CheckedChanged);
			// 
			// txtShiken
			// 
			this.txtShiken.Location = new System.Drawing.Point(680, 232);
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
			this.label2.Location = new System.Drawing.Point(600, 232);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 24);
			this.label2.TabIndex = 182;
			this.label2.Text = "試験年次";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeikin
			// 
			this.lblHeikin.Location = new System.Drawing.Point(820, 232);
			this.lblHeikin.Name = "lblHeikin";
			this.lblHeikin.Size = new System.Drawing.Size(40, 20);
			this.lblHeikin.TabIndex = 183;
			this.lblHeikin.Visible = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Yellow;
			this.label6.Location = new System.Drawing.Point(4, 316);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(92, 24);
			this.label6.TabIndex = 184;
			this.label6.Text = "全　　重";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(216, 316);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(92, 24);
			this.label4.TabIndex = 185;
			this.label4.Text = "精玄米重";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.Yellow;
			this.label5.Location = new System.Drawing.Point(428, 316);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 24);
			this.label5.TabIndex = 186;
			this.label5.Text = "屑米重";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.Yellow;
			this.label7.Location = new System.Drawing.Point(640, 316);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(92, 24);
			this.label7.TabIndex = 187;
			this.label7.Text = "屑米重歩合";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.Yellow;
			this.label8.Location = new System.Drawing.Point(4, 344);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(92, 24);
			this.label8.TabIndex = 188;
			this.label8.Text = "藁　　重";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label9.ForeColor = System.Drawing.Color.Yellow;
			this.label9.Location = new System.Drawing.Point(216, 344);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(92, 24);
			this.label9.TabIndex = 189;
			this.label9.Text = "玄米藁歩合";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label10.ForeColor = System.Drawing.Color.Yellow;
			this.label10.Location = new System.Drawing.Point(428, 344);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(92, 24);
			this.label10.TabIndex = 190;
			this.label10.Text = "精籾重";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label11.ForeColor = System.Drawing.Color.Yellow;
			this.label11.Location = new System.Drawing.Point(4, 372);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(92, 24);
			this.label11.TabIndex = 191;
			this.label11.Text = "玄米千粒重";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label12.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label12.ForeColor = System.Drawing.Color.Yellow;
			this.label12.Location = new System.Drawing.Point(216, 372);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(92, 24);
			this.label12.TabIndex = 192;
			this.label12.Text = "稔実歩合";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label13.ForeColor = System.Drawing.Color.Yellow;
			this.label13.Location = new System.Drawing.Point(428, 372);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(92, 24);
			this.label13.TabIndex = 193;
			this.label13.Text = "不稔歩合";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCyusyaku
			// 
			this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCyusyaku.Location = new System.Drawing.Point(4, 488);
			this.lblCyusyaku.Name = "lblCyusyaku";
			this.lblCyusyaku.Size = new System.Drawing.Size(676, 60);
			this.lblCyusyaku.TabIndex = 219;
			// 
			// btCyusyaku
			// 
			this.btCyusyaku.Location = new System.Drawing.Point(688, 524);
			this.btCyusyaku.Name = "btCyusyaku";
			this.btCyusyaku.Size = new System.Drawing.Size(96, 24);
			this.btCyusyaku.TabIndex = 35;
			this.btCyusyaku.TabStop = false;
			this.btCyusyaku.Text = "注釈登録(&T)";
			this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(688, 488);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 32;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(780, 488);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 33;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(120, 460);
			this.txtBikou.MaxLength = 200;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(836, 24);
			this.txtBikou.TabIndex = 31;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label19.ForeColor = System.Drawing.Color.Yellow;
			this.label19.Location = new System.Drawing.Point(4, 460);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 24);
			this.label19.TabIndex = 218;
			this.label19.Text = "備　　考";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi10
			// 
			this.txtYobi10.Location = new System.Drawing.Point(864, 432);
			this.txtYobi10.MaxLength = 40;
			this.txtYobi10.Name = "txtYobi10";
			this.txtYobi10.Size = new System.Drawing.Size(92, 24);
			this.txtYobi10.TabIndex = 30;
			this.txtYobi10.Visible = false;
			// 
			// lblYobi10
			// 
			this.lblYobi10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi10.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi10.Location = new System.Drawing.Point(772, 432);
			this.lblYobi10.Name = "lblYobi10";
			this.lblYobi10.Size = new System.Drawing.Size(88, 24);
			this.lblYobi10.TabIndex = 217;
			this.lblYobi10.Text = "予備項目10";
			this.lblYobi10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi10.Visible = false;
			// 
			// txtYobi9
			// 
			this.txtYobi9.Location = new System.Drawing.Point(672, 432);
			this.txtYobi9.MaxLength = 40;
			this.txtYobi9.Name = "txtYobi9";
			this.txtYobi9.Size = new System.Drawing.Size(92, 24);
			this.txtYobi9.TabIndex = 29;
			this.txtYobi9.Visible = false;
			// 
			// txtYobi8
			// 
			this.txtYobi8.Location = new System.Drawing.Point(480, 432);
			this.txtYobi8.MaxLength = 40;
			this.txtYobi8.Name = "txtYobi8";
			this.txtYobi8.Size = new System.Drawing.Size(92, 24);
			this.txtYobi8.TabIndex = 28;
			this.txtYobi8.Visible = false;
			// 
			// txtYobi7
			// 
			this.txtYobi7.Location = new System.Drawing.Point(288, 432);
			this.txtYobi7.MaxLength = 40;
			this.txtYobi7.Name = "txtYobi7";
			this.txtYobi7.Size = new System.Drawing.Size(92, 24);
			this.txtYobi7.TabIndex = 27;
			this.txtYobi7.Visible = false;
			// 
			// txtYobi6
			// 
			this.txtYobi6.Location = new System.Drawing.Point(96, 432);
			this.txtYobi6.MaxLength = 40;
			this.txtYobi6.Name = "txtYobi6";
			this.txtYobi6.Size = new System.Drawing.Size(92, 24);
			this.txtYobi6.TabIndex = 26;
			this.txtYobi6.Visible = false;
			// 
			// txtYobi5
			// 
			this.txtYobi5.Location = new System.Drawing.Point(864, 404);
			this.txtYobi5.MaxLength = 40;
			this.txtYobi5.Name = "txtYobi5";
			this.txtYobi5.Size = new System.Drawing.Size(92, 24);
			this.txtYobi5.TabIndex = 25;
			this.txtYobi5.Visible = false;
			// 
			// txtYobi4
			// 
			this.txtYobi4.Location = new System.Drawing.Point(672, 404);
			this.txtYobi4.MaxLength = 40;
			this.txtYobi4.Name = "txtYobi4";
			this.txtYobi4.Size = new System.Drawing.Size(92, 24);
			this.txtYobi4.TabIndex = 24;
			this.txtYobi4.Visible = false;
			// 
			// txtYobi3
			// 
			this.txtYobi3.Location = new System.Drawing.Point(480, 404);
			this.txtYobi3.MaxLength = 40;
			this.txtYobi3.Name = "txtYobi3";
			this.txtYobi3.Size = new System.Drawing.Size(92, 24);
			this.txtYobi3.TabIndex = 23;
			this.txtYobi3.Visible = false;
			// 
			// txtYobi2
			// 
			this.txtYobi2.Location = new System.Drawing.Point(288, 404);
			this.txtYobi2.MaxLength = 40;
			this.txtYobi2.Name = "txtYobi2";
			this.txtYobi2.Size = new System.Drawing.Size(92, 24);
			this.txtYobi2.TabIndex = 22;
			this.txtYobi2.Visible = false;
			// 
			// txtYobi1
			// 
			this.txtYobi1.Location = new System.Drawing.Point(96, 404);
			this.txtYobi1.MaxLength = 40;
			this.txtYobi1.Name = "txtYobi1";
			this.txtYobi1.Size = new System.Drawing.Size(92, 24);
			this.txtYobi1.TabIndex = 21;
			this.txtYobi1.Visible = false;
			// 
			// lblYobi9
			// 
			this.lblYobi9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi9.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi9.Location = new System.Drawing.Point(580, 432);
			this.lblYobi9.Name = "lblYobi9";
			this.lblYobi9.Size = new System.Drawing.Size(88, 24);
			this.lblYobi9.TabIndex = 216;
			this.lblYobi9.Text = "予備項目９";
			this.lblYobi9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi9.Visible = false;
			// 
			// lblYobi8
			// 
			this.lblYobi8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi8.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi8.Location = new System.Drawing.Point(388, 432);
			this.lblYobi8.Name = "lblYobi8";
			this.lblYobi8.Size = new System.Drawing.Size(88, 24);
			this.lblYobi8.TabIndex = 215;
			this.lblYobi8.Text = "予備項目８";
			this.lblYobi8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi8.Visible = false;
			// 
			// lblYobi7
			// 
			this.lblYobi7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi7.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi7.Location = new System.Drawing.Point(196, 432);
			this.lblYobi7.Name = "lblYobi7";
			this.lblYobi7.Size = new System.Drawing.Size(88, 24);
			this.lblYobi7.TabIndex = 214;
			this.lblYobi7.Text = "予備項目７";
			this.lblYobi7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi7.Visible = false;
			// 
			// lblYobi6
			// 
			this.lblYobi6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi6.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi6.Location = new System.Drawing.Point(4, 432);
			this.lblYobi6.Name = "lblYobi6";
			this.lblYobi6.Size = new System.Drawing.Size(88, 24);
			this.lblYobi6.TabIndex = 213;
			this.lblYobi6.Text = "予備項目６";
			this.lblYobi6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi6.Visible = false;
			// 
			// lblYobi5
			// 
			this.lblYobi5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi5.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi5.Location = new System.Drawing.Point(772, 404);
			this.lblYobi5.Name = "lblYobi5";
			this.lblYobi5.Size = new System.Drawing.Size(88, 24);
			this.lblYobi5.TabIndex = 212;
			this.lblYobi5.Text = "予備項目５";
			this.lblYobi5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi5.Visible = false;
			// 
			// lblYobi4
			// 
			this.lblYobi4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi4.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi4.Location = new System.Drawing.Point(580, 404);
			this.lblYobi4.Name = "lblYobi4";
			this.lblYobi4.Size = new System.Drawing.Size(88, 24);
			this.lblYobi4.TabIndex = 211;
			this.lblYobi4.Text = "予備項目４";
			this.lblYobi4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi4.Visible = false;
			// 
			// lblYobi3
			// 
			this.lblYobi3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi3.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi3.Location = new System.Drawing.Point(388, 404);
			this.lblYobi3.Name = "lblYobi3";
			this.lblYobi3.Size = new System.Drawing.Size(88, 24);
			this.lblYobi3.TabIndex = 210;
			this.lblYobi3.Text = "予備項目３";
			this.lblYobi3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi3.Visible = false;
			// 
			// lblYobi2
			// 
			this.lblYobi2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi2.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi2.Location = new System.Drawing.Point(196, 404);
			this.lblYobi2.Name = "lblYobi2";
			this.lblYobi2.Size = new System.Drawing.Size(88, 24);
			this.lblYobi2.TabIndex = 209;
			this.lblYobi2.Text = "予備項目２";
			this.lblYobi2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi2.Visible = false;
			// 
			// lblYobi1
			// 
			this.lblYobi1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi1.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi1.Location = new System.Drawing.Point(4, 404);
			this.lblYobi1.Name = "lblYobi1";
			this.lblYobi1.Size = new System.Drawing.Size(88, 24);
			this.lblYobi1.TabIndex = 208;
			this.lblYobi1.Text = "予備項目１";
			this.lblYobi1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi1.Visible = false;
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(872, 488);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 34;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// txtZenjyu
			// 
			this.txtZenjyu.Location = new System.Drawing.Point(100, 316);
			this.txtZenjyu.MaxLength = 6;
			this.txtZenjyu.Name = "txtZenjyu";
			this.txtZenjyu.Size = new System.Drawing.Size(76, 24);
			this.txtZenjyu.TabIndex = 10;
			// 
			// txtWarajyu
			// 
			this.txtWarajyu.Location = new System.Drawing.Point(100, 344);
			this.txtWarajyu.MaxLength = 6;
			this.txtWarajyu.Name = "txtWarajyu";
			this.txtWarajyu.Size = new System.Drawing.Size(76, 24);
			this.txtWarajyu.TabIndex = 14;
			// 
			// txtNenjitsu
			// 
			this.txtNenjitsu.Location = new System.Drawing.Point(312, 372);
			this.txtNenjitsu.MaxLength = 5;
			this.txtNenjitsu.Name = "txtNenjitsu";
			this.txtNenjitsu.Size = new System.Drawing.Size(76, 24);
			this.txtNenjitsu.TabIndex = 19;
			// 
			// txtGenmaijyu
			// 
			this.txtGenmaijyu.Location = new System.Drawing.Point(312, 316);
			this.txtGenmaijyu.MaxLength = 6;
			this.txtGenmaijyu.Name = "txtGenmaijyu";
			this.txtGenmaijyu.Size = new System.Drawing.Size(76, 24);
			this.txtGenmaijyu.TabIndex = 11;
			// 
			// txtWaraBuai
			// 
			this.txtWaraBuai.Location = new System.Drawing.Point(312, 344);
			this.txtWaraBuai.MaxLength = 5;
			this.txtWaraBuai.Name = "txtWaraBuai";
			this.txtWaraBuai.Size = new System.Drawing.Size(76, 24);
			this.txtWaraBuai.TabIndex = 15;
			// 
			// txtFunen
			// 
			this.txtFunen.Location = new System.Drawing.Point(524, 372);
			this.txtFunen.MaxLength = 5;
			this.txtFunen.Name = "txtFunen";
			this.txtFunen.Size = new System.Drawing.Size(76, 24);
			this.txtFunen.TabIndex = 20;
			// 
			// txtKuzujyu
			// 
			this.txtKuzujyu.Location = new System.Drawing.Point(524, 316);
			this.txtKuzujyu.MaxLength = 6;
			this.txtKuzujyu.Name = "txtKuzujyu";
			this.txtKuzujyu.Size = new System.Drawing.Size(76, 24);
			this.txtKuzujyu.TabIndex = 12;
			// 
			// txtMomijyu
			// 
			this.txtMomijyu.Location = new System.Drawing.Point(524, 344);
			this.txtMomijyu.MaxLength = 6;
			this.txtMomijyu.Name = "txtMomijyu";
			this.txtMomijyu.Size = new System.Drawing.Size(76, 24);
			this.txtMomijyu.TabIndex = 16;
			// 
			// txtKuzuBuai
			// 
			this.txtKuzuBuai.Location = new System.Drawing.Point(736, 316);
			this.txtKuzuBuai.MaxLength = 5;
			this.txtKuzuBuai.Name = "txtKuzuBuai";
			this.txtKuzuBuai.Size = new System.Drawing.Size(76, 24);
			this.txtKuzuBuai.TabIndex = 13;
			// 
			// txtSenryu
			// 
			this.txtSenryu.Location = new System.Drawing.Point(100, 372);
			this.txtSenryu.MaxLength = 6;
			this.txtSenryu.Name = "txtSenryu";
			this.txtSenryu.Size = new System.Drawing.Size(76, 24);
			this.txtSenryu.TabIndex = 18;
			// 
			// lblZenjyu
			// 
			this.lblZenjyu.Location = new System.Drawing.Point(176, 320);
			this.lblZenjyu.Name = "lblZenjyu";
			this.lblZenjyu.Size = new System.Drawing.Size(40, 20);
			this.lblZenjyu.TabIndex = 231;
			this.lblZenjyu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblWarajyu
			// 
			this.lblWarajyu.Location = new System.Drawing.Point(176, 348);
			this.lblWarajyu.Name = "lblWarajyu";
			this.lblWarajyu.Size = new System.Drawing.Size(40, 20);
			this.lblWarajyu.TabIndex = 232;
			this.lblWarajyu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblNenjitsu
			// 
			this.lblNenjitsu.Location = new System.Drawing.Point(388, 376);
			this.lblNenjitsu.Name = "lblNenjitsu";
			this.lblNenjitsu.Size = new System.Drawing.Size(36, 20);
			this.lblNenjitsu.TabIndex = 233;
			this.lblNenjitsu.Text = "%";
			this.lblNenjitsu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblGenmaijyu
			// 
			this.lblGenmaijyu.Location = new System.Drawing.Point(388, 320);
			this.lblGenmaijyu.Name = "lblGenmaijyu";
			this.lblGenmaijyu.Size = new System.Drawing.Size(40, 20);
			this.lblGenmaijyu.TabIndex = 234;
			this.lblGenmaijyu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblWaraBuai
			// 
			this.lblWaraBuai.Location = new System.Drawing.Point(388, 348);
			this.lblWaraBuai.Name = "lblWaraBuai";
			this.lblWaraBuai.Size = new System.Drawing.Size(36, 20);
			this.lblWaraBuai.TabIndex = 235;
			this.lblWaraBuai.Text = "%";
			this.lblWaraBuai.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblFunen
			// 
			this.lblFunen.Location = new System.Drawing.Point(600, 376);
			this.lblFunen.Name = "lblFunen";
			this.lblFunen.Size = new System.Drawing.Size(36, 20);
			this.lblFunen.TabIndex = 236;
			this.lblFunen.Text = "%";
			this.lblFunen.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblKuzujyu
			// 
			this.lblKuzujyu.Location = new System.Drawing.Point(600, 320);
			this.lblKuzujyu.Name = "lblKuzujyu";
			this.lblKuzujyu.Size = new System.Drawing.Size(40, 20);
			this.lblKuzujyu.TabIndex = 237;
			this.lblKuzujyu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblMomijyu
			// 
			this.lblMomijyu.Location = new System.Drawing.Point(600, 348);
			this.lblMomijyu.Name = "lblMomijyu";
			this.lblMomijyu.Size = new System.Drawing.Size(40, 20);
			this.lblMomijyu.TabIndex = 238;
			this.lblMomijyu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblKuzuBuai
			// 
			this.lblKuzuBuai.Location = new System.Drawing.Point(812, 320);
			this.lblKuzuBuai.Name = "lblKuzuBuai";
			this.lblKuzuBuai.Size = new System.Drawing.Size(36, 20);
			this.lblKuzuBuai.TabIndex = 239;
			this.lblKuzuBuai.Text = "%";
			this.lblKuzuBuai.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSenryu
			// 
			this.lblSenryu.Location = new System.Drawing.Point(176, 376);
			this.lblSenryu.Name = "lblSenryu";
			this.lblSenryu.Size = new System.Drawing.Size(40, 20);
			this.lblSenryu.TabIndex = 240;
			this.lblSenryu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblMomisuri
			// 
			this.lblMomisuri.Location = new System.Drawing.Point(812, 348);
			this.lblMomisuri.Name = "lblMomisuri";
			this.lblMomisuri.Size = new System.Drawing.Size(36, 20);
			this.lblMomisuri.TabIndex = 243;
			this.lblMomisuri.Text = "%";
			this.lblMomisuri.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtMomisuri
			// 
			this.txtMomisuri.Location = new System.Drawing.Point(736, 344);
			this.txtMomisuri.MaxLength = 5;
			this.txtMomisuri.Name = "txtMomisuri";
			this.txtMomisuri.Size = new System.Drawing.Size(76, 24);
			this.txtMomisuri.TabIndex = 17;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label15.ForeColor = System.Drawing.Color.Yellow;
			this.label15.Location = new System.Drawing.Point(640, 344);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(92, 24);
			this.label15.TabIndex = 242;
			this.label15.Text = "籾摺歩合";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btSetAvg
			// 
			this.btSetAvg.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btSetAvg.Location = new System.Drawing.Point(816, 204);
			this.btSetAvg.Name = "btSetAvg";
			this.btSetAvg.Size = new System.Drawing.Size(84, 20);
			this.btSetAvg.TabIndex = 244;
			this.btSetAvg.TabStop = false;
			this.btSetAvg.Text = "平均値計算";
			this.btSetAvg.Click += new System.EventHandler(this.btSetAvg_Click);
			// 
			// cboSehiCode
			// 
			this.cboSehiCode.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboSehiCode.LeaveCheck = true;
			this.cboSehiCode.Location = new System.Drawing.Point(392, 288);
			this.cboSehiCode.Name = "cboSehiCode";
			this.cboSehiCode.Size = new System.Drawing.Size(156, 24);
			this.cboSehiCode.SQL = null;
			this.cboSehiCode.TabIndex = 9;
			// 
			// label37
			// 
			this.label37.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label37.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label37.ForeColor = System.Drawing.Color.Yellow;
			this.label37.Location = new System.Drawing.Point(312, 288);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(76, 24);
			this.label37.TabIndex = 254;
			this.label37.Text = "施肥水準";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboIsyoku
			// 
			this.cboIsyoku.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboIsyoku.LeaveCheck = true;
			this.cboIsyoku.Location = new System.Drawing.Point(84, 288);
			this.cboIsyoku.Name = "cboIsyoku";
			this.cboIsyoku.Size = new System.Drawing.Size(220, 24);
			this.cboIsyoku.SQL = null;
			this.cboIsyoku.TabIndex = 8;
			// 
			// label36
			// 
			this.label36.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label36.ForeColor = System.Drawing.Color.Yellow;
			this.label36.Location = new System.Drawing.Point(4, 288);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(76, 24);
			this.label36.TabIndex = 251;
			this.label36.Text = "移 植 法";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboTahata
			// 
			this.cboTahata.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboTahata.LeaveCheck = true;
			this.cboTahata.Location = new System.Drawing.Point(84, 260);
			this.cboTahata.Name = "cboTahata";
			this.cboTahata.Size = new System.Drawing.Size(156, 24);
			this.cboTahata.SQL = null;
			this.cboTahata.TabIndex = 5;
			// 
			// label40
			// 
			this.label40.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label40.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label40.ForeColor = System.Drawing.Color.Yellow;
			this.label40.Location = new System.Drawing.Point(4, 260);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(76, 24);
			this.label40.TabIndex = 252;
			this.label40.Text = "田畑の別";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboNae
			// 
			this.cboNae.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboNae.LeaveCheck = true;
			this.cboNae.Location = new System.Drawing.Point(548, 260);
			this.cboNae.Name = "cboNae";
			this.cboNae.Size = new System.Drawing.Size(152, 24);
			this.cboNae.SQL = null;
			this.cboNae.TabIndex = 7;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label20.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label20.ForeColor = System.Drawing.Color.Yellow;
			this.label20.Location = new System.Drawing.Point(472, 260);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(72, 24);
			this.label20.TabIndex = 250;
			this.label20.Text = "苗の種類";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboSakuki
			// 
			this.cboSakuki.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboSakuki.LeaveCheck = true;
			this.cboSakuki.Location = new System.Drawing.Point(308, 260);
			this.cboSakuki.Name = "cboSakuki";
			this.cboSakuki.Size = new System.Drawing.Size(156, 24);
			this.cboSakuki.SQL = null;
			this.cboSakuki.TabIndex = 6;
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label21.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label21.ForeColor = System.Drawing.Color.Yellow;
			this.label21.Location = new System.Drawing.Point(248, 260);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(56, 24);
			this.label21.TabIndex = 253;
			this.label21.Text = "作 期";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btKakudai
			// 
			this.btKakudai.Location = new System.Drawing.Point(816, 36);
			this.btKakudai.Name = "btKakudai";
			this.btKakudai.Size = new System.Drawing.Size(140, 24);
			this.btKakudai.TabIndex = 39;
			this.btKakudai.TabStop = false;
			this.btKakudai.Text = "一覧を拡大表示";
			this.btKakudai.Click += new System.EventHandler(this.btKakudai_Click);
			// 
			// chkKakusu
			// 
			this.chkKakusu.Location = new System.Drawing.Point(460, 40);
			this.chkKakusu.Name = "chkKakusu";
			this.chkKakusu.Size = new System.Drawing.Size(204, 20);
			this.chkKakusu.TabIndex = 40;
			this.chkKakusu.TabStop = false;
			this.chkKakusu.Text = "入力されていない項目を隠す";
			this.chkKakusu.CheckedChanged += new System.EventHandler(this.chkKakusu_CheckedChanged);
			// 
			// btExcelOut
			// 
			this.btExcelOut.Location = new System.Drawing.Point(4, 36);
			this.btExcelOut.Name = "btExcelOut";
			this.btExcelOut.Size = new System.Drawing.Size(116, 24);
			this.btExcelOut.TabIndex = 256;
			this.btExcelOut.TabStop = false;
			this.btExcelOut.Text = "Excelに出力";
			this.btExcelOut.Click += new System.EventHandler(this.btExcelOut_Click);
			// 
			// btExcelIn
			// 
			this.btExcelIn.Location = new System.Drawing.Point(128, 36);
			this.btExcelIn.Name = "btExcelIn";
			this.btExcelIn.Size = new System.Drawing.Size(116, 24);
			this.btExcelIn.TabIndex = 255;
			this.btExcelIn.TabStop = false;
			this.btExcelIn.Text = "Excelから取込";
			this.btExcelIn.Click += new System.EventHandler(this.btExcelIn_Click);
			// 
			// btWebPreview
			// 
			this.btWebPreview.Location = new System.Drawing.Point(672, 36);
			this.btWebPreview.Name = "btWebPreview";
			this.btWebPreview.Size = new System.Drawing.Size(140, 24);
			this.btWebPreview.TabIndex = 257;
			this.btWebPreview.TabStop = false;
			this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
			this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
			// 
			// frmSyukaku
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(962, 552);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btWebPreview,
																		  this.btExcelOut,
																		  this.btExcelIn,
																		  this.btClose,
																		  this.btKakudai,
																		  this.chkKakusu,
																		  this.cboSehiCode,
																		  this.label37,
																		  this.cboIsyoku,
																		  this.label36,
																		  this.cboTahata,
																		  this.label40,
																		  this.cboNae,
																		  this.label20,
																		  this.cboSakuki,
																		  this.label21,
																		  this.btSetAvg,
																		  this.lblMomisuri,
																		  this.txtMomisuri,
																		  this.label15,
																		  this.lblSenryu,
																		  this.lblKuzuBuai,
																		  this.lblMomijyu,
																		  this.lblKuzujyu,
																		  this.lblFunen,
																		  this.lblWaraBuai,
																		  this.lblGenmaijyu,
																		  this.lblNenjitsu,
																		  this.lblWarajyu,
																		  this.lblZenjyu,
																		  this.txtSenryu,
																		  this.txtKuzuBuai,
																		  this.txtMomijyu,
																		  this.txtKuzujyu,
																		  this.txtFunen,
																		  this.txtWaraBuai,
																		  this.txtGenmaijyu,
																		  this.txtNenjitsu,
																		  this.txtWarajyu,
																		  this.txtZenjyu,
																		  this.btNew,
																		  this.lblCyusyaku,
																		  this.btCyusyaku,
																		  this.btDelete,
																		  this.btInsert,
																		  this.txtBikou,
																		  this.label19,
																		  this.txtYobi10,
																		  this.lblYobi10,
																		  this.txtYobi9,
																		  this.txtYobi8,
																		  this.txtYobi7,
																		  this.txtYobi6,
																		  this.txtYobi5,
																		  this.txtYobi4,
																		  this.txtYobi3,
																		  this.txtYobi2,
																		  this.txtYobi1,
																		  this.lblYobi9,
																		  this.lblYobi8,
																		  this.lblYobi7,
																		  this.lblYobi6,
																		  this.lblYobi5,
																		  this.lblYobi4,
																		  this.lblYobi3,
																		  this.lblYobi2,
																		  this.lblYobi1,
																		  this.label13,
																		  this.label12,
																		  this.label11,
																		  this.label10,
																		  this.label9,
																		  this.label8,
																		  this.label7,
																		  this.label5,
																		  this.label4,
																		  this.label6,
																		  this.chkHeikin,
																		  this.txtShiken,
																		  this.label2,
																		  this.lblHeikin,
																		  this.cboCyousa,
																		  this.cboHinsyu,
																		  this.lblSubTitle,
																		  this.btChgHyo,
																		  this.btTani,
																		  this.flxIchiran,
																		  this.label3,
																		  this.label1});
			this.Name = "frmSyukaku";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "収穫物調査成績";
			this.Load += new System.EventHandler(this.frmSyukaku_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region フォーム起動
		/// <summary>
		/// フォーム起動時の処理
		/// </summary>
		private void frmSyukaku_Load(object sender, System.EventArgs e)
		{
			// 権限による操作制限
			switch(ineConfig.kanriCode)
			{
				// Management codes "0" and "1" keep full editing; any other code leaves the form
				// read-only apart from viewing, export, import and preview.
				case "0":
				case "1":
					break;
				default:
					btTani.Enabled = false;
					btDelete.Enabled = false;
					btInsert.Enabled = false;
					btNew.Enabled = false;
					btCyusyaku.Enabled = false;
					break;
			}

			// コンボボックスデータ取得
			cboTahata.setItemKbn(oraCn, ineKubun.tahataCode);
			// Each combo takes its list from a kubun category; cboHinsyu needs the connection,
			// table code, group and ineCode before it can list varieties.
			cboSakuki.setItemKbn(oraCn, ineKubun.sakukiCode);
			cboNae.setItemKbn(oraCn, ineKubun.byosyuCode);
			cboIsyoku.setItemKbn(oraCn, ineKubun.isyokuCode);
			cboSehiCode.setItemKbn(oraCn, ineKubun.sehiCode);
			cboHinsyu.setOraCn(oraCn);
			cboHinsyu.hyoCode = hyoCode;
			cboHinsyu.hyoGroup = hyoGroup;
			cboHinsyu.ineCode = ineConfig.ineCode;
			// Site list comes from the configured test and breeding locations.
			cboCyousa.setItem(oraCn, ineConfig.shikenchi, ineConfig.ikuseichi);

			// データ取得
			if(!setTani()) return;
			// Runs only when setTani succeeded, because setTani sets the column layout and yobiCel
			// that setIchiran writes into; on failure the form may already be closing.
			setIchiran();
			setCyusyaku();
			setTitle();
		}
		#endregion

		#region 単位登録
		/// <summary>
		/// 単位登録
		/// </summary>
		private void btTani_Click(object sender, System.EventArgs e)
		{
			// Units are edited in a modal dialog; afterwards the layout and grid are rebuilt only
			// if a unit row now exists.
			frmSyukakuTani frmTani = new frmSyukakuTani(oraCn, ineConfig, hyoGroup);
			frmTani.ShowDialog();
			if(setTani()) setIchiran();	// データ取得
		}
		/// <summary>
		/// 単位データの取得
		/// </summary>
		/// <returns></returns>
		private bool setTani()
		{
			// Used only to turn stored unit codes into label text.
			ineKubun kubun = new ineKubun(oraCn);

			// 予備項目位置初期化
			yobiCel = new int[10];
			// yobiCel is recreated and the grid cut back to its 24 designer columns so repeated
			// calls do not keep appending spare columns.
			flxIchiran.Cols.Count = 24;

			// 単位データ取得
			SQL = "SELECT ineCode";
			// First query only tests whether a unit row exists for this ineCode and group.
			SQL +=  "  FROM syukakubutsuTani";
			SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup = '" + hyoGroup + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			if(!sqlRet) return false;
			if(!oraCn.DR.HasRows)
			{
				// With no unit row, the form is dimmed to half opacity while the user registers
				// units in the modal dialog, then restored.
				base.Opacity = 0.5;
				frmSyukakuTani frmTani = new frmSyukakuTani(oraCn, ineConfig, hyoGroup);
				frmTani.ShowDialog();
				base.Opacity = 1;
			}
			// 単位データ取得
			SQL = "SELECT ineCode,    zenjyu, seigenmaijyu, kuzumaijyu, warajyu,";
			SQL += "       seimomijyu, genmaiSenryujyu,";
			SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			SQL += "  FROM syukakubutsuTani";
			SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup = '" + hyoGroup + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			OdbcDataReader dr = oraCn.DR;
			// If there are still no units (for example the dialog was closed without saving), the
			// form closes and false stops the caller from loading data.
			if(!sqlRet || !dr.HasRows)
			{
				base.Close();
				return false;
			}
			// Only the first matching unit row is used.
			dr.Read();
			// Kept in fields as codes; the unit label text is resolved below.
			zenjyu = dr["zenjyu"].ToString();						// 全重
			seigenmai = dr["seigenmaijyu"].ToString();					// 精玄米重
			kuzujyu = dr["kuzumaijyu"].ToString();						// 屑米重
			warajyu = dr["warajyu"].ToString();							// 藁重
			seimomi = dr["seimomijyu"].ToString();						// 精籾重
			senryu = dr["genmaiSenryujyu"].ToString();					// 玄米千粒重
			// 予備項目名を取得 
			setYobiMei(dr["yobimei01"].ToString(), lblYobi1, txtYobi1);
			// Called in item order 1 to 10, so spare columns appear left to right by item number,
			// skipping unnamed items.
			setYobiMei(dr["yobimei02"].ToString(), lblYobi2, txtYobi2);
			setYobiMei(dr["yobimei03"].ToString(), lblYobi3, txtYobi3);
			setYobiMei(dr["yobimei04"].ToString(), lblYobi4, txtYobi4);
			setYobiMei(dr["yobimei05"].ToString(), lblYobi5, txtYobi5);
			setYobiMei(dr["yobimei06"].ToString(), lblYobi6, txtYobi6);
			setYobiMei(dr["yobimei07"].ToString(), lblYobi7, txtYobi7);
			setYobiMei(dr["yobimei08"].ToString(), lblYobi8, txtYobi8);
			setYobiMei(dr["yobimei09"].ToString(), lblYobi9, txtYobi9);
			setYobiMei(dr["yobimei10"].ToString(), lblYobi10, txtYobi10);
			// 予備項目追加
			flxIchiran[0, flxIchiran.Cols.Count - 1] = "備考";
			// 単位設定
			lblZenjyu.Text = kubun.getCode(ineKubun.omosaCode, zenjyu);
			// Items without a unit code of their own (the percentage fields) keep the "%" text set
			// in the designer.
			lblGenmaijyu.Text = kubun.getCode(ineKubun.omosaCode, seigenmai);
			lblKuzujyu.Text = kubun.getCode(ineKubun.omosaCode, kuzujyu);
			lblWarajyu.Text = kubun.getCode(ineKubun.omosaCode, warajyu);
			lblMomijyu.Text = kubun.getCode(ineKubun.omosaCode, seimomi);
			lblSenryu.Text = kubun.getCode(ineKubun.omosaCode, senryu);
			// 余分な列を見えなくする
			flxIchiran.Cols[0].Width = 0;
			// Key columns stay in the grid for lookups by setData and btInsert_Click but are
			// hidden by zero width.
			flxIchiran.Cols[1].Width = 0;
			flxIchiran.Cols[2].Width = 0;
			flxIchiran.Cols[3].Width = 0;
			// Together with the sort order in setIchiran, neighbouring rows with the same site or
			// variety text merge into one cell.
			flxIchiran.Cols[4].AllowMerging = true;
			flxIchiran.Cols[5].AllowMerging = true;

			// The caller may now fill the grid.
			return true;
		}
		/// <summary>
		/// 予備項目名の設定
		/// </summary>
		/// <param name="yobiMei">予備項目名</param>
		/// <param name="lblYobi">予備ラベル</param>
		/// <param name="txtYobi">予備テキスト</param>
		private void setYobiMei(string yobiMei, Label lblYobi, usTextJpn txtYobi)
		{
			// An empty name hides the label and text box and adds no column, leaving that yobiCel
			// slot at 0 so setIchiran skips it.
			if(!yobiMei.Equals(""))
			{
				lblYobi.Text = yobiMei;
				// Example: with 24 columns (0-23), the first named item adds column 24, takes the
				// caption at 23 and records 23; the next takes 24; setTani then captions the new
				// last column 備考.
				flxIchiran.Cols.Add();
				flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				flxIchiran[0, flxIchiran.Cols.Count - 2] = lblYobi.Text;

				// The label's Name goes through isCheck.getNumber and the result, minus one, picks
				// the yobiCel slot, so the label names and this index are tied together.
				int wRet = System.Convert.ToInt32(isCheck.getNumber(lblYobi.Name));
				yobiCel[wRet - 1] = flxIchiran.Cols.Count - 2;
				// Only named items get visible input controls.
				lblYobi.Visible = true;
				txtYobi.Visible = true;
			}
			else
			{
				lblYobi.Visible = false;
				txtYobi.Visible = false;
			}
		}
		#endregion

		#region イベント
		/// <summary>
		/// 平均を入力する時のイベント
		/// </summary>
		private void chkHeikin_CheckedChanged(object sender, System.EventArgs e)
		{
			// An average record is keyed by an "A" number, not a year, so the year box is locked
			// while the box is checked.
			if(chkHeikin.Checked)
			{
				txtShiken.Enabled = false;
			}
			else
			{
				txtShiken.Enabled = true;
			}
		}
		/// <summary>
		/// 追加 更新
		/// </summary>
		private void btInsert_Click(object sender, System.EventArgs e)
		{
			// 未入力（コード）
			string wTahataCode = cboTahata.getCode();
			string wSakukiCode = cboSakuki.getCode();
			string wNaeCode = cboNae.getCode();
			string wIsyokuCode = cboIsyoku.getCode();
			string wSehiCode = cboSehiCode.getCode();
			// Codes left unselected are stored as "0".
			if(wTahataCode.Equals("")) wTahataCode = "0";
			if(wSakukiCode.Equals(""))  wSakukiCode = "0";
			if(wNaeCode.Equals(""))  wNaeCode = "0";
			if(wIsyokuCode.Equals(""))  wIsyokuCode = "0";
			if(wSehiCode.Equals("")) wSehiCode = "0";

			// Required checks run in order: site, then year, then variety; each failure focuses
			// the field and aborts.
			if(cboCyousa.getCode().Equals(""))
			{
				errMsg("調査地を入力してください。","未入力");
				cboCyousa.Focus();
				return;
			}
			// 試験年次データチェック
			if(txtShiken.Text.Equals("")
				&& !chkHeikin.Checked
				&& chkHeikin.Enabled)
			{
				// Reached only when the year is empty, the record is not an average and chkHeikin
				// is enabled; setData disables chkHeikin, so editing a loaded record skips this
				// check.
				errMsg("試験年次を入力してください。","未入力");
				txtShiken.Focus();
				return;
			}
			if(cboHinsyu.ineCode.Equals(""))
			{
				errMsg("品種を入力してください。","未入力");
				cboHinsyu.Focus();
				return;
			}
			// The record key is chosen here: a new "A" number, the loaded average key, the
			// lblHeikin key when the year is empty, or the typed year.
			string wIkusei = "";
			if(chkHeikin.Checked)								// 平均にﾁｪｯｸ有り
			{
				if(lblHeikin.Text.Equals(""))					// 平均新規
				{
					// Next average number for this site and variety: with A007 present, "007"
					// becomes 8, is padded to "008" and becomes A008; with no "A" rows COALESCE
					// gives A000, so the first is A001; past A999 the last three digits give A000.
					SQL = "SELECT COALESCE(MAX(ikuseiNen), 'A000') ikuseiNen";
					SQL += "  FROM syukakubutsu";
					SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
					SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
					SQL += "   AND cyousachi   = '" + cboCyousa.getCode().Replace("'", "''") + "'";
					SQL += "   AND ikuseiNen   LIKE 'A%'";
					SQL += "   AND hikakuCode  = '" + cboHinsyu.ineCode.Replace("'", "''") + "'";
					SQL += "   AND del_flag = false";
					sqlRet = oraCn.Select(SQL);
					if(!sqlRet) return;
					if(oraCn.DR.HasRows)
					{
						oraCn.DR.Read();
						wIkusei = oraCn.DR["ikuseiNen"].ToString().Substring(1, 3);
						wIkusei = (System.Convert.ToInt32(wIkusei) + 1).ToString();
						wIkusei = "00" + wIkusei;
						wIkusei = wIkusei.Substring(wIkusei.Length - 3, 3);
						wIkusei = "A" + wIkusei;
					}
					else
					{
						wIkusei = "A001";
					}
				}
				else							// 平均更新
				{
					// Updating a loaded average keeps its existing key.
					wIkusei = lblHeikin.Text;
				}
			}
			else if(txtShiken.Text.Equals(""))	// 平均さく除
			{
				// Neither box filled: the key falls back to whatever lblHeikin holds.
				wIkusei = lblHeikin.Text;
			}
			else								// 平均以外
			{
				// Plain record keyed by the typed year.
				wIkusei = txtShiken.Text;
			}
			// New entry: refuse a key already present among rows not flagged deleted, then ask for
			// confirmation.
			if(flxRow == 0)
			{
				// 品種データあり
				SQL = "SELECT ineCode";
				SQL += "  FROM syukakubutsu";
				SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
				SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
				SQL += "   AND cyousachi  = '" + cboCyousa.getCode().Replace("'", "''") + "'";
				SQL += "   AND ikuseiNen  = '" + wIkusei.Replace("'", "''") + "'";
				SQL += "   AND hikakuCode = '" + cboHinsyu.ineCode.Replace("'", "''") + "'";
				SQL += "   AND del_flag = false";
				sqlRet = oraCn.Select(SQL);
				if(!sqlRet) return;
				if(oraCn.DR.HasRows)
				{
					errMsg("調査地、品種名、試験年次で項目が重複します。","重複");
					return;
				}
				msgRet = MessageBox.Show("新規登録します。よろしいですか？","確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question );
				if(msgRet == DialogResult.No) return;
			}
			else
			{
				// Update: after confirmation, a changed key is checked for clashes, then the old
				// row is deleted by the key kept in hidden grid columns 0-2 and the INSERT below
				// writes the new values.
				msgRet = MessageBox.Show("データの更新をします。よろしいですか？","確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question );
				if(msgRet == DialogResult.No) return;

				// キー項目更新
				if(!flxIchiran[flxRow, 0].ToString().Equals(cboCyousa.getCode()) ||
					!flxIchiran[flxRow, 1].ToString().Equals(wIkusei) ||
					!flxIchiran[flxRow, 2].ToString().Equals(cboHinsyu.ineCode))
				{
					// Runs only when site, key or variety differ from the loaded row, since an
					// unchanged key would always match itself.
					SQL = "SELECT ineCode";
					SQL += "  FROM syukakubutsu";
					SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
					SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
					SQL += "   AND cyousachi  = '" + cboCyousa.getCode().Replace("'", "''") + "'";
					SQL += "   AND ikuseiNen  = '" + wIkusei.Replace("'", "''") + "'";
					SQL += "   AND hikakuCode = '" + cboHinsyu.ineCode.Replace("'", "''") + "'";
					SQL += "   AND del_flag = false";
					sqlRet = oraCn.Select(SQL);
					if(!sqlRet) return;
					if(oraCn.DR.HasRows)
					{
						errMsg("調査地、品種名、試験年次で項目が重複します。","重複");
						return;
					}
				}
				// 変更前の見出しで削除
				SQL = "DELETE ";
				SQL += "  FROM syukakubutsu";
				SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
				SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
				SQL += "   AND cyousachi   = '" + flxIchiran[flxRow, 0].ToString().Replace("'", "''") + "'";
				SQL += "   AND ikuseiNen   = '" + flxIchiran[flxRow, 1].ToString().Replace("'", "''") + "'";
				SQL += "   AND hikakuCode  = '" + flxIchiran[flxRow, 2].ToString().Replace("'", "''") + "'";
				// The DELETE uses the grid's stored key, not the current inputs, so a changed key
				// still removes the original row.
				sqlCount = oraCn.Execute(SQL, true);
				if(sqlCount < 0) return;
			}
			// Numeric fields go through isCheck.COALESCE_NULL and are placed unquoted; text fields
			// are quoted with apostrophes doubled.
			SQL  = "INSERT INTO syukakubutsu (";
			SQL += "                ineCode,    hyoGroup,     cyousachi,    ikuseiNen,       hikakuCode,";
			SQL += "                tahataCode, sakukiCode,   byousyuCode,  isyokuCode,      sehi,";
			SQL += "                zenjyu,     seigenmaijyu, kuzumaijyu,   kuzumaiBuai,     warajyu,";
			SQL += "                waraBuai,   seimomijyu,   momisuriBuai, genmaiSenryujyu, nenjitsuBuai,";
			SQL += "                funenBuai, ";
			SQL += "                yobi01, yobi02, yobi03, yobi04, yobi05,";
			SQL += "                yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
			SQL += "            VALUES (";
			SQL += "                '" + ineConfig.ineCode + "',";
			SQL += "                '" + hyoGroup + "',";
			SQL += "                '" + cboCyousa.getCode().Replace("'", "''") + "',";
			SQL += "                '" + wIkusei.Replace("'", "''") + "',";
			SQL += "                '" + cboHinsyu.ineCode.Replace("'", "''") + "',";
			SQL += "                '" + wTahataCode.Replace("'", "''") + "',";
			SQL += "                '" + wSakukiCode.Replace("'", "''") + "',";
			SQL += "                '" + wNaeCode.Replace("'", "''") + "',";
			SQL += "                '" + wIsyokuCode.Replace("'", "''") + "',";
			SQL += "                '" + wSehiCode.Replace("'", "''") + "',";
			SQL += "                " + isCheck.COALESCE_NULL(txtZenjyu.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtGenmaijyu.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtKuzujyu.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtKuzuBuai.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtWarajyu.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtWaraBuai.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtMomijyu.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtMomisuri.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtSenryu.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtNenjitsu.Text) + ",";
			SQL += "                " + isCheck.COALESCE_NULL(txtFunen.Text) + ",";
			SQL += "                '" + txtYobi1.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi2.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi3.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi4.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi5.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi6.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi7.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi8.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi9.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtYobi10.Text.Replace("'", "''") + "',";
			SQL += "                '" + txtBikou.Text.Replace("'", "''") + "')";
			sqlCount = oraCn.Execute(SQL);
			// When no row is written the inputs are kept and the grid is not refreshed.
			if(sqlCount < 1) return;

			// 一覧に調査地と試験年次と品種名を表示
			setIchiran();
			// Key controls are unlocked again, ready for the next new entry.
			cboCyousa.Enabled = true;
			txtShiken.Enabled = true;
			chkHeikin.Enabled = true;
			cboHinsyu.Enabled = true;
			// 試験年次をカウントアップ
			if(!txtShiken.Text.Equals(""))
			{
				// Year advances by one so consecutive years can be typed quickly, e.g. 2019
				// becomes 2020.
				txtShiken.Text = (System.Convert.ToInt32(txtShiken.Text) + 1).ToString();
			}
			chkHeikin.Checked = false;
			lblHeikin.Text = "";
			txtZenjyu.Text = "";
			txtGenmaijyu.Text = "";
			txtKuzujyu.Text = "";
			txtKuzuBuai.Text = "";
			txtWarajyu.Text = "";
			txtWaraBuai.Text = "";
			txtMomijyu.Text = "";
			txtMomisuri.Text = "";
			txtSenryu.Text = "";
			txtNenjitsu.Text = "";
			txtFunen.Text = "";
			txtYobi1.Text = "";
			txtYobi2.Text = "";
			txtYobi3.Text = "";
			txtYobi4.Text = "";
			txtYobi5.Text = "";
			txtYobi6.Text = "";
			txtYobi7.Text = "";
			txtYobi8.Text = "";
			txtYobi9.Text = "";
			txtYobi10.Text = "";
			txtBikou.Text = "";
			// Back to new-entry mode, so the next 登録 inserts rather than updates.
			flxRow = 0;		// 選択行をクリアする
			cboCyousa.Focus();
			return;
		}

		#region データ取得
		/// <summary>
		/// 最新情報をVIEWから呼び出して、一覧に表示する
		/// </summary>
		private void setIchiran()
		{
			ineKubun kubun = new ineKubun(oraCn);
			ineHinsyuData ineHinsyu = new ineHinsyuData(this.oraCn);	// 一覧登録

			// Keeps only the header row before refilling.
			flxIchiran.Rows.Count = 1;
			SQL  = "SELECT ineCode,    hyoGroup,     ikuseiNen,    sortNo,     cyousachi,";
			SQL += "       kenmei,     cyousachimei, hikakuCode,   hinsyumei,";
			SQL += "       tahataCode, sakukiCode,   byousyuCode,  isyokuCode, sehi,";
			SQL += "       zenjyu,     seigenmaijyu, kuzumaijyu,   kuzumaiBuai,     warajyu,";
			SQL += "       waraBuai,   seimomijyu,   momisuriBuai, genmaiSenryujyu, nenjitsuBuai,";
			SQL += "       funenBuai,";
			SQL += "       yobi01,     yobi02,       yobi03,       yobi04,     yobi05,";
			SQL += "       yobi06,     yobi07,       yobi08,       yobi09,     yobi10, bikou";
			SQL += "  FROM v_syukakubutsu";
			SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup = '" + hyoGroup + "'";
			// This order keeps each site and variety's rows together, which the free merging of
			// columns 4 and 5 relies on.
			SQL += " ORDER BY sortNo, cyousachi, hikakuCode, ikuseiNen";
			sqlRet = oraCn.Select(SQL);
			if(!sqlRet) return;

			int i;
			OdbcDataReader dr = oraCn.DR;
			// i counts data rows from 1 because row 0 is the header.
			for(i = 0; dr.Read(); )
			{
				flxIchiran.Rows.Add();
				i++;
				// Columns 0-2 keep the raw key values that setData and the update path read back.
				flxIchiran[i, 0] = dr["cyousachi"].ToString();	// 調査地
				flxIchiran[i, 1] = dr["ikuseiNen"].ToString();	// 育成年次
				flxIchiran[i, 2] = dr["hikakuCode"].ToString();	// 品種ｺｰﾄﾞ
				flxIchiran[i, 3] = dr["sortNo"].ToString();		// 調査地SORTNO
				flxIchiran[i, 4] = dr["kenmei"].ToString() + " " + dr["cyousachimei"].ToString();	// 県名表示
				flxIchiran[i, 5] = dr["hinsyumei"].ToString();		// 品種名
				// Display form of the key, via checkDate.setDateAvg; column 1 keeps the raw value.
				flxIchiran[i, 6] = checkDate.setDateAvg(dr["ikuseiNen"].ToString());	// 試験年次

				flxIchiran[i, 7] = dr["tahataCode"].ToString();		// 田畑
				flxIchiran[i, 8] = dr["sakukiCode"].ToString();		// 作期
				flxIchiran[i, 9] = dr["byousyuCode"].ToString();	// 苗の種類
				flxIchiran[i, 10] = dr["isyokuCode"].ToString();		// 移植
				flxIchiran[i, 11] = dr["sehi"].ToString();	// 施肥水準
				// Measurements are shown with one decimal place.
				flxIchiran[i, 12] = isCheck.getFormatNumber(dr["zenjyu"].ToString(), "0.0");	// 全重
				flxIchiran[i, 13] = isCheck.getFormatNumber(dr["seigenmaijyu"].ToString(), "0.0");	// 玄米重
				flxIchiran[i, 14] = isCheck.getFormatNumber(dr["kuzumaijyu"].ToString(), "0.0");	// 屑米重
				flxIchiran[i, 15] = isCheck.getFormatNumber(dr["kuzumaiBuai"].ToString(), "0.0");	// 屑米重歩合
				flxIchiran[i, 16] = isCheck.getFormatNumber(dr["warajyu"].ToString(), "0.0");	// 藁重
				flxIchiran[i, 17] = isCheck.getFormatNumber(dr["waraBuai"].ToString(), "0.0");	// 藁歩合
				flxIchiran[i, 18] = isCheck.getFormatNumber(dr["seimomijyu"].ToString(), "0.0");	// 精籾重
				flxIchiran[i, 19] = isCheck.getFormatNumber(dr["momisuriBuai"].ToString(), "0.0");	// 籾摺歩合
				flxIchiran[i, 20] = isCheck.getFormatNumber(dr["genmaiSenryujyu"].ToString(),"0.0");	// 玄米千粒重
				flxIchiran[i, 21] = isCheck.getFormatNumber(dr["nenjitsuBuai"].ToString(), "0.0");	// 稔実歩合
				flxIchiran[i, 22] = isCheck.getFormatNumber(dr["funenBuai"].ToString(), "0.0");		// 不稔歩合
				// A spare value is written only when its item has a column.
				if(yobiCel[0] != 0) flxIchiran[i, yobiCel[0]] = dr["yobi01"].ToString();	// 予備項目1
				if(yobiCel[1] != 0) flxIchiran[i, yobiCel[1]] = dr["yobi02"].ToString();	// 予備項目2
				if(yobiCel[2] != 0) flxIchiran[i, yobiCel[2]] = dr["yobi03"].ToString();	// 予備項目3
				if(yobiCel[3] != 0) flxIchiran[i, yobiCel[3]] = dr["yobi04"].ToString();	// 予備項目4
				if(yobiCel[4] != 0) flxIchiran[i, yobiCel[4]] = dr["yobi05"].ToString();	// 予備項目5
				if(yobiCel[5] != 0) flxIchiran[i, yobiCel[5]] = dr["yobi06"].ToString();	// 予備項目6
				if(yobiCel[6] != 0) flxIchiran[i, yobiCel[6]] = dr["yobi07"].ToString();	// 予備項目7
				if(yobiCel[7] != 0) flxIchiran[i, yobiCel[7]] = dr["yobi08"].ToString();	// 予備項目8
				if(yobiCel[8] != 0) flxIchiran[i, yobiCel[8]] = dr["yobi09"].ToString();	// 予備項目9
				if(yobiCel[9] != 0) flxIchiran[i, yobiCel[9]] = dr["yobi10"].ToString();	// 予備項目10
				// 備考 always lands in the last column, however many spare columns were added.
				flxIchiran[i, flxIchiran.Cols.Count - 1] = dr["bikou"].ToString();			// 備考
			}
			// Re-applies column hiding to the new data, then moves the cursor to the header cell.
			flxKakusu();	// 入力されていない項目を隠す
			flxIchiran.Select(0, 0);
		}
		/// <summary>
		/// 一覧ダブルクリック時の情報取得
		/// </summary>
		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			// Clearing first unlocks the key controls and resets flxRow, so if setData finds
			// nothing the form is left empty in new-entry mode.
			setDataClear();	// クリア
			setData();		// データ表示
		}

		/// <summary>
		/// 一覧KeyDownの情報取得
		/// </summary>
		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter on the grid does the same as a double-click.
			if(e.KeyCode == Keys.Return)
			{
				setDataClear();	// クリア
				setData();		// データ表示
			}
		}
		/// <summary>
		/// データ表示
		/// </summary>
		private void setData()
		{
			// Header row or no selection: nothing to load.
			if(flxIchiran.Row < 1) return;

			// Re-reads the base table by the row's hidden key columns instead of using grid text,
			// so raw codes and unformatted numbers are loaded.
			SQL  = "SELECT ineCode,    hyoGroup,     cyousachi,    ikuseiNen,       hikakuCode,";
			SQL += "       tahataCode, sakukiCode,   byousyuCode,  isyokuCode,      sehi,";
			SQL += "       zenjyu,     seigenmaijyu, kuzumaijyu,   kuzumaiBuai,     warajyu,";
			SQL += "       waraBuai,   seimomijyu,   momisuriBuai, genmaiSenryujyu, nenjitsuBuai,";
			SQL += "       funenBuai,";
			SQL += "       yobi01,       yobi02,      yobi03,      yobi04,     yobi05,";
			SQL += "       yobi06,       yobi07,      yobi08,      yobi09,     yobi10, bikou";
			SQL += "  FROM syukakubutsu";
			SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
			SQL += "   AND cyousachi   = '" + flxIchiran[flxIchiran.Row, 0].ToString().Replace("'", "''") + "'";
			SQL += "   AND ikuseiNen   = '" + flxIchiran[flxIchiran.Row, 1].ToString().Replace("'", "''") + "'";
			SQL += "   AND hikakuCode  = '" + flxIchiran[flxIchiran.Row, 2].ToString().Replace("'", "''") + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			// A row flagged deleted or already removed loads nothing.
			if(!sqlRet || !oraCn.DR.HasRows) return;
			oraCn.DR.Read();
			// 調査地
			cboCyousa.setCode(oraCn.DR["cyousachi"].ToString());
			// 試験年次
			if(oraCn.DR["ikuseiNen"].ToString().Substring(0, 1).Equals("A"))
			{// 平均
				// Checking the box also locks the year box through chkHeikin_CheckedChanged; the
				// "A" key is kept in lblHeikin for update and delete.
				chkHeikin.Checked = true;
				lblHeikin.Text = oraCn.DR["ikuseiNen"].ToString();
			}
			else
			{// 平均以外
				// Year records store their key in lblHeikin too, so btDelete_Click can always read
				// the key from there.
				txtShiken.Text = oraCn.DR["ikuseiNen"].ToString();
				lblHeikin.Text = oraCn.DR["ikuseiNen"].ToString();
			}
			// 田畑
			cboTahata.setCode(oraCn.DR["tahataCode"].ToString());
			// 作期/苗の種類
			cboSakuki.setCode(oraCn.DR["sakukiCode"].ToString());
			cboNae.setCode(oraCn.DR["byousyuCode"].ToString());
			// 移植
			cboIsyoku.setCode(oraCn.DR["isyokuCode"].ToString());
			// 施肥水準
			cboSehiCode.setCode(oraCn.DR["sehi"].ToString());
			// 全重
			txtZenjyu.Text = oraCn.DR["zenjyu"].ToString();
			// 玄米重
			txtGenmaijyu.Text = oraCn.DR["seigenmaijyu"].ToString();
			// 屑米重
			txtKuzujyu.Text = oraCn.DR["kuzumaijyu"].ToString();
			// 屑米重歩合
			txtKuzuBuai.Text = oraCn.DR["kuzumaiBuai"].ToString();
			// 藁重
			txtWarajyu.Text = oraCn.DR["warajyu"].ToString();
			// 藁歩合
			txtWaraBuai.Text = oraCn.DR["waraBuai"].ToString();
			// 精籾重
			txtMomijyu.Text = oraCn.DR["seimomijyu"].ToString();
			// 籾摺歩合
			txtMomisuri.Text = oraCn.DR["momisuriBuai"].ToString();
			// 玄米千粒重
			txtSenryu.Text = oraCn.DR["genmaiSenryujyu"].ToString();
			// 稔実歩合
			txtNenjitsu.Text = oraCn.DR["nenjitsuBuai"].ToString();
			// 不稔歩合
			txtFunen.Text = oraCn.DR["funenBuai"].ToString();
			// 予備項目１
			txtYobi1.Text = oraCn.DR["yobi01"].ToString();
			// 予備項目２
			txtYobi2.Text = oraCn.DR["yobi02"].ToString();
			// 予備項目３
			txtYobi3.Text = oraCn.DR["yobi03"].ToString();
			// 予備項目４
			txtYobi4.Text = oraCn.DR["yobi04"].ToString();
			// 予備項目５
			txtYobi5.Text = oraCn.DR["yobi05"].ToString();
			// 予備項目６
			txtYobi6.Text = oraCn.DR["yobi06"].ToString();
			// 予備項目７
			txtYobi7.Text = oraCn.DR["yobi07"].ToString();
			// 予備項目８
			txtYobi8.Text = oraCn.DR["yobi08"].ToString();
			// 予備項目９
			txtYobi9.Text = oraCn.DR["yobi09"].ToString();
			// 予備項目10
			txtYobi10.Text = oraCn.DR["yobi10"].ToString();
			// Remaining fields are copied as stored; spare text boxes of hidden items are still
			// filled.
			txtBikou.Text = oraCn.DR["bikou"].ToString();
			// 品種
			cboHinsyu.hinsyu = oraCn.DR["hikakuCode"].ToString();

			// 更新時はキー項目を操作不能にする
			cboCyousa.Enabled = false;
			// Key controls are locked while editing; the key can still change through lblHeikin in
			// btSetAvg_Click.
			txtShiken.Enabled = false;
			chkHeikin.Enabled = false;
			cboHinsyu.Enabled = false;

			// 選択行保存
			flxRow = flxIchiran.Row;
			// フォーカス設定
			txtZenjyu.Focus();
		}
		/// <summary>
		/// データのクリア
		/// </summary>
		private void setDataClear()
		{
			// Returns the form to new-entry mode: key controls unlocked, every input emptied and
			// the site reset to the configured breeding location.
			cboCyousa.Enabled = true;
			txtShiken.Enabled = true;
			chkHeikin.Enabled = true;
			cboHinsyu.Enabled = true;
			cboCyousa.Text = "";
			// The Text reset above goes first, then the default site code is selected.
			cboCyousa.setCode(ineConfig.ikuseichi);
			txtShiken.Text = "";
			chkHeikin.Checked = false;
			lblHeikin.Text = "";
			cboTahata.Text = "";
			cboSakuki.Text = "";
			cboNae.Text = "";
			cboIsyoku.Text = "";
			cboSehiCode.Text = "";
			txtZenjyu.Text = "";
			txtGenmaijyu.Text = "";
			txtKuzujyu.Text = "";
			txtKuzuBuai.Text = "";
			txtWarajyu.Text = "";
			txtWaraBuai.Text = "";
			txtMomijyu.Text = "";
			txtMomisuri.Text = "";
			txtSenryu.Text = "";
			txtNenjitsu.Text = "";
			txtFunen.Text = "";
			txtYobi1.Text = "";
			txtYobi2.Text = "";
			txtYobi3.Text = "";
			txtYobi4.Text = "";
			txtYobi5.Text = "";
			txtYobi6.Text = "";
			txtYobi7.Text = "";
			txtYobi8.Text = "";
			txtYobi9.Text = "";
			txtYobi10.Text = "";
			txtBikou.Text = "";
			// Without this, the next 登録 would replace the previously loaded row.
			flxRow = 0;		// 選択行クリア
		}
		/// <summary>
		/// クリア
		/// </summary>
		private void btNew_Click(object sender, System.EventArgs e)
		{
			// Same state as after a delete or a table switch.
			setDataClear();
		}
		#endregion

		#region 削除
		/// <summary>
		/// 削除
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			// The delete uses the current site and variety inputs and the key in lblHeikin; with
			// nothing loaded lblHeikin is empty and the statement matches ikuseiNen = ''.
			msgRet = MessageBox.Show("データの削除をします。よろしいですか？","確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question );
			if(msgRet == DialogResult.No) return;

			SQL = "DELETE FROM syukakubutsu";
			SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
			SQL += "   AND cyousachi   = '" + cboCyousa.getCode().Replace("'", "''") + "'";
			SQL += "   AND ikuseiNen   = '" + lblHeikin.Text.Replace("'", "''") + "'";
			SQL += "   AND hikakuCode  = '" + cboHinsyu.ineCode.Replace("'", "''") + "'";
			// The row count is not checked; the grid is reloaded and the form cleared either way.
			sqlCount = oraCn.Execute(SQL);
			setIchiran();
			setDataClear();
		}
		#endregion

		/// <summary>
		/// 注釈登録
		/// </summary>
		private void btCyusyaku_Click(object sender, System.EventArgs e)
		{
			frmCyusyaku frm = new frmCyusyaku(oraCn, ineConfig, hyoCode, hyoGroup);
			frm.ShowDialog();
			setCyusyaku();
		}
		/// <summary>
		/// 注釈表示
		/// </summary>
		private void setCyusyaku()
		{
			// Each matching note adds its kubun item name on one line and its text on the next,
			// ordered by bunSyono.
			lblCyusyaku.Text = "";
			SQL  = "SELECT k.item, b.bunsyo";
			SQL += "  FROM bunsyo b,";
			SQL += "       kubun  k";
			SQL += " WHERE b.ineCode    =    '" + ineConfig.ineCode + "'";
			SQL += "   AND b.hyoCode    =    '0008'";
			SQL += "   AND b.hyoGroup   =    '" + hyoGroup + "'";
			SQL += "   AND b.bunSyocode LIKE 'B1%'";
			SQL += "   AND k.kubun      =    'C002'";
			SQL += "   AND b.bunSyocode =    k.code";
			SQL += "   AND b.del_flag = false";
			SQL += "   AND k.del_flag = false";
			SQL += " ORDER BY bunSyono";
			sqlRet = oraCn.Select(SQL);
			// With no notes the label stays empty.
			if(!sqlRet || !oraCn.DR.HasRows) return;

			while(oraCn.DR.Read())
			{
				lblCyusyaku.Text += oraCn.DR["item"].ToString() + "\n";
				lblCyusyaku.Text += oraCn.DR["bunsyo"].ToString() + "\n";
			}
		}
		/// <summary>
		/// 表の切替
		/// </summary>
		private void btChgHyo_Click(object sender, System.EventArgs e)
		{
			// The dialog lets the user pick another group; everything below is rebuilt for it.
			frmTitle frm = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			frm.ShowDialog();
			// Both cboHinsyu properties are set again so the variety list follows the new group.
			hyoGroup = frm.getHyoGroup();
			cboHinsyu.hyoGroup = hyoGroup;
			cboHinsyu.ineCode = ineConfig.ineCode;
			setTitle();

			// 表示の変更
			if(!setTani()) return;
			// Same reload order as on load: units and columns first, then grid, then cleared
			// inputs and notes.
			setIchiran();
			setDataClear();
			setCyusyaku();
		}
		/// <summary>
		/// サブタイトル部表表示
		/// </summary>
		private void setTitle()
		{
			// frmTitle is created only to build the title text and is not shown.
			lblSubTitle.Text = "収穫物調査成績　";	// 画面名

			frmTitle frm = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			lblSubTitle.Text += frm.setTitle();
		}
		/// <summary>
		/// 平均チェックボックスのEnterKey処理
		/// </summary>
		private void chkHeikin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shift+Enter moves focus back and Enter forward; Handled stops the key's default
			// action on the checkbox.
			if(e.Shift && e.KeyCode == Keys.Return)
			{
				base.SelectNextControl(chkHeikin, false, true, true, true);
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.Return)
			{
				base.SelectNextControl(chkHeikin, true, true, true, true);
				e.Handled = true;
			}
		}
		/// <summary>
		/// 平均値の計算
		/// </summary>
		private void btSetAvg_Click(object sender, System.EventArgs e)
		{
			// Site and variety are required because the average covers one site and variety.
			if(cboCyousa.getCode().Equals(""))
			{
				errMsg("調査地を入力してください。","未入力");
				cboCyousa.Focus();
				return;
			}
			if(cboHinsyu.ineCode.Equals(""))
			{
				errMsg("品種を入力してください。","未入力");
				cboHinsyu.Focus();
				return;
			}
			// 平均にチェック
			chkHeikin.Checked = true;
			// A loaded year row keeps its own key; the averages are saved as a new "A" entry.
			if(!lblHeikin.Text.StartsWith("A"))
			{
				// flxRow is reset too, so saving the averages takes the new-entry path.
				lblHeikin.Text = "";
				flxRow = 0;
			}

			// Averages every non-average year row for this site and variety, formats them with two
			// decimals and shows one decimal through isCheck.toHeikin; nothing is saved until 登録
			// is pressed.
			SQL  = "SELECT TO_CHAR(AVG(zenjyu), '9999.99')          zenjyu,";
			SQL += "       TO_CHAR(AVG(seigenmaijyu), '9999.99')    seigenmaijyu,";
			SQL += "       TO_CHAR(AVG(kuzumaijyu), '9999.99')      kuzumaijyu,";
			SQL += "       TO_CHAR(AVG(kuzumaiBuai), '9999.99')     kuzumaiBuai,";
			SQL += "       TO_CHAR(AVG(warajyu), '9999.99')         warajyu,";
			SQL += "       TO_CHAR(AVG(waraBuai), '9999.99')        waraBuai,";
			SQL += "       TO_CHAR(AVG(seimomijyu), '9999.99')      seimomijyu,";
			SQL += "       TO_CHAR(AVG(momisuriBuai), '9999.99')    momisuriBuai,";
			SQL += "       TO_CHAR(AVG(genmaiSenryujyu), '9999.99') genmaiSenryujyu,";
			SQL += "       TO_CHAR(AVG(nenjitsuBuai), '9999.99')    nenjitsuBuai,";
			SQL += "       TO_CHAR(AVG(funenBuai), '9999.99')       funenBuai";
			SQL += "  FROM syukakubutsu";
			SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
			SQL += "   AND cyousachi   = '" + cboCyousa.getCode().Replace("'", "''") + "'";
			SQL += "   AND ikuseiNen   NOT LIKE 'A%'";
			SQL += "   AND hikakuCode  = '" + cboHinsyu.ineCode.Replace("'", "''") + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			// Only measurement fields are filled; spare items and notes are left as they are.
			if(!sqlRet || !oraCn.DR.HasRows) return;
			OdbcDataReader dr = oraCn.DR;

			dr.Read();
			txtZenjyu.Text = isCheck.toHeikin(dr["zenjyu"].ToString(), "0.0");					// 全重
			txtGenmaijyu.Text = isCheck.toHeikin(dr["seigenmaijyu"].ToString(), "0.0");			// 玄米重
			txtKuzujyu.Text = isCheck.toHeikin(dr["kuzumaijyu"].ToString(), "0.0");				// 屑米重
			txtKuzuBuai.Text = isCheck.toHeikin(dr["kuzumaiBuai"].ToString(), "0.0");			// 屑米重歩合
			txtWarajyu.Text = isCheck.toHeikin(dr["warajyu"].ToString(), "0.0");				// 藁重
			txtWaraBuai.Text = isCheck.toHeikin(dr["waraBuai"].ToString(), "0.0");				// 藁歩合
			txtMomijyu.Text = isCheck.toHeikin(dr["seimomijyu"].ToString(), "0.0");				// 精籾重
			txtMomisuri.Text = isCheck.toHeikin(dr["momisuriBuai"].ToString(), "0.0");			// 籾摺歩合
			txtSenryu.Text = isCheck.toHeikin(dr["genmaiSenryujyu"].ToString(), "0.0");			// 玄米千粒重
			txtNenjitsu.Text = isCheck.toHeikin(dr["nenjitsuBuai"].ToString(), "0.0");			// 稔実歩合
			txtFunen.Text = isCheck.toHeikin(dr["funenBuai"].ToString(), "0.0");				// 不稔歩合
		}
		/// <summary>
		/// 列を隠す
		/// </summary>
		private void flxKakusu()
		{
			// Columns 0-6 are never touched, so hidden key columns stay hidden and site, variety
			// and year stay shown.
			if(!chkKakusu.Checked)
			{
				for(int i = 7; i < flxIchiran.Cols.Count; i++)
				{
					flxIchiran.Cols[i].Visible = true;
				}
			}
			else
			{
				// A column from 7 on stays visible only if some data row has non-empty text in it;
				// with no data rows every such column is hidden.
				for(int i = 7; i < flxIchiran.Cols.Count; i++)
				{
					bool flag = false;
					// データ行を順に走査
					for(int j = 1; j < flxIchiran.Rows.Count; j++)
					{
						if(flxIchiran[j, i] != null
							&& !flxIchiran[j, i].ToString().Equals(""))
						{
							flag = true;
							break;
						}
					}
					flxIchiran.Cols[i].Visible = flag;
				}
			}

		}
		/// <summary>
		/// 入力されていない項目を隠す
		/// </summary>
		private void chkKakusu_CheckedChanged(object sender, System.EventArgs e)
		{
			// Re-evaluates hiding on the data already in the grid.
			flxKakusu();
		}
		/// <summary>
		/// 一覧を拡大表示
		/// </summary>
		private void btKakudai_Click(object sender, System.EventArgs e)
		{
			// The live grid itself is handed over, along with the title and notes text.
			frmIchiran frm = new frmIchiran();
			frm.barTitle = this.Text;
			frm.subTitle = lblSubTitle.Text;
			frm.ichiran	= flxIchiran;
			frm.cyusyaku = lblCyusyaku.Text;
			frm.ShowDialog();
		}
		/// <summary>
		/// エクセルに出力
		/// </summary>
		private void btExcelOut_Click(object sender, System.EventArgs e)
		{
			// The export is done by ExcelSyukakubutsu; the reference is then dropped and a
			// collection forced.
			ExcelSyukakubutsu exc = new ExcelSyukakubutsu(oraCn, ineConfig, hyoCode);
			exc.researchDataSave();
			exc = null;
			GC.Collect();
		}
		/// <summary>
		/// エクセルから取込
		/// </summary>
		private void btExcelIn_Click(object sender, System.EventArgs e)
		{
			// After import the title, units, grid, inputs and notes are all reloaded, in the same
			// order as after a table switch.
			ExcelSyukakubutsu exc = new ExcelSyukakubutsu(oraCn, ineConfig, hyoCode);
			exc.researchDataLoad();
			exc = null;
			GC.Collect();
			// 印刷タイトルを再取得してから表示
			setTitle();
			if(!setTani()) return;
			setIchiran();
			setDataClear();
			setCyusyaku();
		}
		#endregion

		#region WEBでプレビュー
		/// <summary>
		/// Webでプレビュー
		/// </summary>
		private void btWebPreview_Click(object sender, System.EventArgs e)
		{
			// ビューを表示
			ineConfig.OpenURL("syukakubutsu");
		}
		#endregion
	}
}

/*
 * A data-entry screen for table code "0019" that lists, adds, updates and deletes records in
 * hohatsugasei, keyed by ineCode, table group, survey site, trial-year code and variety. On load,
 * and again after a unit edit, group change or Excel import, setTani reads this group's
 * hohatsugaseiTani row and reshapes the form from it. That reshaping covers day captions for up to
 * five rate columns and the optional items, which are added as grid columns after column 16.
 * setIchiran then fills the grid from v_hohatsugasei and places the optional values through
 * yobiCel, so setTani must run first. Double-click or Enter on a row calls setData, which loads
 * the record and locks the key controls; btInsert_Click then updates that record instead of
 * inserting a new one. All queries share the base class fields SQL, sqlRet, sqlCount and msgRet,
 * and results are read from oraCn.DR right after each Select.
 */
namespace winIneDB {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data.Odbc;
using System.Windows.Forms;

public class frmHatsuga : winIneDB.usFrmSubBase {

	// 表コード
	private const string hyoCode  = "0019";
	/// <summary>
	/// Trait category code read by setTani from the unit settings; it decides the text shown in
	/// lblTeido.
	/// </summary>
	private string       teido    = "";
	/// <summary>
	/// Category code handed to cboHantei.setItemKbn to load the judgement choices.
	/// </summary>
	private string       hantei   = "";
	/// <summary>
	/// Current table group, "01" until btChgHyo_Click replaces it; every query, insert and delete
	/// is scoped by it.
	/// </summary>
	private string       hyoGroup = "01";
	// 予備項目の一覧列位置
	private int[]        yobiCel;

	private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
	private System.Windows.Forms.Label lblSubTitle;
	private System.Windows.Forms.Button btChgHyo;
	private System.Windows.Forms.Button btTani;
	private System.Windows.Forms.CheckBox chkHeikin;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label lblShisu;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label lblHatsubyo;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label lblHeikin;
	private System.Windows.Forms.Label lblHatsuga5;
	private System.Windows.Forms.Label lblHatsuga4;
	private System.Windows.Forms.Label lblHatsuga3;
	private System.Windows.Forms.Label lblHatsuga2;
	private System.Windows.Forms.Label lblHatsuga1;
	private System.Windows.Forms.Label lblSyusui;
	private System.Windows.Forms.Label lblCyusyaku;
	private System.Windows.Forms.Label lblYobi1;
	private System.Windows.Forms.Label lblYobi2;
	private System.Windows.Forms.Label lblYobi3;
	private System.Windows.Forms.Label lblYobi4;
	private System.Windows.Forms.Label lblYobi5;
	private System.Windows.Forms.Label lblYobi6;
	private System.Windows.Forms.Label lblYobi7;
	private System.Windows.Forms.Label lblYobi8;
	private System.Windows.Forms.Label lblYobi9;
	private System.Windows.Forms.Label lblYobi10;
	private System.Windows.Forms.Label lblTeido;
	private System.Windows.Forms.Label label5;
	private usComboBox cboCyousa;
	private usComboBox cboHantei;
	private usCboHinsyu cboHinsyu;
	private usTextYYYY txtShiken;
	private usTextNumber txtShisu;
	private usTextNumber txtRitsu1;
	private usTextNumber txtRitsu2;
	private usTextNumber txtRitsu3;
	private usTextNumber txtRitsu4;
	private usTextNumber txtRitsu5;
	private usTextMMDD txtSyusui;
	private usCboHinsyu cboShisuHin;
	private usTextNumber txtTeido;
	private usTextJpn txtBikou;
	private System.Windows.Forms.Button btCyusyaku;
	private System.Windows.Forms.Button btDelete;
	private System.Windows.Forms.Button btInsert;
	private System.Windows.Forms.Button btNew;
	private System.Windows.Forms.Button btWebPreview;
	private System.Windows.Forms.Button btKakudai;
	private System.Windows.Forms.CheckBox chkKakusu;
	private System.Windows.Forms.Button btExcelOut;
	private System.Windows.Forms.Button btExcelIn;
	private usTextJpn txtYobi10;
	private usTextJpn txtYobi9;
	private usTextJpn txtYobi8;
	private usTextJpn txtYobi7;
	private usTextJpn txtYobi6;
	private usTextJpn txtYobi5;
	private usTextJpn txtYobi4;
	private usTextJpn txtYobi3;
	private usTextJpn txtYobi2;
	private usTextJpn txtYobi1;

	private System.ComponentModel.Container components = null;

	//**************************************************************

	// コンストラクタ
	public frmHatsuga(PgConnect oraCn, ineConfigData ineConfig)
		: base(oraCn, ineConfig) {

		InitializeComponent();
	}

	// 使用中のリソースを解放します。
	// 引数    : bool disposing
	// 戻り値  : なし
	protected override void Dispose(bool disposing) {
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates every control, sets positions, tab order and grid column captions, and wires the
	/// event handlers. Columns 11 to 14 and 16 start without a caption; setTani fills them.
	/// </summary>
	private void InitializeComponent() {
		this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
		this.lblSubTitle = new System.Windows.Forms.Label();
		this.btChgHyo = new System.Windows.Forms.Button();
		this.btTani = new System.Windows.Forms.Button();
		this.chkHeikin = new System.Windows.Forms.CheckBox();
		this.cboHinsyu = new winIneDB.usCboHinsyu();
		this.txtShiken = new winIneDB.usTextYYYY();
		this.cboCyousa = new winIneDB.usComboBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.lblHeikin = new System.Windows.Forms.Label();
		this.lblHatsubyo = new System.Windows.Forms.Label();
		this.cboShisuHin = new winIneDB.usCboHinsyu();
		this.label6 = new System.Windows.Forms.Label();
		this.lblShisu = new System.Windows.Forms.Label();
		this.cboHantei = new winIneDB.usComboBox();
		this.label8 = new System.Windows.Forms.Label();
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
		this.btCyusyaku = new System.Windows.Forms.Button();
		this.lblCyusyaku = new System.Windows.Forms.Label();
		this.btDelete = new System.Windows.Forms.Button();
		this.btInsert = new System.Windows.Forms.Button();
		this.btNew = new System.Windows.Forms.Button();
		this.txtShisu = new winIneDB.usTextNumber();
		this.txtTeido = new winIneDB.usTextNumber();
		this.lblTeido = new System.Windows.Forms.Label();
		this.txtRitsu1 = new winIneDB.usTextNumber();
		this.label5 = new System.Windows.Forms.Label();
		this.txtSyusui = new winIneDB.usTextMMDD();
		this.lblSyusui = new System.Windows.Forms.Label();
		this.lblHatsuga1 = new System.Windows.Forms.Label();
		this.lblHatsuga2 = new System.Windows.Forms.Label();
		this.txtRitsu2 = new winIneDB.usTextNumber();
		this.lblHatsuga3 = new System.Windows.Forms.Label();
		this.txtRitsu3 = new winIneDB.usTextNumber();
		this.lblHatsuga4 = new System.Windows.Forms.Label();
		this.txtRitsu4 = new winIneDB.usTextNumber();
		this.lblHatsuga5 = new System.Windows.Forms.Label();
		this.txtRitsu5 = new winIneDB.usTextNumber();
		this.btWebPreview = new System.Windows.Forms.Button();
		this.btKakudai = new System.Windows.Forms.Button();
		this.chkKakusu = new System.Windows.Forms.CheckBox();
		this.btExcelOut = new System.Windows.Forms.Button();
		this.btExcelIn = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
		this.SuspendLayout();
		// 
		// btClose
		// 
		this.btClose.Location = new System.Drawing.Point(816, 616);
		this.btClose.Visible = true;
		this.btClose.TabIndex = 30;
		// 
		// flxIchiran
		// 
		this.flxIchiran.AllowEditing = false;
		this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
		this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
		this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
		this.flxIchiran.ColumnInfo = "17,6,0,0,0,85,Columns:0{Width:4;}\t1{Width:6;}\t2{Width:4;TextAlignFixed:CenterCenter;}\t3{Width:137" +
			";Caption:\"調査地\";TextAlignFixed:CenterCenter;}\t4{Width:174;Caption:\"品種名\";AllowMerging:True" +
			";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t5{Width:65;Caption:\"試験年次\";TextAlig" +
			"n:CenterCenter;TextAlignFixed:CenterCenter;}\t6{Width:62;Caption:\"出穂期\";TextAlign:Center" +
			"Center;TextAlignFixed:CenterCenter;}\t7{Width:60;Caption:\"発芽程度\";TextAlign:CenterCenter" +
			";TextAlignFixed:CenterCenter;}\t8{Width:60;Caption:\"発芽指数\";TextAlign:CenterCenter;TextA" +
			"lignFixed:CenterCenter;}\t9{Width:170;Caption:\"発芽指数 比較品種\";TextAlignFixed:CenterCenter;}\t10{Width:57;Caption:\"発芽率\";TextAlign:CenterCenter;TextAlignFixed:C" +
			"enterCenter;}\t11{Width:55;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t12{Width:5" +
			"5;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t13{Width:55;TextAlign:CenterCenter;Te" +
			"xtAlignFixed:CenterCenter;}\t14{Width:55;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;" +
			"}\t15{Width:68;Caption:\"判定\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t16{Text" +
			"Align:CenterCenter;TextAlignFixed:CenterCenter;}\t";
		this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
		this.flxIchiran.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
		this.flxIchiran.Location = new System.Drawing.Point(4, 64);
		this.flxIchiran.Name = "flxIchiran";
		this.flxIchiran.Rows.Count = 2;
		this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
		this.flxIchiran.Size = new System.Drawing.Size(896, 232);
		this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Control;Bord" +
			"er:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSear" +
			"ch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackCo" +
			"lor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:W" +
			"hite;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDa" +
			"rkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{Ba" +
			"ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:Whi" +
			"te;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
		this.flxIchiran.TabIndex = 0;
		this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
		// 
		// lblSubTitle
		// 
		this.lblSubTitle.BackColor = System.Drawing.Color.White;
		this.lblSubTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblSubTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblSubTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
		this.lblSubTitle.Location = new System.Drawing.Point(304, 4);
		this.lblSubTitle.Name = "lblSubTitle";
		this.lblSubTitle.Size = new System.Drawing.Size(392, 24);
		this.lblSubTitle.TabIndex = 33;
		this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// btChgHyo
		// 
		this.btChgHyo.Location = new System.Drawing.Point(700, 4);
		this.btChgHyo.Name = "btChgHyo";
		this.btChgHyo.Size = new System.Drawing.Size(96, 28);
		this.btChgHyo.TabIndex = 32;
		this.btChgHyo.TabStop = false;
		this.btChgHyo.Text = "表の切替(&H)";
		this.btChgHyo.Click += new System.EventHandler(this.btChgHyo_Click);
		// 
		// btTani
		// 
		this.btTani.Location = new System.Drawing.Point(804, 4);
		this.btTani.Name = "btTani";
		this.btTani.Size = new System.Drawing.Size(96, 28);
		this.btTani.TabIndex = 31;
		this.btTani.TabStop = false;
		this.btTani.Text = "単位登録(&T)";
		this.btTani.Click += new System.EventHandler(this.btTani_Click);
		// 
		// chkHeikin
		// 
		this.chkHeikin.Location = new System.Drawing.Point(780, 332);
		this.chkHeikin.Name = "chkHeikin";
		this.chkHeikin.Size = new System.Drawing.Size(120, 20);
		this.chkHeikin.TabIndex = 4;
		this.chkHeikin.Text = "総合判定を入力する";
		this.chkHeikin.CheckedChanged += new System.EventHandler(this.chkHeikin_CheckedChanged);
		this.chkHeikin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkHeikin_KeyDown);
		// 
		// cboHinsyu
		// 
		this.cboHinsyu.hinsyu = "";
		this.cboHinsyu.ImeMode = System.Windows.Forms.ImeMode.On;
		this.cboHinsyu.ineCode = "";
		this.cboHinsyu.Location = new System.Drawing.Point(84, 328);
		this.cboHinsyu.Name = "cboHinsyu";
		this.cboHinsyu.Size = new System.Drawing.Size(512, 24);
		this.cboHinsyu.TabIndex = 2;
		this.cboHinsyu.Tag = "";
		// 
		// txtShiken
		// 
		this.txtShiken.Location = new System.Drawing.Point(680, 328);
		this.txtShiken.MaxLength = 4;
		this.txtShiken.Name = "txtShiken";
		this.txtShiken.Size = new System.Drawing.Size(100, 24);
		this.txtShiken.TabIndex = 3;
		// 
		// cboCyousa
		// 
		this.cboCyousa.LeaveCheck = true;
		this.cboCyousa.Location = new System.Drawing.Point(120, 300);
		this.cboCyousa.Name = "cboCyousa";
		this.cboCyousa.SQL = null;
		this.cboCyousa.Size = new System.Drawing.Size(372, 24);
		this.cboCyousa.TabIndex = 1;
		// 
		// label3
		// 
		this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.label3.ForeColor = System.Drawing.Color.Yellow;
		this.label3.Location = new System.Drawing.Point(4, 328);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(76, 24);
		this.label3.TabIndex = 30;
		this.label3.Text = "品種名";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// label2
		// 
		this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.label2.ForeColor = System.Drawing.Color.Yellow;
		this.label2.Location = new System.Drawing.Point(600, 328);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(76, 24);
		this.label2.TabIndex = 32;
		this.label2.Text = "試験年次";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// label1
		// 
		this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.label1.ForeColor = System.Drawing.Color.Yellow;
		this.label1.Location = new System.Drawing.Point(4, 300);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(112, 24);
		this.label1.TabIndex = 28;
		this.label1.Text = "調 査 地";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lblHeikin
		// 
		this.lblHeikin.Location = new System.Drawing.Point(820, 332);
		this.lblHeikin.Name = "lblHeikin";
		this.lblHeikin.Size = new System.Drawing.Size(40, 20);
		this.lblHeikin.TabIndex = 6;
		this.lblHeikin.Visible = false;
		// 
		// lblHatsubyo
		// 
		this.lblHatsubyo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblHatsubyo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblHatsubyo.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblHatsubyo.ForeColor = System.Drawing.Color.Yellow;
		this.lblHatsubyo.Location = new System.Drawing.Point(160, 356);
		this.lblHatsubyo.Name = "lblHatsubyo";
		this.lblHatsubyo.Size = new System.Drawing.Size(76, 24);
		this.lblHatsubyo.TabIndex = 35;
		this.lblHatsubyo.Text = "発芽程度";
		this.lblHatsubyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// cboShisuHin
		// 
		this.cboShisuHin.hinsyu = "";
		this.cboShisuHin.ImeMode = System.Windows.Forms.ImeMode.On;
		this.cboShisuHin.ineCode = "";
		this.cboShisuHin.Location = new System.Drawing.Point(284, 384);
		this.cboShisuHin.Name = "cboShisuHin";
		this.cboShisuHin.Size = new System.Drawing.Size(512, 24);
		this.cboShisuHin.TabIndex = 8;
		this.cboShisuHin.Tag = "";
		// 
		// label6
		// 
		this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.label6.ForeColor = System.Drawing.Color.Yellow;
		this.label6.Location = new System.Drawing.Point(136, 384);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(144, 24);
		this.label6.TabIndex = 37;
		this.label6.Text = "発芽指数 品種名";
		this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lblShisu
		// 
		this.lblShisu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblShisu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblShisu.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblShisu.ForeColor = System.Drawing.Color.Yellow;
		this.lblShisu.Location = new System.Drawing.Point(4, 384);
		this.lblShisu.Name = "lblShisu";
		this.lblShisu.Size = new System.Drawing.Size(76, 24);
		this.lblShisu.TabIndex = 36;
		this.lblShisu.Text = "発芽指数";
		this.lblShisu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// cboHantei
		// 
		this.cboHantei.LeaveCheck = true;
		this.cboHantei.Location = new System.Drawing.Point(84, 440);
		this.cboHantei.Name = "cboHantei";
		this.cboHantei.SQL = null;
		this.cboHantei.Size = new System.Drawing.Size(192, 24);
		this.cboHantei.TabIndex = 14;
		// 
		// label8
		// 
		this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.label8.ForeColor = System.Drawing.Color.Yellow;
		this.label8.Location = new System.Drawing.Point(4, 440);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(76, 24);
		this.label8.TabIndex = 38;
		this.label8.Text = "判　定";
		this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtBikou
		// 
		this.txtBikou.Location = new System.Drawing.Point(120, 556);
		this.txtBikou.MaxLength = 200;
		this.txtBikou.Name = "txtBikou";
		this.txtBikou.Size = new System.Drawing.Size(780, 24);
		this.txtBikou.TabIndex = 25;
		// 
		// label19
		// 
		this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.label19.ForeColor = System.Drawing.Color.Yellow;
		this.label19.Location = new System.Drawing.Point(4, 556);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(112, 24);
		this.label19.TabIndex = 49;
		this.label19.Text = "備　　考";
		this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtYobi10
		// 
		this.txtYobi10.Location = new System.Drawing.Point(332, 528);
		this.txtYobi10.MaxLength = 40;
		this.txtYobi10.Name = "txtYobi10";
		this.txtYobi10.Size = new System.Drawing.Size(92, 24);
		this.txtYobi10.TabIndex = 24;
		this.txtYobi10.Visible = false;
		// 
		// lblYobi10
		// 
		this.lblYobi10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi10.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi10.Location = new System.Drawing.Point(216, 528);
		this.lblYobi10.Name = "lblYobi10";
		this.lblYobi10.Size = new System.Drawing.Size(112, 24);
		this.lblYobi10.TabIndex = 48;
		this.lblYobi10.Text = "予備項目10";
		this.lblYobi10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi10.Visible = false;
		// 
		// txtYobi9
		// 
		this.txtYobi9.Location = new System.Drawing.Point(120, 528);
		this.txtYobi9.MaxLength = 40;
		this.txtYobi9.Name = "txtYobi9";
		this.txtYobi9.Size = new System.Drawing.Size(92, 24);
		this.txtYobi9.TabIndex = 23;
		this.txtYobi9.Visible = false;
		// 
		// txtYobi8
		// 
		this.txtYobi8.Location = new System.Drawing.Point(756, 500);
		this.txtYobi8.MaxLength = 40;
		this.txtYobi8.Name = "txtYobi8";
		this.txtYobi8.Size = new System.Drawing.Size(92, 24);
		this.txtYobi8.TabIndex = 22;
		this.txtYobi8.Visible = false;
		// 
		// txtYobi7
		// 
		this.txtYobi7.Location = new System.Drawing.Point(544, 500);
		this.txtYobi7.MaxLength = 40;
		this.txtYobi7.Name = "txtYobi7";
		this.txtYobi7.Size = new System.Drawing.Size(92, 24);
		this.txtYobi7.TabIndex = 21;
		this.txtYobi7.Visible = false;
		// 
		// txtYobi6
		// 
		this.txtYobi6.Location = new System.Drawing.Point(332, 500);
		this.txtYobi6.MaxLength = 40;
		this.txtYobi6.Name = "txtYobi6";
		this.txtYobi6.Size = new System.Drawing.Size(92, 24);
		this.txtYobi6.TabIndex = 20;
		this.txtYobi6.Visible = false;
		// 
		// txtYobi5
		// 
		this.txtYobi5.Location = new System.Drawing.Point(120, 500);
		this.txtYobi5.MaxLength = 40;
		this.txtYobi5.Name = "txtYobi5";
		this.txtYobi5.Size = new System.Drawing.Size(92, 24);
		this.txtYobi5.TabIndex = 19;
		this.txtYobi5.Visible = false;
		// 
		// txtYobi4
		// 
		this.txtYobi4.Location = new System.Drawing.Point(756, 472);
		this.txtYobi4.MaxLength = 40;
		this.txtYobi4.Name = "txtYobi4";
		this.txtYobi4.Size = new System.Drawing.Size(92, 24);
		this.txtYobi4.TabIndex = 18;
		this.txtYobi4.Visible = false;
		// 
		// txtYobi3
		// 
		this.txtYobi3.Location = new System.Drawing.Point(544, 472);
		this.txtYobi3.MaxLength = 40;
		this.txtYobi3.Name = "txtYobi3";
		this.txtYobi3.Size = new System.Drawing.Size(92, 24);
		this.txtYobi3.TabIndex = 17;
		this.txtYobi3.Visible = false;
		// 
		// txtYobi2
		// 
		this.txtYobi2.Location = new System.Drawing.Point(332, 472);
		this.txtYobi2.MaxLength = 40;
		this.txtYobi2.Name = "txtYobi2";
		this.txtYobi2.Size = new System.Drawing.Size(92, 24);
		this.txtYobi2.TabIndex = 16;
		this.txtYobi2.Visible = false;
		// 
		// txtYobi1
		// 
		this.txtYobi1.Location = new System.Drawing.Point(120, 472);
		this.txtYobi1.MaxLength = 40;
		this.txtYobi1.Name = "txtYobi1";
		this.txtYobi1.Size = new System.Drawing.Size(92, 24);
		this.txtYobi1.TabIndex = 15;
		this.txtYobi1.Visible = false;
		// 
		// lblYobi9
		// 
		this.lblYobi9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi9.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi9.Location = new System.Drawing.Point(4, 528);
		this.lblYobi9.Name = "lblYobi9";
		this.lblYobi9.Size = new System.Drawing.Size(112, 24);
		this.lblYobi9.TabIndex = 47;
		this.lblYobi9.Text = "予備項目９";
		this.lblYobi9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi9.Visible = false;
		// 
		// lblYobi8
		// 
		this.lblYobi8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi8.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi8.Location = new System.Drawing.Point(640, 500);
		this.lblYobi8.Name = "lblYobi8";
		this.lblYobi8.Size = new System.Drawing.Size(112, 24);
		this.lblYobi8.TabIndex = 46;
		this.lblYobi8.Text = "予備項目８";
		this.lblYobi8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi8.Visible = false;
		// 
		// lblYobi7
		// 
		this.lblYobi7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi7.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi7.Location = new System.Drawing.Point(428, 500);
		this.lblYobi7.Name = "lblYobi7";
		this.lblYobi7.Size = new System.Drawing.Size(112, 24);
		this.lblYobi7.TabIndex = 45;
		this.lblYobi7.Text = "予備項目７";
		this.lblYobi7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi7.Visible = false;
		// 
		// lblYobi6
		// 
		this.lblYobi6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi6.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi6.Location = new System.Drawing.Point(216, 500);
		this.lblYobi6.Name = "lblYobi6";
		this.lblYobi6.Size = new System.Drawing.Size(112, 24);
		this.lblYobi6.TabIndex = 44;
		this.lblYobi6.Text = "予備項目６";
		this.lblYobi6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi6.Visible = false;
		// 
		// lblYobi5
		// 
		this.lblYobi5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi5.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi5.Location = new System.Drawing.Point(4, 500);
		this.lblYobi5.Name = "lblYobi5";
		this.lblYobi5.Size = new System.Drawing.Size(112, 24);
		this.lblYobi5.TabIndex = 43;
		this.lblYobi5.Text = "予備項目５";
		this.lblYobi5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi5.Visible = false;
		// 
		// lblYobi4
		// 
		this.lblYobi4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi4.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi4.Location = new System.Drawing.Point(640, 472);
		this.lblYobi4.Name = "lblYobi4";
		this.lblYobi4.Size = new System.Drawing.Size(112, 24);
		this.lblYobi4.TabIndex = 42;
		this.lblYobi4.Text = "予備項目４";
		this.lblYobi4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi4.Visible = false;
		// 
		// lblYobi3
		// 
		this.lblYobi3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi3.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi3.Location = new System.Drawing.Point(428, 472);
		this.lblYobi3.Name = "lblYobi3";
		this.lblYobi3.Size = new System.Drawing.Size(112, 24);
		this.lblYobi3.TabIndex = 41;
		this.lblYobi3.Text = "予備項目３";
		this.lblYobi3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi3.Visible = false;
		// 
		// lblYobi2
		// 
		this.lblYobi2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi2.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi2.Location = new System.Drawing.Point(216, 472);
		this.lblYobi2.Name = "lblYobi2";
		this.lblYobi2.Size = new System.Drawing.Size(112, 24);
		this.lblYobi2.TabIndex = 40;
		this.lblYobi2.Text = "予備項目２";
		this.lblYobi2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi2.Visible = false;
		// 
		// lblYobi1
		// 
		this.lblYobi1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblYobi1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblYobi1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblYobi1.ForeColor = System.Drawing.Color.Yellow;
		this.lblYobi1.Location = new System.Drawing.Point(4, 472);
		this.lblYobi1.Name = "lblYobi1";
		this.lblYobi1.Size = new System.Drawing.Size(112, 24);
		this.lblYobi1.TabIndex = 39;
		this.lblYobi1.Text = "予備項目１";
		this.lblYobi1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblYobi1.Visible = false;
		// 
		// btCyusyaku
		// 
		this.btCyusyaku.Location = new System.Drawing.Point(632, 620);
		this.btCyusyaku.Name = "btCyusyaku";
		this.btCyusyaku.Size = new System.Drawing.Size(96, 24);
		this.btCyusyaku.TabIndex = 29;
		this.btCyusyaku.TabStop = false;
		this.btCyusyaku.Text = "注釈登録(&T)";
		this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
		// 
		// lblCyusyaku
		// 
		this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblCyusyaku.Location = new System.Drawing.Point(4, 584);
		this.lblCyusyaku.Name = "lblCyusyaku";
		this.lblCyusyaku.Size = new System.Drawing.Size(620, 60);
		this.lblCyusyaku.TabIndex = 50;
		// 
		// btDelete
		// 
		this.btDelete.Location = new System.Drawing.Point(632, 584);
		this.btDelete.Name = "btDelete";
		this.btDelete.Size = new System.Drawing.Size(84, 28);
		this.btDelete.TabIndex = 26;
		this.btDelete.TabStop = false;
		this.btDelete.Text = "削　除(&D)";
		this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
		// 
		// btInsert
		// 
		this.btInsert.Location = new System.Drawing.Point(724, 584);
		this.btInsert.Name = "btInsert";
		this.btInsert.Size = new System.Drawing.Size(84, 28);
		this.btInsert.TabIndex = 27;
		this.btInsert.Text = "登　録(&A)";
		this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
		// 
		// btNew
		// 
		this.btNew.Location = new System.Drawing.Point(816, 584);
		this.btNew.Name = "btNew";
		this.btNew.Size = new System.Drawing.Size(84, 28);
		this.btNew.TabIndex = 28;
		this.btNew.TabStop = false;
		this.btNew.Text = "クリア(&C)";
		this.btNew.Click += new System.EventHandler(this.btNew_Click);
		// 
		// txtShisu
		// 
		this.txtShisu.Location = new System.Drawing.Point(84, 384);
		this.txtShisu.MaxLength = 5;
		this.txtShisu.Name = "txtShisu";
		this.txtShisu.Size = new System.Drawing.Size(44, 24);
		this.txtShisu.TabIndex = 7;
		// 
		// txtTeido
		// 
		this.txtTeido.Location = new System.Drawing.Point(240, 356);
		this.txtTeido.MaxLength = 4;
		this.txtTeido.Name = "txtTeido";
		this.txtTeido.Size = new System.Drawing.Size(44, 24);
		this.txtTeido.TabIndex = 6;
		// 
		// lblTeido
		// 
		this.lblTeido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblTeido.Location = new System.Drawing.Point(288, 356);
		this.lblTeido.Name = "lblTeido";
		this.lblTeido.Size = new System.Drawing.Size(256, 24);
		this.lblTeido.TabIndex = 54;
		this.lblTeido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtRitsu1
		// 
		this.txtRitsu1.Location = new System.Drawing.Point(84, 412);
		this.txtRitsu1.MaxLength = 5;
		this.txtRitsu1.Name = "txtRitsu1";
		this.txtRitsu1.Size = new System.Drawing.Size(44, 24);
		this.txtRitsu1.TabIndex = 9;
		// 
		// label5
		// 
		this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.label5.ForeColor = System.Drawing.Color.Yellow;
		this.label5.Location = new System.Drawing.Point(4, 412);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(76, 24);
		this.label5.TabIndex = 56;
		this.label5.Text = "発芽率";
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtSyusui
		// 
		this.txtSyusui.Location = new System.Drawing.Point(84, 356);
		this.txtSyusui.MaxLength = 5;
		this.txtSyusui.Name = "txtSyusui";
		this.txtSyusui.Size = new System.Drawing.Size(68, 24);
		this.txtSyusui.TabIndex = 5;
		// 
		// lblSyusui
		// 
		this.lblSyusui.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblSyusui.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblSyusui.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.lblSyusui.ForeColor = System.Drawing.Color.Yellow;
		this.lblSyusui.Location = new System.Drawing.Point(4, 356);
		this.lblSyusui.Name = "lblSyusui";
		this.lblSyusui.Size = new System.Drawing.Size(76, 24);
		this.lblSyusui.TabIndex = 58;
		this.lblSyusui.Text = "出 穂 期";
		this.lblSyusui.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lblHatsuga1
		// 
		this.lblHatsuga1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblHatsuga1.Location = new System.Drawing.Point(128, 416);
		this.lblHatsuga1.Name = "lblHatsuga1";
		this.lblHatsuga1.Size = new System.Drawing.Size(56, 20);
		this.lblHatsuga1.TabIndex = 59;
		this.lblHatsuga1.Visible = false;
		// 
		// lblHatsuga2
		// 
		this.lblHatsuga2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblHatsuga2.Location = new System.Drawing.Point(244, 416);
		this.lblHatsuga2.Name = "lblHatsuga2";
		this.lblHatsuga2.Size = new System.Drawing.Size(56, 20);
		this.lblHatsuga2.TabIndex = 61;
		this.lblHatsuga2.Visible = false;
		// 
		// txtRitsu2
		// 
		this.txtRitsu2.Location = new System.Drawing.Point(200, 412);
		this.txtRitsu2.MaxLength = 5;
		this.txtRitsu2.Name = "txtRitsu2";
		this.txtRitsu2.Size = new System.Drawing.Size(44, 24);
		this.txtRitsu2.TabIndex = 10;
		this.txtRitsu2.Visible = false;
		// 
		// lblHatsuga3
		// 
		this.lblHatsuga3.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblHatsuga3.Location = new System.Drawing.Point(360, 416);
		this.lblHatsuga3.Name = "lblHatsuga3";
		this.lblHatsuga3.Size = new System.Drawing.Size(56, 20);
		this.lblHatsuga3.TabIndex = 63;
		this.lblHatsuga3.Visible = false;
		// 
		// txtRitsu3
		// 
		this.txtRitsu3.Location = new System.Drawing.Point(316, 412);
		this.txtRitsu3.MaxLength = 5;
		this.txtRitsu3.Name = "txtRitsu3";
		this.txtRitsu3.Size = new System.Drawing.Size(44, 24);
		this.txtRitsu3.TabIndex = 11;
		this.txtRitsu3.Visible = false;
		// 
		// lblHatsuga4
		// 
		this.lblHatsuga4.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblHatsuga4.Location = new System.Drawing.Point(476, 416);
		this.lblHatsuga4.Name = "lblHatsuga4";
		this.lblHatsuga4.Size = new System.Drawing.Size(56, 20);
		this.lblHatsuga4.TabIndex = 65;
		this.lblHatsuga4.Visible = false;
		// 
		// txtRitsu4
		// 
		this.txtRitsu4.Location = new System.Drawing.Point(432, 412);
		this.txtRitsu4.MaxLength = 5;
		this.txtRitsu4.Name = "txtRitsu4";
		this.txtRitsu4.Size = new System.Drawing.Size(44, 24);
		this.txtRitsu4.TabIndex = 12;
		this.txtRitsu4.Visible = false;
		// 
		// lblHatsuga5
		// 
		this.lblHatsuga5.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.lblHatsuga5.Location = new System.Drawing.Point(592, 416);
		this.lblHatsuga5.Name = "lblHatsuga5";
		this.lblHatsuga5.Size = new System.Drawing.Size(56, 20);
		this.lblHatsuga5.TabIndex = 67;
		this.lblHatsuga5.Visible = false;
		// 
		// txtRitsu5
		// 
		this.txtRitsu5.Location = new System.Drawing.Point(548, 412);
		this.txtRitsu5.MaxLength = 5;
		this.txtRitsu5.Name = "txtRitsu5";
		this.txtRitsu5.Size = new System.Drawing.Size(44, 24);
		this.txtRitsu5.TabIndex = 13;
		this.txtRitsu5.Visible = false;
		// 
		// btWebPreview
		// 
		this.btWebPreview.Location = new System.Drawing.Point(616, 36);
		this.btWebPreview.Name = "btWebPreview";
		this.btWebPreview.Size = new System.Drawing.Size(140, 24);
		this.btWebPreview.TabIndex = 197;
		this.btWebPreview.TabStop = false;
		this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
		this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
		// 
		// btKakudai
		// 
		this.btKakudai.Location = new System.Drawing.Point(760, 36);
		this.btKakudai.Name = "btKakudai";
		this.btKakudai.Size = new System.Drawing.Size(140, 24);
		this.btKakudai.TabIndex = 196;
		this.btKakudai.TabStop = false;
		this.btKakudai.Text = "一覧を拡大表示";
		this.btKakudai.Click += new System.EventHandler(this.btKakudai_Click);
		// 
		// chkKakusu
		// 
		this.chkKakusu.Location = new System.Drawing.Point(404, 40);
		this.chkKakusu.Name = "chkKakusu";
		this.chkKakusu.Size = new System.Drawing.Size(204, 20);
		this.chkKakusu.TabIndex = 195;
		this.chkKakusu.TabStop = false;
		this.chkKakusu.Text = "入力されていない項目を隠す";
		this.chkKakusu.CheckedChanged += new System.EventHandler(this.chkKakusu_CheckedChanged);
		// 
		// btExcelOut
		// 
		this.btExcelOut.Location = new System.Drawing.Point(4, 36);
		this.btExcelOut.Name = "btExcelOut";
		this.btExcelOut.Size = new System.Drawing.Size(116, 24);
		this.btExcelOut.TabIndex = 194;
		this.btExcelOut.TabStop = false;
		this.btExcelOut.Text = "Excelに出力";
		this.btExcelOut.Click += new System.EventHandler(this.btExcelOut_Click);
		// 
		// btExcelIn
		// 
		this.btExcelIn.Location = new System.Drawing.Point(128, 36);
		this.btExcelIn.Name = "btExcelIn";
		this.btExcelIn.Size = new System.Drawing.Size(116, 24);
		this.btExcelIn.TabIndex = 193;
		this.btExcelIn.TabStop = false;
		this.btExcelIn.Text = "Excelから取込";
		this.btExcelIn.Click += new System.EventHandler(this.btExcelIn_Click);
		// 
		// frmHatsuga
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
		this.ClientSize = new System.Drawing.Size(906, 648);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.btClose,
																	  this.flxIchiran,
																	  this.btWebPreview,
																	  this.btKakudai,
																	  this.chkKakusu,
																	  this.btExcelOut,
																	  this.btExcelIn,
																	  this.lblHatsuga5,
																	  this.txtRitsu5,
																	  this.lblHatsuga4,
																	  this.txtRitsu4,
																	  this.lblHatsuga3,
																	  this.txtRitsu3,
																	  this.lblHatsuga2,
																	  this.txtRitsu2,
																	  this.lblHatsuga1,
																	  this.txtSyusui,
																	  this.lblSyusui,
																	  this.txtRitsu1,
																	  this.label5,
																	  this.lblTeido,
																	  this.txtTeido,
																	  this.txtShisu,
																	  this.btNew,
																	  this.btCyusyaku,
																	  this.lblCyusyaku,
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
																	  this.cboHantei,
																	  this.label8,
																	  this.lblShisu,
																	  this.cboShisuHin,
																	  this.label6,
																	  this.lblHatsubyo,
																	  this.chkHeikin,
																	  this.cboHinsyu,
																	  this.txtShiken,
																	  this.cboCyousa,
																	  this.label3,
																	  this.label2,
																	  this.label1,
																	  this.lblHeikin,
																	  this.lblSubTitle,
																	  this.btChgHyo,
																	  this.btTani});
		this.Name = "frmHatsuga";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "穂発芽性検定試験";
		this.Load += new System.EventHandler(this.frmHatsuga_Load);
		((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
		this.ResumeLayout(false);

	}

	// 起動時
	private void frmHatsuga_Load(object sender, System.EventArgs e) {

		// 管理区分が「0」「1」以外の場合は、使用不可とする
		switch(ineConfig.kanriCode) {
		case "0":
		case "1":
			break;
		// Any other management code gives a view-only screen: units, delete, register, clear and
		// notes are disabled, while the list, preview, enlarge and Excel buttons stay usable.
		default:
			btTani.Enabled    = false;
			btDelete.Enabled  = false;
			btInsert.Enabled  = false;
			btNew.Enabled     = false;
			btCyusyaku.Enabled= false;
			break;
		}

		// 品種名選択
		cboHinsyu.setOraCn(oraCn);
		// The variety box needs the table code, group and ineCode before use; btChgHyo_Click sets
		// the group and ineCode again when the group changes.
		cboHinsyu.hyoCode  = hyoCode;
		cboHinsyu.hyoGroup = hyoGroup;
		cboHinsyu.ineCode  = ineConfig.ineCode;

		//発芽指数品種名選択
		cboShisuHin.setOraCn(oraCn);

		//--------------------
		// 調査地一覧取得
		//--------------------
		cboCyousa.setItem(oraCn, ineConfig.shikenchi, ineConfig.ikuseichi);

		// 隠し列
		flxIchiran.Cols[0].Width = 0;
		// Columns 0 to 2 hold the record key (year code, variety code, site code) that setData
		// reads back from the selected row; zero width keeps them out of view.
		flxIchiran.Cols[1].Width = 0;
		flxIchiran.Cols[2].Width = 0;
		flxIchiran.Cols[3].AllowMerging = true;
		flxIchiran.Cols[4].AllowMerging = true;
		flxIchiran.Cols[5].AllowMerging = true;

		// setTani returns false when a query fails, or when no settings row exists even after the
		// unit dialog (it then also closes the form), so the list, notes and title are skipped.
		if (!setTani()) {
			return;
		}

		// 一覧設定
		setIchiran();

		// 注釈一覧取得
		setCyusyaku();

		// 場所・時期・対象作物取得
		setTitle();
	}

	// 単位登録
	private void btTani_Click(object sender, System.EventArgs e) {

		// Modal dialog for editing this group's unit settings.
		frmHatsugaTani frmSub= new frmHatsugaTani(oraCn, ineConfig, hyoGroup);
		frmSub.ShowDialog();

		// Reapplies the layout in case the units were changed in the dialog, and reloads the list
		// under it.
		if (setTani()) setIchiran();
	}

	/// <summary>
	/// Reads the hohatsugaseiTani row for this ineCode and group and reshapes the grid and inputs
	/// from it, returning whether the row could be read. A first query only tests that the row
	/// exists; if it does not, the unit dialog is opened so one can be entered, and the full row is
	/// read afterwards.
	/// </summary>
	private bool setTani() {

		OdbcDataReader MyDR;

		// 予備項目の列位置と一覧の列数を初期化
		yobiCel = new int[10];
		// Going back to 17 columns removes optional columns added by an earlier call, and yobiCel
		// is reset to zeros, so repeated calls do not stack columns; zero in yobiCel means that
		// item is not shown.
		flxIchiran.Cols.Count = 17;

		// 単位取得          5admin.hohatsugaseiTaniのカラム名↓
		SQL  = "SELECT ineCode";
		SQL += "  FROM hohatsugaseiTani";
		SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
		SQL += "   AND hyoGroup = '" + hyoGroup + "'";
		SQL += "   AND del_flag = false";

		sqlRet = oraCn.Select(SQL);
		if (sqlRet == false)		return false;

		if (oraCn.DR.HasRows == false) {
			// The form is dimmed to half opacity while the modal unit dialog runs, then restored.
			this.Opacity = 0.5;
			frmHatsugaTani frmSub= new frmHatsugaTani(oraCn, ineConfig, hyoGroup);
			frmSub.ShowDialog();
			this.Opacity = 1;
		}

		// 単位取得          5admin.hohatsugaseiTaniのカラム名↓
		SQL  = "SELECT ineCode,   teido,  hantei,";
		SQL += "       seijyukugo1, seijyukugo2, seijyukugo3, seijyukugo4, seijyukugo5,";
		SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
		SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
		SQL += "       yobimei09, yobi09, yobimei10, yobi10";
		SQL += "  FROM hohatsugaseiTani";
		SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
		SQL += "   AND hyoGroup = '" + hyoGroup + "'";
		SQL += "   AND del_flag = false";

		sqlRet = oraCn.Select(SQL);
		MyDR   = oraCn.DR;

		// データ抽出エラー時
		if (sqlRet == false || MyDR.HasRows == false) {
			// Still no row after the dialog, or a failed query: the form closes and callers stop.
			this.Close();
			return false;
		}

		if (MyDR.HasRows) {

			// Only the first matching row is used.
			MyDR.Read();

			teido  = MyDR["teido"].ToString();
			hantei = MyDR["hantei"].ToString();

			// Each non-empty seijyukugoN gives grid column 9+N and its label the caption
			// "value日目"; e.g. seijyukugo2 = "7" gives lblHatsuga2 and column 11 "7日目". Column 10
			// and txtRitsu1 stay visible in both branches, falling back to 発芽率; columns 11 to 14
			// and their inputs are hidden when empty.
			if (MyDR["seijyukugo1"].ToString().Equals("") == false) {

				lblHatsuga1.Text = MyDR["seijyukugo1"].ToString() + "日目";
				flxIchiran.Cols[10].Caption = lblHatsuga1.Text;
				lblHatsuga1.Visible = true;
			} else {
				flxIchiran.Cols[10].Caption = "発芽率";
				lblHatsuga1.Visible = false;
			}

			if (MyDR["seijyukugo2"].ToString().Equals("") == false) {

				lblHatsuga2.Text = MyDR["seijyukugo2"].ToString() + "日目";
				flxIchiran.Cols[11].Visible = true;
				flxIchiran.Cols[11].Caption = lblHatsuga2.Text;
				lblHatsuga2.Visible = true;
				txtRitsu2.Visible   = true;
			} else {
				flxIchiran.Cols[11].Visible = false;
				lblHatsuga2.Visible = false;
				txtRitsu2.Visible   = false;
			}

			if (MyDR["seijyukugo3"].ToString().Equals("") == false) {

				lblHatsuga3.Text = MyDR["seijyukugo3"].ToString() + "日目";
				flxIchiran.Cols[12].Visible = true;
				flxIchiran.Cols[12].Caption = lblHatsuga3.Text;
				lblHatsuga3.Visible = true;
				txtRitsu3.Visible   = true;
			} else {
				flxIchiran.Cols[12].Visible = false;
				lblHatsuga3.Visible = false;
				txtRitsu3.Visible   = false;
			}

			if (MyDR["seijyukugo4"].ToString().Equals("") == false) {

				lblHatsuga4.Text = MyDR["seijyukugo4"].ToString() + "日目";
				flxIchiran.Cols[13].Visible = true;
				flxIchiran.Cols[13].Caption = lblHatsuga4.Text;
				lblHatsuga4.Visible = true;
				txtRitsu4.Visible   = true;
			} else {
				flxIchiran.Cols[13].Visible = false;
				lblHatsuga4.Visible = false;
				txtRitsu4.Visible   = false;
			}

			if (MyDR["seijyukugo5"].ToString().Equals("") == false) {

				lblHatsuga5.Text = MyDR["seijyukugo5"].ToString() + "日目";
				flxIchiran.Cols[14].Visible = true;
				flxIchiran.Cols[14].Caption = lblHatsuga5.Text;
				lblHatsuga5.Visible = true;
				txtRitsu5.Visible   = true;
			} else {
				flxIchiran.Cols[14].Visible = false;
				lblHatsuga5.Visible = false;
				txtRitsu5.Visible   = false;
			}

			// Called for items 1 to 10 in order, so shown optional columns appear in that order
			// after column 16.
			setYobiMei(MyDR["yobimei01"].ToString(), lblYobi1, txtYobi1);
			setYobiMei(MyDR["yobimei02"].ToString(), lblYobi2, txtYobi2);
			setYobiMei(MyDR["yobimei03"].ToString(), lblYobi3, txtYobi3);
			setYobiMei(MyDR["yobimei04"].ToString(), lblYobi4, txtYobi4);
			setYobiMei(MyDR["yobimei05"].ToString(), lblYobi5, txtYobi5);
			setYobiMei(MyDR["yobimei06"].ToString(), lblYobi6, txtYobi6);
			setYobiMei(MyDR["yobimei07"].ToString(), lblYobi7, txtYobi7);
			setYobiMei(MyDR["yobimei08"].ToString(), lblYobi8, txtYobi8);
			setYobiMei(MyDR["yobimei09"].ToString(), lblYobi9, txtYobi9);
			setYobiMei(MyDR["yobimei10"].ToString(), lblYobi10,txtYobi10);
		}

		// The last column always carries the note header; e.g. with two optional names it is
		// column 18, after columns 16 and 17.
		flxIchiran[0, flxIchiran.Cols.Count - 1] = "備考";

		// 形質区分
		ineKubun kubun = new ineKubun(oraCn);

		// lblTeido shows the text ineKubun.getCode returns for the teido code under tokuseiCode.
		lblTeido.Text = kubun.getCode(ineKubun.tokuseiCode, teido);

		// 判定
		cboHantei.setItemKbn(oraCn, hantei);

		return true;
	}

	/// <summary>
	/// Shows or hides one optional label and input pair; when the name is non-empty it also adds a
	/// grid column and records its index in yobiCel.
	/// </summary>
	private void setYobiMei(string yobiMei, Label lblYobi, usTextJpn txtYobi) {

		if (!yobiMei.Equals("")) {

			lblYobi.Text = yobiMei;

			//列の設定
			flxIchiran.Cols.Add();
			flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlign      = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			// Cols.Add appends a new last column, and the previous last column (the note column)
			// is renamed to this item. Example: at 17 columns, adding makes 18, column 16 gets the
			// item name and column 17 becomes the new note column.
			flxIchiran[0, flxIchiran.Cols.Count - 2] = lblYobi.Text;
			// The yobiCel slot comes from the label's Name through isCheck.getNumber, minus one,
			// so the label passed in decides which entry is filled.
			int cN = Convert.ToInt32(isCheck.getNumber(lblYobi.Name));
			yobiCel[cN-1] = flxIchiran.Cols.Count - 2;

			lblYobi.Visible = true;
			txtYobi.Visible = true;

		} else {
			lblYobi.Visible = false;
			txtYobi.Visible = false;
		}
	}

	// SQL文字列のエスケープ
	private static string sqlStr(string value) {
		// Null gives an empty string; single quotes are doubled so the value stays inside a quoted
		// SQL literal, e.g. it's becomes it''s.
		if (value == null) return "";
		return value.Replace("'", "''");
	}

	// 登録(データの挿入)
	private void btInsert_Click(object sender, System.EventArgs e) {

		// 入力チェック

		//--------------
		// 調査地チェック
		//--------------
		if (cboCyousa.getCode().Equals("")) {
			base.errMsg("調査地を入力してください。", "未入力");
			cboCyousa.Focus();
			return;
		}

		// The year is required only when the average box is unchecked and enabled; after setData
		// loads a row the box is disabled, so this check is skipped.
		if (txtShiken.Text.Equals("") && chkHeikin.Checked == false && chkHeikin.Enabled == true) {
			base.errMsg("試験年次を入力してください。", "未入力");
			txtShiken.Focus();
			return;
		}

		//---------------
		// 品種名チェック
		//---------------
		if (cboHinsyu.ineCode.Equals("")) {
			base.errMsg("品種を入力してください。", "未入力");
			cboHinsyu.Focus();
			return;
		}

		//--------------------
		// 平均処理
		//--------------------
		string strNen;
		// Average records use ikuseiNen codes of "S" plus three digits. A new one takes the
		// highest S code for this variety plus one: S004 gives "004", then 5, "005", S005; with no
		// S rows COALESCE yields S000 and the result is S001.
		if (chkHeikin.Checked) {

			if (lblHeikin.Text.Equals("")) {
				// 画面＞今回
				SQL  = "SELECT COALESCE(MAX(ikuseiNen), 'S000') AS ikuseiNen ";
				SQL += "  FROM hohatsugasei ";
				SQL += " WHERE ineCode = '" + ineConfig.ineCode + "' ";
				SQL += "   AND hyoGroup  = '" + hyoGroup + "' ";
				SQL += "   AND ikuseiNen LIKE 'S%' ";
				SQL += "   AND hikakuCode  = '" + sqlStr(cboHinsyu.ineCode) + "' ";
				SQL += "   AND del_flag = false";

				sqlRet = oraCn.Select(SQL);
				if (sqlRet == false)		return;

				if (oraCn.DR.HasRows) {

					oraCn.DR.Read();

					strNen = oraCn.DR["ikuseiNen"].ToString().Substring(1, 3);
					strNen = Convert.ToString(Convert.ToInt32(strNen) + 1);
					strNen = "00" + strNen;
					strNen = strNen.Substring(strNen.Length - 3, 3);
					strNen = "S" + strNen;
				} else {
					strNen = "S001";
				}
			} else {
				// A loaded average record keeps the code setData stored in lblHeikin.
				strNen = lblHeikin.Text;
			}

		} else {
			// Falls back to lblHeikin when the year box is empty.
			if (txtShiken.Text.Equals("")) {
				// 画面＞今回
				strNen = lblHeikin.Text;
			} else {
				strNen = txtShiken.Text;
			}
		}

		//--------------
		// 登録データ有無チェック
		//--------------
		if (cboCyousa.Enabled) {

			// The duplicate check runs only while the site box is enabled, that is for a new
			// entry; a loaded record keeps its key and is replaced below.
			SQL  = "SELECT ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode";
			SQL += "  FROM hohatsugasei";
			SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
			SQL += "   AND cyousachi   = '" + sqlStr(cboCyousa.getCode()) + "'";
			SQL += "   AND ikuseiNen   = '" + sqlStr(strNen) + "'";
			SQL += "   AND hikakuCode  = '" + sqlStr(cboHinsyu.ineCode) + "'";
			SQL += "   AND del_flag = false";
			
			sqlRet = oraCn.Select(SQL);
			if (sqlRet == false)		return;

			if (oraCn.DR.HasRows) {
				base.errMsg("調査地・試験年次・品種名でデータが重複しています。\nデータの入力をやり直すか、表の追加をしてください。", "重複");
				cboCyousa.Focus();
				return;
			}
		}

		// An enabled variety box means a new record. A disabled one means a loaded record, which
		// is updated by deleting the row with the same key and then inserting the new values.
		if (cboHinsyu.Enabled) {
			msgRet = MessageBox.Show("新規登録します。よろしいですか？",
								"確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (msgRet == DialogResult.No) {
				return;
			}
		} else {
			msgRet = MessageBox.Show("データの更新をします。よろしいですか？",
								"確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (msgRet == DialogResult.No) {
				return;
			}

			SQL  = "DELETE FROM hohatsugasei";
			SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
			SQL += "   AND cyousachi   = '" + sqlStr(cboCyousa.getCode()) + "'";
			SQL += "   AND ikuseiNen   = '" + sqlStr(strNen) + "'";
			SQL += "   AND hikakuCode  = '" + sqlStr(cboHinsyu.ineCode) + "'";

			// A negative count stops here, before the insert runs.
			sqlCount = oraCn.Execute(SQL, true);
			if (sqlCount < 0) {
				return;
			}
		}

		//--------------
		// 登録
		//--------------
		//                          5admin.hohatasugaseiのカラム名↓
		SQL  = "INSERT INTO hohatsugasei (ineCode,  hyoGroup, cyousachi, ikuseiNen,       hikakuCode,";
		SQL += "                          syusuiki, teido,    shisu,     shisuhikakuCode, hantei,";
		SQL += "                          hatsugaritsu1, hatsugaritsu2,hatsugaritsu3,hatsugaritsu4,hatsugaritsu5,";
		SQL += "                          yobi01, yobi02, yobi03, yobi04, yobi05,";
		SQL += "                          yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
		SQL += "              VALUES ('" + ineConfig.ineCode + "',";
		SQL += "                      '" + hyoGroup + "',";
		SQL += "                      '" + sqlStr(cboCyousa.getCode()) + "',";
		SQL += "                      '" + sqlStr(strNen) + "',";
		SQL += "                      '" + sqlStr(cboHinsyu.ineCode) + "',";
		SQL += "                      '" + sqlStr(txtSyusui.Text) + "',";
		SQL += "                      '" + sqlStr(txtTeido.Text) + "',";
		// Numeric fields go through isCheck.COALESCE_NULL and are written without quotes, while
		// text fields are quoted and escaped with sqlStr.
		SQL += "                      "  + isCheck.COALESCE_NULL(txtShisu.Text) + ",";
		SQL += "                      '" + sqlStr(cboShisuHin.ineCode) + "',";
		SQL += "                      '" + sqlStr(cboHantei.getCode()) + "',";
		SQL += "                      "  + isCheck.COALESCE_NULL(txtRitsu1.Text) + ",";
		SQL += "                      "  + isCheck.COALESCE_NULL(txtRitsu2.Text) + ",";
		SQL += "                      "  + isCheck.COALESCE_NULL(txtRitsu3.Text) + ",";
		SQL += "                      "  + isCheck.COALESCE_NULL(txtRitsu4.Text) + ",";
		SQL += "                      "  + isCheck.COALESCE_NULL(txtRitsu5.Text) + ",";
		SQL += "                      '" + sqlStr(txtYobi1.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi2.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi3.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi4.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi5.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi6.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi7.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi8.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi9.Text)  + "',";
		SQL += "                      '" + sqlStr(txtYobi10.Text) + "',";
		SQL += "                      '" + sqlStr(txtBikou.Text) + "')";

		sqlCount = oraCn.Execute(SQL);
		// With no inserted row the method stops and the entered values stay on screen.
		if (sqlCount < 1) {
			return;
		}

		//--------------
		// クリア
		//--------------
		setIchiran();

		cboCyousa.Enabled    = true;
		txtShiken.Enabled    = true;
		chkHeikin.Enabled    = true;
		cboHinsyu.Enabled    = true;

		// The site stays selected and a typed year moves one on (2020 becomes 2021), ready for the
		// next record.
		if (!txtShiken.Text.Equals("")) {
			txtShiken.Text = Convert.ToString(Convert.ToInt32(txtShiken.Text) + 1);
		}

		chkHeikin.Checked    = false;
		lblHeikin.Text       = "";
		cboHinsyu.Text       = "";
		txtTeido.Text        = "";
		txtShisu.Text        = "";
		cboHantei.Text       = "";

		txtSyusui.Text       = "";
		txtRitsu1.Text       = "";
		txtRitsu2.Text       = "";
		txtRitsu3.Text       = "";
		txtRitsu4.Text       = "";
		txtRitsu5.Text       = "";
		txtYobi1.Text        = "";
		txtYobi2.Text        = "";
		txtYobi3.Text        = "";
		txtYobi4.Text        = "";
		txtYobi5.Text        = "";
		txtYobi6.Text        = "";
		txtYobi7.Text        = "";
		txtYobi8.Text        = "";
		txtYobi9.Text        = "";
		txtYobi10.Text       = "";
		txtBikou.Text        = "";

		cboCyousa.Focus();

	}

	// クリア
	private void btNew_Click(object sender, System.EventArgs e) {
		setDataClear();
	}

	// 削除
	private void btDelete_Click(object sender, System.EventArgs e) {

		msgRet = MessageBox.Show("データの削除をします。よろしいですか？",
							"確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

		if (msgRet == DialogResult.No) {
			return;
		}

		// Deletes by the key of the record last loaded through setData, taking ikuseiNen from
		// lblHeikin. The list is reloaded and the fields cleared whatever count Execute returns.
		SQL  = "DELETE FROM hohatsugasei";
		SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
		SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
		SQL += "   AND cyousachi  = '" + sqlStr(cboCyousa.getCode()) + "'";
		SQL += "   AND ikuseiNen  = '" + sqlStr(lblHeikin.Text) + "'";
		SQL += "   AND hikakuCode = '" + sqlStr(cboHinsyu.ineCode) + "'";

		sqlCount = oraCn.Execute(SQL);

		//--------------
		// クリア
		//--------------
		setIchiran();
		setDataClear();
	}

	/// <summary>
	/// Re-enables the four key controls and clears the value fields; the site and variety
	/// selections are left as they are.
	/// </summary>
	private void setDataClear() {

		cboCyousa.Enabled    = true;
		txtShiken.Enabled    = true;
		chkHeikin.Enabled    = true;
		cboHinsyu.Enabled    = true;

		txtShiken.Text       = "";
		chkHeikin.Checked    = false;
		lblHeikin.Text       = "";
		txtTeido.Text        = "";
		txtShisu.Text        = "";
		cboShisuHin.hinsyu   = "";
		cboHantei.Text       = "";

		txtSyusui.Text       = "";
		txtRitsu1.Text       = "";
		txtRitsu2.Text       = "";
		txtRitsu3.Text       = "";
		txtRitsu4.Text       = "";
		txtRitsu5.Text       = "";
		txtYobi1.Text        = "";
		txtYobi2.Text        = "";
		txtYobi3.Text        = "";
		txtYobi4.Text        = "";
		txtYobi5.Text        = "";
		txtYobi6.Text        = "";
		txtYobi7.Text        = "";
		txtYobi8.Text        = "";
		txtYobi9.Text        = "";
		txtYobi10.Text       = "";
		txtBikou.Text        = "";

		cboCyousa.Focus();
	}

	/// <summary>
	/// Reloads the list for the current group from v_hohatsugasei, ordered by site, sortNo, variety
	/// and year. It relies on setTani for yobiCel and the column count; a zero in yobiCel can mean
	/// "not shown" because optional columns are always at index 16 or later.
	/// </summary>
	public void setIchiran() {

		// Only the header row is kept, so rows from the last load are dropped before filling.
		flxIchiran.Rows.Count = 1;

		// 一覧取得            v_hohatsugaseiのカラム名↓
		SQL  = "SELECT ineCode,    hyoGroup, ikuseiNen, sortNo,";
		SQL += "       cyousachi,  kenmei,   cyousachimei,";
		SQL += "       hikakuCode, hinsyumei,";
		SQL += "       shisuhikakuCode, shisuHinsyumei, teido, hantei,";
		SQL += "       syusuiki, shisu,";
		SQL += "       hatsugaritsu1, hatsugaritsu2, hatsugaritsu3, hatsugaritsu4, hatsugaritsu5,";
		SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05,";
		SQL += "       yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
		SQL += "  FROM v_hohatsugasei";
		SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
		SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
		SQL += " ORDER BY cyousachi, sortNo, hikakuCode, ikuseiNen ";

		sqlRet = oraCn.Select(SQL);
		if (sqlRet == false)		return;
		OdbcDataReader MyDR = oraCn.DR;
		int i = 0;
		while (MyDR.Read()) {

			flxIchiran.Rows.Add();
			i++;

			// Row 0 is the header, so i starts writing at row 1.
			flxIchiran[i, 0] = MyDR["ikuseiNen"].ToString();
			flxIchiran[i, 1] = MyDR["hikakuCode"].ToString();
			flxIchiran[i, 2] = MyDR["cyousachi"].ToString();
			flxIchiran[i, 3] = MyDR["kenmei"].ToString() + " " + MyDR["cyousachimei"].ToString();
			flxIchiran[i, 4] = MyDR["hinsyumei"].ToString();
			// setDateAvg receives both plain years and S codes, so average rows get their own text
			// in the year column.
			flxIchiran[i, 5] = checkDate.setDateAvg(MyDR["ikuseiNen"].ToString());
			flxIchiran[i, 6] = checkDate.getMMDD(MyDR["syusuiki"].ToString());
			// teido passes through isCheck.getCode before being formatted to one decimal.
			flxIchiran[i, 7] = isCheck.getFormatNumber(isCheck.getCode(MyDR["teido"].ToString()), "0.0");
			flxIchiran[i, 8] = isCheck.getFormatNumber(MyDR["shisu"].ToString(), "0.0");
			flxIchiran[i, 9] = MyDR["shisuHinsyumei"].ToString();
			flxIchiran[i, 10] =isCheck.getFormatNumber(MyDR["hatsugaRitsu1"].ToString(), "0.0");
			flxIchiran[i, 11] =isCheck.getFormatNumber(MyDR["hatsugaRitsu2"].ToString(), "0.0");
			flxIchiran[i, 12] =isCheck.getFormatNumber(MyDR["hatsugaRitsu3"].ToString(), "0.0");
			flxIchiran[i, 13] =isCheck.getFormatNumber(MyDR["hatsugaRitsu4"].ToString(), "0.0");
			flxIchiran[i, 14] =isCheck.getFormatNumber(MyDR["hatsugaRitsu5"].ToString(), "0.0");
			flxIchiran[i, 15] = MyDR["hantei"].ToString();

			if (yobiCel[0] != 0) {
				flxIchiran[i, yobiCel[0]] = MyDR["yobi01"].ToString();
			}
			if (yobiCel[1] != 0) {
				flxIchiran[i, yobiCel[1]] = MyDR["yobi02"].ToString();
			}
			if (yobiCel[2] != 0) {
				flxIchiran[i, yobiCel[2]] = MyDR["yobi03"].ToString();
			}
			if (yobiCel[3] != 0) {
				flxIchiran[i, yobiCel[3]] = MyDR["yobi04"].ToString();
			}
			if (yobiCel[4] != 0) {
				flxIchiran[i, yobiCel[4]] = MyDR["yobi05"].ToString();
			}
			if (yobiCel[5] != 0) {
				flxIchiran[i, yobiCel[5]] = MyDR["yobi06"].ToString();
			}
			if (yobiCel[6] != 0) {
				flxIchiran[i, yobiCel[6]] = MyDR["yobi07"].ToString();
			}
			if (yobiCel[7] != 0) {
				flxIchiran[i, yobiCel[7]] = MyDR["yobi08"].ToString();
			}
			if (yobiCel[8] != 0) {
				flxIchiran[i, yobiCel[8]] = MyDR["yobi09"].ToString();
			}
			if (yobiCel[9] != 0) {
				flxIchiran[i, yobiCel[9]] = MyDR["yobi10"].ToString();
			}

			// The note value goes in the last column, after however many optional columns exist.
			flxIchiran[i, flxIchiran.Cols.Count - 1] = MyDR["bikou"].ToString();
		}

		// Selecting the header row leaves flxIchiran.Row at 0, so setData loads nothing until a
		// data row is picked.
		flxIchiran.Select(0, 0);
	}

	// 注釈登録
	private void btCyusyaku_Click(object sender, System.EventArgs e) {

		frmCyusyaku frmSub = new frmCyusyaku(oraCn, ineConfig, hyoCode, hyoGroup);
		frmSub.ShowDialog();

		// Note text is reloaded after the modal dialog closes.
		setCyusyaku();
	}

	// 注釈設定
	private void setCyusyaku() {

		// Builds the note text from bunsyo rows for this table and group whose code starts with
		// B1, each joined to its kubun C002 item. In bunSyono order, each adds a heading line and
		// a text line; it stays empty on query failure or no rows.
		lblCyusyaku.Text = "";

		// bunsyoのカラム名↓
		SQL  = "SELECT k.item, b.bunsyo";
		SQL += "  FROM bunsyo b,";
		SQL += "       kubun  k";
		SQL += " WHERE b.ineCode    =    '" + ineConfig.ineCode + "'";
		SQL += "   AND b.hyoCode    =    '" + hyoCode           + "'";
		SQL += "   AND b.hyoGroup   =    '" + hyoGroup          + "'";
		SQL += "   AND b.bunSyocode LIKE 'B1%'";
		SQL += "   AND k.kubun      =    'C002'";
		SQL += "   AND b.bunSyocode =    k.code";
		SQL += "   AND b.del_flag = false";
		SQL += "   AND k.del_flag = false";
		SQL += " ORDER BY bunSyono";
		
		sqlRet = oraCn.Select(SQL);
		if (sqlRet == false || oraCn.DR.HasRows == false)		return;

		while(oraCn.DR.Read()) {
			this.lblCyusyaku.Text    += oraCn.DR["item"]    .ToString() + "\n";
			this.lblCyusyaku.Text    += oraCn.DR["bunsyo"]  .ToString() + "\n";
		}
	}

	// 表の切替
	private void btChgHyo_Click(object sender, System.EventArgs e) {

		frmTitle frmSub= new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
		frmSub.ShowDialog();

		// The group that frmTitle returns becomes current, then title, layout, list, fields and
		// notes are rebuilt, with setTani before setIchiran.
		hyoGroup = frmSub.getHyoGroup();
		cboHinsyu.hyoGroup  = hyoGroup;
		cboHinsyu.ineCode   = ineConfig.ineCode;
		setTitle();

		if (!setTani()) {
			return;
		}

		// 一覧設定
		setIchiran();
		setDataClear();

		// 注釈一覧取得
		setCyusyaku();
	}

	// 場所・時期・対象作物取得
	private void setTitle() {

		lblSubTitle.Text = "穂発芽性検定試験　";

		// frmTitle is used only to build the title text, without being shown.
		frmTitle frmSub= new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
		lblSubTitle.Text += frmSub.setTitle();
	}

	private void chkHeikin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

		// Enter moves focus forward and Shift+Enter backward through the tab order, and the key is
		// marked handled.
		if (e.Shift && e.KeyCode == Keys.Return) {
			SelectNextControl(chkHeikin, false, true, true, true);
			e.Handled = true;
		} else if (e.KeyCode == Keys.Return) {
			SelectNextControl(chkHeikin, true, true, true, true);
			e.Handled = true;
		}
	}

	private void chkHeikin_CheckedChanged(object sender, System.EventArgs e) {

		// Average records take an S code instead of a typed year, so the year box is disabled
		// while this is checked.
		if (chkHeikin.Checked) {
			txtShiken.Enabled = false;
		} else {
			txtShiken.Enabled = true;
		}
	}

	// 一覧修正(ダブルクリック)
	private void flxIchiran_DoubleClick(object sender, System.EventArgs e) {

		setDataClear();

		setData();
	}

	// 一覧修正(リターンキー)
	private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

		if (e.KeyCode == Keys.Return) {

			setDataClear();

			setData();
		}
	}

	/// <summary>
	/// Loads the selected row's record using the hidden key columns 0 to 2. It then disables the
	/// key controls, which makes btInsert_Click treat the next save as an update and btDelete_Click
	/// target this record.
	/// </summary>
	private void setData() {


		if (flxIchiran.Row < 1) {
			return;
		}

		// 一覧選択行取得     hohatsugaseiのカラム名↓
		SQL  = "SELECT ineCode, hyoGroup, cyousachi,       ikuseiNen,    hikakuCode,";
		SQL += "       syusuiki, teido,    shisu,     shisuhikakuCode, hantei,";
		SQL += "       hatsugaritsu1, hatsugaritsu2,hatsugaritsu3,hatsugaritsu4,hatsugaritsu5,";
		SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05,";
		SQL += "       yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
		SQL += "  FROM hohatsugasei";
		SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
		SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
		SQL += "   AND cyousachi   = '" + sqlStr(flxIchiran[flxIchiran.Row, 2].ToString()) + "'";
		SQL += "   AND ikuseiNen   = '" + sqlStr(flxIchiran[flxIchiran.Row, 0].ToString()) + "'";
		SQL += "   AND hikakuCode  = '" + sqlStr(flxIchiran[flxIchiran.Row, 1].ToString()) + "'";
		SQL += "   AND del_flag = false";

		sqlRet = oraCn.Select(SQL);
		if (sqlRet == false || (oraCn.DR.HasRows == false)) {
			return;
		}

		OdbcDataReader MyDR = oraCn.DR;

		MyDR.Read();

		cboCyousa.setCode(oraCn.DR["cyousachi"].ToString());

		// An ikuseiNen starting with S marks an average record: the box is ticked and the code
		// kept only in lblHeikin. Otherwise the year goes to both the year box and lblHeikin.
		if (MyDR["ikuseiNen"].ToString().Substring(0, 1).Equals("S")) {
			chkHeikin.Checked = true;
			lblHeikin.Text = MyDR["ikuseiNen"].ToString();
		} else {
			txtShiken.Text = MyDR["ikuseiNen"].ToString();
			lblHeikin.Text = MyDR["ikuseiNen"].ToString();
		}
		txtTeido.Text        = isCheck.getFormatNumber(MyDR["teido"]          .ToString(), "0.0");
		txtShisu.Text        = isCheck.getFormatNumber(MyDR["shisu"]          .ToString(), "0.0");
		cboShisuHin.hinsyu   = MyDR["shisuhikakuCode"].ToString();
		cboHantei.Text       = MyDR["hantei"]         .ToString();
		txtSyusui.Text       = checkDate.getMMDD(MyDR["syusuiki"]        .ToString());
		txtRitsu1.Text       = isCheck.getFormatNumber(MyDR["hatsugaritsu1"].ToString(), "0.0");
		txtRitsu2.Text       = isCheck.getFormatNumber(MyDR["hatsugaritsu2"].ToString(), "0.0");
		txtRitsu3.Text       = isCheck.getFormatNumber(MyDR["hatsugaritsu3"].ToString(), "0.0");
		txtRitsu4.Text       = isCheck.getFormatNumber(MyDR["hatsugaritsu4"].ToString(), "0.0");
		txtRitsu5.Text       = isCheck.getFormatNumber(MyDR["hatsugaritsu5"].ToString(), "0.0");
		txtYobi1.Text        = MyDR["yobi01"]         .ToString();
		txtYobi2.Text        = MyDR["yobi02"]         .ToString();
		txtYobi3.Text        = MyDR["yobi03"]         .ToString();
		txtYobi4.Text        = MyDR["yobi04"]         .ToString();
		txtYobi5.Text        = MyDR["yobi05"]         .ToString();
		txtYobi6.Text        = MyDR["yobi06"]         .ToString();
		txtYobi7.Text        = MyDR["yobi07"]         .ToString();
		txtYobi8.Text        = MyDR["yobi08"]         .ToString();
		txtYobi9.Text        = MyDR["yobi09"]         .ToString();
		txtYobi10.Text       = MyDR["yobi10"]         .ToString();
		txtBikou.Text        = MyDR["bikou"]          .ToString();
		cboHinsyu.hinsyu     = MyDR["hikakuCode"]     .ToString();

		cboCyousa.Enabled    = false;
		txtShiken.Enabled    = false;
		chkHeikin.Enabled    = false;
		cboHinsyu.Enabled    = false;
		cboHinsyu.Focus();
	}

	//入力されていない項目を隠す
	private void flxKakusu(){

		// Checked: each column from 6 on stays visible only if some data row has a non-empty
		// value, so a rate column that is blank in every row is hidden. Unchecked: each column
		// from 6 on whose header text is non-empty is shown again.
		if (chkKakusu.Checked) {
			for (int j = 6; j < flxIchiran.Cols.Count; j++) {
				bool flg = false;
				for (int i = 1; i < flxIchiran.Rows.Count; i++) {
					if (flxIchiran[i, j] != null && ! flxIchiran[i, j].ToString().Equals("")) {
						flg = true;
						break;
					}
				}
				flxIchiran.Cols[j].Visible = flg;
			}
		} else {
			for (int i = 6; i < flxIchiran.Cols.Count; i++) {
				if (flxIchiran[0, i] != null && ! flxIchiran[0, i].ToString().Equals("")) {
					flxIchiran.Cols[i].Visible = true;
				}
			}
		}
	}

	//入力されていない項目を隠す
	private void chkKakusu_CheckedChanged(object sender, System.EventArgs e) {
		flxKakusu();
	}

	//「Webでプレビュー」ボタン
	private void btWebPreview_Click(object sender, System.EventArgs e) {
		// Opens the web page for this table through ineConfig.OpenURL.
		ineConfig.OpenURL("hohatsugasei");
	}

	//一覧を拡大表示
	private void btKakudai_Click(object sender, System.EventArgs e) {
		winIneDB.frmIchiran frmSub = new frmIchiran();
		frmSub.barTitle = this.Text;
		frmSub.subTitle = lblSubTitle.Text;
		// The enlarged view gets this form's grid object along with the title and note texts.
		frmSub.ichiran  = flxIchiran;
		frmSub.cyusyaku = lblCyusyaku.Text;
		frmSub.ShowDialog();
	}

	private void btExcelOut_Click(object sender, System.EventArgs e) {
		// Exports through ExcelHohatsugasei, then drops the reference and forces a garbage
		// collection.
		ExcelHohatsugasei xls = new ExcelHohatsugasei(oraCn, ineConfig, hyoCode);
		xls.researchDataSave();
		xls = null;
		GC.Collect();
	}

	private void btExcelIn_Click(object sender, System.EventArgs e) {
		ExcelHohatsugasei xls = new ExcelHohatsugasei(oraCn, ineConfig, hyoCode);
		xls.researchDataLoad();
		xls = null;
		GC.Collect();

		// After import the title, layout, list, fields and notes are rebuilt, so the screen shows
		// what the database now holds.
		setTitle();
		if (!setTani()) {
			return;
		}
		setIchiran();
		setDataClear();
		setCyusyaku();
	}
}
}

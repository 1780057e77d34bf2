/*
 * Provides a screen for entering, listing, updating and deleting teikouShirahakare rows for the
 * configured ineCode and the current hyoGroup. On load it sets access by kanriCode and fills the
 * combos. setTani then reads the item definition row from teikouShirahakareTani, adds one grid
 * column per named spare item and records each column index in yobiCel. setIchiran fills the grid
 * from v_teikouShirahakare using those indexes, so setTani must run first whenever the group or
 * the definitions change. Picking a grid row runs setData, which loads that record and locks its
 * key controls; btInsert_Click reads that lock state to choose a delete-then-insert update over a
 * new insert with a duplicate check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using C1.Win.C1FlexGrid;

using winIneDB;
namespace winIneDB {
	/// <summary>
	/// frmShirahagare の概要の説明です。
	/// </summary>
	public class frmShirahagare : usFrmSubBase {

		#region 共通宣言
		// 変数名：大文字は定数，アンダーバー「_」はその次の文字を大文字に変換する
		private const  string hyoCode = "0044"; // 表コード

		/// <summary>
		/// Code read from the teido column of the definition row by setTani; ineKubun.getCode turns
		/// it into the text of lblTeido.
		/// </summary>
		private string teido         = "";      // 程度項目
		/// <summary>
		/// Code read from the hantei column of the definition row; it selects which list
		/// cboHantei.setItemKbn loads.
		/// </summary>
		private string hantei        = "";      // 判定項目
		/// <summary>
		/// Every query here filters on this group. It starts at "01" and is replaced only by the
		/// choice made in frmTitle.
		/// </summary>
		private string hyoGroup      = "01";    // 初期値01固定
		/// <summary>
		/// Slot N-1 holds the grid column of spare item N, or 0 when that item has no name and no
		/// column. Column 0 holds a hidden key, so 0 can mark "not shown".
		/// </summary>
		private int[]  yobiCel;

		#endregion

		#region " Windows フォーム デザイナで生成されたコード "

		/// <summary>
		/// Only the controls are built here; data loading waits for the Load event.
		/// </summary>
		public frmShirahagare(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig) {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		//フォームがクリーンアップ処理をオーバーライドします。
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// Columns 0-3 hold hidden keys (ikuseiNen, hikakuCode, a kinCode value, cyousachi), which
		/// setData reads back. Columns 4-10 are shown, then one column per named spare item, and
		/// the last column is always bikou.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.Label lblSubTitle;
		private System.Windows.Forms.Button btChgHyo;
		private System.Windows.Forms.Button btTani;
		private System.Windows.Forms.CheckBox chkHeikin;
		private winIneDB.usCboHinsyu cboHinsyu;
		private winIneDB.usTextYYYY txtShiken;
		private winIneDB.usComboBox cboCyousa;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Stays hidden. It holds the ikuseiNen key of the loaded record, either a year or an "S"
		/// code, and delete and update use it.
		/// </summary>
		private System.Windows.Forms.Label lblHeikin;
		private System.Windows.Forms.Label label8;
		private winIneDB.usTextJpn txtBikou;
		private System.Windows.Forms.Label label19;
		private winIneDB.usTextJpn txtYobi10;
		private System.Windows.Forms.Label lblYobi10;
		private winIneDB.usTextJpn txtYobi9;
		private winIneDB.usTextJpn txtYobi8;
		private winIneDB.usTextJpn txtYobi7;
		private winIneDB.usTextJpn txtYobi6;
		private winIneDB.usTextJpn txtYobi5;
		private winIneDB.usTextJpn txtYobi4;
		private winIneDB.usTextJpn txtYobi3;
		private winIneDB.usTextJpn txtYobi2;
		private winIneDB.usTextJpn txtYobi1;
		private System.Windows.Forms.Label lblYobi9;
		private System.Windows.Forms.Label lblYobi8;
		private System.Windows.Forms.Label lblYobi7;
		private System.Windows.Forms.Label lblYobi6;
		private System.Windows.Forms.Label lblYobi5;
		private System.Windows.Forms.Label lblYobi4;
		private System.Windows.Forms.Label lblYobi3;
		private System.Windows.Forms.Label lblYobi2;
		private System.Windows.Forms.Label lblYobi1;
		private System.Windows.Forms.Button btCyusyaku;
		private System.Windows.Forms.Label lblCyusyaku;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		private System.Windows.Forms.Button btNew;
		private System.Windows.Forms.Label lblTeido;
		private winIneDB.usComboBox cboHantei;
		private winIneDB.usTextNumber txtTeido;
		private System.Windows.Forms.Label lblHatsubyo;
		private System.Windows.Forms.Button btTeikouHinsyu;
		private System.Windows.Forms.Label lblTeikouHinsyu;
		private System.Windows.Forms.Label label4;
		private winIneDB.usComboBox cboKinKabu;
		private System.Windows.Forms.Button btKinkabu;
		private System.Windows.Forms.Button btWebPreview;
		private System.Windows.Forms.Button btKakudai;
		private System.Windows.Forms.CheckBox chkKakusu;
		private System.Windows.Forms.Button btExcelOut;
		private System.Windows.Forms.Button btExcelIn;
		private System.ComponentModel.IContainer components;
		//******************************
		//コンポーネント デザイナ サポートに必要なメソッドです。
		//このメソッドの内容をコード エディタで変更しないでください。
		//******************************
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
			this.txtTeido = new winIneDB.usTextNumber();
			this.lblTeido = new System.Windows.Forms.Label();
			this.btTeikouHinsyu = new System.Windows.Forms.Button();
			this.lblTeikouHinsyu = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cboKinKabu = new winIneDB.usComboBox();
			this.btKinkabu = new System.Windows.Forms.Button();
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
			this.btClose.Location = new System.Drawing.Point(816, 580);
			this.btClose.TabIndex = 46;
			this.btClose.Visible = true;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
			this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.ColumnInfo = "12,0,0,0,0,85,Columns:0{Width:4;}\t1{Width:4;}\t2{Width:5;}\t3{Width:4;TextAlignFixed" +
				":CenterCenter;}\t4{Width:91;Caption:\"調査地\";TextAlignFixed:CenterCenter;}\t5{Width:1" +
				"64;Caption:\"品種名\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCen" +
				"ter;}\t6{Width:65;Caption:\"試験年次\";TextAlign:CenterCenter;TextAlignFixed:CenterCent" +
				"er;}\t7{Width:80;Caption:\"接種菌株\";TextAlignFixed:CenterCenter;}\t8{Width:60;Caption" +
				":\"発病程度\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Width:60;Captio" +
				"n:\"判定\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t10{Width:122;Caption:" +
				"\"抵抗性推定品種群\";TextAlignFixed:CenterCenter;}\t11{TextAlign:CenterCenter;TextAlignFix" +
				"ed:CenterCenter;}\t";
			this.flxIchiran.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 64);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 2;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(896, 232);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Control" +
				";Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highl" +
				"ightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColo" +
				"r:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\t" +
				"GrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
				"al2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkD" +
				"ark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
				"total5{BackColor:ControlDarkDark;ForeColor:White;}\t");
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
			this.lblSubTitle.Size = new System.Drawing.Size(392, 24);
			this.lblSubTitle.TabIndex = 46;
			this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btChgHyo
			// 
			this.btChgHyo.Location = new System.Drawing.Point(700, 4);
			this.btChgHyo.Name = "btChgHyo";
			this.btChgHyo.Size = new System.Drawing.Size(96, 28);
			this.btChgHyo.TabIndex = 47;
			this.btChgHyo.TabStop = false;
			this.btChgHyo.Text = "表の切替(&H)";
			this.btChgHyo.Click += new System.EventHandler(this.btChgHyo_Click);
			// 
			// btTani
			// 
			this.btTani.Location = new System.Drawing.Point(804, 4);
			this.btTani.Name = "btTani";
			this.btTani.Size = new System.Drawing.Size(96, 28);
			this.btTani.TabIndex = 48;
			this.btTani.TabStop = false;
			this.btTani.Text = "単位登録(&T)";
			this.btTani.Click += new System.EventHandler(this.btTani_Click);
			// 
			// chkHeikin
			// 
			this.chkHeikin.Location = new System.Drawing.Point(780, 332);
			this.chkHeikin.Name = "chkHeikin";
			this.chkHeikin.Size = new System.Drawing.Size(120, 20);
			this.chkHeikin.TabIndex = 7;
			this.chkHeikin.Text = "総合判定を入力する";
			this.chkHeikin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkHeikin_KeyDown);
			this.chkHeikin.CheckedChanged += new System.EventHandler(this.chkHeikin_CheckedChanged);
			// 
			// cboHinsyu
			// 
			this.cboHinsyu.hinsyu = "";
			this.cboHinsyu.ImeMode = System.Windows.Forms.ImeMode.On;
			this.cboHinsyu.ineCode = "";
			this.cboHinsyu.Location = new System.Drawing.Point(84, 328);
			this.cboHinsyu.Name = "cboHinsyu";
			this.cboHinsyu.Size = new System.Drawing.Size(512, 24);
			this.cboHinsyu.TabIndex = 4;
			this.cboHinsyu.Tag = "";
			this.cboHinsyu.Validating += new System.ComponentModel.CancelEventHandler(this.cboHinsyu_Validating);
			// 
			// txtShiken
			// 
			this.txtShiken.Location = new System.Drawing.Point(680, 328);
			this.txtShiken.MaxLength = 4;
			this.txtShiken.Name = "txtShiken";
			this.txtShiken.Size = new System.Drawing.Size(100, 24);
			this.txtShiken.TabIndex = 6;
			// 
			// cboCyousa
			// 
			this.cboCyousa.LeaveCheck = true;
			this.cboCyousa.Location = new System.Drawing.Point(120, 300);
			this.cboCyousa.Name = "cboCyousa";
			this.cboCyousa.Size = new System.Drawing.Size(372, 24);
			this.cboCyousa.SQL = null;
			this.cboCyousa.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(4, 328);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 24);
			this.label3.TabIndex = 3;
			this.label3.Text = "品種名";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(600, 328);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 24);
			this.label2.TabIndex = 5;
			this.label2.Text = "試験年次";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 300);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "調 査 地";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeikin
			// 
			this.lblHeikin.Location = new System.Drawing.Point(820, 328);
			this.lblHeikin.Name = "lblHeikin";
			this.lblHeikin.Size = new System.Drawing.Size(40, 20);
			this.lblHeikin.TabIndex = 8;
			this.lblHeikin.Visible = false;
			// 
			// lblHatsubyo
			// 
			this.lblHatsubyo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblHatsubyo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblHatsubyo.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblHatsubyo.ForeColor = System.Drawing.Color.Yellow;
			this.lblHatsubyo.Location = new System.Drawing.Point(4, 408);
			this.lblHatsubyo.Name = "lblHatsubyo";
			this.lblHatsubyo.Size = new System.Drawing.Size(76, 24);
			this.lblHatsubyo.TabIndex = 14;
			this.lblHatsubyo.Text = "発病程度";
			this.lblHatsubyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboHantei
			// 
			this.cboHantei.LeaveCheck = true;
			this.cboHantei.Location = new System.Drawing.Point(508, 408);
			this.cboHantei.Name = "cboHantei";
			this.cboHantei.Size = new System.Drawing.Size(192, 24);
			this.cboHantei.SQL = null;
			this.cboHantei.TabIndex = 18;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.Yellow;
			this.label8.Location = new System.Drawing.Point(428, 408);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(76, 24);
			this.label8.TabIndex = 17;
			this.label8.Text = "判　定";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(120, 520);
			this.txtBikou.MaxLength = 200;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(780, 24);
			this.txtBikou.TabIndex = 40;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label19.ForeColor = System.Drawing.Color.Yellow;
			this.label19.Location = new System.Drawing.Point(4, 520);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 24);
			this.label19.TabIndex = 39;
			this.label19.Text = "備　　考";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi10
			// 
			this.txtYobi10.Location = new System.Drawing.Point(332, 492);
			this.txtYobi10.MaxLength = 40;
			this.txtYobi10.Name = "txtYobi10";
			this.txtYobi10.Size = new System.Drawing.Size(92, 24);
			this.txtYobi10.TabIndex = 38;
			this.txtYobi10.Visible = false;
			// 
			// lblYobi10
			// 
			this.lblYobi10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi10.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi10.Location = new System.Drawing.Point(216, 492);
			this.lblYobi10.Name = "lblYobi10";
			this.lblYobi10.Size = new System.Drawing.Size(112, 24);
			this.lblYobi10.TabIndex = 37;
			this.lblYobi10.Text = "予備項目10";
			this.lblYobi10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi10.Visible = false;
			// 
			// txtYobi9
			// 
			this.txtYobi9.Location = new System.Drawing.Point(120, 492);
			this.txtYobi9.MaxLength = 40;
			this.txtYobi9.Name = "txtYobi9";
			this.txtYobi9.Size = new System.Drawing.Size(92, 24);
			this.txtYobi9.TabIndex = 36;
			this.txtYobi9.Visible = false;
			// 
			// txtYobi8
			// 
			this.txtYobi8.Location = new System.Drawing.Point(756, 464);
			this.txtYobi8.MaxLength = 40;
			this.txtYobi8.Name = "txtYobi8";
			this.txtYobi8.Size = new System.Drawing.Size(92, 24);
			this.txtYobi8.TabIndex = 34;
			this.txtYobi8.Visible = false;
			// 
			// txtYobi7
			// 
			this.txtYobi7.Location = new System.Drawing.Point(544, 464);
			this.txtYobi7.MaxLength = 40;
			this.txtYobi7.Name = "txtYobi7";
			this.txtYobi7.Size = new System.Drawing.Size(92, 24);
			this.txtYobi7.TabIndex = 32;
			this.txtYobi7.Visible = false;
			// 
			// txtYobi6
			// 
			this.txtYobi6.Location = new System.Drawing.Point(332, 464);
			this.txtYobi6.MaxLength = 40;
			this.txtYobi6.Name = "txtYobi6";
			this.txtYobi6.Size = new System.Drawing.Size(92, 24);
			this.txtYobi6.TabIndex = 30;
			this.txtYobi6.Visible = false;
			// 
			// txtYobi5
			// 
			this.txtYobi5.Location = new System.Drawing.Point(120, 464);
			this.txtYobi5.MaxLength = 40;
			this.txtYobi5.Name = "txtYobi5";
			this.txtYobi5.Size = new System.Drawing.Size(92, 24);
			this.txtYobi5.TabIndex = 28;
			this.txtYobi5.Visible = false;
			// 
			// txtYobi4
			// 
			this.txtYobi4.Location = new System.Drawing.Point(756, 436);
			this.txtYobi4.MaxLength = 40;
			this.txtYobi4.Name = "txtYobi4";
			this.txtYobi4.Size = new System.Drawing.Size(92, 24);
			this.txtYobi4.TabIndex = 26;
			this.txtYobi4.Visible = false;
			// 
			// txtYobi3
			// 
			this.txtYobi3.Location = new System.Drawing.Point(544, 436);
			this.txtYobi3.MaxLength = 40;
			this.txtYobi3.Name = "txtYobi3";
			this.txtYobi3.Size = new System.Drawing.Size(92, 24);
			this.txtYobi3.TabIndex = 24;
			this.txtYobi3.Visible = false;
			// 
			// txtYobi2
			// 
			this.txtYobi2.Location = new System.Drawing.Point(332, 436);
			this.txtYobi2.MaxLength = 40;
			this.txtYobi2.Name = "txtYobi2";
			this.txtYobi2.Size = new System.Drawing.Size(92, 24);
			this.txtYobi2.TabIndex = 22;
			this.txtYobi2.Visible = false;
			// 
			// txtYobi1
			// 
			this.txtYobi1.Location = new System.Drawing.Point(120, 436);
			this.txtYobi1.MaxLength = 40;
			this.txtYobi1.Name = "txtYobi1";
			this.txtYobi1.Size = new System.Drawing.Size(92, 24);
			this.txtYobi1.TabIndex = 20;
			this.txtYobi1.Visible = false;
			// 
			// lblYobi9
			// 
			this.lblYobi9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi9.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi9.Location = new System.Drawing.Point(4, 492);
			this.lblYobi9.Name = "lblYobi9";
			this.lblYobi9.Size = new System.Drawing.Size(112, 24);
			this.lblYobi9.TabIndex = 35;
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
			this.lblYobi8.Location = new System.Drawing.Point(640, 464);
			this.lblYobi8.Name = "lblYobi8";
			this.lblYobi8.Size = new System.Drawing.Size(112, 24);
			this.lblYobi8.TabIndex = 33;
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
			this.lblYobi7.Location = new System.Drawing.Point(428, 464);
			this.lblYobi7.Name = "lblYobi7";
			this.lblYobi7.Size = new System.Drawing.Size(112, 24);
			this.lblYobi7.TabIndex = 31;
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
			this.lblYobi6.Location = new System.Drawing.Point(216, 464);
			this.lblYobi6.Name = "lblYobi6";
			this.lblYobi6.Size = new System.Drawing.Size(112, 24);
			this.lblYobi6.TabIndex = 29;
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
			this.lblYobi5.Location = new System.Drawing.Point(4, 464);
			this.lblYobi5.Name = "lblYobi5";
			this.lblYobi5.Size = new System.Drawing.Size(112, 24);
			this.lblYobi5.TabIndex = 27;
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
			this.lblYobi4.Location = new System.Drawing.Point(640, 436);
			this.lblYobi4.Name = "lblYobi4";
			this.lblYobi4.Size = new System.Drawing.Size(112, 24);
			this.lblYobi4.TabIndex = 25;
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
			this.lblYobi3.Location = new System.Drawing.Point(428, 436);
			this.lblYobi3.Name = "lblYobi3";
			this.lblYobi3.Size = new System.Drawing.Size(112, 24);
			this.lblYobi3.TabIndex = 23;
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
			this.lblYobi2.Location = new System.Drawing.Point(216, 436);
			this.lblYobi2.Name = "lblYobi2";
			this.lblYobi2.Size = new System.Drawing.Size(112, 24);
			this.lblYobi2.TabIndex = 21;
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
			this.lblYobi1.Location = new System.Drawing.Point(4, 436);
			this.lblYobi1.Name = "lblYobi1";
			this.lblYobi1.Size = new System.Drawing.Size(112, 24);
			this.lblYobi1.TabIndex = 19;
			this.lblYobi1.Text = "予備項目１";
			this.lblYobi1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi1.Visible = false;
			// 
			// btCyusyaku
			// 
			this.btCyusyaku.Location = new System.Drawing.Point(632, 580);
			this.btCyusyaku.Name = "btCyusyaku";
			this.btCyusyaku.Size = new System.Drawing.Size(96, 24);
			this.btCyusyaku.TabIndex = 45;
			this.btCyusyaku.TabStop = false;
			this.btCyusyaku.Text = "注釈登録(&T)";
			this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
			// 
			// lblCyusyaku
			// 
			this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCyusyaku.Location = new System.Drawing.Point(4, 548);
			this.lblCyusyaku.Name = "lblCyusyaku";
			this.lblCyusyaku.Size = new System.Drawing.Size(620, 60);
			this.lblCyusyaku.TabIndex = 41;
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(632, 548);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 43;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(724, 548);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 42;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(816, 548);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 44;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// txtTeido
			// 
			this.txtTeido.Location = new System.Drawing.Point(84, 408);
			this.txtTeido.MaxLength = 4;
			this.txtTeido.Name = "txtTeido";
			this.txtTeido.Size = new System.Drawing.Size(44, 24);
			this.txtTeido.TabIndex = 15;
			// 
			// lblTeido
			// 
			this.lblTeido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTeido.Location = new System.Drawing.Point(132, 408);
			this.lblTeido.Name = "lblTeido";
			this.lblTeido.Size = new System.Drawing.Size(256, 24);
			this.lblTeido.TabIndex = 16;
			this.lblTeido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btTeikouHinsyu
			// 
			this.btTeikouHinsyu.Location = new System.Drawing.Point(316, 352);
			this.btTeikouHinsyu.Name = "btTeikouHinsyu";
			this.btTeikouHinsyu.Size = new System.Drawing.Size(148, 24);
			this.btTeikouHinsyu.TabIndex = 10;
			this.btTeikouHinsyu.TabStop = false;
			this.btTeikouHinsyu.Text = "抵抗性品種群の設定";
			this.btTeikouHinsyu.Click += new System.EventHandler(this.btTeikouHinsyu_Click);
			// 
			// lblTeikouHinsyu
			// 
			this.lblTeikouHinsyu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTeikouHinsyu.Location = new System.Drawing.Point(4, 356);
			this.lblTeikouHinsyu.Name = "lblTeikouHinsyu";
			this.lblTeikouHinsyu.Size = new System.Drawing.Size(308, 20);
			this.lblTeikouHinsyu.TabIndex = 9;
			this.lblTeikouHinsyu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(4, 380);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 24);
			this.label4.TabIndex = 11;
			this.label4.Text = "接種菌株";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboKinKabu
			// 
			this.cboKinKabu.LeaveCheck = true;
			this.cboKinKabu.Location = new System.Drawing.Point(84, 380);
			this.cboKinKabu.Name = "cboKinKabu";
			this.cboKinKabu.Size = new System.Drawing.Size(256, 24);
			this.cboKinKabu.SQL = null;
			this.cboKinKabu.TabIndex = 12;
			// 
			// btKinkabu
			// 
			this.btKinkabu.Location = new System.Drawing.Point(344, 380);
			this.btKinkabu.Name = "btKinkabu";
			this.btKinkabu.Size = new System.Drawing.Size(132, 24);
			this.btKinkabu.TabIndex = 13;
			this.btKinkabu.TabStop = false;
			this.btKinkabu.Text = "接種菌株の追加";
			this.btKinkabu.Click += new System.EventHandler(this.btKinkabu_Click);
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
			// frmShirahagare
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(906, 612);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.flxIchiran);
			this.Controls.Add(this.btWebPreview);
			this.Controls.Add(this.btKakudai);
			this.Controls.Add(this.chkKakusu);
			this.Controls.Add(this.btExcelOut);
			this.Controls.Add(this.btExcelIn);
			this.Controls.Add(this.btKinkabu);
			this.Controls.Add(this.cboKinKabu);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblTeikouHinsyu);
			this.Controls.Add(this.lblTeido);
			this.Controls.Add(this.txtTeido);
			this.Controls.Add(this.btNew);
			this.Controls.Add(this.btCyusyaku);
			this.Controls.Add(this.lblCyusyaku);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.txtBikou);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.txtYobi10);
			this.Controls.Add(this.lblYobi10);
			this.Controls.Add(this.txtYobi9);
			this.Controls.Add(this.txtYobi8);
			this.Controls.Add(this.txtYobi7);
			this.Controls.Add(this.txtYobi6);
			this.Controls.Add(this.txtYobi5);
			this.Controls.Add(this.txtYobi4);
			this.Controls.Add(this.txtYobi3);
			this.Controls.Add(this.txtYobi2);
			this.Controls.Add(this.txtYobi1);
			this.Controls.Add(this.lblYobi9);
			this.Controls.Add(this.lblYobi8);
			this.Controls.Add(this.lblYobi7);
			this.Controls.Add(this.lblYobi6);
			this.Controls.Add(this.lblYobi5);
			this.Controls.Add(this.lblYobi4);
			this.Controls.Add(this.lblYobi3);
			this.Controls.Add(this.lblYobi2);
			this.Controls.Add(this.lblYobi1);
			this.Controls.Add(this.cboHantei);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lblHatsubyo);
			this.Controls.Add(this.chkHeikin);
			this.Controls.Add(this.cboHinsyu);
			this.Controls.Add(this.txtShiken);
			this.Controls.Add(this.cboCyousa);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblHeikin);
			this.Controls.Add(this.lblSubTitle);
			this.Controls.Add(this.btChgHyo);
			this.Controls.Add(this.btTani);
			this.Controls.Add(this.btTeikouHinsyu);
			this.Name = "frmShirahagare";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "白葉枯病抵抗性";
			this.Load += new System.EventHandler(this.frmTaibyou_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region イベント
		//==========================================
		// ロード時
		//==========================================
		private void frmTaibyou_Load(object sender, System.EventArgs e) {
			// 管理者権限チェック
			switch (ineConfig.kanriCode) {
				// Codes "0" and "1" keep editing. Any other code leaves the form read-only by
				// disabling every button that writes data.
				case "0": // 入力者
				case "1": // 管理者
					break;
				default: // それ以外
					btTani.Enabled    = false;
					btDelete.Enabled  = false;
					btInsert.Enabled  = false;
					btNew.Enabled     = false;
					btCyusyaku.Enabled = false;
					break;
			}
			// 品種コンボボックス初期化
			cboHinsyu.setOraCn(oraCn);
			// The variety combo scopes its list by table code, group and ineCode, so all three
			// must be set before use.
			cboHinsyu.hyoCode  = hyoCode;
			cboHinsyu.hyoGroup = hyoGroup;
			cboHinsyu.ineCode  = ineConfig.ineCode;

			cboCyousa.setItem(oraCn, ineConfig.shikenchi, ineConfig.ikuseichi);

			// Same strain list query as in btKinkabu_Click; only rows not flagged deleted, ordered
			// by code.
			SQL  = "SELECT kinCode, kinmeisyo";
			SQL += "  FROM shirahakareKinkabu";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY kinCode";
			cboKinKabu.setItem(this.oraCn, SQL);

			// 調査地、品種、試験年次、菌株は印刷の時に使用するので非表示列とする
			flxIchiran.Cols[0].Width = 0;
			// A width of zero hides the key columns while their values stay readable by setData.
			flxIchiran.Cols[1].Width = 0;
			flxIchiran.Cols[2].Width = 0;
			flxIchiran.Cols[3].Width = 0;
			// With the grid's Free merging, adjacent equal cells in these columns are drawn as
			// one.
			flxIchiran.Cols[2].AllowMerging = true;
			flxIchiran.Cols[3].AllowMerging = true;
			flxIchiran.Cols[4].AllowMerging = true;

			// 表示項目の表示
			if(setTani() == false) {
				// setTani may already have closed the form when no definition row exists, so
				// nothing more is loaded.
				return;
			} else {
				// 一覧の表示
				this.setIchiran();
				this.setCyusyaku();
				this.setTitle();
			}
		}
		//==========================================
		// [品種名]のフォーカス消失
		//==========================================
		private void cboHinsyu_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// With no variety selected, the resistance group label is cleared and no query runs.
			if (cboHinsyu.ineCode.Equals("")) {
				lblTeikouHinsyu.Text = "";
				return;
			}
			SQL  = "SELECT teikouHinsyu";
			SQL += "  FROM shirahakareHinsyu";
			SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
			// Looks up the resistance group stored for the selected variety under this ineCode.
			SQL += "   AND hikakuCode = '" + cboHinsyu.ineCode + "'";
			SQL += "   AND del_flag = false";
			if (!oraCn.Select(SQL)) {
				return;
			} else if (oraCn.DR.Read()) {
				ineKubun ik = new ineKubun(oraCn);
				// Turns the stored teikouHinsyu code into display text for the shiraTeCode
				// category.
				lblTeikouHinsyu.Text = ik.getCode(ineKubun.shiraTeCode, oraCn.DR["teikouHinsyu"].ToString());
			} else {
				// Variety has no row in shirahakareHinsyu, so the label is blanked.
				lblTeikouHinsyu.Text = "";
			}
		}
		//==========================================
		// [単位登録]ボタンクリック
		//==========================================
		private void btTani_Click(object sender, System.EventArgs e) {
			// After the definitions dialog closes, the columns are rebuilt, and the list refills
			// only if that rebuild succeeded.
			frmShirahagareTani frm = new frmShirahagareTani(this.oraCn, this.ineConfig, hyoGroup);
			frm.ShowDialog();
			
			if (setTani()) setIchiran();
		}
		//==========================================
		// 単位・予備項目の設定
		//==========================================
		private bool setTani() {
			// Resetting yobiCel and the column count to the 12 base columns keeps repeated calls
			// from piling up extra spare-item columns.
			this.yobiCel = new int[10];
			this.flxIchiran.Cols.Count = 12;
			// 該当データがあるかどうかを確認
			SQL  = "SELECT ineCode";
			SQL += "  FROM teikouShirahakareTani";
			SQL += " WHERE ineCode   = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup  = '" + hyoGroup + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			if (sqlRet == false) {
				return false;
			}
			// With no definition row for this group, the form is dimmed and the registration
			// dialog opens modally so one can be created.
			if (oraCn.DR.HasRows == false) {
				// 該当データがない時は、登録ウインドウを表示
				this.Opacity = 0.5;

				frmShirahagareTani frm = new frmShirahagareTani(this.oraCn, this.ineConfig, hyoGroup);
				frm.ShowDialog();

				this.Opacity = 1;
			}
			SQL  = "SELECT ineCode,   teido,  hantei,";
			SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			SQL += "  FROM teikouShirahakareTani";
			SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			OdbcDataReader dr = oraCn.DR;
			// Still no row, for example when the dialog was cancelled: the form closes and callers
			// stop.
			if (sqlRet == false || dr.HasRows == false) {
				this.Close();
				return false;
			}
			// Only the first definition row is used.
			dr.Read();
			teido  = dr["teido"].ToString();
			hantei = dr["hantei"].ToString();
			// Items are processed in order 1 to 10, so their columns follow that order. Example:
			// names for items 1 and 2 only give 14 columns, yobiCel[0]=11, yobiCel[1]=12, and
			// column 13 becomes bikou.
			setYobiMei(dr["yobimei01"].ToString(), lblYobi1, txtYobi1);
			setYobiMei(dr["yobimei02"].ToString(), lblYobi2, txtYobi2);
			setYobiMei(dr["yobimei03"].ToString(), lblYobi3, txtYobi3);
			setYobiMei(dr["yobimei04"].ToString(), lblYobi4, txtYobi4);
			setYobiMei(dr["yobimei05"].ToString(), lblYobi5, txtYobi5);
			setYobiMei(dr["yobimei06"].ToString(), lblYobi6, txtYobi6);
			setYobiMei(dr["yobimei07"].ToString(), lblYobi7, txtYobi7);
			setYobiMei(dr["yobimei08"].ToString(), lblYobi8, txtYobi8);
			setYobiMei(dr["yobimei09"].ToString(), lblYobi9, txtYobi9);
			setYobiMei(dr["yobimei10"].ToString(), lblYobi10, txtYobi10);

			// The last column, after any spare items, gets the bikou header. With no spare items
			// this is column 11.
			flxIchiran[0, flxIchiran.Cols.Count -1] = "備考";

			ineKubun ik = new ineKubun(oraCn);
			lblTeido.Text = ik.getCode(ineKubun.tokuseiCode, teido);
			// Loads the judgement choices for this definition's hantei code.
			cboHantei.setItemKbn(this.oraCn, hantei);
			
			return true;
		}
		//==========================================
		// 予備項目名称セット
		//==========================================
		private void setYobiMei(string yobiMei, Label lblYobi, usTextJpn txtYobi) {
			// A named item adds a column at the end. The former last column takes this item's
			// header, so the new last column stays free for bikou.
			if (!yobiMei.Equals("")) {
				lblYobi.Text = yobiMei;

				flxIchiran.Cols.Add();
				flxIchiran.Cols[flxIchiran.Cols.Count -1].TextAlign      = TextAlignEnum.CenterCenter;
				flxIchiran.Cols[flxIchiran.Cols.Count -1].TextAlignFixed = TextAlignEnum.CenterCenter;
				flxIchiran[0, flxIchiran.Cols.Count -2] = lblYobi.Text;
				// The item number comes from the label's Name, so the yobiCel slot depends on the
				// lblYobiN naming of the labels.
				int yobiId = Convert.ToInt32(isCheck.getNumber(lblYobi.Name));
				this.yobiCel[yobiId -1] = flxIchiran.Cols.Count - 2;

				lblYobi.Visible = true;
				txtYobi.Visible = true;				
			} else {
				// An unnamed item has no column, its yobiCel slot stays 0, and its controls stay
				// hidden.
				lblYobi.Visible = false;
				txtYobi.Visible = false;				
			}
		}
		//==========================================
		// [登録]ボタンクリック
		//==========================================
		private void btInsert_Click(object sender, System.EventArgs e) {
			// 入力チェック
			if (cboCyousa.getCode().Equals("")) {
				base.errMsg("調査地を入力してください。", "未入力");
				cboCyousa.Focus();
				return;
			}
			// A year is needed only for a yearly row. It is not checked when the overall box is
			// ticked or when the box is disabled because a loaded record is locked.
			if (txtShiken.Text.Equals("") && chkHeikin.Checked == false && chkHeikin.Enabled == true) {
				base.errMsg("試験年次を入力してください。", "未入力");
				txtShiken.Focus();
				return;
			}
			if (cboHinsyu.ineCode.Equals("")) {
				base.errMsg("品種を入力してください。", "未入力");
				cboHinsyu.Focus();
				return;
			}
			if (cboKinKabu.getCode().Equals("")) {
				base.errMsg("接種菌株を入力してください。", "未入力");
				cboKinKabu.Focus();
				return;
			}
			string ikuseiNen = "";
			// ikuseiNen is the year, or for overall-judgement rows an "S" plus three-digit
			// sequence code per variety and strain.
			if (chkHeikin.Checked) {
				// A new overall row gets the next free code. Example: max "S007" gives "007", then
				// 8, then "008", then "S008". With no rows COALESCE yields "S000", so the result
				// is "S001". "S999" wraps to "S000".
				if(lblHeikin.Text.Equals("")) {
					SQL  = "SELECT COALESCE(MAX(ikuseiNen), 'S000') AS ikuseiNen";
					SQL += "  FROM teikouShirahakare";
					SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
					SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
					SQL += "   AND ikuseiNen  LIKE 'S%'";
					SQL += "   AND hikakuCode = '" + cboHinsyu.ineCode + "'";
					SQL += "   AND kinCode    = '" + cboKinKabu.getCode() + "'";
					SQL += "   AND del_flag = false";
					sqlRet = oraCn.Select(SQL);
					if (!sqlRet) { return; }
					if (oraCn.DR.HasRows) {
						oraCn.DR.Read();
						ikuseiNen = oraCn.DR["ikuseiNen"].ToString().Substring(1, 3);
						ikuseiNen = Convert.ToString(Convert.ToInt32(ikuseiNen) + 1);
						ikuseiNen = "00" + ikuseiNen;
						ikuseiNen = ikuseiNen.Substring(ikuseiNen.Length - 3, 3);
						ikuseiNen = "S" + ikuseiNen;
					} else {
						ikuseiNen = "S001";
					}
				} else {
					// A loaded overall row keeps its existing code.
					ikuseiNen = lblHeikin.Text;
				}
			} else {
				if (txtShiken.Text.Equals("")) {
					// Empty year past validation means a loaded record, whose key is in lblHeikin.
					ikuseiNen = lblHeikin.Text;
				} else {
					ikuseiNen = txtShiken.Text;
				}
			}
			// The duplicate check runs only for new entries; setData disables cboCyousa for loaded
			// records.
			if (cboCyousa.Enabled) {
				// 調査地、試験年次、品種、接種菌株の重複を確認
				SQL  = "SELECT ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode";
				SQL += "  FROM teikouShirahakare";
				SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
				SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
				SQL += "   AND cyousachi  = '" + cboCyousa.getCode() + "'";
				SQL += "   AND ikuseiNen  = '" + escapeSql(ikuseiNen) + "'";
				SQL += "   AND hikakuCode = '" + cboHinsyu.ineCode + "'";
				SQL += "   AND kinCode    = '" + cboKinKabu.getCode() + "'";
				SQL += "   AND del_flag = false";
				sqlRet = oraCn.Select(SQL);
				if (!sqlRet) { return; }
				if (oraCn.DR.HasRows) {
					base.errMsg("調査地・試験年次・品種名でデータが重複しています。" +
						"\nデータの入力をやり直すか、表の追加をしてください。", "重複");
					cboCyousa.Focus();
					return;
				}
			}
			// 新規登録か、上書き登録かの確認
			if (cboHinsyu.Enabled) {
				// 新規登録
				msgRet = MessageBox.Show("新規登録します。よろしいですか？", "確認", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (msgRet == DialogResult.No){ return; }	
			} else {
				// 上書き登録
				msgRet = MessageBox.Show("データの更新をします。よろしいですか？", "確認",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (msgRet == DialogResult.No){ return; }	
				
				// An update removes the row with this key, deleted flag or not, and the insert
				// below writes it back with the new values.
				SQL  = "DELETE FROM teikouShirahakare";
				SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
				SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
				SQL += "   AND cyousachi  = '" + cboCyousa.getCode() + "'";
				SQL += "   AND ikuseiNen  = '" + escapeSql(ikuseiNen) + "'";
				SQL += "   AND hikakuCode = '" + cboHinsyu.ineCode + "'";
				SQL += "   AND kinCode    = '" + cboKinKabu.getCode() + "'";
				this.sqlCount = this.oraCn.Execute(SQL, true);
				// A negative count stops here, before anything is inserted.
				if (sqlCount < 0) { return; }
			}
			// 登録を行う
			SQL  = "INSERT INTO teikouShirahakare";
			SQL += "           (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode,";
			SQL += "            kinCode, teido,    hantei,";
			SQL += "            yobi01, yobi02, yobi03, yobi04, yobi05,";
			SQL += "            yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
			SQL += "    VALUES ('" + ineConfig.ineCode + "',";
			SQL += "            '" + hyoGroup + "',";
			SQL += "            '" + cboCyousa.getCode() + "',";
			SQL += "            '" + escapeSql(ikuseiNen) + "',";
			SQL += "            '" + cboHinsyu.ineCode + "',";
			SQL += "            '" + cboKinKabu.getCode() + "',";
			SQL += "            '" + escapeSql(txtTeido.Text) + "',";
			SQL += "            '" + cboHantei.getCode() + "',";
			SQL += "            '" + escapeSql(txtYobi1.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi2.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi3.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi4.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi5.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi6.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi7.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi8.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi9.Text) + "',";
			SQL += "            '" + escapeSql(txtYobi10.Text) + "',";
			SQL += "            '" + escapeSql(txtBikou.Text) + "')";
			sqlCount = oraCn.Execute(SQL);
			// If no row was inserted, the form keeps its input and lock state.
			if (sqlCount < 1) { return; }
			// 一覧の表示
			setIchiran();
			// ロック解除
			cboKinKabu.Enabled = true;
			cboCyousa.Enabled  = true;
			txtShiken.Enabled  = true;
			chkHeikin.Enabled  = true;
			cboHinsyu.Enabled  = true;
			
			// 入力項目のクリア
			if (!txtShiken.Text.Equals("")) {
				// Moves the year on by one for the next entry, e.g. "2005" becomes "2006"; the
				// site stays selected.
				txtShiken.Text = Convert.ToString(Convert.ToInt32(txtShiken.Text) + 1);
			}
			chkHeikin.Checked  = false;
			lblHeikin.Text     = "";
			// Unlike setDataClear, this reset also clears the strain and variety.
			cboKinKabu.Text    = "";
			cboHinsyu.hinsyu   = "";
			txtTeido.Text      = "";
			cboHantei.Text     = "";
			txtYobi1.Text      = "";
			txtYobi2.Text      = "";
			txtYobi3.Text      = "";	
			txtYobi4.Text      = "";
			txtYobi5.Text      = "";
			txtYobi6.Text      = "";
			txtYobi7.Text      = "";
			txtYobi8.Text      = "";
			txtYobi9.Text      = "";
			txtYobi10.Text     = "";
			txtBikou.Text      = "";
			cboCyousa.Focus();
		}
		//==========================================
		// SQL文字列のエスケープ
		//==========================================
		private static string escapeSql(string value) {
			// Null becomes an empty literal. Each single quote is doubled so the value stays
			// inside its SQL string, e.g. a'b becomes a''b.
			if (value == null) { return ""; }
			return value.Replace("'", "''");
		}
		//==========================================
		// [クリア]ボタンクリック
		//==========================================
		private void btNew_Click(object sender, System.EventArgs e) {
			setDataClear();
		}
		//==========================================
		// [削除]ボタンクリック
		//==========================================
		private void btDelete_Click(object sender, System.EventArgs e) {
			// 削除してよいか確認
			msgRet = MessageBox.Show("データの削除をします。よろしいですか？", "確認", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (msgRet == DialogResult.No){ return; }	
				
			// The key comes from the current controls and lblHeikin, which setData fills for both
			// yearly and overall rows.
			SQL  = "DELETE FROM teikouShirahakare";
			SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup   = '" + hyoGroup + "'";
			SQL += "   AND cyousachi  = '" + cboCyousa.getCode() + "'";
			SQL += "   AND ikuseiNen  = '" + escapeSql(lblHeikin.Text) + "'";
			SQL += "   AND hikakuCode = '" + escapeSql(cboHinsyu.ineCode) + "'";
			SQL += "   AND kinCode    = '" + cboKinKabu.getCode() + "'";
			sqlCount = oraCn.Execute(SQL);
			// 一覧の表示
			setIchiran();
			// The list refills and the form clears whatever sqlCount holds.
			setDataClear();
		}
		//==========================================
		// クリア
		//==========================================
		private void setDataClear() {
			// ロック解除
			cboKinKabu.Enabled = true;
			cboCyousa.Enabled  = true;
			txtShiken.Enabled  = true;
			chkHeikin.Enabled  = true;
			cboHinsyu.Enabled  = true;
			// 入力項目のクリア
			txtShiken.Text     = "";
			chkHeikin.Checked  = false;
			lblHeikin.Text     = "";
			txtTeido.Text      = "";
			cboHantei.Text     = "";
			txtYobi1.Text      = "";
			txtYobi2.Text      = "";
			txtYobi3.Text      = "";	
			txtYobi4.Text      = "";	
			txtYobi5.Text      = "";	
			txtYobi6.Text      = "";	
			txtYobi7.Text      = "";	
			txtYobi8.Text      = "";	
			txtYobi9.Text      = "";	
			txtYobi10.Text     = "";	
			txtBikou.Text      = "";
			cboKinKabu.Focus();
		}

		//==========================================
		// 一覧の表示
		//==========================================
		public void setIchiran() {
			ineKubun kb         = new ineKubun(oraCn);
			ineHinsyuData hData = new ineHinsyuData(oraCn);

			// Keeps only the header row before refilling.
			flxIchiran.Rows.Count = 1;

			SQL  = "SELECT ineCode,    hyoGroup,     ikuseiNen,       sortNo,";
			SQL += "       cyousachi,  kenmei,       cyousachimei,";
			SQL += "       hikakuCode, hinsyumei,";
			SQL += "       kinCode,    teikouHinsyu, teido,           hantei,";
			SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05,";
			SQL += "       yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
			SQL += "  FROM v_teikouShirahakare";
			SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
			SQL += "   AND hyoGroup    = '" + hyoGroup + "'";
			// Sorting by site, then sortNo, then variety keeps equal site and variety cells next
			// to each other for merging.
			SQL += " ORDER BY cyousachi, sortNo, hikakuCode, ikuseiNen, kinCode";
			sqlRet = oraCn.Select(SQL);
			if (!sqlRet) { return; }
			int i = 0;
			OdbcDataReader dr = oraCn.DR;
			while(dr.Read()) {
				flxIchiran.Rows.Add();
				i++;
				// Columns 0-3 are the hidden key values that setData uses to find the record
				// again.
				flxIchiran[i, 0] = dr["ikuseiNen"].ToString();
				flxIchiran[i, 1] = dr["hikakuCode"].ToString();
				flxIchiran[i, 2] = isCheck.getCode(dr["kinCode"].ToString());
				flxIchiran[i, 3] = dr["cyousachi"].ToString();
				flxIchiran[i, 4] = dr["kenmei"].ToString() + " " + dr["cyousachimei"].ToString();
				flxIchiran[i, 5] = dr["hinsyumei"].ToString();
				// checkDate.setDateAvg supplies the year column's display text from ikuseiNen,
				// which holds either a year or an "S" code.
				flxIchiran[i, 6] = checkDate.setDateAvg(dr["ikuseiNen"].ToString());
				flxIchiran[i, 7] = dr["kinCode"].ToString();
				// The stored teido is passed through isCheck.getCode and shown with one decimal
				// place.
				flxIchiran[i, 8] = isCheck.getFormatNumber(isCheck.getCode(dr["teido"].ToString()), "0.0");
				flxIchiran[i, 9] = dr["hantei"].ToString();
				flxIchiran[i, 10]= dr["teikouHinsyu"].ToString();
				// A slot of 0 means the item has no column, so its value is skipped.
				if (yobiCel[0] != 0) { flxIchiran[i, yobiCel[0]] = dr["yobi01"].ToString();}
				if (yobiCel[1] != 0) { flxIchiran[i, yobiCel[1]] = dr["yobi02"].ToString();}
				if (yobiCel[2] != 0) { flxIchiran[i, yobiCel[2]] = dr["yobi03"].ToString();}
				if (yobiCel[3] != 0) { flxIchiran[i, yobiCel[3]] = dr["yobi04"].ToString();}
				if (yobiCel[4] != 0) { flxIchiran[i, yobiCel[4]] = dr["yobi05"].ToString();}
				if (yobiCel[5] != 0) { flxIchiran[i, yobiCel[5]] = dr["yobi06"].ToString();}
				if (yobiCel[6] != 0) { flxIchiran[i, yobiCel[6]] = dr["yobi07"].ToString();}
				if (yobiCel[7] != 0) { flxIchiran[i, yobiCel[7]] = dr["yobi08"].ToString();}
				if (yobiCel[8] != 0) { flxIchiran[i, yobiCel[8]] = dr["yobi09"].ToString();}
				if (yobiCel[9] != 0) { flxIchiran[i, yobiCel[9]] = dr["yobi10"].ToString();}

				// bikou always goes in the last column, whatever number of spare items was added.
				flxIchiran[i, flxIchiran.Cols.Count - 1] = dr["bikou"].ToString();
			}
			// Selection returns to the top-left cell after each refill.
			flxIchiran.Select(0, 0);
		}
		//==========================================
		// 注釈登録ボタンクリック
		//==========================================
		private void btCyusyaku_Click(object sender, System.EventArgs e) {
			frmCyusyaku frm = new frmCyusyaku(oraCn, ineConfig, hyoCode, hyoGroup);
			frm.ShowDialog();

			setCyusyaku();
		}
		//==========================================
		// 注釈表示
		//==========================================
		private void setCyusyaku() {
			// Cleared first, so a failed or empty query leaves no stale notes.
			lblCyusyaku.Text = "";

			SQL  = "SELECT k.item, b.bunsyo";
			SQL += "  FROM bunsyo b,";
			SQL += "       kubun  k";
			SQL += " WHERE b.ineCode      =    '" + ineConfig.ineCode + "'";
			SQL += "   AND b.hyoCode      =    '" + hyoCode + "'";
			SQL += "   AND b.hyoGroup     =    '" + hyoGroup + "'";
			// Only notes whose code starts with B1 and has a name in kubun category C002 are
			// shown, in bunSyono order.
			SQL += "   AND b.bunSyocode   LIKE 'B1%'";
			SQL += "   AND k.kubun        =    'C002'";
			SQL += "   AND b.bunSyocode   =    k.code";
			SQL += "   AND b.del_flag = false";
			SQL += "   AND k.del_flag = false";
			SQL += " ORDER BY bunSyono";
			sqlRet = oraCn.Select(SQL);
			if(!sqlRet || !oraCn.DR.HasRows) { return; }
			while (oraCn.DR.Read()) {
				// Each note takes two lines: the category name, then the note text.
				lblCyusyaku.Text += oraCn.DR["item"].ToString() + "\n";
				lblCyusyaku.Text += oraCn.DR["bunsyo"].ToString() + "\n";
			}
		}
		//==========================================
		// [表の切替]ボタンクリック
		//==========================================
		private void btChgHyo_Click(object sender, System.EventArgs e) {
			frmTitle frm = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			frm.ShowDialog();

			// The chosen group replaces hyoGroup, so every later query and the variety combo use
			// it.
			hyoGroup           = frm.getHyoGroup();
			cboHinsyu.hyoGroup = hyoGroup;
			cboHinsyu.ineCode  = ineConfig.ineCode;

			// Title first, then columns via setTani; the list and notes reload only when setTani
			// succeeds.
			setTitle();
			if(setTani() == false) {
				return;
			} else {
				// 一覧の表示
				this.setIchiran();
				this.setDataClear();
				this.setCyusyaku();
			}
		}
		//==========================================
		// タイトル表示
		//==========================================
		private void setTitle() {
			this.lblSubTitle.Text = "特性検定試験　";
			
			// frmTitle is created only to build the title text and is not shown.
			frmTitle frm = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			this.lblSubTitle.Text += frm.setTitle();
		}
		private void chkHeikin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Shift+Enter moves focus back and Enter moves it forward. Handled stops the key from
			// toggling the box.
			if (e.Shift && e.KeyCode == Keys.Enter) {
				SelectNextControl(chkHeikin, false, true, true, true);
				e.Handled = true;
			} else if (e.KeyCode == Keys.Enter) {
				SelectNextControl(chkHeikin, true, true, true, true);
				e.Handled = true;
			}
		}
		private void chkHeikin_CheckedChanged(object sender, System.EventArgs e) {
			// Overall rows have no year, so the year box is disabled while ticked.
			if (chkHeikin.Checked){
				txtShiken.Enabled  = false;
			} else {
				txtShiken.Enabled  = true;
			}
		}
		//==========================================
		// 一覧のダブルクリック・Enterキー
		//==========================================
		private void flxIchiran_DoubleClick(object sender, System.EventArgs e) {
			// Clearing first unlocks the controls and empties old values before the row loads.
			setDataClear();
			setData();
		}
		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				setDataClear();
				setData();
			}
		}
		private void setData() {
			// Row 0 is the header, and a negative row means nothing is selected.
			if (flxIchiran.Row < 1) { return; }
			SQL  = "SELECT t.ineCode, t.hyoGroup, t.cyousachi, t.ikuseiNen, t.hikakuCode,";
			SQL += "       t.kinCode, s.teikouHinsyu, t.teido, t.hantei,";
			SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05,";
			SQL += "       yobi06, yobi07, yobi08, yobi09, yobi10, bikou ";
			// The left join loads the record even when the variety has no resistance row;
			// teikouHinsyu then comes back empty.
			SQL += "  FROM teikoushirahakare t LEFT JOIN shirahakarehinsyu s ";
			SQL += "    ON t.ineCode = s.ineCode ";
			SQL += "   AND t.hikakuCode = s.hikakuCode AND s.del_flag = false ";
			SQL += " WHERE t.ineCode    = '" + ineConfig.ineCode + "' ";
			SQL += "   AND t.hyoGroup   = '" + hyoGroup + "' ";
			// The key comes from hidden columns 3, 0, 1 and 2 of the selected row.
			SQL += "   AND t.cyousachi  = '" + escapeSql(flxIchiran[flxIchiran.Row,  3].ToString()) + "' ";
			SQL += "   AND t.ikuseiNen  = '" + escapeSql(flxIchiran[flxIchiran.Row,  0].ToString()) + "' ";
			SQL += "   AND t.hikakuCode = '" + escapeSql(flxIchiran[flxIchiran.Row,  1].ToString()) + "' ";
			SQL += "   AND t.kinCode    = '" + escapeSql(flxIchiran[flxIchiran.Row,  2].ToString()) + "' ";
			SQL += "   AND t.del_flag = false";
			sqlRet = oraCn.Select(SQL);
			if (!sqlRet || !oraCn.DR.HasRows) {
				return;
			}
			OdbcDataReader dr = oraCn.DR;
			dr.Read();
			
			cboCyousa.setCode(oraCn.DR["cyousachi"].ToString());
			// A leading "S" marks an overall row. Both branches put the key in lblHeikin for later
			// update or delete.
			if (dr["ikuseiNen"].ToString().Substring(0, 1).Equals("S")) {
				chkHeikin.Checked  = true;
				lblHeikin.Text     = dr["ikuseiNen"].ToString();
			} else {
				txtShiken.Text     = dr["ikuseiNen"].ToString();
				lblHeikin.Text     = dr["ikuseiNen"].ToString();
			}
			
			ineKubun kb        = new ineKubun(oraCn);
			lblTeikouHinsyu.Text = kb.getCode(ineKubun.shiraTeCode, dr["teikouHinsyu"].ToString());

			cboKinKabu.setCode(dr["kinCode"].ToString())   ;
			txtTeido.Text      = isCheck.getFormatNumber(dr["teido"].ToString(), "0.0");
			cboHantei.setCode(dr["hantei"].ToString())     ;
			txtYobi1.Text      = dr["yobi01"].ToString();
			txtYobi2.Text      = dr["yobi02"].ToString();
			txtYobi3.Text      = dr["yobi03"].ToString();
			txtYobi4.Text      = dr["yobi04"].ToString();
			txtYobi5.Text      = dr["yobi05"].ToString();
			txtYobi6.Text      = dr["yobi06"].ToString();
			txtYobi7.Text      = dr["yobi07"].ToString();
			txtYobi8.Text      = dr["yobi08"].ToString();
			txtYobi9.Text      = dr["yobi09"].ToString();
			txtYobi10.Text     = dr["yobi10"].ToString();
			txtBikou.Text      = dr["bikou"].ToString();

			// Setting hinsyu selects the variety by its code.
			cboHinsyu.hinsyu   = dr["hikakuCode"].ToString();
			
			// ロック
			cboKinKabu.Enabled = false;
			cboCyousa.Enabled  = false;
			txtShiken.Enabled  = false;
			chkHeikin.Enabled  = false;
			cboHinsyu.Enabled  = false;
			
			cboHantei.Focus();
		}


		#endregion
		private void cboTaibyousei_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Rebuilds the spare-item columns and labels from the definition row.
			setTani();

		}
		//==========================================
		// [抵抗性推定品種群]ボタンクリック
		//==========================================
		private void btTeikouHinsyu_Click(object sender, System.EventArgs e) {
			// The resistance group dialog needs a variety code.
			if (cboHinsyu.ineCode.Equals("")) {
				base.errMsg("品種を入力してください。");
				cboHinsyu.Focus();
				return;
			}
			frmShirahagareHinsyu frm = new frmShirahagareHinsyu(oraCn, ineConfig, cboHinsyu.ineCode);
			frm.ShowDialog();

			ineKubun kb        = new ineKubun(oraCn);
			// The group picked in the dialog is read back and shown as text.
			lblTeikouHinsyu.Text = kb.getCode(ineKubun.shiraTeCode, frm.teikouHinsyu);
		}
		private void btKinkabu_Click(object sender, System.EventArgs e) {
			frmShiKinKabu frm = new frmShiKinKabu(oraCn, ineConfig);
			frm.ShowDialog();
			
			// Reloads the strain list so strains added in the dialog can be chosen.
			SQL  = "SELECT kinCode, kinmeisyo";
			SQL += "  FROM shirahakareKinkabu";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY kinCode";
			cboKinKabu.setItem(this.oraCn, SQL);

		}
		//==========================================
		// flxIchiranの列の隠表示
		//==========================================
		private void flxKakusu() {
			// 全ての列を表示する
			if (chkKakusu.Checked == false) {
				// Only columns from 7 onward are affected; the hidden keys and the first shown
				// columns keep their state.
				for (int j = 7; j < flxIchiran.Cols.Count; j++) {
					flxIchiran.Cols[j].Visible = true;
				}
				return;
			}
			// データが入力されていない列を調べて、非表示にする
			for (int j = 7; j < flxIchiran.Cols.Count; j++) {
				bool visibleF = false;
				// Row 0 is the header and is skipped. A column stays visible if any data row has a
				// non-empty value, e.g. a spare item empty in every row is hidden.
				for (int i = 1; i < flxIchiran.Rows.Count; i++) {
					if (flxIchiran[i, j] != null && !flxIchiran[i, j].ToString().Equals("")) {
						visibleF = true;
						break;
					}
				}
				flxIchiran.Cols[j].Visible = visibleF;
			}
		}
		//==========================================
		// chkKakusuのチェック変更時
		//==========================================
		private void chkKakusu_CheckedChanged(object sender, System.EventArgs e) {
			// Runs only on a change of the checkbox, so it reflects the list as it is at that
			// moment.
			flxKakusu();
		}
		//==========================================
		// 白葉枯病抵抗性Webプレビュー
		//==========================================
		private void btWebPreview_Click(object sender, System.EventArgs e) {
			// Opens the web preview for the teikouShirahakare key through the config object.
			ineConfig.OpenURL("teikouShirahakare");
		}
		//==========================================
		// btKakudaiボタンクリック
		//==========================================
		private void btKakudai_Click(object sender, System.EventArgs e) {
			frmIchiran frm = new frmIchiran();
			frm.barTitle   = this.Text;
			frm.subTitle   = this.lblSubTitle.Text;
			// Hands the grid object itself to the enlarged view.
			frm.ichiran    = flxIchiran;
			frm.cyusyaku   = lblCyusyaku.Text;
			frm.ShowDialog();
		}
		//==========================================
		// Excelファイルに出力する
		//==========================================
		private void btExcelOut_Click(object sender, System.EventArgs e) {
			ExcelShirahakare xls = new ExcelShirahakare(oraCn, ineConfig, hyoCode);
			// Exports through ExcelShirahakare for this table code, then drops the reference and
			// forces a collection.
			xls.researchDataSave();
			xls = null;
			GC.Collect();
		}
		//==========================================
		// Excelファイルを取り込む
		//==========================================
		private void btExcelIn_Click(object sender, System.EventArgs e) {
			ExcelShirahakare xls = new ExcelShirahakare(oraCn, ineConfig, hyoCode);
			xls.researchDataLoad();
			xls = null;
			GC.Collect();
			// After import the title, columns, list and notes are rebuilt so the screen shows the
			// imported data.
			setTitle();
			if(setTani() == false) {
				return;
			} else {
				// 一覧の表示
				this.setIchiran();
				this.setDataClear();
				this.setCyusyaku();
			}
		}
	}
}

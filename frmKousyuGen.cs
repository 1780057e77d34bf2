/*
 * Runs the entry form for field-trial cultivation summary rows in the genchiKousyu table, limited
 * to the configured ineCode and the current hyoGroup. On load, setTani reads the unit codes and up
 * to ten spare item names from genchiKousyuTani, opening the unit dialog when none exist, and
 * rebuilds the grid's trailing columns. setIchiran then fills the grid from v_genchiKousyu, and
 * setCyusyaku shows the notes. A double-click or Return on a row loads it into the editors through
 * setData and records it in flxRow, which decides whether the register button inserts a new row or
 * deletes the old key and inserts again. setTani must run before setIchiran, because setIchiran
 * writes spare values into the columns that setTani records in yobiCel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;

namespace winIneDB
{
	/// <summary>
	/// フォームクラス
	/// </summary>
	/// <remarks>
	/// 概要　：　現地試験「耕種概要」の登録を行います。
	/// 作成日：　2005/02/**
	/// 修正日：　2005/06/13
	/// </remarks>
	public class frmKousyuGen : winIneDB.usFrmSubBase
    {
		#region windows 導入コードは次のとおり
		/// <summary>
		/// 親フォームで使用するユーザーインターフェイス変数。
		/// </summary>
		private const string hyoCode = "0038";						// 表コード
		/// <summary>
		/// Maps spare item slot 0..9 to the grid column that shows it; 0 means the slot has no name
		/// and no column. setTani replaces the array on every call and setYobiMei fills it. Column
		/// 0 can never hold a spare item, so 0 works as the marker.
		/// </summary>
		private int[] yobiCel = null;
		/// <summary>
		/// Grid row currently loaded into the editors, or 0 when nothing is loaded. btInsert treats
		/// 0 as a new entry and any other value as an update of that row. btDelete takes its key
		/// from this row.
		/// </summary>
		private int flxRow = 0;										// 明細Grid Row
		#region デザイナー制御変数
		private System.Windows.Forms.Label lblSubTitle;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btChgHyo;
		private System.Windows.Forms.Button btTani;
		/// <summary>
		/// Grid starts with 26 columns, 5 of them fixed. Columns 0 and 1 hold the raw nen and
		/// kenCode that later code uses as record keys. setTani sets them to width 0 and appends
		/// spare and remarks columns after column 24.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.CheckBox chkHeikin;
		private winIneDB.usTextYYYY txtShiken;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblHeikin;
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
		private winIneDB.usTextMMDD txtIsyoku;
		private winIneDB.usTextMMDD txtHasyubi;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblMotoK;
		private System.Windows.Forms.Label lblMotoP;
		private System.Windows.Forms.Label lblMotoN;
		private winIneDB.usTextNumber txtMotoP;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblTsuiN;
		private winIneDB.usTextNumber txtTsuiN;
		private System.Windows.Forms.Label lblTsuiP;
		private winIneDB.usTextNumber txtTsuiP;
		private System.Windows.Forms.Label lblTsuiK;
		private winIneDB.usTextNumber txtTsuiK;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label lblGyo;
		private winIneDB.usTextNumber txtGyo;
		private System.Windows.Forms.Label lblKabukan;
		private winIneDB.usTextNumber txtKabuKan;
		private System.Windows.Forms.Label lblHonsu;
		private winIneDB.usTextNumber txtHonsu;
		private System.Windows.Forms.Label lblTaihi;
		private winIneDB.usTextNumber txtTaihi;
		private System.Windows.Forms.Label lblKabusu;
		private winIneDB.usTextNumber txtKabusu;
		private winIneDB.usTextNumber txtHanpuku;
		private System.Windows.Forms.Label lblMenseki;
		private winIneDB.usTextNumber txtMenseki;
		private winIneDB.usTextNumber txtMotoN;
		private winIneDB.usTextNumber txtMotoK;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label12;
		private winIneDB.usComboBox cboNae;
		private System.Windows.Forms.Label label3;
		private winIneDB.usComboBox cboSakuki;
		private System.Windows.Forms.Label label13;
		private winIneDB.usComboBox cboSehiCode;
		private System.Windows.Forms.Label label37;
		private winIneDB.usComboBox cboIsyoku;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button btLoad;
		private winIneDB.usComboBox cboTahata;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.CheckBox chkKakusu;
		private winIneDB.usTextJpn txtChimei;
		private System.Windows.Forms.Label label15;
		private winIneDB.usComboBox cboKenmei;
		private System.Windows.Forms.Label label21;
		#endregion
		#region 独自導入変数
		/// <summary>
		/// Unit codes read from genchiKousyuTani by setTani. They are stored as codes and shown in
		/// the unit labels only after conversion through ineKubun.getCode.
		/// </summary>
		private string motogoeN   = "";								// 基肥窒素単位
		private string motogoeP   = "";								// 基肥りん酸単位
		private string motogoeK   = "";								// 基肥加里単位
		private string tsuihiN    = "";								// 追肥窒素単位
		private string tsuihiP    = "";								// 追肥りん酸単位
		private string tsuihiK    = "";								// 追肥加里単位
		private string taihi      = "";								// 堆肥単位
		private string gyoukan    = "";								// 行間単位
		private string kabukan    = "";								// 株間単位
		private string kabusu     = "";								// 株数単位
		private string hitokabu   = "";								// 一株単位
		private string ikumenseki = "";								// 一区面積単位
		#endregion
		#endregion
		/// <summary>
		/// 表グループ
		/// </summary>
		private string hyoGroup = "01";								// 表グループ
		/// <summary>
		/// 画面の初期化を行います。
		/// </summary>
		/// <param name="oraCn">PgConnectオブジェクト</param>
		/// <param name="ineConfig">ineConfigDataオブジェクト</param>
		public frmKousyuGen(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here, and only when called from Dispose rather
			// than from the finalizer; the base class then releases the rest.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// SQL文字列リテラル用に値の引用符をエスケープする
		/// </summary>
		private static string sqlEsc(object value)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal: a'b
			// becomes a''b. A null value gives an empty string, so a missing grid cell becomes ''.
			// ToString is used, so any grid cell object can be passed.
			return value == null ? "" : value.ToString().Replace("'", "''");
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.lblSubTitle = new System.Windows.Forms.Label();
			this.btChgHyo = new System.Windows.Forms.Button();
			this.btTani = new System.Windows.Forms.Button();
			this.chkHeikin = new System.Windows.Forms.CheckBox();
			this.txtShiken = new winIneDB.usTextYYYY();
			this.label2 = new System.Windows.Forms.Label();
			this.lblHeikin = new System.Windows.Forms.Label();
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
			this.txtIsyoku = new winIneDB.usTextMMDD();
			this.txtHasyubi = new winIneDB.usTextMMDD();
			this.label8 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblMotoK = new System.Windows.Forms.Label();
			this.lblMotoP = new System.Windows.Forms.Label();
			this.lblMotoN = new System.Windows.Forms.Label();
			this.txtMotoP = new winIneDB.usTextNumber();
			this.label11 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblTsuiN = new System.Windows.Forms.Label();
			this.txtTsuiN = new winIneDB.usTextNumber();
			this.lblTsuiP = new System.Windows.Forms.Label();
			this.txtTsuiP = new winIneDB.usTextNumber();
			this.lblTsuiK = new System.Windows.Forms.Label();
			this.txtTsuiK = new winIneDB.usTextNumber();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.lblGyo = new System.Windows.Forms.Label();
			this.txtGyo = new winIneDB.usTextNumber();
			this.lblKabukan = new System.Windows.Forms.Label();
			this.txtKabuKan = new winIneDB.usTextNumber();
			this.lblHonsu = new System.Windows.Forms.Label();
			this.txtHonsu = new winIneDB.usTextNumber();
			this.lblTaihi = new System.Windows.Forms.Label();
			this.txtTaihi = new winIneDB.usTextNumber();
			this.lblKabusu = new System.Windows.Forms.Label();
			this.txtKabusu = new winIneDB.usTextNumber();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.txtHanpuku = new winIneDB.usTextNumber();
			this.lblMenseki = new System.Windows.Forms.Label();
			this.txtMenseki = new winIneDB.usTextNumber();
			this.txtMotoN = new winIneDB.usTextNumber();
			this.txtMotoK = new winIneDB.usTextNumber();
			this.label12 = new System.Windows.Forms.Label();
			this.cboNae = new winIneDB.usComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboSakuki = new winIneDB.usComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cboSehiCode = new winIneDB.usComboBox();
			this.label37 = new System.Windows.Forms.Label();
			this.cboIsyoku = new winIneDB.usComboBox();
			this.label36 = new System.Windows.Forms.Label();
			this.btLoad = new System.Windows.Forms.Button();
			this.cboTahata = new winIneDB.usComboBox();
			this.label40 = new System.Windows.Forms.Label();
			this.chkKakusu = new System.Windows.Forms.CheckBox();
			this.txtChimei = new winIneDB.usTextJpn();
			this.label15 = new System.Windows.Forms.Label();
			this.cboKenmei = new winIneDB.usComboBox();
			this.label21 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(816, 544);
			this.btClose.TabIndex = 40;
			this.btClose.Visible = true;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
			this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.Cols.DefaultSize = 80;
			this.flxIchiran.Cols.Count = 26;
			this.flxIchiran.Cols.Fixed = 5;
			this.flxIchiran.Cols[0].Width = 4;
			this.flxIchiran.Cols[1].Width = 4;
			this.flxIchiran.Cols[1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[2].Caption = "県 名";
			this.flxIchiran.Cols[2].Width = 61;
			this.flxIchiran.Cols[2].AllowMerging = true;
			this.flxIchiran.Cols[2].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
			this.flxIchiran.Cols[2].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[3].Caption = "市区町村";
			this.flxIchiran.Cols[3].Width = 96;
			this.flxIchiran.Cols[3].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[3].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[4].Caption = "試験年次";
			this.flxIchiran.Cols[4].Width = 65;
			this.flxIchiran.Cols[4].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[4].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[5].Caption = "田畑";
			this.flxIchiran.Cols[5].Width = 65;
			this.flxIchiran.Cols[5].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[5].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[6].Caption = "作期";
			this.flxIchiran.Cols[6].Width = 65;
			this.flxIchiran.Cols[6].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[6].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[7].Caption = "苗の種類";
			this.flxIchiran.Cols[7].Width = 65;
			this.flxIchiran.Cols[7].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[7].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[8].Caption = "移植法";
			this.flxIchiran.Cols[8].Width = 65;
			this.flxIchiran.Cols[8].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[8].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[9].Caption = "施肥水準";
			this.flxIchiran.Cols[9].Width = 65;
			this.flxIchiran.Cols[9].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[9].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[10].Caption = "播種日";
			this.flxIchiran.Cols[10].Width = 57;
			this.flxIchiran.Cols[10].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[10].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[11].Caption = "移植日";
			this.flxIchiran.Cols[11].Width = 56;
			this.flxIchiran.Cols[11].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[11].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[12].Caption = "基肥N";
			this.flxIchiran.Cols[12].Width = 48;
			this.flxIchiran.Cols[12].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[12].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[13].Caption = "基肥P2O5";
			this.flxIchiran.Cols[13].Width = 63;
			this.flxIchiran.Cols[13].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[13].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[14].Caption = "基肥K2O";
			this.flxIchiran.Cols[14].Width = 58;
			this.flxIchiran.Cols[14].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[14].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[15].Caption = "追肥N";
			this.flxIchiran.Cols[15].Width = 50;
			this.flxIchiran.Cols[15].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[15].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[16].Caption = "追肥P2O5";
			this.flxIchiran.Cols[16].Width = 61;
			this.flxIchiran.Cols[16].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[16].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[17].Caption = "追肥K2O";
			this.flxIchiran.Cols[17].Width = 63;
			this.flxIchiran.Cols[17].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[17].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[18].Caption = "堆肥";
			this.flxIchiran.Cols[18].Width = 51;
			this.flxIchiran.Cols[18].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[18].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[19].Caption = "行間";
			this.flxIchiran.Cols[19].Width = 64;
			this.flxIchiran.Cols[19].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[19].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[20].Caption = "株間";
			this.flxIchiran.Cols[20].Width = 60;
			this.flxIchiran.Cols[20].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[20].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[21].Caption = "株数";
			this.flxIchiran.Cols[21].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[21].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[22].Caption = "本/株";
			this.flxIchiran.Cols[22].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[22].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[23].Caption = "反復数";
			this.flxIchiran.Cols[23].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[23].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[24].Caption = "一区面積";
			this.flxIchiran.Cols[24].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[24].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[25].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.Cols[25].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 64);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 2;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(896, 136);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Control;Bor" +
				"der:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highlight" +
				"Text;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:B" +
				"eige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tG" +
				"randTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubto" +
				"tal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDar" +
				"kDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\t" +
				"Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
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
			this.lblSubTitle.TabIndex = 38;
			this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btChgHyo
			// 
			this.btChgHyo.Location = new System.Drawing.Point(700, 4);
			this.btChgHyo.Name = "btChgHyo";
			this.btChgHyo.Size = new System.Drawing.Size(96, 28);
			this.btChgHyo.TabIndex = 42;
			this.btChgHyo.TabStop = false;
			this.btChgHyo.Text = "表の切替(&H)";
			this.btChgHyo.Click += new System.EventHandler(this.btChgHyo_Click);
			// 
			// btTani
			// 
			this.btTani.Location = new System.Drawing.Point(804, 4);
			this.btTani.Name = "btTani";
			this.btTani.Size = new System.Drawing.Size(96, 28);
			this.btTani.TabIndex = 41;
			this.btTani.TabStop = false;
			this.btTani.Text = "単位登録(&T)";
			this.btTani.Click += new System.EventHandler(this.btTani_Click);
			// 
			// chkHeikin
			// 
			this.chkHeikin.Location = new System.Drawing.Point(780, 208);
			this.chkHeikin.Name = "chkHeikin";
			this.chkHeikin.Size = new System.Drawing.Size(120, 20);
			this.chkHeikin.TabIndex = 4;
			this.chkHeikin.Text = "平均を入力する";
			this.chkHeikin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkHeikin_KeyDown);
			this.chkHeikin.CheckedChanged += new System.EventHandler(this.chkHeikin_CheckedChanged);
			// 
			// txtShiken
			// 
			this.txtShiken.Location = new System.Drawing.Point(680, 204);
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
			this.label2.Location = new System.Drawing.Point(600, 204);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 24);
			this.label2.TabIndex = 41;
			this.label2.Text = "試験年次";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeikin
			// 
			this.lblHeikin.Location = new System.Drawing.Point(820, 204);
			this.lblHeikin.Name = "lblHeikin";
			this.lblHeikin.Size = new System.Drawing.Size(40, 20);
			this.lblHeikin.TabIndex = 42;
			this.lblHeikin.Visible = false;
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(120, 484);
			this.txtBikou.MaxLength = 200;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(780, 24);
			this.txtBikou.TabIndex = 35;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label19.ForeColor = System.Drawing.Color.Yellow;
			this.label19.Location = new System.Drawing.Point(4, 484);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 24);
			this.label19.TabIndex = 73;
			this.label19.Text = "備\u3000\u3000考";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi10
			// 
			this.txtYobi10.Location = new System.Drawing.Point(332, 456);
			this.txtYobi10.MaxLength = 40;
			this.txtYobi10.Name = "txtYobi10";
			this.txtYobi10.Size = new System.Drawing.Size(92, 24);
			this.txtYobi10.TabIndex = 34;
			this.txtYobi10.Visible = false;
			// 
			// lblYobi10
			// 
			this.lblYobi10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi10.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi10.Location = new System.Drawing.Point(216, 456);
			this.lblYobi10.Name = "lblYobi10";
			this.lblYobi10.Size = new System.Drawing.Size(112, 24);
			this.lblYobi10.TabIndex = 75;
			this.lblYobi10.Text = "予備項目10";
			this.lblYobi10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi10.Visible = false;
			// 
			// txtYobi9
			// 
			this.txtYobi9.Location = new System.Drawing.Point(120, 456);
			this.txtYobi9.MaxLength = 40;
			this.txtYobi9.Name = "txtYobi9";
			this.txtYobi9.Size = new System.Drawing.Size(92, 24);
			this.txtYobi9.TabIndex = 33;
			this.txtYobi9.Visible = false;
			// 
			// txtYobi8
			// 
			this.txtYobi8.Location = new System.Drawing.Point(756, 428);
			this.txtYobi8.MaxLength = 40;
			this.txtYobi8.Name = "txtYobi8";
			this.txtYobi8.Size = new System.Drawing.Size(92, 24);
			this.txtYobi8.TabIndex = 32;
			this.txtYobi8.Visible = false;
			// 
			// txtYobi7
			// 
			this.txtYobi7.Location = new System.Drawing.Point(544, 428);
			this.txtYobi7.MaxLength = 40;
			this.txtYobi7.Name = "txtYobi7";
			this.txtYobi7.Size = new System.Drawing.Size(92, 24);
			this.txtYobi7.TabIndex = 31;
			this.txtYobi7.Visible = false;
			// 
			// txtYobi6
			// 
			this.txtYobi6.Location = new System.Drawing.Point(332, 428);
			this.txtYobi6.MaxLength = 40;
			this.txtYobi6.Name = "txtYobi6";
			this.txtYobi6.Size = new System.Drawing.Size(92, 24);
			this.txtYobi6.TabIndex = 30;
			this.txtYobi6.Visible = false;
			// 
			// txtYobi5
			// 
			this.txtYobi5.Location = new System.Drawing.Point(120, 428);
			this.txtYobi5.MaxLength = 40;
			this.txtYobi5.Name = "txtYobi5";
			this.txtYobi5.Size = new System.Drawing.Size(92, 24);
			this.txtYobi5.TabIndex = 29;
			this.txtYobi5.Visible = false;
			// 
			// txtYobi4
			// 
			this.txtYobi4.Location = new System.Drawing.Point(756, 400);
			this.txtYobi4.MaxLength = 40;
			this.txtYobi4.Name = "txtYobi4";
			this.txtYobi4.Size = new System.Drawing.Size(92, 24);
			this.txtYobi4.TabIndex = 28;
			this.txtYobi4.Visible = false;
			// 
			// txtYobi3
			// 
			this.txtYobi3.Location = new System.Drawing.Point(544, 400);
			this.txtYobi3.MaxLength = 40;
			this.txtYobi3.Name = "txtYobi3";
			this.txtYobi3.Size = new System.Drawing.Size(92, 24);
			this.txtYobi3.TabIndex = 27;
			this.txtYobi3.Visible = false;
			// 
			// txtYobi2
			// 
			this.txtYobi2.Location = new System.Drawing.Point(332, 400);
			this.txtYobi2.MaxLength = 40;
			this.txtYobi2.Name = "txtYobi2";
			this.txtYobi2.Size = new System.Drawing.Size(92, 24);
			this.txtYobi2.TabIndex = 26;
			this.txtYobi2.Visible = false;
			// 
			// txtYobi1
			// 
			this.txtYobi1.Location = new System.Drawing.Point(120, 400);
			this.txtYobi1.MaxLength = 40;
			this.txtYobi1.Name = "txtYobi1";
			this.txtYobi1.Size = new System.Drawing.Size(92, 24);
			this.txtYobi1.TabIndex = 25;
			this.txtYobi1.Visible = false;
			// 
			// lblYobi9
			// 
			this.lblYobi9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi9.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi9.Location = new System.Drawing.Point(4, 456);
			this.lblYobi9.Name = "lblYobi9";
			this.lblYobi9.Size = new System.Drawing.Size(112, 24);
			this.lblYobi9.TabIndex = 72;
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
			this.lblYobi8.Location = new System.Drawing.Point(640, 428);
			this.lblYobi8.Name = "lblYobi8";
			this.lblYobi8.Size = new System.Drawing.Size(112, 24);
			this.lblYobi8.TabIndex = 80;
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
			this.lblYobi7.Location = new System.Drawing.Point(428, 428);
			this.lblYobi7.Name = "lblYobi7";
			this.lblYobi7.Size = new System.Drawing.Size(112, 24);
			this.lblYobi7.TabIndex = 79;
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
			this.lblYobi6.Location = new System.Drawing.Point(216, 428);
			this.lblYobi6.Name = "lblYobi6";
			this.lblYobi6.Size = new System.Drawing.Size(112, 24);
			this.lblYobi6.TabIndex = 76;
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
			this.lblYobi5.Location = new System.Drawing.Point(4, 428);
			this.lblYobi5.Name = "lblYobi5";
			this.lblYobi5.Size = new System.Drawing.Size(112, 24);
			this.lblYobi5.TabIndex = 71;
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
			this.lblYobi4.Location = new System.Drawing.Point(640, 400);
			this.lblYobi4.Name = "lblYobi4";
			this.lblYobi4.Size = new System.Drawing.Size(112, 24);
			this.lblYobi4.TabIndex = 81;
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
			this.lblYobi3.Location = new System.Drawing.Point(428, 400);
			this.lblYobi3.Name = "lblYobi3";
			this.lblYobi3.Size = new System.Drawing.Size(112, 24);
			this.lblYobi3.TabIndex = 78;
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
			this.lblYobi2.Location = new System.Drawing.Point(216, 400);
			this.lblYobi2.Name = "lblYobi2";
			this.lblYobi2.Size = new System.Drawing.Size(112, 24);
			this.lblYobi2.TabIndex = 77;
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
			this.lblYobi1.Location = new System.Drawing.Point(4, 400);
			this.lblYobi1.Name = "lblYobi1";
			this.lblYobi1.Size = new System.Drawing.Size(112, 24);
			this.lblYobi1.TabIndex = 70;
			this.lblYobi1.Text = "予備項目１";
			this.lblYobi1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi1.Visible = false;
			// 
			// btCyusyaku
			// 
			this.btCyusyaku.Location = new System.Drawing.Point(632, 548);
			this.btCyusyaku.Name = "btCyusyaku";
			this.btCyusyaku.Size = new System.Drawing.Size(96, 24);
			this.btCyusyaku.TabIndex = 39;
			this.btCyusyaku.TabStop = false;
			this.btCyusyaku.Text = "注釈登録(&T)";
			this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
			// 
			// lblCyusyaku
			// 
			this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCyusyaku.Location = new System.Drawing.Point(4, 512);
			this.lblCyusyaku.Name = "lblCyusyaku";
			this.lblCyusyaku.Size = new System.Drawing.Size(620, 60);
			this.lblCyusyaku.TabIndex = 74;
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(632, 512);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 36;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削\u3000除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(724, 512);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 37;
			this.btInsert.Text = "登\u3000録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(816, 512);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 38;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// txtIsyoku
			// 
			this.txtIsyoku.Location = new System.Drawing.Point(828, 260);
			this.txtIsyoku.MaxLength = 7;
			this.txtIsyoku.Name = "txtIsyoku";
			this.txtIsyoku.Size = new System.Drawing.Size(64, 24);
			this.txtIsyoku.TabIndex = 11;
			// 
			// txtHasyubi
			// 
			this.txtHasyubi.Location = new System.Drawing.Point(680, 260);
			this.txtHasyubi.MaxLength = 7;
			this.txtHasyubi.Name = "txtHasyubi";
			this.txtHasyubi.Size = new System.Drawing.Size(68, 24);
			this.txtHasyubi.TabIndex = 10;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.Yellow;
			this.label8.Location = new System.Drawing.Point(752, 260);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 24);
			this.label8.TabIndex = 44;
			this.label8.Text = "移 植 日";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label14.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label14.ForeColor = System.Drawing.Color.Yellow;
			this.label14.Location = new System.Drawing.Point(600, 260);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(76, 24);
			this.label14.TabIndex = 43;
			this.label14.Text = "播 種 日";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMotoK
			// 
			this.lblMotoK.Location = new System.Drawing.Point(488, 320);
			this.lblMotoK.Name = "lblMotoK";
			this.lblMotoK.Size = new System.Drawing.Size(44, 20);
			this.lblMotoK.TabIndex = 48;
			this.lblMotoK.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblMotoP
			// 
			this.lblMotoP.Location = new System.Drawing.Point(312, 292);
			this.lblMotoP.Name = "lblMotoP";
			this.lblMotoP.Size = new System.Drawing.Size(44, 20);
			this.lblMotoP.TabIndex = 58;
			this.lblMotoP.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblMotoN
			// 
			this.lblMotoN.Location = new System.Drawing.Point(136, 292);
			this.lblMotoN.Name = "lblMotoN";
			this.lblMotoN.Size = new System.Drawing.Size(44, 20);
			this.lblMotoN.TabIndex = 53;
			this.lblMotoN.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtMotoP
			// 
			this.txtMotoP.Location = new System.Drawing.Point(260, 288);
			this.txtMotoP.MaxLength = 6;
			this.txtMotoP.Name = "txtMotoP";
			this.txtMotoP.Size = new System.Drawing.Size(52, 24);
			this.txtMotoP.TabIndex = 13;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label11.ForeColor = System.Drawing.Color.Yellow;
			this.label11.Location = new System.Drawing.Point(532, 316);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(76, 24);
			this.label11.TabIndex = 52;
			this.label11.Text = "堆肥";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.Yellow;
			this.label7.Location = new System.Drawing.Point(356, 316);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(76, 24);
			this.label7.TabIndex = 51;
			this.label7.Text = "追肥K2O";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Yellow;
			this.label6.Location = new System.Drawing.Point(180, 316);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(76, 24);
			this.label6.TabIndex = 50;
			this.label6.Text = "追肥P2O5";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.Yellow;
			this.label5.Location = new System.Drawing.Point(4, 316);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 24);
			this.label5.TabIndex = 49;
			this.label5.Text = "追肥N";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(356, 288);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 24);
			this.label4.TabIndex = 47;
			this.label4.Text = "基肥K2O";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label9.ForeColor = System.Drawing.Color.Yellow;
			this.label9.Location = new System.Drawing.Point(180, 288);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(76, 24);
			this.label9.TabIndex = 46;
			this.label9.Text = "基肥P2O5";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label10.ForeColor = System.Drawing.Color.Yellow;
			this.label10.Location = new System.Drawing.Point(4, 288);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(76, 24);
			this.label10.TabIndex = 45;
			this.label10.Text = "基肥N";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTsuiN
			// 
			this.lblTsuiN.Location = new System.Drawing.Point(136, 320);
			this.lblTsuiN.Name = "lblTsuiN";
			this.lblTsuiN.Size = new System.Drawing.Size(44, 20);
			this.lblTsuiN.TabIndex = 54;
			this.lblTsuiN.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtTsuiN
			// 
			this.txtTsuiN.Location = new System.Drawing.Point(84, 316);
			this.txtTsuiN.MaxLength = 6;
			this.txtTsuiN.Name = "txtTsuiN";
			this.txtTsuiN.Size = new System.Drawing.Size(52, 24);
			this.txtTsuiN.TabIndex = 15;
			// 
			// lblTsuiP
			// 
			this.lblTsuiP.Location = new System.Drawing.Point(312, 320);
			this.lblTsuiP.Name = "lblTsuiP";
			this.lblTsuiP.Size = new System.Drawing.Size(44, 20);
			this.lblTsuiP.TabIndex = 57;
			this.lblTsuiP.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtTsuiP
			// 
			this.txtTsuiP.Location = new System.Drawing.Point(260, 316);
			this.txtTsuiP.MaxLength = 6;
			this.txtTsuiP.Name = "txtTsuiP";
			this.txtTsuiP.Size = new System.Drawing.Size(52, 24);
			this.txtTsuiP.TabIndex = 16;
			// 
			// lblTsuiK
			// 
			this.lblTsuiK.Location = new System.Drawing.Point(488, 292);
			this.lblTsuiK.Name = "lblTsuiK";
			this.lblTsuiK.Size = new System.Drawing.Size(44, 20);
			this.lblTsuiK.TabIndex = 60;
			this.lblTsuiK.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtTsuiK
			// 
			this.txtTsuiK.Location = new System.Drawing.Point(436, 316);
			this.txtTsuiK.MaxLength = 6;
			this.txtTsuiK.Name = "txtTsuiK";
			this.txtTsuiK.Size = new System.Drawing.Size(52, 24);
			this.txtTsuiK.TabIndex = 17;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label16.ForeColor = System.Drawing.Color.Yellow;
			this.label16.Location = new System.Drawing.Point(596, 344);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(76, 24);
			this.label16.TabIndex = 59;
			this.label16.Text = "本/株";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label17.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label17.ForeColor = System.Drawing.Color.Yellow;
			this.label17.Location = new System.Drawing.Point(356, 344);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(116, 24);
			this.label17.TabIndex = 62;
			this.label17.Text = "面積当たりの株数";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label18.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label18.ForeColor = System.Drawing.Color.Yellow;
			this.label18.Location = new System.Drawing.Point(180, 344);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(76, 24);
			this.label18.TabIndex = 67;
			this.label18.Text = "株間";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label20.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label20.ForeColor = System.Drawing.Color.Yellow;
			this.label20.Location = new System.Drawing.Point(4, 344);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(76, 24);
			this.label20.TabIndex = 65;
			this.label20.Text = "行間(条間)";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblGyo
			// 
			this.lblGyo.Location = new System.Drawing.Point(136, 348);
			this.lblGyo.Name = "lblGyo";
			this.lblGyo.Size = new System.Drawing.Size(44, 20);
			this.lblGyo.TabIndex = 55;
			this.lblGyo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtGyo
			// 
			this.txtGyo.Location = new System.Drawing.Point(84, 344);
			this.txtGyo.MaxLength = 6;
			this.txtGyo.Name = "txtGyo";
			this.txtGyo.Size = new System.Drawing.Size(52, 24);
			this.txtGyo.TabIndex = 19;
			// 
			// lblKabukan
			// 
			this.lblKabukan.Location = new System.Drawing.Point(312, 348);
			this.lblKabukan.Name = "lblKabukan";
			this.lblKabukan.Size = new System.Drawing.Size(44, 20);
			this.lblKabukan.TabIndex = 56;
			this.lblKabukan.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtKabuKan
			// 
			this.txtKabuKan.Location = new System.Drawing.Point(260, 344);
			this.txtKabuKan.MaxLength = 6;
			this.txtKabuKan.Name = "txtKabuKan";
			this.txtKabuKan.Size = new System.Drawing.Size(52, 24);
			this.txtKabuKan.TabIndex = 20;
			// 
			// lblHonsu
			// 
			this.lblHonsu.Location = new System.Drawing.Point(728, 348);
			this.lblHonsu.Name = "lblHonsu";
			this.lblHonsu.Size = new System.Drawing.Size(44, 20);
			this.lblHonsu.TabIndex = 61;
			this.lblHonsu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtHonsu
			// 
			this.txtHonsu.Location = new System.Drawing.Point(676, 344);
			this.txtHonsu.MaxLength = 5;
			this.txtHonsu.Name = "txtHonsu";
			this.txtHonsu.Size = new System.Drawing.Size(52, 24);
			this.txtHonsu.TabIndex = 22;
			// 
			// lblTaihi
			// 
			this.lblTaihi.Location = new System.Drawing.Point(664, 320);
			this.lblTaihi.Name = "lblTaihi";
			this.lblTaihi.Size = new System.Drawing.Size(44, 20);
			this.lblTaihi.TabIndex = 63;
			this.lblTaihi.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtTaihi
			// 
			this.txtTaihi.Location = new System.Drawing.Point(612, 316);
			this.txtTaihi.MaxLength = 6;
			this.txtTaihi.Name = "txtTaihi";
			this.txtTaihi.Size = new System.Drawing.Size(52, 24);
			this.txtTaihi.TabIndex = 18;
			// 
			// lblKabusu
			// 
			this.lblKabusu.Location = new System.Drawing.Point(552, 348);
			this.lblKabusu.Name = "lblKabusu";
			this.lblKabusu.Size = new System.Drawing.Size(40, 20);
			this.lblKabusu.TabIndex = 64;
			this.lblKabusu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtKabusu
			// 
			this.txtKabusu.Location = new System.Drawing.Point(476, 344);
			this.txtKabusu.MaxLength = 6;
			this.txtKabusu.Name = "txtKabusu";
			this.txtKabusu.Size = new System.Drawing.Size(52, 24);
			this.txtKabusu.TabIndex = 21;
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label26.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label26.ForeColor = System.Drawing.Color.Yellow;
			this.label26.Location = new System.Drawing.Point(180, 372);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(76, 24);
			this.label26.TabIndex = 68;
			this.label26.Text = "一区面積";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label27
			// 
			this.label27.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label27.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label27.ForeColor = System.Drawing.Color.Yellow;
			this.label27.Location = new System.Drawing.Point(4, 372);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(112, 24);
			this.label27.TabIndex = 66;
			this.label27.Text = "反復数(区制)";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtHanpuku
			// 
			this.txtHanpuku.Location = new System.Drawing.Point(120, 372);
			this.txtHanpuku.MaxLength = 2;
			this.txtHanpuku.Name = "txtHanpuku";
			this.txtHanpuku.Size = new System.Drawing.Size(52, 24);
			this.txtHanpuku.TabIndex = 23;
			// 
			// lblMenseki
			// 
			this.lblMenseki.Location = new System.Drawing.Point(312, 376);
			this.lblMenseki.Name = "lblMenseki";
			this.lblMenseki.Size = new System.Drawing.Size(40, 20);
			this.lblMenseki.TabIndex = 69;
			this.lblMenseki.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtMenseki
			// 
			this.txtMenseki.Location = new System.Drawing.Point(260, 372);
			this.txtMenseki.MaxLength = 6;
			this.txtMenseki.Name = "txtMenseki";
			this.txtMenseki.Size = new System.Drawing.Size(52, 24);
			this.txtMenseki.TabIndex = 24;
			// 
			// txtMotoN
			// 
			this.txtMotoN.Location = new System.Drawing.Point(84, 288);
			this.txtMotoN.MaxLength = 6;
			this.txtMotoN.Name = "txtMotoN";
			this.txtMotoN.Size = new System.Drawing.Size(52, 24);
			this.txtMotoN.TabIndex = 12;
			// 
			// txtMotoK
			// 
			this.txtMotoK.Location = new System.Drawing.Point(436, 288);
			this.txtMotoK.MaxLength = 6;
			this.txtMotoK.Name = "txtMotoK";
			this.txtMotoK.Size = new System.Drawing.Size(52, 24);
			this.txtMotoK.TabIndex = 14;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(528, 348);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(32, 20);
			this.label12.TabIndex = 82;
			this.label12.Text = "株/";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cboNae
			// 
			this.cboNae.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboNae.LeaveCheck = true;
			this.cboNae.Location = new System.Drawing.Point(548, 232);
			this.cboNae.Name = "cboNae";
			this.cboNae.Size = new System.Drawing.Size(152, 24);
			this.cboNae.SQL = null;
			this.cboNae.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(472, 232);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 24);
			this.label3.TabIndex = 87;
			this.label3.Text = "苗の種類";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboSakuki
			// 
			this.cboSakuki.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboSakuki.LeaveCheck = true;
			this.cboSakuki.Location = new System.Drawing.Point(308, 232);
			this.cboSakuki.Name = "cboSakuki";
			this.cboSakuki.Size = new System.Drawing.Size(156, 24);
			this.cboSakuki.SQL = null;
			this.cboSakuki.TabIndex = 6;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label13.ForeColor = System.Drawing.Color.Yellow;
			this.label13.Location = new System.Drawing.Point(248, 232);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(56, 24);
			this.label13.TabIndex = 86;
			this.label13.Text = "作 期";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboSehiCode
			// 
			this.cboSehiCode.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboSehiCode.LeaveCheck = true;
			this.cboSehiCode.Location = new System.Drawing.Point(392, 260);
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
			this.label37.Location = new System.Drawing.Point(312, 260);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(76, 24);
			this.label37.TabIndex = 91;
			this.label37.Text = "施肥水準";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboIsyoku
			// 
			this.cboIsyoku.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboIsyoku.LeaveCheck = true;
			this.cboIsyoku.Location = new System.Drawing.Point(84, 260);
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
			this.label36.Location = new System.Drawing.Point(4, 260);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(76, 24);
			this.label36.TabIndex = 90;
			this.label36.Text = "移 植 法";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btLoad
			// 
			this.btLoad.Location = new System.Drawing.Point(724, 36);
			this.btLoad.Name = "btLoad";
			this.btLoad.Size = new System.Drawing.Size(176, 24);
			this.btLoad.TabIndex = 43;
			this.btLoad.TabStop = false;
			this.btLoad.Text = "奨決データの抽出";
			this.btLoad.Visible = false;
			this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
			// 
			// cboTahata
			// 
			this.cboTahata.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboTahata.LeaveCheck = true;
			this.cboTahata.Location = new System.Drawing.Point(84, 232);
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
			this.label40.Location = new System.Drawing.Point(4, 232);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(76, 24);
			this.label40.TabIndex = 184;
			this.label40.Text = "田畑の別";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkKakusu
			// 
			this.chkKakusu.Location = new System.Drawing.Point(512, 40);
			this.chkKakusu.Name = "chkKakusu";
			this.chkKakusu.Size = new System.Drawing.Size(204, 20);
			this.chkKakusu.TabIndex = 44;
			this.chkKakusu.Text = "入力されていない項目を隠す";
			this.chkKakusu.CheckedChanged += new System.EventHandler(this.chkKakusu_CheckedChanged);
			// 
			// txtChimei
			// 
			this.txtChimei.Location = new System.Drawing.Point(372, 204);
			this.txtChimei.MaxLength = 10;
			this.txtChimei.Name = "txtChimei";
			this.txtChimei.Size = new System.Drawing.Size(216, 24);
			this.txtChimei.TabIndex = 2;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label15.ForeColor = System.Drawing.Color.Yellow;
			this.label15.Location = new System.Drawing.Point(292, 204);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(76, 24);
			this.label15.TabIndex = 189;
			this.label15.Text = "市区町村";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboKenmei
			// 
			this.cboKenmei.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.cboKenmei.LeaveCheck = true;
			this.cboKenmei.Location = new System.Drawing.Point(84, 204);
			this.cboKenmei.Name = "cboKenmei";
			this.cboKenmei.Size = new System.Drawing.Size(200, 24);
			this.cboKenmei.SQL = null;
			this.cboKenmei.TabIndex = 1;
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label21.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label21.ForeColor = System.Drawing.Color.Yellow;
			this.label21.Location = new System.Drawing.Point(4, 204);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(76, 24);
			this.label21.TabIndex = 188;
			this.label21.Text = "県\u3000名";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmKousyuGen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(906, 576);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btClose,
																		  this.txtChimei,
																		  this.label15,
																		  this.cboKenmei,
																		  this.label21,
																		  this.chkKakusu,
																		  this.cboTahata,
																		  this.label40,
																		  this.btLoad,
																		  this.cboSehiCode,
																		  this.label37,
																		  this.cboIsyoku,
																		  this.label36,
																		  this.cboNae,
																		  this.label3,
																		  this.cboSakuki,
																		  this.label13,
																		  this.txtMotoK,
																		  this.txtMotoN,
																		  this.lblMenseki,
																		  this.txtMenseki,
																		  this.txtHanpuku,
																		  this.label26,
																		  this.label27,
																		  this.lblKabusu,
																		  this.txtKabusu,
																		  this.lblTaihi,
																		  this.txtTaihi,
																		  this.lblHonsu,
																		  this.txtHonsu,
																		  this.lblKabukan,
																		  this.txtKabuKan,
																		  this.lblGyo,
																		  this.txtGyo,
																		  this.label16,
																		  this.label17,
																		  this.label18,
																		  this.label20,
																		  this.lblTsuiK,
																		  this.txtTsuiK,
																		  this.lblTsuiP,
																		  this.txtTsuiP,
																		  this.lblTsuiN,
																		  this.txtTsuiN,
																		  this.label11,
																		  this.label7,
																		  this.label6,
																		  this.label5,
																		  this.label4,
																		  this.label9,
																		  this.label10,
																		  this.lblMotoK,
																		  this.lblMotoP,
																		  this.lblMotoN,
																		  this.txtMotoP,
																		  this.txtIsyoku,
																		  this.txtHasyubi,
																		  this.label8,
																		  this.label14,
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
																		  this.chkHeikin,
																		  this.txtShiken,
																		  this.label2,
																		  this.lblHeikin,
																		  this.lblSubTitle,
																		  this.btChgHyo,
																		  this.btTani,
																		  this.flxIchiran,
																		  this.label12});
			this.Name = "frmKousyuGen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "現地調査　耕種概要";
			this.Load += new System.EventHandler(this.frmKousyuSyo_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region コントロールイベント（Load, Click 等）
		#region フォーム Load
		/// <summary>
		/// フォーム Load イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// フォーム起動時の処理を行います。
		/// </remarks>
		private void frmKousyuSyo_Load(object sender, System.EventArgs e) 
		{
			// 管理コードが0,1以外なら、登録系のボタンを無効にする
			switch (ineConfig.kanriCode)
			{
				case "0" :
				case "1" :
					break;
				default :
					// Only the registration buttons are disabled. The grid, the table switch
					// button and the hide-empty checkbox stay usable, so other management codes
					// can still browse.
					btTani.Enabled    = false;
					btDelete.Enabled  = false;
					btInsert.Enabled  = false;
					btNew.Enabled     = false;
					btCyusyaku.Enabled= false;
					break;
			}
			// 県名コンボを初期化する
			SQL  = "SELECT kenCode, kenMei FROM todoufuken WHERE del_flag = false ORDER BY kenCode" ;
			cboKenmei.setItem(oraCn, SQL);
			cboTahata.setItemKbn(oraCn, ineKubun.tahataCode);
			cboSakuki.setItemKbn(oraCn, ineKubun.sakukiCode);
			cboNae.setItemKbn(oraCn, ineKubun.byosyuCode);
			cboIsyoku.setItemKbn(oraCn, ineKubun.isyokuCode);
			cboSehiCode.setItemKbn(oraCn, ineKubun.sehiCode);
			// 単位を取得し予備項目を設定する
			// 予備項目名称はあるものでチェックし、選択表示のcboomboで表示しているので
			// flxに追加する。関連情報を追加する
			if (setTani())
			{
				// 一覧を表示する
				setIchiran();
				// 注釈を表示する
				setCyusyaku();
				// タイトルをセットする
				this.setTitle();
			}
		}
		#endregion
		#region 単位登録ボタン Click
		/// <summary>
		/// 単位登録ボタン Click イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 単位登録ボタンを押下したときの処理
		/// </remarks>
		private void btTani_Click(object sender, System.EventArgs e) 
		{
			// 耕種OP単位登録に表グループを渡して、結果を表グループに入れる
			frmKousyuGenTani frmTyoseiTani_f = new frmKousyuGenTani(oraCn, ineConfig, hyoGroup);
			// ShowDialog blocks until the unit dialog closes. setTani then rebuilds the units and
			// the spare columns, and the list is refilled only if that succeeds, because the
			// column layout has just been reset.
			frmTyoseiTani_f.ShowDialog();
			// 予備項目を表示する
			if (this.setTani()) this.setIchiran();
		}
		#endregion
		#region 単位を取得し予備項目を設定する Touple
		/// <summary>
		/// 単位を取得し予備項目を設定する
		/// </summary>
		/// <remarks>
		/// 単位を取得し予備項目を設定する
		/// 予備項目名称はあるものでチェックし、選択表示のcboomboで登録している項目は
		/// flxに追加する。関連情報を追加する
		/// </remarks>
		private bool setTani()
		{
			// Local ineKubun instance, named the same as its type, used only to turn unit codes
			// into display names for the unit labels.
			ineKubun   ineKubun = new ineKubun(oraCn);
			// 作期 苗の種類 等をコードから名称に変更するメソッド
			yobiCel = new int[10];
			// Resets the grid to its 26 designer columns so spare columns added by an earlier call
			// are dropped before setYobiMei adds them again; yobiCel is renewed just above for the
			// same reason.
			flxIchiran.Cols.Count = 26;
			// 単位登録の有無を確認する
			SQL  = "SELECT ineCode";
			// First query only checks whether a unit row exists for this ineCode and hyoGroup. A
			// failed query returns false without closing the form.
			SQL += "  FROM genchiKousyuTani";
			SQL  = SQL + " WHERE ineCode  = '" + ineConfig.ineCode + "'";
			SQL  = SQL + "   AND hyoGroup = '" + hyoGroup + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			if (!sqlRet) return false;
			if (!oraCn.DR.HasRows)
			{//表グループを登録して、okだったら、次の画面へ
				// No unit row yet: the form is dimmed to half opacity while the unit registration
				// dialog runs modally, then restored.
				base.Opacity = 0.5;
				frmKousyuGenTani frmKousyuGenTani_f = new frmKousyuGenTani(oraCn, ineConfig, hyoGroup);
				frmKousyuGenTani_f.ShowDialog();
				base.Opacity = 1;
			}

			// Second query reads the unit row, which may have just been created by the dialog
			// above.
			SQL  = "SELECT ineCode, motogoeN, motogoeP,  motogoeK, tsuihiN, ";
			SQL += "       tsuihiP, tsuihiK,  taihi,     gyoukan,  kabukan, ";
			SQL += "       kabusu,  hitokabu, ikumenseki,";
			SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			SQL += "  FROM genchiKousyuTani";
			SQL  = SQL + " WHERE ineCode  = '" + ineConfig.ineCode + "'";
			SQL  = SQL + "   AND hyoGroup = '" + hyoGroup + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			OdbcDataReader Ret_Dr = oraCn.DR;
			// If the query fails or there is still no unit row, for example because the dialog was
			// cancelled, the form closes and false tells callers to skip loading the list and
			// notes.
			if (!sqlRet || !Ret_Dr.HasRows)
			{
				base.Close();
				return false;
			}
			// Only the first matching row is read.
			Ret_Dr.Read();
			motogoeN    = Ret_Dr["motogoeN"].ToString();
			motogoeP    = Ret_Dr["motogoeP"].ToString();
			motogoeK    = Ret_Dr["motogoeK"].ToString();
			tsuihiN     = Ret_Dr["tsuihiN"].ToString();
			tsuihiP     = Ret_Dr["tsuihiP"].ToString();
			tsuihiK     = Ret_Dr["tsuihiK"].ToString();
			taihi       = Ret_Dr["taihi"].ToString();
			gyoukan     = Ret_Dr["gyoukan"].ToString();
			kabukan     = Ret_Dr["kabukan"].ToString();
			kabusu      = Ret_Dr["kabusu"].ToString();
			hitokabu    = Ret_Dr["hitokabu"].ToString();
			ikumenseki  = Ret_Dr["ikumenseki"].ToString();
			// Calls run in slot order 1 to 10, and each named slot takes over the current last
			// column, so spare columns appear in slot order. Example: names only in slots 1 and 3
			// put slot 1 in column 25 and slot 3 in column 26, and remarks go in column 27.
			this.setYobiMei(Ret_Dr["yobimei01"].ToString(), lblYobi1, txtYobi1);
			this.setYobiMei(Ret_Dr["yobimei02"].ToString(), lblYobi2, txtYobi2);
			this.setYobiMei(Ret_Dr["yobimei03"].ToString(), lblYobi3, txtYobi3);
			this.setYobiMei(Ret_Dr["yobimei04"].ToString(), lblYobi4, txtYobi4);
			this.setYobiMei(Ret_Dr["yobimei05"].ToString(), lblYobi5, txtYobi5);
			this.setYobiMei(Ret_Dr["yobimei06"].ToString(), lblYobi6, txtYobi6);
			this.setYobiMei(Ret_Dr["yobimei07"].ToString(), lblYobi7, txtYobi7);
			this.setYobiMei(Ret_Dr["yobimei08"].ToString(), lblYobi8, txtYobi8);
			this.setYobiMei(Ret_Dr["yobimei09"].ToString(), lblYobi9, txtYobi9);
			this.setYobiMei(Ret_Dr["yobimei10"].ToString(), lblYobi10, txtYobi10);
			// Whatever column is last after the spare items is headed as remarks. With no spare
			// names this is column 25; setIchiran also writes bikou into the last column.
			flxIchiran[0, flxIchiran.Cols.Count - 1] = "備考";

			// Fertilizer and compost units use the omosaCode category, spacing uses nagasaCode,
			// hills per area and plot area use mensekiCode, and plants per hill uses taniEtcCode.
			lblMotoN.Text   = ineKubun.getCode(ineKubun.omosaCode,   motogoeN);
			lblMotoP.Text   = ineKubun.getCode(ineKubun.omosaCode,   motogoeP);
			lblMotoK.Text   = ineKubun.getCode(ineKubun.omosaCode,   motogoeK);
			lblTsuiN.Text   = ineKubun.getCode(ineKubun.omosaCode,   tsuihiN);
			lblTsuiP.Text   = ineKubun.getCode(ineKubun.omosaCode,   tsuihiP);
			lblTsuiK.Text   = ineKubun.getCode(ineKubun.omosaCode,   tsuihiK);
			lblTaihi.Text   = ineKubun.getCode(ineKubun.omosaCode, taihi);
			lblGyo.Text     = ineKubun.getCode(ineKubun.nagasaCode, gyoukan);
			lblKabukan.Text = ineKubun.getCode(ineKubun.nagasaCode, kabukan);
			lblKabusu.Text  = ineKubun.getCode(ineKubun.mensekiCode, kabusu);
			lblHonsu.Text   = ineKubun.getCode(ineKubun.taniEtcCode, hitokabu);
			lblMenseki.Text = ineKubun.getCode(ineKubun.mensekiCode, ikumenseki);
			// 県名とかをチェックのため非表示列対応
			flxIchiran.Cols[0].Width = 0;
			flxIchiran.Cols[1].Width = 0;
			// Together with the designer's merge on column 2 and the Free merge mode, neighbouring
			// rows with the same city or year display as one cell. setIchiran sorts by kenCode,
			// chimei and nen, so equal values end up next to each other.
			flxIchiran.Cols[3].AllowMerging = true;
			flxIchiran.Cols[4].AllowMerging = true;
			return true;
		}
		/// <summary>
		/// A non-empty name shows the label and text box and appends one grid column. An empty name
		/// hides both and leaves the slot's yobiCel entry at 0, so setIchiran skips that slot.
		/// </summary>
		private void setYobiMei(string yobiMei, System.Windows.Forms.Label lblYobi, winIneDB.usTextJpn txtYobi)
		{
			if (!yobiMei.Equals(""))
			{
				lblYobi.Text = yobiMei;
				// The new column becomes the last one. The spare header goes into the column
				// before it (Count-2), which was the previous last column. Example: 26 columns
				// grow to 27, and the spare item takes column 25.
				flxIchiran.Cols.Add();
				flxIchiran.Cols[flxIchiran.Cols.Count-1].TextAlign      = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				flxIchiran.Cols[flxIchiran.Cols.Count-1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				flxIchiran[0, flxIchiran.Cols.Count-2] = lblYobi.Text;
				// The number taken from the label's name is used as a 1-based slot, so it must be
				// in 1..10 or the array write below throws.
				int    Get_Num = System.Convert.ToInt32(isCheck.getNumber(lblYobi.Name));
				yobiCel[Get_Num-1] = flxIchiran.Cols.Count - 2;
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
		#region 平均を入力したチェックボックス CheckedChanged
		/// <summary>
		/// 平均を入力したチェックボックス CheckedChanged イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 平均を入力したチェックボックスのCheckedChanged時の処理
		/// </remarks>
		private void chkHeikin_CheckedChanged(object sender, System.EventArgs e) 
		{
			// Average rows are keyed by an A-numbered nen instead of a year, so the year box is
			// disabled while the box is checked.
			if (chkHeikin.Checked)
			{
				txtShiken.Enabled = false;
			}
			else
			{
				txtShiken.Enabled = true;
			}
		}
		#endregion
		#region 平均を入力したチェックボックス KeyDown
		/// <summary>
		/// 平均を入力したチェックボックス KeyDown イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 平均を入力したチェックボックスのKeyDown時の処理
		/// </remarks>
		private void chkHeikin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// SHIFT-Returnキーが押された場合
			if(e.Shift && e.KeyCode == Keys.Return)
			{
				// Shift+Return moves focus to the previous control and Return to the next one,
				// wrapping at the ends. Handled keeps the key from reaching the checkbox.
				this.SelectNextControl(chkHeikin, false, true, true, true);
				e.Handled = true; //イベントを処理済みにする
			}
				// Returnキーが押されたとき
			else if(e.KeyCode == Keys.Return)
			{
				this.SelectNextControl(chkHeikin, true, true, true, true);
				e.Handled = true; //イベントを処理済みにする
			}
		}
		#endregion
		#region 登録ボタン Click
		/// <summary>
		/// 登録ボタン Click イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 登録ボタンを押下したときの処理
		/// </remarks>
		private void btInsert_Click(object sender, System.EventArgs e) 
		{
			DialogResult result;
			string       strIchibanNo;
			string       sTahata, sSakuki, sNae, sIsyoku, sSehiCode;
			// 必須項目チェック
			sTahata   = cboTahata.getCode();
			sSakuki   = cboSakuki.getCode();
			sNae      = cboNae.getCode();
			sIsyoku   = cboIsyoku.getCode();
			sSehiCode = cboSehiCode.getCode();
			if (sTahata.Equals(""))   sTahata   = "0";
			if (sSakuki.Equals(""))   sSakuki   = "0";
			if (sNae.Equals(""))      sNae      = "0";
			if (sIsyoku.Equals(""))   sIsyoku   = "0";
			if (sSehiCode.Equals("")) sSehiCode = "0";
			// Checks stop at the first missing item and focus it. The year is required only when
			// average is unchecked and the checkbox is enabled; setData disables it for a loaded
			// row, so this check is skipped when updating.
			if (cboKenmei.cbo.SelectedIndex < 0)
			{
				errMsg("県名を選択してください。","未入力");
				cboKenmei.Focus();
				return;
			}
			else if (txtChimei.Text.Equals(""))
			{
				errMsg("市区町村を入力してください。","未入力");
				txtChimei.Focus();
				return;
			}
			else if (txtShiken.Text.Equals("") && !chkHeikin.Checked && chkHeikin.Enabled)
			{
				errMsg("試験年次を入力してください。","未入力");
				txtShiken.Focus();
				return;
			}
			
			// 平均をチェックしていればＡ**、登録されていなければ、表全体からＭＡＸ値を取る。＋１して３けたで登録
			// 平均のチェックボックスがチェックされているときに実行する
			if(chkHeikin.Checked)
			{
				// ラベルに年次番号が登録されているかどうか。そうであればそれを使う
				if(lblHeikin.Text.Equals(""))
				{
					// 年次表示
					SQL  = "SELECT COALESCE(MAX(nen), 'A000') AS ikuseiNen";
					// Finds the highest A-numbered nen for this exact key; COALESCE turns no match
					// into A000. MAX compares strings, which matches numeric order because the
					// digits are always three wide.
					SQL += "  FROM genchiKousyu";
					SQL  = SQL + " WHERE ineCode     = '" + ineConfig.ineCode + "'";
					SQL  = SQL + "   AND hyoGroup    = '" + hyoGroup + "'";
					SQL  = SQL + "   AND kenCode     = '" + cboKenmei.getCode() + "'";
					SQL  = SQL + "   AND chimei      = '" + sqlEsc(txtChimei.Text) + "'";
					SQL += "   AND nen         LIKE 'A%'";
					SQL  = SQL + "   AND tahataCode  = '" + sTahata + "'";
					SQL  = SQL + "   AND sakukiCode  = '" + sSakuki + "'";
					SQL  = SQL + "   AND byousyuCode = '" + sNae + "'";
					SQL  = SQL + "   AND isyokuCode  = '" + sIsyoku + "'";
					SQL  = SQL + "   AND sehi        = '" + sSehiCode + "'";
					SQL += "   AND del_flag = false";
					sqlRet = oraCn.Select(SQL);
					if (!sqlRet) return;
					// データの年次取得
					if (oraCn.DR.HasRows)
					{
						oraCn.DR.Read();
						// Example: A007 gives "007", then 8, then "008", then A008. No earlier
						// average row gives A000, which becomes A001. A999 gives 1000, and only
						// its last three digits are kept, so the result is A000.
						strIchibanNo = oraCn.DR["ikuseiNen"].ToString().Substring(1, 3);
						strIchibanNo = System.Convert.ToInt32(strIchibanNo) + 1 + "";
						strIchibanNo = "00" + strIchibanNo;
						strIchibanNo = strIchibanNo.Substring(strIchibanNo.Length - 3, 3);
						strIchibanNo = "A" + strIchibanNo;
					}
					else
					{
						strIchibanNo = "A001";
					}
				}
				else
				{
					// For a loaded average row, lblHeikin already holds its nen, so the existing
					// number is kept.
					strIchibanNo = lblHeikin.Text;
				}
			}
			else if(txtShiken.Text.Equals(""))
			{
				// Year left empty without average: a loaded row's nen, which setData also puts in
				// lblHeikin, is used as the key.
				strIchibanNo = lblHeikin.Text;
			}
			else
			{
				strIchibanNo = txtShiken.Text;
			}

			// New entry: refuse a row whose full key, made of prefecture, city, nen and the five
			// codes, already exists and is not marked deleted.
			if (flxRow == 0)
			{// 新規登録のときの処理
				// 重複チェック
				SQL  = "SELECT ineCode";
				SQL += "  FROM genchiKousyu";
				SQL  = SQL + " WHERE ineCode     = '" + ineConfig.ineCode + "'";
				SQL  = SQL + "   AND hyoGroup    = '" + hyoGroup + "'";
				SQL  = SQL + "   AND kenCode     = '" + cboKenmei.getCode() + "'";
				SQL  = SQL + "   AND chimei      = '" + sqlEsc(txtChimei.Text) + "'";
				SQL  = SQL + "   AND nen         = '" + sqlEsc(strIchibanNo) + "'";
				SQL  = SQL + "   AND tahataCode  = '" + sTahata + "'";
				SQL  = SQL + "   AND sakukiCode  = '" + sSakuki + "'";
				SQL  = SQL + "   AND byousyuCode = '" + sNae + "'";
				SQL  = SQL + "   AND isyokuCode  = '" + sIsyoku + "'";
				SQL  = SQL + "   AND sehi        = '" + sSehiCode + "'";
				SQL += "   AND del_flag = false";
				sqlRet = oraCn.Select(SQL);
				if (!sqlRet) return;
				// データの年次取得
				if (oraCn.DR.HasRows)
				{
					errMsg("県名、市区町村、試験年次、田畑、作期、苗の種類、移植法、施肥水準\n"
						+  "で項目が重複するデータが既に存在しています。"
						,"重複");
					return;
				}
				// 新規登録の確認
				result = System.Windows.Forms.MessageBox.Show("新規登録します。よろしいですか？", "確認",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// Choosing No leaves every input as entered.
				if (result == DialogResult.No) return;
			}
			else
			{// 更新のときの処理
				result = System.Windows.Forms.MessageBox.Show("データの更新をします。よろしいですか？", "確認",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No) return;
				// Old key codes are read from grid columns 5-9 of the loaded row. They are needed
				// to find the stored row that this update replaces.
				string Old_tahataCode  = isCheck.getCode(flxIchiran[flxRow,  5].ToString());
				string Old_sakukiCode  = isCheck.getCode(flxIchiran[flxRow,  6].ToString());
				string Old_byousyuCode = isCheck.getCode(flxIchiran[flxRow,  7].ToString());
				string Old_isyokuCode  = isCheck.getCode(flxIchiran[flxRow,  8].ToString());
				string Old_sehi        = isCheck.getCode(flxIchiran[flxRow,  9].ToString());
				// The duplicate check runs only if some key part changed. Otherwise the row being
				// replaced would match itself and block the update. The prefecture, city and year
				// boxes are disabled during an update, but the five combos can still change.
				if (!flxIchiran[flxRow, 0].ToString().Equals(strIchibanNo)
					|| !flxIchiran[flxRow, 1].ToString().Equals(cboKenmei.getCode())
					|| !flxIchiran[flxRow, 3].ToString().Equals(txtChimei.Text)
					|| !Old_tahataCode.Equals(cboTahata.getCode())
					|| !Old_sakukiCode.Equals(cboSakuki.getCode())
					|| !Old_byousyuCode.Equals(cboNae.getCode())
					|| !Old_isyokuCode.Equals(cboIsyoku.getCode())
					|| !Old_sehi.Equals(cboSehiCode.getCode()))
				{
					// 重複チェック
					SQL  = "SELECT ineCode";
					SQL += "  FROM genchiKousyu";
					SQL  = SQL + " WHERE ineCode     = '" + ineConfig.ineCode + "'";
					SQL  = SQL + "   AND hyoGroup    = '" + hyoGroup + "'";
					SQL  = SQL + "   AND kenCode     = '" + cboKenmei.getCode() + "'";
					SQL  = SQL + "   AND chimei      = '" + sqlEsc(txtChimei.Text) + "'";
					SQL  = SQL + "   AND nen         = '" + sqlEsc(strIchibanNo) + "'";
					SQL  = SQL + "   AND tahataCode  = '" + sTahata + "'";
					SQL  = SQL + "   AND sakukiCode  = '" + sSakuki + "'";
					SQL  = SQL + "   AND byousyuCode = '" + sNae + "'";
					SQL  = SQL + "   AND isyokuCode  = '" + sIsyoku + "'";
					SQL  = SQL + "   AND sehi        = '" + sSehiCode + "'";
					SQL += "   AND del_flag = false";
					sqlRet = oraCn.Select(SQL);
					if (!sqlRet) return;
					// データの年次取得
					if (oraCn.DR.HasRows)
					{
						errMsg("県名、市区町村、試験年次、田畑、作期、苗の種類、移植法、施肥水準\n"
							+  "で項目が重複するデータが既に存在しています。"
							, "重複");
						return;
					}
				}
				// Empty old codes become "0" only after the comparison above, matching how the
				// keys were stored on insert.
				if (Old_tahataCode.Equals("")) Old_tahataCode = "0";
				if (Old_sakukiCode.Equals("")) Old_sakukiCode = "0";
				if (Old_byousyuCode.Equals("")) Old_byousyuCode = "0";
				if (Old_isyokuCode.Equals("")) Old_isyokuCode = "0";
				if (Old_sehi.Equals("")) Old_sehi = "0";
				// An update is this delete followed by the insert below, so the insert has to
				// write every column. PgConnect.Execute only marks the row with del_flag.
				SQL  = "DELETE ";
				SQL += "  FROM genchiKousyu";
				SQL  = SQL + " WHERE ineCode     = '" + ineConfig.ineCode + "'";
				SQL  = SQL + "   AND hyoGroup    = '" + hyoGroup + "'";
				SQL  = SQL + "   AND kenCode     = '" + sqlEsc(flxIchiran[flxRow, 1]) + "'";
				SQL  = SQL + "   AND chimei      = '" + sqlEsc(flxIchiran[flxRow, 3]) + "'";
				SQL  = SQL + "   AND nen         = '" + sqlEsc(flxIchiran[flxRow, 0]) + "'";
				SQL  = SQL + "   AND tahataCode  = '" + Old_tahataCode + "'";
				SQL  = SQL + "   AND sakukiCode  = '" + Old_sakukiCode + "'";
				SQL  = SQL + "   AND byousyuCode = '" + Old_byousyuCode + "'";
				SQL  = SQL + "   AND isyokuCode  = '" + Old_isyokuCode + "'";
				SQL  = SQL + "   AND sehi        = '" + Old_sehi + "'";
				// Second argument is passed to PgConnect.Execute only on this update path. A
				// negative count stops before the insert.
				sqlCount = oraCn.Execute(SQL, true);
				if (sqlCount < 0) return;
			}
			// The same INSERT serves both new entries and updates; the key goes in the first ten
			// columns.
			SQL  = "INSERT INTO genchiKousyu (";
			SQL += "                ineCode,    hyoGroup,    nen,        kenCode,    chimei,";
			SQL += "                tahataCode, sakukiCode, byousyuCode, isyokuCode, sehi,";
			SQL += "                hasyubi,    isyokubi,    motogoeN,   motogoeP,   motogoeK,";
			SQL += "                tsuihiN,    tsuihiP,     tsuihiK,    taihi,      gyoukan,";
			SQL += "                kabukan,    kabusu,      hitokabu,   hanpukusu,  ikumenseki,";
			SQL += "                yobi01,     yobi02,      yobi03,     yobi04,     yobi05,";
			SQL += "                yobi06,     yobi07,      yobi08,     yobi09,     yobi10, bikou)";
			SQL += "              VALUES (";
			SQL  = SQL + "                  '" + ineConfig.ineCode + "',";
			SQL  = SQL + "                  '" + hyoGroup + "',";
			SQL  = SQL + "                  '" + sqlEsc(strIchibanNo) + "',";
			SQL  = SQL + "                  '" + cboKenmei.getCode() + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtChimei.Text) + "',";
			SQL  = SQL + "                  '" + sTahata + "',";
			SQL  = SQL + "                  '" + sSakuki + "',";
			SQL  = SQL + "                  '" + sNae + "',";
			SQL  = SQL + "                  '" + sIsyoku + "',";
			SQL  = SQL + "                  '" + sSehiCode + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtHasyubi.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtIsyoku.Text) + "',";
			// Numeric fields pass through isCheck.COALESCE_NULL and are inserted without quotes.
			// Date and text fields are quoted and escaped.
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtMotoN.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtMotoP.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtMotoK.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtTsuiN.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtTsuiP.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtTsuiK.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtTaihi.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtGyo.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtKabuKan.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtKabusu.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtHonsu.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtHanpuku.Text) + ",";
			SQL  = SQL + "                  " + isCheck.COALESCE_NULL(txtMenseki.Text) + ",";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi1.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi2.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi3.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi4.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi5.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi6.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi7.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi8.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi9.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtYobi10.Text) + "',";
			SQL  = SQL + "                  '" + sqlEsc(txtBikou.Text) + "')";
			sqlCount = oraCn.Execute(SQL);
			// On a count below 1 the method returns before the list refresh and reset, so the
			// inputs remain on screen.
			if (sqlCount < 1) return;
			// 一覧表示
			this.setIchiran();
			// フォーム・オブジェクトのリセット
			cboKenmei.Enabled     = true;
			// The form is reset for the next entry. The five combos and the spacing, hill count,
			// plants per hill, repeat count and plot area boxes are not cleared, unlike
			// setDataClear, so they carry over.
			txtChimei.Enabled     = true;
			txtShiken.Enabled     = true;
			chkHeikin.Enabled     = true;
			if (!txtShiken.Text.Equals(""))
			{
				// The year is bumped for consecutive entry: 2004 becomes 2005. An empty year, as
				// for an average row, is left alone.
				txtShiken.Text = (System.Convert.ToInt32(txtShiken.Text) + 1) + "";
			}
			lblHeikin.Text       = "";
			// Back to 0 so the next save is treated as a new entry.
			flxRow               = 0;
			txtHasyubi.Text       = "";
			txtIsyoku.Text        = "";
			txtMotoN.Text         = "";
			txtMotoP.Text         = "";
			txtMotoK.Text         = "";
			txtTsuiN.Text         = "";
			txtTsuiP.Text         = "";
			txtTsuiK.Text         = "";
			txtTaihi.Text         = "";
			txtYobi1.Text        = "";
			txtYobi2.Text        = "";
			txtYobi3.Text        = "";
			txtYobi4.Text        = "";
			txtYobi5.Text        = "";
			txtYobi6.Text        = "";
			txtYobi7.Text        = "";
			txtYobi8.Text        = "";
			txtYobi9.Text        = "";
			txtYobi10.Text        = "";
			txtBikou.Text         = "";
			cboKenmei.Focus();
		}
		#endregion
		#region 一覧を表示する
		/// <summary>
		/// 一覧を表示する
		/// </summary>
		private void setIchiran()
		{
			// ineKubun and lData are created but not used by the statements that follow.
			ineKubun     ineKubun     = new ineKubun(oraCn);
			ineHinsyuData lData       = new ineHinsyuData(oraCn);
			int             seq;
			// 一覧をクリアする
			flxIchiran.Rows.Count = 1;
			SQL  = "SELECT ineCode,    hyoGroup,     nen,         kenCode,";
			SQL += "       kenmei,     chimei, ";
			SQL += "       tahataCode, sakukiCode,   byousyuCode, isyokuCode, sehi,";
			SQL += "       hasyubi,    isyokubi,     motogoeN,    motogoeP,   motogoeK,";
			SQL += "       tsuihiN,    tsuihiP,      tsuihiK,     taihi,      gyoukan,";
			SQL += "       kabukan,    kabusu,       hitokabu,    hanpukusu,  ikumenseki,";
			SQL += "       yobi01,     yobi02,       yobi03,      yobi04,     yobi05,";
			SQL += "       yobi06,     yobi07,       yobi08,      yobi09,     yobi10, bikou";
			// Reads from v_genchiKousyu because it supplies kenmei for column 2, which
			// genchiKousyu itself does not provide.
			SQL += "  FROM v_genchiKousyu";
			SQL  = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
			SQL  = SQL + "   AND hyoGroup   = '" + hyoGroup + "'";
			// Sort order puts equal prefecture, city and year values next to each other for cell
			// merging.
			SQL += " ORDER BY  kenCode, chimei, nen, tahataCode, sakukiCode, byousyuCode, isyokuCode, sehi";
			sqlRet = oraCn.Select(SQL);
			if (!sqlRet) return;
			OdbcDataReader Ret_Dr = oraCn.DR;

			seq = 0;
			while(Ret_Dr.Read())
			{
				flxIchiran.Rows.Add();
				seq ++;
				// Column 0 keeps the raw nen as a key. Column 4 shows it formatted through
				// checkDate.setDateAvg.
				flxIchiran[seq, 0] = Ret_Dr["nen"].ToString();
				flxIchiran[seq, 1] = Ret_Dr["kenCode"].ToString();
				flxIchiran[seq, 2] = Ret_Dr["kenmei"].ToString();
				flxIchiran[seq, 3] = Ret_Dr["chimei"].ToString();
				flxIchiran[seq, 4] = checkDate.setDateAvg(Ret_Dr["nen"].ToString());
				flxIchiran[seq, 5] = Ret_Dr["tahataCode"].ToString();
				flxIchiran[seq, 6] = Ret_Dr["sakukiCode"].ToString();
				flxIchiran[seq, 7] = Ret_Dr["byousyuCode"].ToString();
				flxIchiran[seq, 8] = Ret_Dr["isyokuCode"].ToString();
				flxIchiran[seq, 9] = Ret_Dr["sehi"].ToString();
				flxIchiran[seq, 10] = checkDate.getMMDD(Ret_Dr["hasyubi"].ToString());
				flxIchiran[seq, 11] = checkDate.getMMDD(Ret_Dr["isyokubi"].ToString());
				flxIchiran[seq, 12] = Ret_Dr["motogoeN"].ToString();
				flxIchiran[seq, 13] = Ret_Dr["motogoeP"].ToString();
				flxIchiran[seq, 14] = Ret_Dr["motogoeK"].ToString();
				flxIchiran[seq, 15] = Ret_Dr["tsuihiN"].ToString();
				flxIchiran[seq, 16] = Ret_Dr["tsuihiP"].ToString();
				flxIchiran[seq, 17] = Ret_Dr["tsuihiK"].ToString();
				flxIchiran[seq, 18] = Ret_Dr["taihi"].ToString();
				flxIchiran[seq, 19] = Ret_Dr["gyoukan"].ToString();
				flxIchiran[seq, 20] = Ret_Dr["kabukan"].ToString();
				flxIchiran[seq, 21] = Ret_Dr["kabusu"].ToString();
				flxIchiran[seq, 22] = Ret_Dr["hitokabu"].ToString();
				flxIchiran[seq, 23] = Ret_Dr["hanpukusu"].ToString();
				flxIchiran[seq, 24] = Ret_Dr["ikumenseki"].ToString();
				// A slot with no name has yobiCel 0 and its value is not shown. The slot number
				// maps to yobi01..yobi10 by position.
				if(yobiCel[0] != 0) flxIchiran[seq, yobiCel[0]] = Ret_Dr["yobi01"].ToString();
				if(yobiCel[1] != 0) flxIchiran[seq, yobiCel[1]] = Ret_Dr["yobi02"].ToString();
				if(yobiCel[2] != 0) flxIchiran[seq, yobiCel[2]] = Ret_Dr["yobi03"].ToString();
				if(yobiCel[3] != 0) flxIchiran[seq, yobiCel[3]] = Ret_Dr["yobi04"].ToString();
				if(yobiCel[4] != 0) flxIchiran[seq, yobiCel[4]] = Ret_Dr["yobi05"].ToString();
				if(yobiCel[5] != 0) flxIchiran[seq, yobiCel[5]] = Ret_Dr["yobi06"].ToString();
				if(yobiCel[6] != 0) flxIchiran[seq, yobiCel[6]] = Ret_Dr["yobi07"].ToString();
				if(yobiCel[7] != 0) flxIchiran[seq, yobiCel[7]] = Ret_Dr["yobi08"].ToString();
				if(yobiCel[8] != 0) flxIchiran[seq, yobiCel[8]] = Ret_Dr["yobi09"].ToString();
				if(yobiCel[9] != 0) flxIchiran[seq, yobiCel[9]] = Ret_Dr["yobi10"].ToString();
				// Remarks always go in the last column, wherever the spare columns ended.
				flxIchiran[seq, flxIchiran.Cols.Count-1] = Ret_Dr["bikou"].ToString();
			}
			// Runs after filling because hiding depends on whether each column has any data.
			flxKakusu();
			// Selects the header cell so no data row starts out selected.
			flxIchiran.Select(0, 0);
		}
		#endregion
		#region 一覧行 DoubleClick
		/// <summary>
		/// 一覧行 DoubleClick イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 一覧行のDoubleClick時の処理を行います。
		/// </remarks>
		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			// Clears first so nothing from a previously loaded row remains if setData finds no
			// record.
			setDataClear();
			setData();
		}
		#endregion
		#region 一覧行 KeyDown
		/// <summary>
		/// 一覧行 KeyDown イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">KeyEventArgs</param>
		/// <remarks>
		/// 一覧行のKeyDown時の処理を行います。
		/// Return以外は無効
		/// </remarks>
		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Other keys fall through to the grid's default handling.
			if (e.KeyCode == Keys.Return) 
			{
				setDataClear();
				setData();
			}
		}
		#endregion
		#region 指定された1件のデータを取得する
		/// <summary>
		/// 指定された1件のデータを取得する
		/// </summary>
		/// <remarks>
		/// 指定された1件のデータを取得する
		/// </remarks>
		private void setData()
		{
			// Row 0 is the header; with no selection nothing is loaded.
			if (flxIchiran.Row < 1) return;
			// Key codes are taken from the grid and mapped from empty to "0" in the same way as on
			// insert.
			string Get_Tahata = isCheck.getCode(flxIchiran[flxIchiran.Row,  5].ToString());
			string Get_Sakuki = isCheck.getCode(flxIchiran[flxIchiran.Row,  6].ToString());
			string Get_Byosyu = isCheck.getCode(flxIchiran[flxIchiran.Row,  7].ToString());
			string Get_Isyoku = isCheck.getCode(flxIchiran[flxIchiran.Row,  8].ToString());
			string Get_Sehi   = isCheck.getCode(flxIchiran[flxIchiran.Row,  9].ToString());
			if (Get_Tahata.Equals("")) Get_Tahata = "0";
			if (Get_Sakuki.Equals("")) Get_Sakuki = "0";
			if (Get_Byosyu.Equals("")) Get_Byosyu = "0";
			if (Get_Isyoku.Equals("")) Get_Isyoku = "0";
			if (Get_Sehi.Equals("")) Get_Sehi = "0";
			SQL  = "SELECT ineCode,    hyoGroup,   nen,         kenCode,    chimei,";
			SQL += "       tahataCode, sakukiCode, byousyuCode, isyokuCode, sehi,";
			SQL += "       hasyubi,    isyokubi,   motogoeN,    motogoeP,   motogoeK,";
			SQL += "       tsuihiN,    tsuihiP,    tsuihiK,     taihi,      gyoukan,";
			SQL += "       kabukan,    kabusu,     hitokabu,    hanpukusu,  ikumenseki,";
			SQL += "       yobi01,     yobi02,     yobi03,      yobi04,     yobi05,";
			SQL += "       yobi06,     yobi07,     yobi08,      yobi09,     yobi10, bikou";
			SQL += "  FROM genchiKousyu g";
			SQL  = SQL + " WHERE ineCode   = '" + ineConfig.ineCode + "'";
			SQL  = SQL + "   AND hyoGroup  = '" + hyoGroup + "'";
			// nen, kenCode and chimei come from grid columns 0, 1 and 3. Column 0 holds the raw
			// nen, not the formatted text shown in column 4.
			SQL  = SQL + "   AND nen       = '" + sqlEsc(flxIchiran[flxIchiran.Row, 0]) + "'";
			SQL  = SQL + "   AND kenCode   = '" + sqlEsc(flxIchiran[flxIchiran.Row, 1]) + "'";
			SQL  = SQL + "   AND chimei    = '" + sqlEsc(flxIchiran[flxIchiran.Row, 3]) + "'";
			SQL  = SQL + "   AND tahataCode  = '" + Get_Tahata + "'";
			SQL  = SQL + "   AND sakukiCode  = '" + Get_Sakuki + "'";
			SQL  = SQL + "   AND byousyuCode = '" + Get_Byosyu + "'";
			SQL  = SQL + "   AND isyokuCode  = '" + Get_Isyoku + "'";
			SQL  = SQL + "   AND sehi        = '" + Get_Sehi + "'";
			SQL += "   AND g.del_flag = false";
			sqlRet = oraCn.Select(SQL);
			if (!sqlRet || !oraCn.DR.HasRows) return;
			oraCn.DR.Read();
			cboKenmei.setCode(oraCn.DR["kenCode"].ToString());
			txtChimei.Text        = oraCn.DR["chimei"].ToString();
			// nen starting with A marks an average row: the checkbox is ticked and the number is
			// kept in lblHeikin. Otherwise the year goes to the year box and to lblHeikin, so
			// btInsert still has the key if the box is later cleared.
			if (oraCn.DR["nen"].ToString().Substring(0, 1).Equals("A"))
			{
				chkHeikin.Checked = true;
				lblHeikin.Text    = oraCn.DR["nen"].ToString();
			}
			else
			{
				txtShiken.Text    = oraCn.DR["nen"].ToString();
				lblHeikin.Text    = oraCn.DR["nen"].ToString();
			}
			cboTahata.setCode(oraCn.DR["tahataCode"].ToString());
			cboSakuki.setCode(oraCn.DR["sakukiCode"].ToString());
			cboNae.setCode(oraCn.DR["byousyuCode"].ToString());
			cboIsyoku.setCode(oraCn.DR["isyokuCode"].ToString());
			cboSehiCode.setCode(oraCn.DR["sehi"].ToString());
			txtHasyubi.Text       = oraCn.DR["hasyubi"].ToString();
			txtIsyoku.Text        = oraCn.DR["isyokubi"].ToString();
			txtMotoN.Text         = oraCn.DR["motogoeN"].ToString();
			txtMotoP.Text         = oraCn.DR["motogoeP"].ToString();
			txtMotoK.Text         = oraCn.DR["motogoeK"].ToString();
			txtTsuiN.Text         = oraCn.DR["tsuihiN"].ToString();
			txtTsuiP.Text         = oraCn.DR["tsuihiP"].ToString();
			txtTsuiK.Text         = oraCn.DR["tsuihiK"].ToString();
			txtTaihi.Text         = oraCn.DR["taihi"].ToString();
			txtGyo.Text           = oraCn.DR["gyoukan"].ToString();
			txtKabuKan.Text       = oraCn.DR["kabukan"].ToString();
			txtKabusu.Text        = oraCn.DR["kabusu"].ToString();
			txtHonsu.Text         = oraCn.DR["hitokabu"].ToString();
			txtHanpuku.Text       = oraCn.DR["hanpukusu"].ToString();
			txtMenseki.Text       = oraCn.DR["ikumenseki"].ToString();
			txtYobi1.Text        = oraCn.DR["yobi01"].ToString();
			txtYobi2.Text        = oraCn.DR["yobi02"].ToString();
			txtYobi3.Text        = oraCn.DR["yobi03"].ToString();
			txtYobi4.Text        = oraCn.DR["yobi04"].ToString();
			txtYobi5.Text        = oraCn.DR["yobi05"].ToString();
			txtYobi6.Text        = oraCn.DR["yobi06"].ToString();
			txtYobi7.Text        = oraCn.DR["yobi07"].ToString();
			txtYobi8.Text        = oraCn.DR["yobi08"].ToString();
			txtYobi9.Text        = oraCn.DR["yobi09"].ToString();
			txtYobi10.Text        = oraCn.DR["yobi10"].ToString();
			txtBikou.Text        = oraCn.DR["bikou"].ToString();
			// Recording the row switches btInsert to update mode. Prefecture, city, year and the
			// average box are locked, so only the five code combos can change the key.
			flxRow                = flxIchiran.Row;
			cboKenmei.Enabled     = false;
			txtChimei.Enabled     = false;
			txtShiken.Enabled     = false;
			chkHeikin.Enabled     = false;
			txtHasyubi.Focus();
		}
		#endregion
		#region データをクリアにする
		/// <summary>
		/// データをクリアにする
		/// </summary>
		/// <remarks>
		/// データをクリアにする
		/// </remarks>
		private void setDataClear()
		{
			// Returns the form to new-entry state: key fields unlocked, flxRow 0 and every input
			// emptied, including the fields that btInsert keeps.
			cboKenmei.Enabled     = true;
			txtChimei.Enabled     = true;
			txtShiken.Enabled     = true;
			chkHeikin.Enabled     = true;
			cboKenmei.setCode("");
			txtChimei.Text        = "";
			txtShiken.Text        = "";
			chkHeikin.Checked     = false;
			lblHeikin.Text        = "";
			flxRow                = 0;
			cboTahata.Text         = "";
			cboSakuki.Text         = "";
			cboNae.Text            = "";
			cboIsyoku.Text         = "";
			cboSehiCode.Text       = "";
			txtHasyubi.Text       = "";
			txtIsyoku.Text        = "";
			txtMotoN.Text         = "";
			txtMotoP.Text         = "";
			txtMotoK.Text         = "";
			txtTsuiN.Text         = "";
			txtTsuiP.Text         = "";
			txtTsuiK.Text         = "";
			txtTaihi.Text         = "";
			txtGyo.Text           = "";
			txtKabuKan.Text       = "";
			txtHonsu.Text         = "";
			txtKabusu.Text        = "";
			txtHanpuku.Text       = "";
			txtMenseki.Text       = "";
			txtYobi1.Text        = "";
			txtYobi2.Text        = "";
			txtYobi3.Text        = "";
			txtYobi4.Text        = "";
			txtYobi5.Text        = "";
			txtYobi6.Text        = "";
			txtYobi7.Text        = "";
			txtYobi8.Text        = "";
			txtYobi9.Text        = "";
			txtYobi10.Text        = "";
			txtBikou.Text         = "";
		}
		#endregion
		#region クリアボタン Click
		/// <summary>
		/// クリアボタン Click イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// クリアボタンを押下したときの処理
		/// </remarks>
		private void btNew_Click(object sender, System.EventArgs e) 
		{
			// Clears the inputs only; the grid and database are untouched.
			setDataClear();
		}
		#endregion
		#region 削除ボタン Click
		/// <summary>
		/// 削除ボタン Click イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 削除ボタンを押下したときの処理
		/// </remarks>
		private void btDelete_Click(object sender, System.EventArgs e) 
		{
			// Key codes come from the row in flxRow, the one last loaded by setData, not from the
			// grid's current selection.
			string Get_Tahata = isCheck.getCode(flxIchiran[flxRow,  5].ToString());
			string Get_Sakuki = isCheck.getCode(flxIchiran[flxRow,  6].ToString());
			string Get_Byosyu = isCheck.getCode(flxIchiran[flxRow,  7].ToString());
			string Get_Isyoku = isCheck.getCode(flxIchiran[flxRow,  8].ToString());
			string Get_Sehi   = isCheck.getCode(flxIchiran[flxRow,  9].ToString());
			if (Get_Tahata.Equals("")) Get_Tahata = "0";
			if (Get_Sakuki.Equals("")) Get_Sakuki = "0";
			if (Get_Byosyu.Equals("")) Get_Byosyu = "0";
			if (Get_Isyoku.Equals("")) Get_Isyoku = "0";
			if (Get_Sehi.Equals("")) Get_Sehi = "0";

			// No only cancels; the inputs stay loaded.
			msgRet = System.Windows.Forms.MessageBox.Show("データの削除をします。よろしいですか？", "確認",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (msgRet == DialogResult.No) return;

			SQL  = "DELETE FROM genchiKousyu";
			SQL  = SQL + " WHERE ineCode     = '" + ineConfig.ineCode + "'";
			SQL  = SQL + "   AND hyoGroup    = '" + hyoGroup + "'";
			SQL  = SQL + "   AND kenCode     = '" + sqlEsc(flxIchiran[flxRow, 1]) + "'";
			SQL  = SQL + "   AND chimei      = '" + sqlEsc(flxIchiran[flxRow, 3]) + "'";
			SQL  = SQL + "   AND nen         = '" + sqlEsc(flxIchiran[flxRow, 0]) + "'";
			SQL  = SQL + "   AND tahataCode  = '" + Get_Tahata + "'";
			SQL  = SQL + "   AND sakukiCode  = '" + Get_Sakuki + "'";
			SQL  = SQL + "   AND byousyuCode = '" + Get_Byosyu + "'";
			SQL  = SQL + "   AND isyokuCode  = '" + Get_Isyoku + "'";
			SQL  = SQL + "   AND sehi        = '" + Get_Sehi + "'";
			// PgConnect.Execute marks the row with del_flag and keeps a history copy. The list is
			// reloaded and the form cleared whatever the statement returns.
			sqlCount = oraCn.Execute(SQL);
			setIchiran();
			setDataClear();
		}
		#endregion
		#region 注釈登録ボタン Click
		/// <summary>
		/// 注釈登録ボタン Click イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 注釈登録ボタンを押下したときの処理
		/// </remarks>
		private void btCyusyaku_Click(object sender, System.EventArgs e) 
		{
			// 注釈登録（文書種類）へ飛ぶ。
			frmCyusyaku f = new frmCyusyaku(oraCn, ineConfig, hyoCode, hyoGroup);
			// Modal, so the notes are read again only after the dialog closes.
			f.ShowDialog();
			// その後注釈内容を取得しなおして、HyoujiLabelに代入
			this.setCyusyaku();
		}
		#endregion
		#region 注釈・凡例を取得する
		/// <summary>
		/// 注釈・凡例を取得する
		/// </summary>
		/// <remarks>
		/// ineDBのbunsyoから注釈（文書種類=B1xxx）を表示する
		/// </remarks>
		private void setCyusyaku()
		{
			// The label is emptied first, so a failed query or no notes leaves it blank.
			lblCyusyaku.Text = "";
			SQL  = "SELECT k.item, b.bunsyo";
			SQL += "  FROM bunsyo b,";
			SQL += "       kubun  k";
			SQL  = SQL + " WHERE b.ineCode    =    '" + ineConfig.ineCode + "'";
			// The literal matches the hyoCode constant. Only B1 document codes that have a
			// matching entry in kubun category C002 are shown.
			SQL += "   AND b.hyoCode    =    '0038'";
			SQL  = SQL + "   AND b.hyoGroup   =    '" + hyoGroup + "'";
			SQL += "   AND b.bunSyocode LIKE 'B1%'";
			SQL += "   AND k.kubun      =    'C002'";
			SQL += "   AND b.bunSyocode =    k.code";
			SQL += "   AND b.del_flag = false";
			SQL += "   AND k.del_flag = false";
			SQL += " ORDER BY bunSyono";
			sqlRet = oraCn.Select(SQL);
			if (!sqlRet || !oraCn.DR.HasRows) return;
			while (oraCn.DR.Read())
			{
				// Each note adds two lines: the kubun item name, then the note text, in bunSyono
				// order.
				lblCyusyaku.Text += oraCn.DR["item"].ToString() + "\n";
				lblCyusyaku.Text += oraCn.DR["bunsyo"].ToString() + "\n";
			}
		}
		#endregion
		#region 表切替ボタン Click
		/// <summary>
		/// 表切替ボタン Click イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 表切替ボタンを押下したときの処理
		/// </remarks>
		private void btChgHyo_Click(object sender, System.EventArgs e) 
		{
			// Modal title dialog; its chosen group replaces hyoGroup, which every later query and
			// dialog in this form uses.
			frmTitle frmTitle_f = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			frmTitle_f.ShowDialog();
			hyoGroup = frmTitle_f.getHyoGroup();

			// The title is set before setTani, so it shows the new group even if setTani then
			// closes the form.
			setTitle();

			// 単位を取得し予備項目を設定する
			if (setTani())
			{
				// 一覧を表示する
				setIchiran();
				// Clears any row loaded under the previous group, since its flxRow and key no
				// longer match the refreshed grid.
				setDataClear();
				// 注釈を表示する
				setCyusyaku();
			}
		}
		#endregion
		#region タイトルをセットする
		/// <summary>
		/// タイトルをセットする
		/// </summary>
		/// <remarks>
		/// タイトルをセットする
		/// </remarks>
		private void setTitle()
		{
			// Fixed prefix followed by the text frmTitle.setTitle returns for the current hyoCode
			// and hyoGroup.
			lblSubTitle.Text = "現地調査　耕種概要　";
			frmTitle     frmTitle     = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			lblSubTitle.Text += frmTitle.setTitle();
		}
		#endregion

		private void btLoad_Click(object sender, System.EventArgs e)
		{
			// The button is hidden in the designer. When it is used, the list is refilled after
			// the dialog closes.
			frmSyouketsuLoad frmSyouketsu = new frmSyouketsuLoad(oraCn, ineConfig, hyoGroup, hyoCode);
			frmSyouketsu.ShowDialog();
			// 一覧を表示する
			setIchiran();
		}
		#region 入力されていない項目を隠す
		/// <summary>
		/// 入力されていない項目を隠す
		/// </summary>
		/// <remarks>
		/// 入力されていない項目を隠す
		/// </remarks>
		private void flxKakusu()
		{
			// Columns 0-3 are never touched here: 0 and 1 are already at width 0, and 2 and 3 stay
			// visible. Unchecking shows every column from 4 on again.
			if (!chkKakusu.Checked)
			{
				for (int i = 4; i < flxIchiran.Cols.Count; i ++)
				{
					flxIchiran.Cols[i].Visible = true;
				}
			}
			else
			{
				for (int i = 4; i < flxIchiran.Cols.Count; i ++)
				{
					switch (i)
					{
						// The field type column (5) is always hidden while the box is checked,
						// whatever it contains.
						case 5 :
							flxIchiran.Cols[i].Visible = false;
							break;
						default :
							bool Check_Flg = false;   // 入力されていればtrue
							// A column stays visible if any data row has a non-null, non-empty
							// value. With no data rows, every column from 4 on except none is
							// kept, so all of them hide.
							for (int j = 1; j < flxIchiran.Rows.Count; j ++)
							{
								if (flxIchiran[j, i] != null && !flxIchiran[j, i].ToString().Equals(""))
								{
									Check_Flg = true;
									break;
								}
							}
							flxIchiran.Cols[i].Visible = Check_Flg;
							break;
					}
				}
			}
		}
		#endregion
		#region 入力されていない項目を隠すチェックボックス CheckedChanged
		/// <summary>
		/// 入力されていない項目を隠すチェックボックス CheckedChanged イベント
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>
		/// 入力されていない項目を隠すチェックボックス CheckedChanged イベント
		/// </remarks>
		private void chkKakusu_CheckedChanged(object sender, System.EventArgs e)
		{
			// Applies the new setting to the rows already in the grid; setIchiran applies it again
			// after each reload.
			flxKakusu();
		}
		#endregion
		#endregion
	}
}

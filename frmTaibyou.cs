/*
 * Provides a Windows Forms screen for entering disease-resistance survey rows in the taibyousei
 * table, one row per variety, survey site and trial year within the current table group
 * (hyoGroup). On load, setTani reads the group's unit settings from taibyouseitani. It resets the
 * grid to its 14 base columns, adds one column for each named spare item and records their
 * positions in yobiCel. setIchiran then fills the grid from v_taibyousei using those positions, so
 * setTani must run before it whenever the group or units change. Choosing a grid row runs setData,
 * which loads the row and locks its key fields; btInsert_Click then inserts a new row or replaces
 * the locked one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using C1.Win.C1FlexGrid;

namespace winIneDB
{
    /// <summary>定型調査 - 耐病性</summary>
    public class frmTaibyou : usFrmSubBase
    {
        /// <summary>表コード</summary>
        private const string hyoCode = "0017";
        /// <summary>予備項目の配置されたセルの位置</summary>
        private int[] yobiCel;

        /// <summary>
        /// Read-only list grid; columns 0 to 2 are set to zero width in Load and hold the row key
        /// (ikuseiNen, hikakuCode, cyousachi), which setData reads back.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.Button btChgHyo;
        private System.Windows.Forms.Button btTani;
        /// <summary>
        /// When checked, the row is a combined-judgment row whose ikuseiNen key starts with "S"
        /// instead of a trial year.
        /// </summary>
        private System.Windows.Forms.CheckBox chkHeikin;
        private usTextMMDD txtSyusui;
        private usCboHinsyu cboHinsyu;
        private usTextYYYY txtShiken;
        private usComboBox cboCyousa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Never shown; it stores the ikuseiNen key of the row loaded by setData or an existing
        /// combined key, and btInsert_Click and btDelete_Click read it.
        /// </summary>
        private System.Windows.Forms.Label lblHeikin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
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
        private System.Windows.Forms.Button btCyusyaku;
        private System.Windows.Forms.Label lblCyusyaku;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btInsert;
        private System.Windows.Forms.Button btNew;
        private System.Windows.Forms.Label lblImochi;
        private System.Windows.Forms.Button btSuitei;
        private System.Windows.Forms.Label label9;
        private usComboBox cboTaibyousei;
        private System.Windows.Forms.Label lblTeido;
        private usComboBox cboHantei;
        private usTextNumber txtShisu;
        private usTextNumber txtTeido;
        private usCboHinsyu cboShisuHin;
        private System.Windows.Forms.Label lblSyusui;
        private System.Windows.Forms.Label lblHatsubyo;
        private System.Windows.Forms.Label lblShisu;
        private System.Windows.Forms.Label label5;
        private usTextNumber txtRitsu;
        private System.Windows.Forms.Button btExcelOut;
        private System.Windows.Forms.Button btExcelIn;
        private System.Windows.Forms.Button btWebPreview;
        private System.Windows.Forms.Button btKakudai;
        private System.Windows.Forms.CheckBox chkKakusu;
        private System.ComponentModel.IContainer components;

        /// <summary>発病程度の区分</summary>
        private string teido = "";
        /// <summary>判定の区分</summary>
        private string hantei = "";
        /// <summary>表グループ</summary>
        private string hyoGroup = "01";

        /// <summary>
        /// 定型調査画面「定型調査 - 耐病性」クラスのインスタンスを生成
        /// </summary>
        /// <param name="oraCn">DB接続クラス</param>
        /// <param name="ineConfig">品種登録ツール用構成クラス</param>
        public frmTaibyou(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
        {
            // Builds the controls; data loading waits for the Load event because it needs oraCn
            // and ineConfig from the base class.
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose, not from the finalizer path,
            // following the usual designer pattern.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// ColumnInfo starts the grid at 14 columns; setTani resets to that same count before
        /// adding spare-item columns, and the last column ends up as the remarks column.
        /// </summary>
        private void InitializeComponent()
        {
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.btChgHyo = new System.Windows.Forms.Button();
            this.btTani = new System.Windows.Forms.Button();
            this.chkHeikin = new System.Windows.Forms.CheckBox();
            this.txtSyusui = new usTextMMDD();
            this.lblSyusui = new System.Windows.Forms.Label();
            this.cboHinsyu = new usCboHinsyu();
            this.txtShiken = new usTextYYYY();
            this.cboCyousa = new usComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHeikin = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboTaibyousei = new usComboBox();
            this.lblHatsubyo = new System.Windows.Forms.Label();
            this.cboShisuHin = new usCboHinsyu();
            this.label6 = new System.Windows.Forms.Label();
            this.lblShisu = new System.Windows.Forms.Label();
            this.cboHantei = new usComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBikou = new usTextJpn();
            this.label19 = new System.Windows.Forms.Label();
            this.txtYobi10 = new usTextJpn();
            this.lblYobi10 = new System.Windows.Forms.Label();
            this.txtYobi9 = new usTextJpn();
            this.txtYobi8 = new usTextJpn();
            this.txtYobi7 = new usTextJpn();
            this.txtYobi6 = new usTextJpn();
            this.txtYobi5 = new usTextJpn();
            this.txtYobi4 = new usTextJpn();
            this.txtYobi3 = new usTextJpn();
            this.txtYobi2 = new usTextJpn();
            this.txtYobi1 = new usTextJpn();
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
            this.txtShisu = new usTextNumber();
            this.lblImochi = new System.Windows.Forms.Label();
            this.btSuitei = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTeido = new usTextNumber();
            this.lblTeido = new System.Windows.Forms.Label();
            this.txtRitsu = new usTextNumber();
            this.label5 = new System.Windows.Forms.Label();
            this.btExcelOut = new System.Windows.Forms.Button();
            this.btExcelIn = new System.Windows.Forms.Button();
            this.btWebPreview = new System.Windows.Forms.Button();
            this.btKakudai = new System.Windows.Forms.Button();
            this.chkKakusu = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(816, 612);
            this.btClose.TabIndex = 30;
            this.btClose.Visible = true;
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
            this.flxIchiran.ColumnInfo = "14,7,0,0,0,85,Columns:0{Width:4;}\t1{Width:4;}\t2{Width:4;TextAlignFixed:CenterCenter;}\t3{Width:91;Caption:\"調査地\";TextAlignFixed:CenterCenter;}\t4{Width:164;Caption:\"品種名\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t5{Width:73;}\t6{Width:65;Caption:\"試験年次\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Width:50;Caption:\"出穂期\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t8{Width:60;Caption:\"発病程度\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Width:60;Caption:\"発病指数\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t10{Width:122;Caption:\"発病指数 比較品種\";TextAlignFixed:CenterCenter;}\t11{Width:57;Caption:\"発病率\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t12{Width:68;Caption:\"判定\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t13{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this.flxIchiran.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.Location = new System.Drawing.Point(4, 92);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxIchiran.Size = new System.Drawing.Size(896, 232);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Control;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxIchiran.TabIndex = 0;
            this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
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
            this.chkHeikin.Location = new System.Drawing.Point(780, 360);
            this.chkHeikin.Name = "chkHeikin";
            this.chkHeikin.Size = new System.Drawing.Size(120, 20);
            this.chkHeikin.TabIndex = 5;
            this.chkHeikin.Text = "総合判定を入力する";
            this.chkHeikin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkHeikin_KeyDown);
            this.chkHeikin.CheckedChanged += new System.EventHandler(this.chkHeikin_CheckedChanged);
            // 
            // txtSyusui
            // 
            this.txtSyusui.Location = new System.Drawing.Point(84, 384);
            this.txtSyusui.MaxLength = 5;
            this.txtSyusui.Name = "txtSyusui";
            this.txtSyusui.Size = new System.Drawing.Size(68, 24);
            this.txtSyusui.TabIndex = 7;
            // 
            // lblSyusui
            // 
            this.lblSyusui.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblSyusui.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSyusui.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSyusui.ForeColor = System.Drawing.Color.Yellow;
            this.lblSyusui.Location = new System.Drawing.Point(4, 384);
            this.lblSyusui.Name = "lblSyusui";
            this.lblSyusui.Size = new System.Drawing.Size(76, 24);
            this.lblSyusui.TabIndex = 34;
            this.lblSyusui.Text = "出 穂 期";
            this.lblSyusui.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboHinsyu
            // 
            this.cboHinsyu.hinsyu = "";
            this.cboHinsyu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboHinsyu.ineCode = "";
            this.cboHinsyu.Location = new System.Drawing.Point(84, 356);
            this.cboHinsyu.Name = "cboHinsyu";
            this.cboHinsyu.Size = new System.Drawing.Size(512, 24);
            this.cboHinsyu.TabIndex = 3;
            this.cboHinsyu.Tag = "";
            this.cboHinsyu.Validating += new System.ComponentModel.CancelEventHandler(this.cboHinsyu_Validating);
            // 
            // txtShiken
            // 
            this.txtShiken.Location = new System.Drawing.Point(680, 356);
            this.txtShiken.MaxLength = 4;
            this.txtShiken.Name = "txtShiken";
            this.txtShiken.Size = new System.Drawing.Size(100, 24);
            this.txtShiken.TabIndex = 4;
            // 
            // cboCyousa
            // 
            this.cboCyousa.LeaveCheck = true;
            this.cboCyousa.Location = new System.Drawing.Point(120, 328);
            this.cboCyousa.Name = "cboCyousa";
            this.cboCyousa.Size = new System.Drawing.Size(372, 24);
            this.cboCyousa.SQL = null;
            this.cboCyousa.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(4, 356);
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
            this.label2.Location = new System.Drawing.Point(600, 356);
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
            this.label1.Location = new System.Drawing.Point(4, 328);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 28;
            this.label1.Text = "調 査 地";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeikin
            // 
            this.lblHeikin.Location = new System.Drawing.Point(820, 356);
            this.lblHeikin.Name = "lblHeikin";
            this.lblHeikin.Size = new System.Drawing.Size(40, 20);
            this.lblHeikin.TabIndex = 6;
            this.lblHeikin.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(4, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 24);
            this.label4.TabIndex = 31;
            this.label4.Text = "耐病性区分";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboTaibyousei
            // 
            this.cboTaibyousei.LeaveCheck = true;
            this.cboTaibyousei.Location = new System.Drawing.Point(100, 64);
            this.cboTaibyousei.Name = "cboTaibyousei";
            this.cboTaibyousei.Size = new System.Drawing.Size(264, 24);
            this.cboTaibyousei.SQL = null;
            this.cboTaibyousei.TabIndex = 1;
            // 
            // lblHatsubyo
            // 
            this.lblHatsubyo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHatsubyo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHatsubyo.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHatsubyo.ForeColor = System.Drawing.Color.Yellow;
            this.lblHatsubyo.Location = new System.Drawing.Point(160, 384);
            this.lblHatsubyo.Name = "lblHatsubyo";
            this.lblHatsubyo.Size = new System.Drawing.Size(76, 24);
            this.lblHatsubyo.TabIndex = 35;
            this.lblHatsubyo.Text = "発病程度";
            this.lblHatsubyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboShisuHin
            // 
            this.cboShisuHin.hinsyu = "";
            this.cboShisuHin.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboShisuHin.ineCode = "";
            this.cboShisuHin.Location = new System.Drawing.Point(284, 412);
            this.cboShisuHin.Name = "cboShisuHin";
            this.cboShisuHin.Size = new System.Drawing.Size(512, 24);
            this.cboShisuHin.TabIndex = 10;
            this.cboShisuHin.Tag = "";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.Yellow;
            this.label6.Location = new System.Drawing.Point(136, 412);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 24);
            this.label6.TabIndex = 37;
            this.label6.Text = "発病指数 品種名";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShisu
            // 
            this.lblShisu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblShisu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblShisu.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShisu.ForeColor = System.Drawing.Color.Yellow;
            this.lblShisu.Location = new System.Drawing.Point(4, 412);
            this.lblShisu.Name = "lblShisu";
            this.lblShisu.Size = new System.Drawing.Size(76, 24);
            this.lblShisu.TabIndex = 36;
            this.lblShisu.Text = "発病指数";
            this.lblShisu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboHantei
            // 
            this.cboHantei.LeaveCheck = true;
            this.cboHantei.Location = new System.Drawing.Point(216, 440);
            this.cboHantei.Name = "cboHantei";
            this.cboHantei.Size = new System.Drawing.Size(192, 24);
            this.cboHantei.SQL = null;
            this.cboHantei.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.Yellow;
            this.label8.Location = new System.Drawing.Point(136, 440);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 24);
            this.label8.TabIndex = 38;
            this.label8.Text = "判\u3000定";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBikou
            // 
            this.txtBikou.Location = new System.Drawing.Point(120, 552);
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
            this.label19.Location = new System.Drawing.Point(4, 552);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 24);
            this.label19.TabIndex = 49;
            this.label19.Text = "備\u3000\u3000考";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtYobi10
            // 
            this.txtYobi10.Location = new System.Drawing.Point(332, 524);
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
            this.lblYobi10.Location = new System.Drawing.Point(216, 524);
            this.lblYobi10.Name = "lblYobi10";
            this.lblYobi10.Size = new System.Drawing.Size(112, 24);
            this.lblYobi10.TabIndex = 48;
            this.lblYobi10.Text = "予備項目10";
            this.lblYobi10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYobi10.Visible = false;
            // 
            // txtYobi9
            // 
            this.txtYobi9.Location = new System.Drawing.Point(120, 524);
            this.txtYobi9.MaxLength = 40;
            this.txtYobi9.Name = "txtYobi9";
            this.txtYobi9.Size = new System.Drawing.Size(92, 24);
            this.txtYobi9.TabIndex = 23;
            this.txtYobi9.Visible = false;
            // 
            // txtYobi8
            // 
            this.txtYobi8.Location = new System.Drawing.Point(756, 496);
            this.txtYobi8.MaxLength = 40;
            this.txtYobi8.Name = "txtYobi8";
            this.txtYobi8.Size = new System.Drawing.Size(92, 24);
            this.txtYobi8.TabIndex = 22;
            this.txtYobi8.Visible = false;
            // 
            // txtYobi7
            // 
            this.txtYobi7.Location = new System.Drawing.Point(544, 496);
            this.txtYobi7.MaxLength = 40;
            this.txtYobi7.Name = "txtYobi7";
            this.txtYobi7.Size = new System.Drawing.Size(92, 24);
            this.txtYobi7.TabIndex = 21;
            this.txtYobi7.Visible = false;
            // 
            // txtYobi6
            // 
            this.txtYobi6.Location = new System.Drawing.Point(332, 496);
            this.txtYobi6.MaxLength = 40;
            this.txtYobi6.Name = "txtYobi6";
            this.txtYobi6.Size = new System.Drawing.Size(92, 24);
            this.txtYobi6.TabIndex = 20;
            this.txtYobi6.Visible = false;
            // 
            // txtYobi5
            // 
            this.txtYobi5.Location = new System.Drawing.Point(120, 496);
            this.txtYobi5.MaxLength = 40;
            this.txtYobi5.Name = "txtYobi5";
            this.txtYobi5.Size = new System.Drawing.Size(92, 24);
            this.txtYobi5.TabIndex = 19;
            this.txtYobi5.Visible = false;
            // 
            // txtYobi4
            // 
            this.txtYobi4.Location = new System.Drawing.Point(756, 468);
            this.txtYobi4.MaxLength = 40;
            this.txtYobi4.Name = "txtYobi4";
            this.txtYobi4.Size = new System.Drawing.Size(92, 24);
            this.txtYobi4.TabIndex = 18;
            this.txtYobi4.Visible = false;
            // 
            // txtYobi3
            // 
            this.txtYobi3.Location = new System.Drawing.Point(544, 468);
            this.txtYobi3.MaxLength = 40;
            this.txtYobi3.Name = "txtYobi3";
            this.txtYobi3.Size = new System.Drawing.Size(92, 24);
            this.txtYobi3.TabIndex = 17;
            this.txtYobi3.Visible = false;
            // 
            // txtYobi2
            // 
            this.txtYobi2.Location = new System.Drawing.Point(332, 468);
            this.txtYobi2.MaxLength = 40;
            this.txtYobi2.Name = "txtYobi2";
            this.txtYobi2.Size = new System.Drawing.Size(92, 24);
            this.txtYobi2.TabIndex = 16;
            this.txtYobi2.Visible = false;
            // 
            // txtYobi1
            // 
            this.txtYobi1.Location = new System.Drawing.Point(120, 468);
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
            this.lblYobi9.Location = new System.Drawing.Point(4, 524);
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
            this.lblYobi8.Location = new System.Drawing.Point(640, 496);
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
            this.lblYobi7.Location = new System.Drawing.Point(428, 496);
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
            this.lblYobi6.Location = new System.Drawing.Point(216, 496);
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
            this.lblYobi5.Location = new System.Drawing.Point(4, 496);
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
            this.lblYobi4.Location = new System.Drawing.Point(640, 468);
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
            this.lblYobi3.Location = new System.Drawing.Point(428, 468);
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
            this.lblYobi2.Location = new System.Drawing.Point(216, 468);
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
            this.lblYobi1.Location = new System.Drawing.Point(4, 468);
            this.lblYobi1.Name = "lblYobi1";
            this.lblYobi1.Size = new System.Drawing.Size(112, 24);
            this.lblYobi1.TabIndex = 39;
            this.lblYobi1.Text = "予備項目１";
            this.lblYobi1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYobi1.Visible = false;
            // 
            // btCyusyaku
            // 
            this.btCyusyaku.Location = new System.Drawing.Point(632, 616);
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
            this.lblCyusyaku.Location = new System.Drawing.Point(4, 580);
            this.lblCyusyaku.Name = "lblCyusyaku";
            this.lblCyusyaku.Size = new System.Drawing.Size(620, 60);
            this.lblCyusyaku.TabIndex = 50;
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(632, 580);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(84, 28);
            this.btDelete.TabIndex = 26;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削\u3000除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(724, 580);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(84, 28);
            this.btInsert.TabIndex = 27;
            this.btInsert.Text = "登\u3000録(&A)";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // btNew
            // 
            this.btNew.Location = new System.Drawing.Point(816, 580);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(84, 28);
            this.btNew.TabIndex = 28;
            this.btNew.TabStop = false;
            this.btNew.Text = "クリア(&C)";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // txtShisu
            // 
            this.txtShisu.Location = new System.Drawing.Point(84, 412);
            this.txtShisu.MaxLength = 5;
            this.txtShisu.Name = "txtShisu";
            this.txtShisu.Size = new System.Drawing.Size(44, 24);
            this.txtShisu.TabIndex = 9;
            // 
            // lblImochi
            // 
            this.lblImochi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblImochi.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblImochi.Location = new System.Drawing.Point(656, 440);
            this.lblImochi.Name = "lblImochi";
            this.lblImochi.Size = new System.Drawing.Size(168, 24);
            this.lblImochi.TabIndex = 14;
            this.lblImochi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSuitei
            // 
            this.btSuitei.Location = new System.Drawing.Point(532, 440);
            this.btSuitei.Name = "btSuitei";
            this.btSuitei.Size = new System.Drawing.Size(120, 24);
            this.btSuitei.TabIndex = 13;
            this.btSuitei.TabStop = false;
            this.btSuitei.Text = "いもち病遺伝子型";
            this.btSuitei.Click += new System.EventHandler(this.btSuitei_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.ForeColor = System.Drawing.Color.Yellow;
            this.label9.Location = new System.Drawing.Point(416, 440);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 24);
            this.label9.TabIndex = 51;
            this.label9.Text = "推定遺伝子";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTeido
            // 
            this.txtTeido.Location = new System.Drawing.Point(240, 384);
            this.txtTeido.MaxLength = 4;
            this.txtTeido.Name = "txtTeido";
            this.txtTeido.Size = new System.Drawing.Size(44, 24);
            this.txtTeido.TabIndex = 8;
            // 
            // lblTeido
            // 
            this.lblTeido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTeido.Location = new System.Drawing.Point(288, 384);
            this.lblTeido.Name = "lblTeido";
            this.lblTeido.Size = new System.Drawing.Size(256, 24);
            this.lblTeido.TabIndex = 54;
            this.lblTeido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRitsu
            // 
            this.txtRitsu.Location = new System.Drawing.Point(84, 440);
            this.txtRitsu.MaxLength = 5;
            this.txtRitsu.Name = "txtRitsu";
            this.txtRitsu.Size = new System.Drawing.Size(44, 24);
            this.txtRitsu.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.Yellow;
            this.label5.Location = new System.Drawing.Point(4, 440);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 24);
            this.label5.TabIndex = 56;
            this.label5.Text = "発病率";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btExcelOut
            // 
            this.btExcelOut.Location = new System.Drawing.Point(4, 36);
            this.btExcelOut.Name = "btExcelOut";
            this.btExcelOut.Size = new System.Drawing.Size(116, 24);
            this.btExcelOut.TabIndex = 189;
            this.btExcelOut.TabStop = false;
            this.btExcelOut.Text = "Excelに出力";
            this.btExcelOut.Click += new System.EventHandler(this.btExcelOut_Click);
            // 
            // btExcelIn
            // 
            this.btExcelIn.Location = new System.Drawing.Point(128, 36);
            this.btExcelIn.Name = "btExcelIn";
            this.btExcelIn.Size = new System.Drawing.Size(116, 24);
            this.btExcelIn.TabIndex = 188;
            this.btExcelIn.TabStop = false;
            this.btExcelIn.Text = "Excelから取込";
            this.btExcelIn.Click += new System.EventHandler(this.btExcelIn_Click);
            // 
            // btWebPreview
            // 
            this.btWebPreview.Location = new System.Drawing.Point(616, 36);
            this.btWebPreview.Name = "btWebPreview";
            this.btWebPreview.Size = new System.Drawing.Size(140, 24);
            this.btWebPreview.TabIndex = 192;
            this.btWebPreview.TabStop = false;
            this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
            this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
            // 
            // btKakudai
            // 
            this.btKakudai.Location = new System.Drawing.Point(760, 36);
            this.btKakudai.Name = "btKakudai";
            this.btKakudai.Size = new System.Drawing.Size(140, 24);
            this.btKakudai.TabIndex = 191;
            this.btKakudai.TabStop = false;
            this.btKakudai.Text = "一覧を拡大表示";
            this.btKakudai.Click += new System.EventHandler(this.btKakudai_Click);
            // 
            // chkKakusu
            // 
            this.chkKakusu.Location = new System.Drawing.Point(404, 40);
            this.chkKakusu.Name = "chkKakusu";
            this.chkKakusu.Size = new System.Drawing.Size(204, 20);
            this.chkKakusu.TabIndex = 190;
            this.chkKakusu.TabStop = false;
            this.chkKakusu.Text = "入力されていない項目を隠す";
            this.chkKakusu.CheckedChanged += new System.EventHandler(this.chkKakusu_CheckedChanged);
            // 
            // frmTaibyou
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(906, 644);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btWebPreview,
                this.btKakudai,
                this.chkKakusu,
                this.btExcelOut,
                this.btExcelIn,
                this.btClose,
                this.txtRitsu,
                this.label5,
                this.lblTeido,
                this.txtTeido,
                this.lblImochi,
                this.btSuitei,
                this.label9,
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
                this.cboTaibyousei,
                this.label4,
                this.chkHeikin,
                this.txtSyusui,
                this.lblSyusui,
                this.cboHinsyu,
                this.txtShiken,
                this.cboCyousa,
                this.label3,
                this.label2,
                this.label1,
                this.lblHeikin,
                this.lblSubTitle,
                this.btChgHyo,
                this.btTani,
                this.flxIchiran});
            this.Name = "frmTaibyou";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "耐病性";
            this.Load += new System.EventHandler(this.frmTaibyou_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// フォームが初めて表示される前に発生
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void frmTaibyou_Load(object sender, EventArgs e)
        {
            // 管理者以外はマスタ登録を使用させない
            if (ineConfig.kanriCode == "0" || ineConfig.kanriCode == "1")
            { ; }
            else
            {
                // Any kanriCode other than "0" or "1" leaves the screen view-only: unit, note,
                // insert, delete and clear buttons are disabled.
                btTani.Enabled = false;
                btDelete.Enabled = false;
                btInsert.Enabled = false;
                btNew.Enabled = false;
                btCyusyaku.Enabled = false;
            }

            //初期設定
            cboHinsyu.setOraCn(oraCn);
            // The variety combo is scoped by this form's table code, current group and ineCode.
            cboHinsyu.hyoCode = hyoCode;
            cboHinsyu.hyoGroup = this.hyoGroup;
            cboHinsyu.ineCode = ineConfig.ineCode;
            cboShisuHin.setOraCn(oraCn);
            //表で使われている品種名
            SQL = "SELECT hikakuCode";
            // Lists each variety code used in taibyousei for this ineCode across all groups, with
            // duplicates removed by GROUP BY; each one is fed to cboHinsyu.hikakuCode.
            SQL += "  FROM taibyousei";
            SQL += " WHERE ineCode = '" + ineConfig.ineCode + "'";
            SQL += "   AND del_flag = false";
            SQL += " GROUP BY hikakuCode";
            SQL += " ORDER BY hikakuCode";
            sqlRet = oraCn.Select(SQL);
            //品種名を品種マスタから取得
            while (oraCn.DR.Read()) cboHinsyu.hikakuCode(oraCn.DR["hikakuCode"].ToString());

            // Survey site choices come from the configured test site and breeding site values.
            cboCyousa.setItem(oraCn, ineConfig.shikenchi, ineConfig.ikuseichi);
            // Fills the resistance-category combo from the kubun table under ineKubun.taibyoCode.
            cboTaibyousei.setItemKbn(oraCn, ineKubun.taibyoCode, "0001");

            //初期化
            flxIchiran.Cols[0].Width = 0;   //育成年次
            // Widths of 0 hide the key columns while keeping their values readable by setData.
            flxIchiran.Cols[1].Width = 0;   //品種コード
            flxIchiran.Cols[2].Width = 0;   //調査地コード
            // Free merging on columns 2 to 4 lets adjacent rows with the same site and variety
            // show as one cell, since setIchiran sorts by site and variety.
            flxIchiran.Cols[2].AllowMerging = true;
            flxIchiran.Cols[3].AllowMerging = true;
            flxIchiran.Cols[4].AllowMerging = true;     //品種名

            //単位が決められているか確認
            if (setTani())
            {
                // Runs only after setTani succeeds, because setIchiran writes spare-item values at
                // the column positions setTani stored in yobiCel.
                setIchiran();
                setCyusyaku();  //注釈
                setTitle();
            }
        }

        /// <summary>
        /// cboHinsyu_Validatingイベントハンドラ
        /// </summary>
        private void cboHinsyu_Validating(object sender, CancelEventArgs e)
        {
            // Looks for estimated blast-resistance gene rows already stored for the chosen variety
            // under the current ineCode.
            SQL = "SELECT idenshiCode";
            SQL += "  FROM suiteiImochi";
            SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
            SQL += "   AND hikakuCode  = '" + sqlText(cboHinsyu.ineCode) + "'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select1(SQL);
            // On a query failure the gene label is left unchanged.
            if (!sqlRet)
            {
                return;
            }
            if (!oraCn.DR1.HasRows)
            {
                // With no rows for this ineCode, the rows stored under ineCode '00000000' for the
                // same variety are copied in, so each ineCode gets its own editable set.
                SQL = "INSERT INTO suiteiImochi(ineCode, hikakuCode, idenshiCode) ";
                SQL += "SELECT '" + ineConfig.ineCode + "' , '" + sqlText(cboHinsyu.ineCode) + "', idenshiCode";
                SQL += "  FROM suiteiImochi";
                SQL += " WHERE ineCode     = '00000000'";
                SQL += "   AND hikakuCode  = '" + sqlText(cboHinsyu.ineCode) + "'";
                SQL += "   AND del_flag = false";
                sqlCount = oraCn.Execute(SQL);
            }
            // Refreshes the gene label for the newly chosen variety, whether or not rows were
            // copied.
            lblImochi.Text = getImochi(cboHinsyu.ineCode);
        }

        /// <summary>
        /// 推定品種名から遺伝子名を取得する
        /// </summary>
        /// <param name="hinsyu">品種コード</param>
        /// <returns>遺伝子名（カンマ区切り）</returns>
        private string getImochi(string hinsyu)
        {
            // Builds a comma-separated list of gene names, ordered by idenshiCode; two matching
            // rows named A and B give "A, B".
            string s = "";

            // パラメータ
            PgParameter pIneCode = new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input);
            // Unlike most queries here, this one passes its values as ODBC parameters, matched in
            // order to the two ? markers.
            PgParameter pHikakuCode = new PgParameter("hikakuCode", OdbcType.VarChar, hinsyu, ParameterDirection.Input);

            SQL = "SELECT i.idenshimei";
            SQL += "  FROM suiteiImochi s,";
            SQL += "       imochi        i";
            SQL += " WHERE s.idenshiCode = i.idenshiCode";
            SQL += "   AND s.ineCode     = ?";
            SQL += "   AND s.hikakuCode  = ?";
            SQL += "   AND s.del_flag = false";
            SQL += "   AND i.del_flag = false";
            SQL += " ORDER BY s.idenshiCode";
            // Select3 and DR3 are used instead of DR, so setIchiran can call this method for each
            // row while it is still reading DR.
            sqlRet = oraCn.Select3(SQL, pIneCode, pHikakuCode);
            // Returns an empty string on a query failure or when no genes match.
            if (!sqlRet || !oraCn.DR3.HasRows) { return ""; }
            while (oraCn.DR3.Read())
            {
                // A separator is added only before the second and later names.
                if (!s.Equals("")) { s += ", "; }
                s += oraCn.DR3["idenshimei"].ToString();
            }
            return s;
        }

        /// <summary>
        /// 推定遺伝子ボタンクリック時の処理
        /// </summary>
        private void btSuitei_Click(object sender, EventArgs e)
        {
            // The gene dialog needs a variety code, so an empty selection stops here with a
            // message.
            if (cboHinsyu.ineCode.Equals(""))
            {
                infoMsg("品種名を入力してください。", "未入力");
                cboHinsyu.Focus();
                return;
            }
            // The dialog edits the gene rows for the chosen variety; the label is reloaded
            // afterward because the dialog may have changed them.
            frmImochi frm = new frmImochi(oraCn, ineConfig, cboHinsyu.ineCode, "teikou");
            frm.ShowDialog();
            lblImochi.Text = getImochi(cboHinsyu.ineCode);
        }

        #region 　単位登録し、入力項目を決定（一度登録すると変更できない）　**********
        /// <summary>
        /// 単位登録ボタンクリック時の処理
        /// </summary>
        private void btTani_Click(object sender, EventArgs e)
        {
            // Requires a resistance category before the unit dialog may open.
            if (cboTaibyousei.getCode().Equals(""))
            {
                errMsg("耐病性区分を入力してください。", "未入力");
                cboCyousa.Focus();
                return;
            }
            string taibyou = cboTaibyousei.getCode();

            //単位登録
            frmTaibyouTani frm = new frmTaibyouTani(oraCn, ineConfig, this.hyoGroup);
            // Modal, so setTani runs only after the dialog closes.
            frm.ShowDialog();
            // Units may have changed in the dialog, so the columns are rebuilt from them and the
            // list is loaded again under them.
            if (setTani()) setIchiran();
        }

        /// <summary>
        /// 単位が決めてあるか確認
        /// </summary>
        private bool setTani()
        {
            // drw keeps the reader from the second query so the column values can be read after it
            // is assigned.
            OdbcDataReader drw;
            // kubun turns the stored teido category code into display text for lblTeido.
            ineKubun kubun = new ineKubun(oraCn);

            //予備項目の表示セル位置を初期化
            yobiCel = new int[10];
            //表示項目をクリア
            flxIchiran.Cols.Count = 14;     //固定項目と備考

            //単位が決められているか確認
            SQL = "SELECT ineCode";
            // First query only tests whether unit settings exist for this ineCode and group.
            SQL += "  FROM taibyouseitani";
            SQL += " WHERE ineCode   = '" + ineConfig.ineCode + "'";
            SQL += "   AND hyoGroup  = '" + this.hyoGroup + "'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet)
            {
                // On a query failure the grid is left at 14 columns with no spare items, and
                // callers skip loading the list.
                return false;
            }
            //未定義（新規データ）は単位登録
            if (!oraCn.DR.HasRows)
            {
                // A group with no settings yet forces the unit dialog open; the form is dimmed to
                // half opacity while it is shown.
                this.Opacity = 0.5;
                frmTaibyouTani frm = new frmTaibyouTani(oraCn, ineConfig, this.hyoGroup);
                frm.ShowDialog();
                this.Opacity = 1;
            }

            // Re-reads the settings, which may have been created by the dialog just shown.
            SQL = "SELECT ineCode,   teido,  hantei, taibyouCode,";
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM taibyouseitani";
            SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
            SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            drw = oraCn.DR;
            // If the settings still do not exist (for example, the dialog was closed without
            // saving) or the query fails, the whole form closes.
            if (!sqlRet || !drw.HasRows)
            {
                // エラーが出たらフォームを閉じる
                base.Close();
                return false;
            }
            drw.Read();
            // teido and hantei are category codes; teido selects the label text shown by lblTeido
            // and hantei fills the judgment combo.
            teido = drw["teido"].ToString();
            hantei = drw["hantei"].ToString();
            cboTaibyousei.setCode(drw["taibyouCode"].ToString());
            // Called in item order 1 to 10, so spare-item columns appear in item order from column
            // 13; unnamed items get no column.
            setYobiMei(drw["yobimei01"].ToString(), lblYobi1, txtYobi1);
            setYobiMei(drw["yobimei02"].ToString(), lblYobi2, txtYobi2);
            setYobiMei(drw["yobimei03"].ToString(), lblYobi3, txtYobi3);
            setYobiMei(drw["yobimei04"].ToString(), lblYobi4, txtYobi4);
            setYobiMei(drw["yobimei05"].ToString(), lblYobi5, txtYobi5);
            setYobiMei(drw["yobimei06"].ToString(), lblYobi6, txtYobi6);
            setYobiMei(drw["yobimei07"].ToString(), lblYobi7, txtYobi7);
            setYobiMei(drw["yobimei08"].ToString(), lblYobi8, txtYobi8);
            setYobiMei(drw["yobimei09"].ToString(), lblYobi9, txtYobi9);
            setYobiMei(drw["yobimei10"].ToString(), lblYobi10, txtYobi10);

            //備考項目を設定
            flxIchiran[0, flxIchiran.Cols.Count - 1] = "備考";

            //使用情報
            lblTeido.Text = kubun.getCode(ineKubun.tokuseiCode, teido);
            // Judgment choices depend on the hantei category stored in the unit settings.
            cboHantei.setItemKbn(oraCn, hantei);
            //変更できないようにする
            cboTaibyousei.Enabled = false;
            return true;
        }

        /// <summary>
        /// 予備項目を使用する毎に予備項目の名前を追加する.
        /// </summary>
        /// <param name="yobiMei">予備項目名</param>
        /// <param name="lblYobi">予備項目のラベル</param>
        /// <param name="txtYobi">予備項目の入力欄</param>
        private void setYobiMei(string yobiMei, Label lblYobi, usTextJpn txtYobi)
        {
            //予備項目/計算式の未定義項目はスキップする。
            if (!yobiMei.Equals(""))
            {
                // 名前
                lblYobi.Text = yobiMei;
                // 列増加
                flxIchiran.Cols.Add();
                // 列の配置
                flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlign = TextAlignEnum.CenterCenter;
                // The new column is last; the header goes one column to its left because the final
                // column is kept for the remarks.
                flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlignFixed = TextAlignEnum.CenterCenter;
                // ヘッダ名
                flxIchiran[0, flxIchiran.Cols.Count - 2] = lblYobi.Text;
                // 予備項目の表示セル位置を記憶しておく
                int yobiNo = Convert.ToInt32(isCheck.getNumber(lblYobi.Name));
                // Converts the number returned by isCheck.getNumber for the label's name to a
                // 1-based item number. For example, if only items 1 and 3 are named, yobiCel
                // becomes {13, 0, 14, 0, …}, remarks sit in column 15, and the grid has 16
                // columns. A zero marks an unused item, which works because no spare-item column
                // can be at index 0.
                yobiCel[yobiNo - 1] = flxIchiran.Cols.Count - 2;
                // ラベル表示
                lblYobi.Visible = true;
                // Only named spare items get visible input fields; btInsert_Click still writes all
                // ten text boxes.
                txtYobi.Visible = true;
            }
            else
            {
                // Hidden here in case an earlier call had shown this item.
                lblYobi.Visible = false;
                txtYobi.Visible = false;
            }
        }
        #endregion



        #region 　新規または編集　**********
        /// <summary>
        /// 追加または更新
        /// </summary>
        private void btInsert_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (cboTaibyousei.getCode().Equals(""))
            {
                // The error focuses btChgHyo, since the category comes from the group's unit
                // settings.
                errMsg("耐病性区分を選択してください。", "未入力");
                btChgHyo.Focus();
                return;
            }
            if (cboCyousa.getCode().Equals(""))
            {
                errMsg("調査地を入力してください。", "未入力");
                cboCyousa.Focus();
                return;
            }
            // The trial year is required only for a yearly row entered fresh; combined rows, and
            // rows loaded by setData (which disables chkHeikin), skip this check.
            if (txtShiken.Text.Equals("") & !chkHeikin.Checked & chkHeikin.Enabled)
            {
                errMsg("試験年次を入力してください。", "未入力");
                txtShiken.Focus();
                return;
            }
            if (cboHinsyu.ineCode.Equals(""))
            {
                errMsg("品種を入力してください。", "未入力");
                cboHinsyu.Focus();
                return;
            }
            // ikuseiNen is the row key: a trial year for yearly rows, or an "S" plus three digits
            // for combined rows.
            string ikuseiNen;
            if (chkHeikin.Checked)
            {
                // 既に総合の列があるか確認
                if (lblHeikin.Text.Equals(""))
                {
                    // MAX on one aggregate row always returns a row, and COALESCE turns "no S rows
                    // for this variety and group" into S000, which becomes S001.
                    SQL = "SELECT COALESCE(MAX(ikuseiNen), 'S000') AS ikuseiNen";
                    SQL += "  FROM taibyousei";
                    SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
                    SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
                    SQL += "   AND ikuseiNen   LIKE 'S%'";
                    SQL += "   AND hikakuCode  = '" + sqlText(cboHinsyu.ineCode) + "'";
                    SQL += "   AND del_flag = false";
                    sqlRet = oraCn.Select(SQL);
                    if (!sqlRet)
                    {
                        return;
                    }
                    if (oraCn.DR.HasRows)
                    {
                        oraCn.DR.Read();
                        // 最大の育成年次の数字を増やす
                        ikuseiNen = oraCn.DR["ikuseiNen"].ToString().Substring(1, 3);
                        // Takes the three digits after "S", adds one and zero-pads to three. For
                        // example, S004 becomes 4 + 1 = 5, then "005", then S005; S999 gives 1000,
                        // then "001000", whose last three digits make S000.
                        ikuseiNen = Convert.ToInt32(ikuseiNen) + 1 + "";
                        ikuseiNen = "00" + ikuseiNen;
                        ikuseiNen = ikuseiNen.Substring(ikuseiNen.Length - 3, 3);
                        ikuseiNen = "S" + ikuseiNen;
                    }
                    else
                    {
                        // Holds the value used if the query returns no row.
                        ikuseiNen = "S001";
                    }
                }
                else
                {
                     // A combined row loaded by setData reuses its existing S key.
                     ikuseiNen = lblHeikin.Text;
                }
            }
            else
            {
                if (txtShiken.Text.Equals(""))
                {
                    // A yearly row loaded by setData has its year box disabled, and the key comes
                    // from lblHeikin.
                    ikuseiNen = lblHeikin.Text;
                }
                else
                {
                    ikuseiNen = txtShiken.Text;
                }
            }

            // エラーチェック
            // 調査地と試験年次と品種名で重複していたら入力をやめる
            if (cboCyousa.Enabled)
            {
                // The duplicate check runs only in new-entry mode, because setData disables
                // cboCyousa when a row is loaded for editing.
                SQL = "SELECT ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode";
                SQL += "  FROM taibyousei";
                SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
                SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
                SQL += "   AND cyousachi   = '" + sqlText(cboCyousa.getCode()) + "'";
                SQL += "   AND ikuseiNen   = '" + sqlText(ikuseiNen) + "'";
                SQL += "   AND hikakuCode  = '" + sqlText(cboHinsyu.ineCode) + "'";
                SQL += "   AND del_flag = false";
                sqlRet = oraCn.Select(SQL);
                if (!sqlRet)
                {
                    return;
                }
                // Any matching row that is not deleted blocks a new entry with the same site, year
                // or S key, and variety.
                if (oraCn.DR.HasRows)
                {
                    errMsg("調査地・試験年次・品種名でデータが重複しています。\nデータの入力をやり直すか、"
                        + "表の追加をしてください。", "重複");
                    cboCyousa.Focus();
                    return;
                }

            }

            // cboHinsyu is enabled for a new entry and disabled by setData for an edit, so it
            // decides between adding and replacing.
            if (cboHinsyu.Enabled)
            {
                msgRet = MessageBox.Show("新規登録します。よろしいですか？", "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msgRet == DialogResult.No) { return; }
            }
            else
            {
                msgRet = MessageBox.Show("データの更新をします。よろしいですか？", "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msgRet == DialogResult.No) { return; }

                // 品種単位で最初に削除する
                SQL = "DELETE FROM taibyousei";
                SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
                SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
                SQL += "   AND cyousachi   = '" + sqlText(cboCyousa.getCode()) + "'";
                SQL += "   AND ikuseiNen   = '" + sqlText(ikuseiNen) + "'";
                SQL += "   AND hikakuCode  = '" + sqlText(cboHinsyu.ineCode) + "'";
                sqlCount = oraCn.Execute(SQL, true);
                // A negative count from Execute stops before the insert.
                if (sqlCount < 0) { return; }
            }

            // 挿入
            SQL = "INSERT INTO taibyousei (ineCode,  hyoGroup, cyousachi, ikuseiNen,       hikakuCode,";
            // Text values are quoted after sqlText escaping; shisu and kabuRitsu go through
            // isCheck.COALESCE_NULL and are written without quotes.
            SQL += "                        syusuiki, teido,    shisu,     shisuhikakuCode, kabuRitsu,";
            SQL += "                        hantei,";
            SQL += "                        yobi01, yobi02, yobi03, yobi04, yobi05,";
            SQL += "                        yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
            SQL += "              VALUES ('" + ineConfig.ineCode + "',";
            SQL += "                      '" + this.hyoGroup + "',";
            SQL += "                      '" + sqlText(cboCyousa.getCode()) + "',";
            SQL += "                      '" + sqlText(ikuseiNen) + "',";
            SQL += "                      '" + sqlText(cboHinsyu.ineCode) + "',";
            SQL += "                      '" + sqlText(txtSyusui.Text) + "',";
            SQL += "                      '" + sqlText(txtTeido.Text) + "',";
            SQL += "                      " + isCheck.COALESCE_NULL(txtShisu.Text) + ",";
            SQL += "                      '" + sqlText(cboShisuHin.ineCode) + "',";
            SQL += "                      " + isCheck.COALESCE_NULL(txtRitsu.Text) + ",";
            SQL += "                      '" + sqlText(cboHantei.getCode()) + "',";
            SQL += "                      '" + sqlText(txtYobi1.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi2.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi3.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi4.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi5.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi6.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi7.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi8.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi9.Text) + "',";
            SQL += "                      '" + sqlText(txtYobi10.Text) + "',";
            SQL += "                      '" + sqlText(txtBikou.Text) + "')";
            sqlCount = oraCn.Execute(SQL);
            // If the insert affects no rows, the form keeps its input and the list is not
            // reloaded.
            if (sqlCount < 1) { return; }

            // Reloads the grid so it shows the new or replaced row.
            setIchiran();

            // Unlocks the key fields so the next entry is treated as new.
            cboCyousa.Enabled = true;
            txtShiken.Enabled = true;
            chkHeikin.Enabled = true;
            cboHinsyu.Enabled = true;

            //試験年次の数値を増やす
            if (!txtShiken.Text.Equals(""))
            {
                // Moves the year on by one for the next entry, for example 2019 to 2020; the site
                // selection is also kept.
                txtShiken.Text = Convert.ToInt32(txtShiken.Text) + 1 + "";
            }

            chkHeikin.Checked = false;
            lblHeikin.Text = "";
            // Clears the entered values for the next row; cboShisuHin and lblImochi keep their
            // values here.
            cboHinsyu.Text = "";
            txtSyusui.Text = "";
            txtTeido.Text = "";
            txtShisu.Text = "";
            txtRitsu.Text = "";
            cboHantei.Text = "";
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
            cboCyousa.Focus();
        }

        /// <summary>
        /// SQLの文字列リテラル用に引用符をエスケープする
        /// </summary>
        /// <param name="s">入力文字列</param>
        /// <returns>エスケープ後の文字列</returns>
        private static string sqlText(string s)
        {
            // A null input is returned as null; otherwise each single quote is doubled for use
            // inside a quoted SQL literal, so O'B becomes O''B.
            if (s == null) { return s; }
            return s.Replace("'", "''");
        }

        /// <summary>
        /// クリアするボタンをクリックした場合
        /// </summary>
        private void btNew_Click(object sender, EventArgs e)
        {
            setDataClear();
        }

        /// <summary>
        /// 削除するボタンをクリックした場合
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // Deletes the row last loaded by setData, using lblHeikin as its ikuseiNen for yearly
            // and combined rows alike.
            msgRet = MessageBox.Show("データの削除をします。よろしいですか？", "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (msgRet == DialogResult.No) { return; }

            SQL = "DELETE FROM taibyousei";
            SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
            SQL += "   AND hyoGroup   = '" + this.hyoGroup + "'";
            SQL += "   AND cyousachi  = '" + sqlText(cboCyousa.getCode()) + "'";
            SQL += "   AND ikuseiNen  = '" + sqlText(lblHeikin.Text) + "'";
            SQL += "   AND hikakuCode = '" + sqlText(cboHinsyu.ineCode) + "'";
            // The list is reloaded and the form cleared whatever count the delete returns.
            sqlCount = oraCn.Execute(SQL);
            setIchiran();
            setDataClear();
        }
        #endregion

        /// <summary>
        /// データをクリア
        /// </summary>
        private void setDataClear()
        {
            // Unlocking the key fields returns the form to new-entry mode.
            cboCyousa.Enabled = true;
            txtShiken.Enabled = true;
            chkHeikin.Enabled = true;
            cboHinsyu.Enabled = true;
            //初期化
            txtShiken.Text = "";
            // Unchecking chkHeikin also re-enables the year box through chkHeikin_CheckedChanged.
            chkHeikin.Checked = false;
            lblHeikin.Text = "";
            txtSyusui.Text = "";
            txtTeido.Text = "";
            txtShisu.Text = "";
            cboShisuHin.hinsyu = "";
            txtRitsu.Text = "";
            cboHantei.Text = "";
            lblImochi.Text = "";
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
            // The survey site and variety selections are not cleared here.
            cboTaibyousei.Focus();
        }

        /// <summary>
        /// 一覧表を作る
        /// </summary>
        public void setIchiran()
        {
            // hinsyu is created here, but the variety names come from the view's hinsyumei column.
            ineKubun kubun = new ineKubun(oraCn);
            ineHinsyuData hinsyu = new ineHinsyuData(oraCn);
            // Keeps only the header row before adding one grid row per record.
            flxIchiran.Rows.Count = 1;
            //行データ
            SQL = "SELECT ineCode,    hyoGroup,  ikuseiNen,       sortNo,";
            SQL += "       cyousachi,  kenmei,    cyousachimei,";
            SQL += "       hikakuCode, hinsyumei, shisuhikakuCode, shisuHinsyumei,";
            SQL += "       teido,      hantei,    syusuiki,";
            SQL += "       shisu,      kaburitsu,";
            SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05,";
            SQL += "       yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
            SQL += "  FROM v_taibyousei";
            SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
            SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
            // The order groups rows by site and then variety, so the merged site and variety cells
            // line up.
            SQL += " ORDER BY cyousachi, sortNo, hikakuCode, ikuseiNen ";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet) { return; }
            OdbcDataReader drw = oraCn.DR;
            // i tracks the grid row just added, starting at 1 below the header.
            int i = 0;
            while (drw.Read())
            {
                flxIchiran.Rows.Add();
                i++;
                // Columns 0 to 2 carry the key values that setData uses to query the row again.
                flxIchiran[i, 0] = drw["ikuseiNen"].ToString();
                flxIchiran[i, 1] = drw["hikakuCode"].ToString();
                flxIchiran[i, 2] = drw["cyousachi"].ToString();
                flxIchiran[i, 3] = drw["kenmei"].ToString() + " " + drw["cyousachimei"].ToString();
                flxIchiran[i, 4] = drw["hinsyumei"].ToString();
                // One extra gene query is run for each listed row, through the separate DR3
                // reader.
                flxIchiran[i, 5] = getImochi(flxIchiran[i, 1].ToString());
                flxIchiran[i, 6] = checkDate.setDateAvg(drw["ikuseiNen"].ToString());
                flxIchiran[i, 7] = checkDate.getMMDD(drw["syusuiki"].ToString());
                flxIchiran[i, 8] = isCheck.getFormatNumber(isCheck.getCode(drw["teido"].ToString()), "0.0");
                flxIchiran[i, 9] = drw["shisu"].ToString();
                flxIchiran[i, 10] = drw["shisuHinsyumei"].ToString();
                flxIchiran[i, 11] = drw["kabuRitsu"].ToString();
                flxIchiran[i, 12] = drw["hantei"].ToString();

                // 予備項目の表示位置はバラバラで指定され取得するので利用するセルを特定して表示
                // 予備項目1
                if (yobiCel[0] != 0) { flxIchiran[i, yobiCel[0]] = drw["yobi01"].ToString(); }
                // 予備項目2
                if (yobiCel[1] != 0) { flxIchiran[i, yobiCel[1]] = drw["yobi02"].ToString(); }
                // 予備項目3
                if (yobiCel[2] != 0) { flxIchiran[i, yobiCel[2]] = drw["yobi03"].ToString(); }
                // 予備項目4
                if (yobiCel[3] != 0) { flxIchiran[i, yobiCel[3]] = drw["yobi04"].ToString(); }
                // 予備項目5
                if (yobiCel[4] != 0) { flxIchiran[i, yobiCel[4]] = drw["yobi05"].ToString(); }
                // 予備項目6
                if (yobiCel[5] != 0) { flxIchiran[i, yobiCel[5]] = drw["yobi06"].ToString(); }
                // 予備項目7
                if (yobiCel[6] != 0) { flxIchiran[i, yobiCel[6]] = drw["yobi07"].ToString(); }
                // 予備項目8
                if (yobiCel[7] != 0) { flxIchiran[i, yobiCel[7]] = drw["yobi08"].ToString(); }
                // 予備項目9
                if (yobiCel[8] != 0) { flxIchiran[i, yobiCel[8]] = drw["yobi09"].ToString(); }
                // 予備項目10
                if (yobiCel[9] != 0) { flxIchiran[i, yobiCel[9]] = drw["yobi10"].ToString(); }

                // Remarks always go in the last column, whatever number of spare-item columns
                // setTani added.
                flxIchiran[i, flxIchiran.Cols.Count - 1] = drw["bikou"].ToString();
            }
            // Selects the top-left cell after reloading, so no data row is selected.
            flxIchiran.Select(0, 0);
        }

        /// <summary>
        /// 注釈ボタンクリック時の処理
        /// </summary>
        private void btCyusyaku_Click(object sender, EventArgs e)
        {
            // After the note dialog closes, the note text is re-read.
            frmCyusyaku frm = new frmCyusyaku(oraCn, ineConfig, hyoCode, this.hyoGroup);
            frm.ShowDialog();
            setCyusyaku();
        }

        /// <summary>
        /// 注釈を一覧画面に出力
        /// </summary>
        private void setCyusyaku()
        {
            // Cleared first so a failed or empty query leaves no text from an earlier group.
            lblCyusyaku.Text = "";
            SQL = "SELECT k.item, b.bunsyo";
            SQL += "  FROM bunsyo b,";
            SQL += "       kubun  k";
            SQL += " WHERE b.ineCode    =    '" + ineConfig.ineCode + "'";
            SQL += "   AND b.hyoCode    =    '" + hyoCode + "'";
            SQL += "   AND b.hyoGroup   =    '" + this.hyoGroup + "'";
            SQL += "   AND b.bunSyocode LIKE 'B1%'";
            SQL += "   AND k.kubun      =    'C002'";
            SQL += "   AND b.bunSyocode =    k.code";
            SQL += "   AND b.del_flag = false";
            SQL += "   AND k.del_flag = false";
            SQL += " ORDER BY bunSyono";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet || !oraCn.DR.HasRows) { return; }
            while (oraCn.DR.Read())
            {
                // Each note is written as its kubun item name on one line and its text on the
                // next.
                lblCyusyaku.Text += oraCn.DR["item"].ToString() + "\n";
                lblCyusyaku.Text += oraCn.DR["bunsyo"].ToString() + "\n";
            }
        }

        /// <summary>
        /// 表の切り替え
        /// </summary>
        private void btChgHyo_Click(object sender, EventArgs e)
        {
            // Modal group chooser; its result replaces hyoGroup, and the rest of this method
            // reloads everything that depends on the group.
            frmTitle frm = new frmTitle(oraCn, ineConfig, frmTaibyou.hyoCode, this.hyoGroup);
            frm.ShowDialog();
            this.hyoGroup = frm.getHyoGroup();
            cboHinsyu.hyoGroup = this.hyoGroup;
            cboHinsyu.ineCode = ineConfig.ineCode;
            //表で使われている品種名
            SQL = "SELECT hikakuCode";
            // Filters only by ineCode, so the variety list includes codes from every group.
            SQL += "  FROM taibyousei";
            SQL += " WHERE ineCode = '" + ineConfig.ineCode + "'";
            SQL += "   AND del_flag = false";
            SQL += " GROUP BY hikakuCode";
            SQL += " ORDER BY hikakuCode";
            sqlRet = oraCn.Select(SQL);
            //品種名を品種マスタから取得
            while (oraCn.DR.Read()) cboHinsyu.hikakuCode(oraCn.DR["hikakuCode"].ToString());

            // The title is set before setTani, because setTani may close the form.
            setTitle();
            // 単位登録
            if (setTani())
            {
                setIchiran();
                // Clears any row loaded under the old group so its key cannot be saved into the
                // new one.
                setDataClear();
                setCyusyaku();
            }
        }

        /// <summary>
        /// ヘッダ部分の調査名、地域を設定する
        /// </summary>
        private void setTitle()
        {
            // The subtitle is a fixed prefix followed by the title text that frmTitle builds for
            // this table code and group.
            this.lblSubTitle.Text = "耐病性検定試験\u3000";
            frmTitle frm = new frmTitle(oraCn, ineConfig, hyoCode, this.hyoGroup);
            this.lblSubTitle.Text += frm.setTitle();
        }

        /// <summary>
        /// 総合判定のチェックボックスでEnterを押すと次の項目、
        /// Shift+Enterを押すと前の項目へ移動する
        /// </summary>
        private void chkHeikin_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Enter is tested first because the plain Enter test below would also match it.
            if (e.Shift & e.KeyCode == Keys.Return)
            {
                // Moves backward through tab-stop controls, searching nested containers and
                // wrapping around.
                SelectNextControl(this.chkHeikin, false, true, true, true);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl(this.chkHeikin, true, true, true, true);
                // Marking the key as handled stops it from also toggling or clicking the check
                // box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 総合判定を入力する
        /// </summary>
        private void chkHeikin_CheckedChanged(object sender, EventArgs e)
        {
            // Combined rows have no trial year, so the year box is disabled while this is checked.
            if (chkHeikin.Checked)
            {
                txtShiken.Enabled = false;
            }
            else
            {
                txtShiken.Enabled = true;
            }
        }

        /// <summary>
        /// 一覧表をダブルクリックした場合、選択行のデータを表示する
        /// </summary>
        private void flxIchiran_DoubleClick(object sender, EventArgs e)
        {
            // Clearing first resets the key locks and fields, so a row that setData cannot load
            // leaves an empty new-entry form.
            setDataClear();
            setData();
        }

        /// <summary>
        /// 一覧表でEnterを押した場合、選択行のデータを表示する
        /// </summary>
        private void flxIchiran_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Uses the same clear-then-load sequence as a double-click.
                setDataClear();
                setData();
            }
        }

        // 画面に表示されたデータを設定
        private void setData()
        {
            // Row is below 1 when the header or no row is selected.
            if (flxIchiran.Row < 1) return;
            SQL = "SELECT b.ineCode,   b.hyoGroup, b.cyousachi, b.ikuseiNen,       b.hikakuCode,";
            SQL += "       b.syusuiki,  b.teido,    b.shisu,     b.shisuhikakuCode, b.kabuRitsu,";
            SQL += "       b.hantei,";
            SQL += "       b.yobi01, b.yobi02, b.yobi03, b.yobi04, b.yobi05,";
            SQL += "       b.yobi06, b.yobi07, b.yobi08, b.yobi09, b.yobi10, b.bikou";
            SQL += "  FROM taibyousei b";
            SQL += " WHERE b.ineCode     = '" + ineConfig.ineCode + "'";
            SQL += "   AND b.hyoGroup    = '" + this.hyoGroup + "'";
            // The key is read from the hidden columns 0 to 2 of the selected grid row.
            SQL += "   AND b.cyousachi   = '" + sqlText(flxIchiran[flxIchiran.Row, 2].ToString()) + "'";
            SQL += "   AND b.ikuseiNen   = '" + sqlText(flxIchiran[flxIchiran.Row, 0].ToString()) + "'";
            SQL += "   AND b.hikakuCode  = '" + sqlText(flxIchiran[flxIchiran.Row, 1].ToString()) + "'";
            SQL += "   AND b.del_flag = false";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet || !oraCn.DR.HasRows) { return; }
            OdbcDataReader drw = oraCn.DR;
            drw.Read();
            cboCyousa.setCode(oraCn.DR["cyousachi"].ToString());
            // A key starting with "S" marks a combined row: checking the box disables the year
            // input, and lblHeikin keeps the key for saving.
            if (drw["ikuseiNen"].ToString().Substring(0, 1).Equals("S"))
            {
                chkHeikin.Checked = true;
                lblHeikin.Text = drw["ikuseiNen"].ToString();
            }
            else
            {
                txtShiken.Text = drw["ikuseiNen"].ToString();
                // For yearly rows, lblHeikin also holds the year, so delete and
                // edit-with-empty-year use the same key.
                lblHeikin.Text = drw["ikuseiNen"].ToString();
            }
            txtSyusui.Text = checkDate.getMMDD(drw["syusuiki"].ToString());
            // Shows teido as a number formatted with one decimal place.
            txtTeido.Text = isCheck.getFormatNumber(drw["teido"].ToString(), "0.0");
            txtShisu.Text = drw["shisu"].ToString();
            cboShisuHin.hinsyu = drw["shisuhikakuCode"].ToString();
            txtRitsu.Text = drw["kabuRitsu"].ToString();
            cboHantei.Text = drw["hantei"].ToString();
            // Gene names come from the grid row's variety code, not from a new selection.
            lblImochi.Text = getImochi(flxIchiran[flxIchiran.Row, 1].ToString());
            txtYobi1.Text = drw["yobi01"].ToString();
            txtYobi2.Text = drw["yobi02"].ToString();
            txtYobi3.Text = drw["yobi03"].ToString();
            txtYobi4.Text = drw["yobi04"].ToString();
            txtYobi5.Text = drw["yobi05"].ToString();
            txtYobi6.Text = drw["yobi06"].ToString();
            txtYobi7.Text = drw["yobi07"].ToString();
            txtYobi8.Text = drw["yobi08"].ToString();
            txtYobi9.Text = drw["yobi09"].ToString();
            txtYobi10.Text = drw["yobi10"].ToString();
            txtBikou.Text = drw["bikou"].ToString();
            cboHinsyu.hinsyu = drw["hikakuCode"].ToString();

            // 変更不可にする
            cboCyousa.Enabled = false;
            txtShiken.Enabled = false;
            chkHeikin.Enabled = false;
            cboHinsyu.Enabled = false;
            cboTaibyousei.Focus();
        }

        /// <summary>
        /// 耐病性区分を変更した時に単位が設定されているか確認
        /// </summary>
        private void cboTaibyousei_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid columns and spare-item fields from the stored unit settings for
            // the current group; the grid rows are not reloaded here.
            setTani();
        }

        #region 　一覧表を隠す項目の設定　**********
        /// <summary>
        /// 一覧表の表示／非表示を設定する
        /// </summary>
        private void flxKakusu()
        {
            // 隠すのチェックを外した場合はすべての項目を表示する
            if (!chkKakusu.Checked)
            {
                // Columns 0 to 6 are never touched, so the keys, site, variety, gene and year stay
                // as they are.
                for (int i = 7; i < flxIchiran.Cols.Count; i++)
                {
                    //一覧表の指定の項目を表示する。
                    flxIchiran.Cols[i].Visible = true;
                }
                return;
            }

            //データの無い列を隠す
            for (int col = 7; col < flxIchiran.Cols.Count; col++)
            {
                // 列のデータの有無を確認
                bool find = false;
                // A column stays visible if any data row has a non-null, non-empty value; an empty
                // grid hides all columns from 7 on.
                for (int row = 1; row < flxIchiran.Rows.Count; row++)
                {
                    if (flxIchiran[row, col] != null && !flxIchiran[row, col].ToString().Equals(""))
                    {
                        find = true;
                        break;
                    }
                }
                // Only the visibility is set; the cell values are not changed.
                flxIchiran.Cols[col].Visible = find;
            }
        }

        /// <summary>
        /// 入力されていない項目を隠す
        /// </summary>
        private void chkKakusu_CheckedChanged(object sender, EventArgs e)
        {
            // The filter is applied once when the box changes; later grid reloads do not re-run
            // it.
            flxKakusu();
        }
        #endregion

        #region 　別画面を開くボタン　**********
        /// <summary>
        /// Webでプレビュー表示ボタンをクリックした場合
        /// </summary>
        private void btWebPreview_Click(object sender, EventArgs e)
        {
            // Opens the web preview through ineConfig with the key "taibyousei".
            ineConfig.OpenURL("taibyousei");
        }

        /// <summary>
        /// 一覧表を拡大表示ボタンをクリックした場合
        /// </summary>
        private void btKakudai_Click(object sender, EventArgs e)
        {
            //一覧表を拡大表示
            frmIchiran frm = new frmIchiran();
            // The enlarged view gets this form's title, subtitle, grid object and note text.
            frm.barTitle = this.Text;
            frm.subTitle = this.lblSubTitle.Text;
            frm.ichiran = this.flxIchiran;
            frm.cyusyaku = this.lblCyusyaku.Text;
            frm.ShowDialog();
        }
        private void btExcelOut_Click(object sender, EventArgs e)
        {
            // Exports the survey data for this table code through ExcelTaibyousei.
            ExcelTaibyousei xls = new ExcelTaibyousei(oraCn, ineConfig, hyoCode);
            xls.researchDataSave();
            // The reference is dropped and a full garbage collection is forced right after the
            // export.
            xls = null;
            GC.Collect();
        }

        private void btExcelIn_Click(object sender, EventArgs e)
        {
            // The import may change the stored data, so the screen is reloaded afterward.
            ExcelTaibyousei xls = new ExcelTaibyousei(oraCn, ineConfig, hyoCode);
            xls.researchDataLoad();
            xls = null;
            GC.Collect();
            // ヘッダ部分の調査名、地域を設定する
            setTitle();
            // 単位登録
            if (setTani())
            {
                // Reloads in the same order as Load: units and columns first, then the list, the
                // cleared form and the notes.
                setIchiran();
                setDataClear();
                setCyusyaku();
            }
        }
        #endregion

    }
}

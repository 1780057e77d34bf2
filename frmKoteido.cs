/*
 * Maintains one group of a comparison table: each row pairs a compared variety with a line number
 * and holds heading dates, culm length, panicle length, panicle count, up to ten extra items and a
 * remark. On load the form makes sure unit settings exist for the current ineCode, then builds the
 * grid columns from those units (setTani) before reading the rows (setIchiran); the columns must
 * exist first because setIchiran writes into the column positions setTani records. Picking a row
 * copies it into the edit fields and locks the key fields, and that lock is what makes the
 * register button replace the row instead of adding one. Switching tables, reloading from Excel or
 * editing units re-runs the same build-then-fill sequence.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace winIneDB
{
    /// <summary>
    /// Form class for the koteido table; the base class usFrmSubBase supplies oraCn, ineConfig,
    /// SQL, sqlRet, sqlCount, msgRet and errMsg, which every handler here uses.
    /// </summary>
    public class frmKoteido : usFrmSubBase
    {
        // 表コード
        private const string hyoCode = "0023";
        // 予備項目保存用 
        private int [] yobiCel;
        // デフォルト値
        private string kancyou = "";
        /// <summary>
        /// Along with kancyou above and hosu below, holds the unit code for each measured value:
        /// the value from the current ineCode's unit row, or the standard row's value when that one
        /// is empty. These codes are turned into the unit labels beside the number boxes.
        /// </summary>
        private string hocyou = "";
        private string hosu = "";

        // 選択値表グループ
        private string hyoGroup = "01";

        #region Windows フォーム デザイナで生成されたコード 

        private Label label3;
        private usTextJpn txtYobi10;
        private Label lblYobi10;
        private usTextJpn txtYobi9;
        private usTextJpn txtYobi8;
        private usTextJpn txtYobi7;
        private usTextJpn txtYobi6;
        private usTextJpn txtYobi5;
        private usTextJpn txtYobi4;
        private usTextJpn txtYobi3;
        private usTextJpn txtYobi2;
        private usTextJpn txtYobi1;
        private Label lblYobi9;
        private Label lblYobi8;
        private Label lblYobi7;
        private Label lblYobi6;
        private Label lblYobi5;
        private Label lblYobi4;
        private Label lblYobi3;
        private Label lblYobi2;
        private Label lblYobi1;
        private Label lblHosu;
        private Label lblHocyo;
        private Label lblKancyo;
        private usTextNumber txtHosu;
        private usTextNumber txtHocyo;
        private usTextNumber txtkancyo;
        private Label label4;
        private Label label5;
        private Label label7;
        private usTextMMDD txtSyusui;
        private Label label8;
        private Label label14;
        private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
        private Button btTani;
        private Button btChgHyo;
        private usCboHinsyu cboHinsyu;
        private usTextJpn txtBikou;
        private Label label19;
        private Button btNew;
        private Button btCyusyaku;
        private Button btDelete;
        private Button btInsert;
        private Label lblCyusyaku;
        private Label lblSubTitle;
        private Label label1;
        private Label label2;
        private usTextMMDD txtSoroi;
        private usTextMMDD txtHajime;
        private CheckBox chkSenbatsu;
        private Label lblSoroisu;
        private usTextJpn txtKeitou;
        private Button btExcelOut;
        private Button btExcelIn;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region 呼出し時処理 

        /// <summary>
        /// コンストラクタ追加
        /// </summary>
        /// <param name="oraCn"></param>
        public frmKoteido(PgConnect oraCn, ineConfigData ineConfig)
            : base(oraCn, ineConfig)
        {
            // The designer setup has to run before anything touches the controls; data loading
            // waits for the Load event.
            InitializeComponent();
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call; components is released just in
            // that case, and the base class runs either way.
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKoteido));
            this.label3 = new System.Windows.Forms.Label();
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
            this.cboHinsyu = new winIneDB.usCboHinsyu();
            this.lblHosu = new System.Windows.Forms.Label();
            this.lblHocyo = new System.Windows.Forms.Label();
            this.lblKancyo = new System.Windows.Forms.Label();
            this.txtHosu = new winIneDB.usTextNumber();
            this.txtHocyo = new winIneDB.usTextNumber();
            this.txtkancyo = new winIneDB.usTextNumber();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSoroi = new winIneDB.usTextMMDD();
            this.txtSyusui = new winIneDB.usTextMMDD();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btTani = new System.Windows.Forms.Button();
            this.btChgHyo = new System.Windows.Forms.Button();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.txtBikou = new winIneDB.usTextJpn();
            this.label19 = new System.Windows.Forms.Label();
            this.btNew = new System.Windows.Forms.Button();
            this.btCyusyaku = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btInsert = new System.Windows.Forms.Button();
            this.lblCyusyaku = new System.Windows.Forms.Label();
            this.lblSoroisu = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHajime = new winIneDB.usTextMMDD();
            this.label2 = new System.Windows.Forms.Label();
            this.chkSenbatsu = new System.Windows.Forms.CheckBox();
            this.txtKeitou = new winIneDB.usTextJpn();
            this.btExcelOut = new System.Windows.Forms.Button();
            this.btExcelIn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.ForeColor = System.Drawing.Color.Black;
            this.btClose.Location = new System.Drawing.Point(816, 475);
            this.btClose.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(4, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 24);
            this.label3.TabIndex = 28;
            this.label3.Text = "品種名";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtYobi10
            // 
            this.txtYobi10.Location = new System.Drawing.Point(332, 380);
            this.txtYobi10.MaxLength = 40;
            this.txtYobi10.Name = "txtYobi10";
            this.txtYobi10.Size = new System.Drawing.Size(92, 24);
            this.txtYobi10.TabIndex = 18;
            this.txtYobi10.Visible = false;
            // 
            // lblYobi10
            // 
            this.lblYobi10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblYobi10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYobi10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblYobi10.ForeColor = System.Drawing.Color.Yellow;
            this.lblYobi10.Location = new System.Drawing.Point(216, 380);
            this.lblYobi10.Name = "lblYobi10";
            this.lblYobi10.Size = new System.Drawing.Size(112, 24);
            this.lblYobi10.TabIndex = 51;
            this.lblYobi10.Text = "予備項目10";
            this.lblYobi10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYobi10.Visible = false;
            // 
            // txtYobi9
            // 
            this.txtYobi9.Location = new System.Drawing.Point(120, 380);
            this.txtYobi9.MaxLength = 40;
            this.txtYobi9.Name = "txtYobi9";
            this.txtYobi9.Size = new System.Drawing.Size(92, 24);
            this.txtYobi9.TabIndex = 17;
            this.txtYobi9.Visible = false;
            // 
            // txtYobi8
            // 
            this.txtYobi8.Location = new System.Drawing.Point(756, 352);
            this.txtYobi8.MaxLength = 40;
            this.txtYobi8.Name = "txtYobi8";
            this.txtYobi8.Size = new System.Drawing.Size(92, 24);
            this.txtYobi8.TabIndex = 16;
            this.txtYobi8.Visible = false;
            // 
            // txtYobi7
            // 
            this.txtYobi7.Location = new System.Drawing.Point(544, 352);
            this.txtYobi7.MaxLength = 40;
            this.txtYobi7.Name = "txtYobi7";
            this.txtYobi7.Size = new System.Drawing.Size(92, 24);
            this.txtYobi7.TabIndex = 15;
            this.txtYobi7.Visible = false;
            // 
            // txtYobi6
            // 
            this.txtYobi6.Location = new System.Drawing.Point(332, 352);
            this.txtYobi6.MaxLength = 40;
            this.txtYobi6.Name = "txtYobi6";
            this.txtYobi6.Size = new System.Drawing.Size(92, 24);
            this.txtYobi6.TabIndex = 14;
            this.txtYobi6.Visible = false;
            // 
            // txtYobi5
            // 
            this.txtYobi5.Location = new System.Drawing.Point(120, 352);
            this.txtYobi5.MaxLength = 40;
            this.txtYobi5.Name = "txtYobi5";
            this.txtYobi5.Size = new System.Drawing.Size(92, 24);
            this.txtYobi5.TabIndex = 13;
            this.txtYobi5.Visible = false;
            // 
            // txtYobi4
            // 
            this.txtYobi4.Location = new System.Drawing.Point(756, 324);
            this.txtYobi4.MaxLength = 40;
            this.txtYobi4.Name = "txtYobi4";
            this.txtYobi4.Size = new System.Drawing.Size(92, 24);
            this.txtYobi4.TabIndex = 12;
            this.txtYobi4.Visible = false;
            // 
            // txtYobi3
            // 
            this.txtYobi3.Location = new System.Drawing.Point(544, 324);
            this.txtYobi3.MaxLength = 40;
            this.txtYobi3.Name = "txtYobi3";
            this.txtYobi3.Size = new System.Drawing.Size(92, 24);
            this.txtYobi3.TabIndex = 11;
            this.txtYobi3.Visible = false;
            // 
            // txtYobi2
            // 
            this.txtYobi2.Location = new System.Drawing.Point(332, 324);
            this.txtYobi2.MaxLength = 40;
            this.txtYobi2.Name = "txtYobi2";
            this.txtYobi2.Size = new System.Drawing.Size(92, 24);
            this.txtYobi2.TabIndex = 10;
            this.txtYobi2.Visible = false;
            // 
            // txtYobi1
            // 
            this.txtYobi1.Location = new System.Drawing.Point(120, 324);
            this.txtYobi1.MaxLength = 40;
            this.txtYobi1.Name = "txtYobi1";
            this.txtYobi1.Size = new System.Drawing.Size(92, 24);
            this.txtYobi1.TabIndex = 9;
            this.txtYobi1.Visible = false;
            // 
            // lblYobi9
            // 
            this.lblYobi9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblYobi9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYobi9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblYobi9.ForeColor = System.Drawing.Color.Yellow;
            this.lblYobi9.Location = new System.Drawing.Point(4, 380);
            this.lblYobi9.Name = "lblYobi9";
            this.lblYobi9.Size = new System.Drawing.Size(112, 24);
            this.lblYobi9.TabIndex = 48;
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
            this.lblYobi8.Location = new System.Drawing.Point(640, 352);
            this.lblYobi8.Name = "lblYobi8";
            this.lblYobi8.Size = new System.Drawing.Size(112, 24);
            this.lblYobi8.TabIndex = 47;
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
            this.lblYobi7.Location = new System.Drawing.Point(428, 352);
            this.lblYobi7.Name = "lblYobi7";
            this.lblYobi7.Size = new System.Drawing.Size(112, 24);
            this.lblYobi7.TabIndex = 44;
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
            this.lblYobi6.Location = new System.Drawing.Point(216, 352);
            this.lblYobi6.Name = "lblYobi6";
            this.lblYobi6.Size = new System.Drawing.Size(112, 24);
            this.lblYobi6.TabIndex = 43;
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
            this.lblYobi5.Location = new System.Drawing.Point(4, 352);
            this.lblYobi5.Name = "lblYobi5";
            this.lblYobi5.Size = new System.Drawing.Size(112, 24);
            this.lblYobi5.TabIndex = 37;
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
            this.lblYobi4.Location = new System.Drawing.Point(640, 324);
            this.lblYobi4.Name = "lblYobi4";
            this.lblYobi4.Size = new System.Drawing.Size(112, 24);
            this.lblYobi4.TabIndex = 46;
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
            this.lblYobi3.Location = new System.Drawing.Point(428, 324);
            this.lblYobi3.Name = "lblYobi3";
            this.lblYobi3.Size = new System.Drawing.Size(112, 24);
            this.lblYobi3.TabIndex = 45;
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
            this.lblYobi2.Location = new System.Drawing.Point(216, 324);
            this.lblYobi2.Name = "lblYobi2";
            this.lblYobi2.Size = new System.Drawing.Size(112, 24);
            this.lblYobi2.TabIndex = 42;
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
            this.lblYobi1.Location = new System.Drawing.Point(4, 324);
            this.lblYobi1.Name = "lblYobi1";
            this.lblYobi1.Size = new System.Drawing.Size(112, 24);
            this.lblYobi1.TabIndex = 36;
            this.lblYobi1.Text = "予備項目１";
            this.lblYobi1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYobi1.Visible = false;
            // 
            // cboHinsyu
            // 
            this.cboHinsyu.hinsyu = "";
            this.cboHinsyu.hyoCode = "";
            this.cboHinsyu.hyoGroup = "";
            this.cboHinsyu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboHinsyu.ineCode = "";
            this.cboHinsyu.Location = new System.Drawing.Point(80, 236);
            this.cboHinsyu.Name = "cboHinsyu";
            this.cboHinsyu.Size = new System.Drawing.Size(512, 24);
            this.cboHinsyu.TabIndex = 1;
            this.cboHinsyu.Tag = "";
            // 
            // lblHosu
            // 
            this.lblHosu.Location = new System.Drawing.Point(452, 296);
            this.lblHosu.Name = "lblHosu";
            this.lblHosu.Size = new System.Drawing.Size(44, 20);
            this.lblHosu.TabIndex = 41;
            this.lblHosu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblHocyo
            // 
            this.lblHocyo.Location = new System.Drawing.Point(292, 296);
            this.lblHocyo.Name = "lblHocyo";
            this.lblHocyo.Size = new System.Drawing.Size(24, 20);
            this.lblHocyo.TabIndex = 39;
            this.lblHocyo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblKancyo
            // 
            this.lblKancyo.Location = new System.Drawing.Point(132, 296);
            this.lblKancyo.Name = "lblKancyo";
            this.lblKancyo.Size = new System.Drawing.Size(24, 20);
            this.lblKancyo.TabIndex = 34;
            this.lblKancyo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtHosu
            // 
            this.txtHosu.Location = new System.Drawing.Point(400, 292);
            this.txtHosu.MaxLength = 4;
            this.txtHosu.Name = "txtHosu";
            this.txtHosu.Size = new System.Drawing.Size(52, 24);
            this.txtHosu.TabIndex = 8;
            // 
            // txtHocyo
            // 
            this.txtHocyo.Location = new System.Drawing.Point(240, 292);
            this.txtHocyo.MaxLength = 4;
            this.txtHocyo.Name = "txtHocyo";
            this.txtHocyo.Size = new System.Drawing.Size(52, 24);
            this.txtHocyo.TabIndex = 7;
            // 
            // txtkancyo
            // 
            this.txtkancyo.Location = new System.Drawing.Point(80, 292);
            this.txtkancyo.MaxLength = 5;
            this.txtkancyo.Name = "txtkancyo";
            this.txtkancyo.Size = new System.Drawing.Size(52, 24);
            this.txtkancyo.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(324, 292);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 24);
            this.label4.TabIndex = 33;
            this.label4.Text = "穂　数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.Yellow;
            this.label5.Location = new System.Drawing.Point(164, 292);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 24);
            this.label5.TabIndex = 38;
            this.label5.Text = "穂　長";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.Yellow;
            this.label7.Location = new System.Drawing.Point(4, 292);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 24);
            this.label7.TabIndex = 35;
            this.label7.Text = "稈　長";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSoroi
            // 
            this.txtSoroi.Location = new System.Drawing.Point(400, 264);
            this.txtSoroi.MaxLength = 7;
            this.txtSoroi.Name = "txtSoroi";
            this.txtSoroi.Size = new System.Drawing.Size(68, 24);
            this.txtSoroi.TabIndex = 5;
            this.txtSoroi.Validated += new System.EventHandler(this.txtSoroi_Validated);
            // 
            // txtSyusui
            // 
            this.txtSyusui.Location = new System.Drawing.Point(244, 264);
            this.txtSyusui.MaxLength = 7;
            this.txtSyusui.Name = "txtSyusui";
            this.txtSyusui.Size = new System.Drawing.Size(68, 24);
            this.txtSyusui.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.Yellow;
            this.label8.Location = new System.Drawing.Point(324, 264);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 24);
            this.label8.TabIndex = 32;
            this.label8.Text = "出 穂 揃";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.ForeColor = System.Drawing.Color.Yellow;
            this.label14.Location = new System.Drawing.Point(4, 264);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(76, 24);
            this.label14.TabIndex = 29;
            this.label14.Text = "出 穂 始";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxIchiran.ColumnInfo = resources.GetString("flxIchiran.ColumnInfo");
            this.flxIchiran.ForeColor = System.Drawing.SystemColors.ControlText;
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.Location = new System.Drawing.Point(4, 60);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxIchiran.Size = new System.Drawing.Size(896, 172);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("flxIchiran.Styles"));
            this.flxIchiran.TabIndex = 0;
            this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
            this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
            // 
            // btTani
            // 
            this.btTani.Location = new System.Drawing.Point(804, 4);
            this.btTani.Name = "btTani";
            this.btTani.Size = new System.Drawing.Size(96, 28);
            this.btTani.TabIndex = 25;
            this.btTani.TabStop = false;
            this.btTani.Text = "単位登録(&T)";
            this.btTani.Click += new System.EventHandler(this.btTani_Click);
            // 
            // btChgHyo
            // 
            this.btChgHyo.Location = new System.Drawing.Point(700, 4);
            this.btChgHyo.Name = "btChgHyo";
            this.btChgHyo.Size = new System.Drawing.Size(96, 28);
            this.btChgHyo.TabIndex = 26;
            this.btChgHyo.TabStop = false;
            this.btChgHyo.Text = "表の切替(&H)";
            this.btChgHyo.Click += new System.EventHandler(this.btChgHyo_Click);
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
            this.lblSubTitle.TabIndex = 27;
            this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBikou
            // 
            this.txtBikou.Location = new System.Drawing.Point(120, 408);
            this.txtBikou.MaxLength = 200;
            this.txtBikou.Name = "txtBikou";
            this.txtBikou.Size = new System.Drawing.Size(780, 24);
            this.txtBikou.TabIndex = 19;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.ForeColor = System.Drawing.Color.Yellow;
            this.label19.Location = new System.Drawing.Point(4, 408);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 24);
            this.label19.TabIndex = 49;
            this.label19.Text = "備　　考";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btNew
            // 
            this.btNew.Location = new System.Drawing.Point(816, 436);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(84, 28);
            this.btNew.TabIndex = 22;
            this.btNew.TabStop = false;
            this.btNew.Text = "クリア(&C)";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btCyusyaku
            // 
            this.btCyusyaku.Location = new System.Drawing.Point(632, 472);
            this.btCyusyaku.Name = "btCyusyaku";
            this.btCyusyaku.Size = new System.Drawing.Size(96, 24);
            this.btCyusyaku.TabIndex = 23;
            this.btCyusyaku.TabStop = false;
            this.btCyusyaku.Text = "注釈登録(&T)";
            this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(632, 436);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(84, 28);
            this.btDelete.TabIndex = 20;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(724, 436);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(84, 28);
            this.btInsert.TabIndex = 21;
            this.btInsert.Text = "登　録(&A)";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // lblCyusyaku
            // 
            this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCyusyaku.Location = new System.Drawing.Point(4, 436);
            this.lblCyusyaku.Name = "lblCyusyaku";
            this.lblCyusyaku.Size = new System.Drawing.Size(620, 60);
            this.lblCyusyaku.TabIndex = 50;
            // 
            // lblSoroisu
            // 
            this.lblSoroisu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSoroisu.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSoroisu.Location = new System.Drawing.Point(472, 264);
            this.lblSoroisu.Name = "lblSoroisu";
            this.lblSoroisu.Size = new System.Drawing.Size(96, 24);
            this.lblSoroisu.TabIndex = 40;
            this.lblSoroisu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(604, 236);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 24);
            this.label1.TabIndex = 31;
            this.label1.Text = "系統番号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHajime
            // 
            this.txtHajime.Location = new System.Drawing.Point(84, 264);
            this.txtHajime.MaxLength = 7;
            this.txtHajime.Name = "txtHajime";
            this.txtHajime.Size = new System.Drawing.Size(68, 24);
            this.txtHajime.TabIndex = 3;
            this.txtHajime.Validated += new System.EventHandler(this.txtHajime_Validated);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(164, 264);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 24);
            this.label2.TabIndex = 30;
            this.label2.Text = "出 穂 期";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkSenbatsu
            // 
            this.chkSenbatsu.Location = new System.Drawing.Point(764, 240);
            this.chkSenbatsu.Name = "chkSenbatsu";
            this.chkSenbatsu.Size = new System.Drawing.Size(100, 20);
            this.chkSenbatsu.TabIndex = 52;
            this.chkSenbatsu.Text = "選抜系統";
            this.chkSenbatsu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSenbatsu_KeyDown);
            // 
            // txtKeitou
            // 
            this.txtKeitou.Location = new System.Drawing.Point(700, 236);
            this.txtKeitou.MaxLength = 10;
            this.txtKeitou.Name = "txtKeitou";
            this.txtKeitou.Size = new System.Drawing.Size(60, 24);
            this.txtKeitou.TabIndex = 2;
            // 
            // btExcelOut
            // 
            this.btExcelOut.Location = new System.Drawing.Point(4, 32);
            this.btExcelOut.Name = "btExcelOut";
            this.btExcelOut.Size = new System.Drawing.Size(116, 24);
            this.btExcelOut.TabIndex = 189;
            this.btExcelOut.TabStop = false;
            this.btExcelOut.Text = "Excelに出力";
            this.btExcelOut.Click += new System.EventHandler(this.btExcelOut_Click);
            // 
            // btExcelIn
            // 
            this.btExcelIn.Location = new System.Drawing.Point(128, 32);
            this.btExcelIn.Name = "btExcelIn";
            this.btExcelIn.Size = new System.Drawing.Size(116, 24);
            this.btExcelIn.TabIndex = 188;
            this.btExcelIn.TabStop = false;
            this.btExcelIn.Text = "Excelから取込";
            this.btExcelIn.Click += new System.EventHandler(this.btExcelIn_Click);
            // 
            // frmKoteido
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(906, 511);
            this.Controls.Add(this.btExcelOut);
            this.Controls.Add(this.btExcelIn);
            this.Controls.Add(this.txtKeitou);
            this.Controls.Add(this.chkSenbatsu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHajime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSoroisu);
            this.Controls.Add(this.lblCyusyaku);
            this.Controls.Add(this.btCyusyaku);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btInsert);
            this.Controls.Add(this.btNew);
            this.Controls.Add(this.txtBikou);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.btChgHyo);
            this.Controls.Add(this.btTani);
            this.Controls.Add(this.flxIchiran);
            this.Controls.Add(this.txtSoroi);
            this.Controls.Add(this.txtSyusui);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lblHosu);
            this.Controls.Add(this.lblHocyo);
            this.Controls.Add(this.lblKancyo);
            this.Controls.Add(this.txtHosu);
            this.Controls.Add(this.txtHocyo);
            this.Controls.Add(this.txtkancyo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboHinsyu);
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
            this.Controls.Add(this.label3);
            this.Name = "frmKoteido";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "所属系統間の比較";
            this.Load += new System.EventHandler(this.frmKoteido_Load);
            this.Controls.SetChildIndex( this.label3, 0 );
            this.Controls.SetChildIndex( this.lblYobi1, 0 );
            this.Controls.SetChildIndex( this.lblYobi2, 0 );
            this.Controls.SetChildIndex( this.lblYobi3, 0 );
            this.Controls.SetChildIndex( this.lblYobi4, 0 );
            this.Controls.SetChildIndex( this.lblYobi5, 0 );
            this.Controls.SetChildIndex( this.lblYobi6, 0 );
            this.Controls.SetChildIndex( this.lblYobi7, 0 );
            this.Controls.SetChildIndex( this.lblYobi8, 0 );
            this.Controls.SetChildIndex( this.lblYobi9, 0 );
            this.Controls.SetChildIndex( this.txtYobi1, 0 );
            this.Controls.SetChildIndex( this.txtYobi2, 0 );
            this.Controls.SetChildIndex( this.txtYobi3, 0 );
            this.Controls.SetChildIndex( this.txtYobi4, 0 );
            this.Controls.SetChildIndex( this.txtYobi5, 0 );
            this.Controls.SetChildIndex( this.txtYobi6, 0 );
            this.Controls.SetChildIndex( this.txtYobi7, 0 );
            this.Controls.SetChildIndex( this.txtYobi8, 0 );
            this.Controls.SetChildIndex( this.txtYobi9, 0 );
            this.Controls.SetChildIndex( this.lblYobi10, 0 );
            this.Controls.SetChildIndex( this.txtYobi10, 0 );
            this.Controls.SetChildIndex( this.cboHinsyu, 0 );
            this.Controls.SetChildIndex( this.label7, 0 );
            this.Controls.SetChildIndex( this.label5, 0 );
            this.Controls.SetChildIndex( this.label4, 0 );
            this.Controls.SetChildIndex( this.txtkancyo, 0 );
            this.Controls.SetChildIndex( this.txtHocyo, 0 );
            this.Controls.SetChildIndex( this.txtHosu, 0 );
            this.Controls.SetChildIndex( this.lblKancyo, 0 );
            this.Controls.SetChildIndex( this.lblHocyo, 0 );
            this.Controls.SetChildIndex( this.lblHosu, 0 );
            this.Controls.SetChildIndex( this.label14, 0 );
            this.Controls.SetChildIndex( this.label8, 0 );
            this.Controls.SetChildIndex( this.txtSyusui, 0 );
            this.Controls.SetChildIndex( this.txtSoroi, 0 );
            this.Controls.SetChildIndex( this.flxIchiran, 0 );
            this.Controls.SetChildIndex( this.btTani, 0 );
            this.Controls.SetChildIndex( this.btChgHyo, 0 );
            this.Controls.SetChildIndex( this.lblSubTitle, 0 );
            this.Controls.SetChildIndex( this.label19, 0 );
            this.Controls.SetChildIndex( this.txtBikou, 0 );
            this.Controls.SetChildIndex( this.btNew, 0 );
            this.Controls.SetChildIndex( this.btInsert, 0 );
            this.Controls.SetChildIndex( this.btDelete, 0 );
            this.Controls.SetChildIndex( this.btCyusyaku, 0 );
            this.Controls.SetChildIndex( this.lblCyusyaku, 0 );
            this.Controls.SetChildIndex( this.lblSoroisu, 0 );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.txtHajime, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.chkSenbatsu, 0 );
            this.Controls.SetChildIndex( this.txtKeitou, 0 );
            this.Controls.SetChildIndex( this.btClose, 0 );
            this.Controls.SetChildIndex(this.btExcelIn, 0);
            this.Controls.SetChildIndex(this.btExcelOut, 0);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 画面LOAD時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmKoteido_Load(object sender, EventArgs e)
        {   
            ////権限により使用可否
            switch(ineConfig.kanriCode)
            {
                // kanriCode "0" and "1" keep every edit button enabled; any other value, including
                // an empty one, falls to the default branch and turns them off.
                case "0":
                    //ボタン使用可能
                    break;
                case "1":
                    //ボタン使用可能
                    break;
                // Registering units, deleting, registering, clearing and annotations are all
                // disabled, while viewing, switching tables and the Excel buttons stay available.
                default:
                    ////ボタン使用不可
                    btTani.Enabled = false;
                    btDelete.Enabled = false;
                    btInsert.Enabled = false;
                    btNew.Enabled = false;
                    btCyusyaku.Enabled = false;
                    break;
            }
            // The line-number box gets IME off, so digits go straight in; btInsert can only
            // auto-increment the number when it parses as an integer.
            txtKeitou.txt.ImeMode = ImeMode.Off;
            // 単位の確認
            SQL = "SELECT ineCode";
            SQL = SQL + "  FROM koteidotani";
            SQL = SQL + " WHERE ineCode = '" + ineConfig.ineCode + "'";
            SQL = SQL + "   AND del_flag = false";
            // A failed query ends Load without closing the form and with the grid left unbuilt.
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet)
            {
                return;
            }
            // With no unit row for this ineCode, the form is dimmed to half opacity and the unit
            // registration dialog is shown modally, so the user sets units before the grid is
            // built.
            if (!oraCn.DR.HasRows)
            {
                this.Opacity = 0.5;
                frmKoteidoTani frmKoteidoTani = new frmKoteidoTani(this.oraCn, this.ineConfig);
                frmKoteidoTani.ShowDialog();
                this.Opacity = 1;
            }
            // The same query runs again after the dialog. If the user still saved no units, the
            // form closes, because setTani needs that row to build columns.
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet || !oraCn.DR.HasRows)
            {
                this.Close();
                return;
            }

            //品種
            cboHinsyu.setOraCn(this.oraCn);
            // The variety combo gets the table code, the group and the ineCode, so the varieties
            // it offers match this table.
            cboHinsyu.hyoCode = hyoCode;
            cboHinsyu.hyoGroup = hyoGroup;
            cboHinsyu.ineCode = ineConfig.ineCode;

            //単位
            flxIchiran.Cols[0].Width = 0;
            // Column 1 (variety name) can merge in the grid's Spill mode.
            flxIchiran.Cols[1].AllowMerging = true;

            // Order matters: setTani resets the column count and fills yobiCel, and setIchiran
            // then writes data into those positions.
            setTani();
            setIchiran();

            //注釈
            setCyusyaku();

            //タイトル
            setTitle();

        }

        /// <summary>
        /// 単位ボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btTani_Click(object sender, EventArgs e)
        {   
            // Modal dialog; the grid is rebuilt only after it closes.
            frmKoteidoTani frmKoteidoTani = new frmKoteidoTani(this.oraCn, this.ineConfig);
            frmKoteidoTani.ShowDialog();
            // The columns are rebuilt, so the rows are read again into them.
            if (setTani())
            {
                setIchiran();
            }
        }

        /// <summary>
        /// 単位の設定
        /// </summary>
        /// <returns></returns>
        private bool setTani()
        {
            // Rebuilds the grid columns and the unit labels from two koteidoTani rows: the
            // standard row with ineCode '00000000' and the row for the current ineCode. Returns
            // false when either query fails, or when the current ineCode has no unit row; in that
            // second case it also closes the form.
            ineKubun kubun = new ineKubun(this.oraCn);
            OdbcDataReader drIchiran;
            OdbcDataReader drTani;
            // yobiCel maps extra-item slot n (0..9) to a grid column. It is re-created on every
            // call, so all slots start at 0, which means "not shown". Column 0 is the hidden key
            // column, so 0 never clashes with a real position.
            this.yobiCel = new int [10];

            //一覧初期化
            flxIchiran.Cols.Count = 11;
            
            //標準単位取得
            this.SQL = "SELECT ineCode, kancyou, hocyou, hosu,";
            this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            this.SQL += "  FROM koteidoTani";
            this.SQL += " WHERE ineCode = '00000000'";
            this.SQL += "   AND del_flag = false";
            // The standard-unit reader is kept in drIchiran and only read after the ineCode's row
            // has been handled.
            sqlRet = oraCn.Select(this.SQL);
            drIchiran = oraCn.DR;
            if (!sqlRet)
            {
                return false;
            }

            //系統の単位取得
            this.SQL = "SELECT ineCode, kancyou, hocyou, hosu, ";
            this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            this.SQL += "  FROM koteidoTani";
            this.SQL = this.SQL + " WHERE ineCode = '" + ineConfig.ineCode + "'";
            this.SQL += "   AND del_flag = false";
            // The ineCode's row goes through Select1 and DR1, a second reader, leaving drIchiran
            // untouched for the fallback reads below.
            sqlRet = oraCn.Select1(this.SQL);
            drTani = oraCn.DR1;
            if (! sqlRet || !drTani.HasRows)
            {
                this.Close();
                return false;
            }
            if (drTani.HasRows)
            {
                drTani.Read();
                this.kancyou   = drTani["kancyou"].ToString();
                this.hocyou    = drTani["hocyou"].ToString();
                this.hosu      = drTani["hosu"].ToString();
                // The ten calls run in slot order, so visible extra items get consecutive columns.
                // Example: if only items 2 and 5 have names, item 2 goes to column 10, item 5 to
                // column 11, and the remark to column 12.
                setYobiMei(drTani["yobimei01"].ToString(), lblYobi1, txtYobi1);
                setYobiMei(drTani["yobimei02"].ToString(), lblYobi2, txtYobi2);
                setYobiMei(drTani["yobimei03"].ToString(), lblYobi3, txtYobi3);
                setYobiMei(drTani["yobimei04"].ToString(), lblYobi4, txtYobi4);
                setYobiMei(drTani["yobimei05"].ToString(), lblYobi5, txtYobi5);
                setYobiMei(drTani["yobimei06"].ToString(), lblYobi6, txtYobi6);
                setYobiMei(drTani["yobimei07"].ToString(), lblYobi7, txtYobi7);
                setYobiMei(drTani["yobimei08"].ToString(), lblYobi8, txtYobi8);
                setYobiMei(drTani["yobimei09"].ToString(), lblYobi9, txtYobi9);
                setYobiMei(drTani["yobimei10"].ToString(), lblYobi10, txtYobi10);
            }
           
            // After all setYobiMei calls the last column is the one not yet given a name, so it
            // becomes the remark column.
            flxIchiran[0, flxIchiran.Cols.Count - 1] = "備考";
            drIchiran.Read();
            // Each unit that is empty for this ineCode falls back to the standard row's value.
            if(this.kancyou.Equals(""))
            {
                this.kancyou = drIchiran["kancyou"].ToString();
            }
            if (this.hocyou.Equals(""))
            {
                this.hocyou = drIchiran["hocyou"].ToString();
            }
            if (this.hosu.Equals(""))
            {
                this.hosu = drIchiran["hosu"].ToString();
            }

            // Length units are looked up under nagasaCode, and the count unit under taniEtcCode.
            lblKancyo.Text = kubun.getCode(ineKubun.nagasaCode, this.kancyou);
            lblHocyo.Text = kubun.getCode(ineKubun.nagasaCode, this.hocyou);
            lblHosu.Text = kubun.getCode(ineKubun.taniEtcCode, this.hosu);

            return true;
        }

        /// <summary>
        /// 予備項目名称設定
        /// </summary>
        /// <param name="yobiMei"></param>
        /// <param name="lblYobi"></param>
        /// <param name="txtYobi"></param>
        private void setYobiMei(string yobiMei, Label lblYobi, usTextJpn txtYobi)
        {
            // A non-empty name shows the extra item and gives it a grid column. An empty name
            // hides both the label and the box, and its yobiCel slot stays 0, so setIchiran skips
            // it.
            if (!yobiMei.Equals(""))
            {
                lblYobi.Text = yobiMei;
                // Adds a column, then names the column before it, so the newest column always
                // stays last and free for the remark. Example: with 11 columns, Add makes 12,
                // column 10 gets this name, and column 11 is left for the remark or the next item.
                // The alignment set here goes on the new last column.
                flxIchiran.Cols.Add();
                flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlign = TextAlignEnum.CenterCenter;
                flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlignFixed = TextAlignEnum.CenterCenter;
                flxIchiran[0, flxIchiran.Cols.Count - 2] = lblYobi.Text;

                // バインド変数格納
                int index = System.Convert.ToInt32(isCheck.getNumber(lblYobi.Name));
                this.yobiCel[index - 1] = flxIchiran.Cols.Count - 2;

                //予備表示
                lblYobi.Visible = true;
                txtYobi.Visible = true;
            }
            else
            {
                lblYobi.Visible = false;
                txtYobi.Visible = false;                
            }
        }

        /// <summary>
        /// 登録ボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btInsert_Click(object sender, EventArgs e)
        {   
            // A variety is required because it is part of the row key.
            if (cboHinsyu.ineCode.Equals(""))
            {
                errMsg("品種を入力してください。", "未入力");
                cboHinsyu.Focus();
                return;
            }

            // An enabled combo means new-entry mode, since setData disables it when a row is
            // loaded. Only new entries are checked for an existing row with the same key.
            if (cboHinsyu.Enabled)
            {
                SQL = "SELECT ineCode, hyoGroup, hikakuCode, keitouNo";
                SQL = SQL + "  FROM koteido";
                SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
                SQL = SQL + "   AND hyoGroup   = '" + hyoGroup + "'";
                SQL = SQL + "   AND hikakuCode = '" + sqlStr(cboHinsyu.ineCode) + "'";
                // An empty line number is stored as 'ZZZ', so NULLIF/COALESCE turns empty input
                // into 'ZZZ' here to match what the INSERT below writes.
                SQL = SQL + "   AND keitouNo   = COALESCE(NULLIF('" + sqlStr(txtKeitou.Text) + "', ''), 'ZZZ')";
                SQL = SQL + "   AND del_flag = false";
                sqlRet = oraCn.Select(SQL);
                if (!sqlRet)
                {
                    //SQLエラーメッセージは、Select()処理内で表示しています。
                    return;
                }
                if (oraCn.DR.HasRows)
                {
                    errMsg(
                        "品種名で系統番号データが重複しています。" + "\n" +
                        "データの入力をやり直すか、表の追加をしてください。"
                        , "重複"
                    );
                    cboHinsyu.Focus();
                    return;
                }
            }

            // Same mode test: new entries ask to register, loaded rows ask to update.
            if (cboHinsyu.Enabled)
            {
                msgRet = MessageBox.Show(
                            "新規登録します。よろしいですか？",
                            "確認",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question
                        );
                if (msgRet == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                msgRet = MessageBox.Show(
                            "データの更新をします。よろしいですか？",
                            "確認",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question
                        );
                if (msgRet == DialogResult.No)
                {
                    return;
                }
                // An update is done as delete-then-insert on the same key. The key fields are
                // disabled in this mode, so the key cannot change between the two statements.
                SQL = "DELETE FROM koteido";
                SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
                SQL = SQL + "   AND hyoGroup   = '" + hyoGroup + "'";
                SQL = SQL + "   AND hikakuCode = '" + sqlStr(cboHinsyu.ineCode) + "'";
                SQL = SQL + "   AND keitouNo   = COALESCE(NULLIF('" + sqlStr(txtKeitou.Text) + "', ''), 'ZZZ')";
                sqlCount = oraCn.Execute(SQL, true);
                // A negative count aborts before the INSERT; zero deleted rows still goes on to
                // insert.
                if (sqlCount < 0)
                {
                    return;
                }
            }

            SQL = "INSERT INTO koteido (ineCode,     hyoGroup,    hikakuCode, keitouNo, syusuiHajime,";
            SQL = SQL + "                     syusuiki,    syusuiSoroi, kancyou,    hocyou,   hosu,";
            SQL = SQL + "                     senbatsuCode,";
            SQL = SQL + "                     yobi01,      yobi02,      yobi03,     yobi04,   yobi05,";
            SQL = SQL + "                     yobi06,      yobi07,      yobi08,     yobi09,   yobi10, bikou)";
            SQL = SQL + "              VALUES ('" + ineConfig.ineCode + "',";
            SQL = SQL + "                      '" + hyoGroup + "',";
            SQL = SQL + "                      '" + sqlStr(cboHinsyu.ineCode) + "',";
            // 'ZZZ' stands for "no line number" everywhere: setIchiran and setData show it as
            // blank.
            if(txtKeitou.Text.Equals(""))
            {
                SQL = SQL + "                      'ZZZ',";
            }
            else
            {
                SQL = SQL + "                      '" + sqlStr(txtKeitou.Text) + "',";
            }
            SQL = SQL + "                      '" + sqlStr(txtHajime.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtSyusui.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtSoroi.Text) + "',";
            // The numbers are not quoted; isCheck.COALESCE_NULL builds each SQL value from the box
            // text.
            SQL = SQL + "                      " + isCheck.COALESCE_NULL(txtkancyo.Text) + ",";
            SQL = SQL + "                      " + isCheck.COALESCE_NULL(txtHocyo.Text) + ",";
            SQL = SQL + "                      " + isCheck.COALESCE_NULL(txtHosu.Text) + ",";
            // The selected-line flag is stored as '1' or '0'. setIchiran styles column 2 only for
            // '1', and setData checks the box only for '1'.
            if(chkSenbatsu.Checked)
            {
                SQL = SQL + "                      '1',";
            }
            else
            {
                SQL = SQL + "                      '0',";
            }
            SQL = SQL + "                      '" + sqlStr(txtYobi1.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi2.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi3.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi4.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi5.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi6.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi7.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi8.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi9.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtYobi10.Text) + "',";
            SQL = SQL + "                      '" + sqlStr(txtBikou.Text) + "')";

            sqlCount = oraCn.Execute(this.SQL);
            // When no row is inserted, the form keeps the entered values so the user can retry.
            if (sqlCount < 1)
            {
                return;
            }

            setIchiran();
            // Runs before txtKeitou is re-enabled below. After a new entry with line number "5",
            // the box shows "6" for the next entry. After an update the box is still disabled, so
            // it is cleared.
            if (!txtKeitou.Text.Equals("") && txtKeitou.Enabled && isCheck.isInt(txtKeitou.Text))
            {
                txtKeitou.Text = System.Convert.ToString(System.Convert.ToInt32(txtKeitou.Text) + 1);
            }
            else
            {
                txtKeitou.Text = "";
            }
            // The variety selection is not cleared, so the next entry can reuse the same variety
            // with the incremented line number.
            cboHinsyu.Enabled = true;
            txtKeitou.Enabled = true;
            chkSenbatsu.Checked = false;
            txtHajime.Text = "";
            txtSyusui.Text = "";
            txtSoroi.Text = "";
            lblSoroisu.Text = "";
            txtkancyo.Text = "";
            txtHocyo.Text = "";
            txtHosu.Text = "";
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
            cboHinsyu.Focus();
        }

        /// <summary>
        /// 一覧表示
        /// </summary>
        private void setIchiran()
        {   
            // Refills the grid with every row of the current group. Column layout: 0 code, 1
            // variety name, 2 line number, 3–5 heading dates as MMDD, 6 days to full heading, 7–9
            // the three measures, then the extra items at their yobiCel positions, and the remark
            // in the last column.
            ineKubun kubun = new ineKubun(this.oraCn);
            ineHinsyuData hinsyu = new ineHinsyuData(this.oraCn);
            OdbcDataReader dr;
            int i;

            // Keeps only the header row.
            flxIchiran.Rows.Count = 1;
            SQL = "SELECT k.ineCode, k.hyoGroup, k.hikakuCode, k.keitouNo, k.syusuiHajime,";
            SQL += "       k.syusuiki, k.syusuiSoroi, k.kancyou, k.hocyou, k.hosu,";
            SQL += "       k.senbatsuCode,";
            SQL += "       k.yobi01, k.yobi02, k.yobi03, k.yobi04, k.yobi05,";
            SQL += "       k.yobi06, k.yobi07, k.yobi08, k.yobi09, k.yobi10, bikou ";
            // Sort numbers come from sorthinsyu with group '01' in the join. Varieties with no
            // sort number sort as 99, after numbered ones, and ties are broken by code. Line
            // number is the first sort key.
            SQL += "  FROM koteido k LEFT JOIN (SELECT ineCode, sortNo, hikakuCode, hyoGroup FROM sorthinsyu WHERE del_flag = false) t ";
            SQL += "    ON k.ineCode = t.ineCode AND t.hyoGroup = '01' ";
            SQL += "   AND k.hikakuCode = t.hikakuCode ";
            SQL = SQL + " WHERE k.ineCode = '" + ineConfig.ineCode + "' ";
            SQL = SQL + "   AND k.hyoGroup  = '" + hyoGroup + "' ";
            SQL += "   AND k.del_flag = false ";
            SQL += " ORDER BY k.keitouNo, COALESCE(t.sortNo, 99), k.hikakuCode";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet)
            {
                //SQLエラーメッセージは、Select()処理内で表示しています。
                return;
            }

            dr = oraCn.DR;
            i = 0;
            while (dr.Read())
            {	// レコードの読み出し
                flxIchiran.Rows.Add();
                // i follows the row just added; row 0 is the header, so data starts at row 1.
                i++;

                flxIchiran[i, 0] = dr["hikakuCode"].ToString();
                flxIchiran[i, 1] = hinsyu.getHinmei(dr["hikakuCode"].ToString());

                // 'ZZZ' means no line number, so the cell is left blank. setData turns a blank
                // cell back into 'ZZZ' when it rebuilds the key.
                if (!dr["keitouNo"].ToString().Equals("ZZZ"))
                {
                    flxIchiran[i, 2] = dr["keitouNo"].ToString();
                }

                if (!dr["syusuiHajime"].ToString().Equals(""))
                {
                    flxIchiran[i, 3] = checkDate.getMMDD(dr["syusuiHajime"].ToString());
                }
                if (!dr["syusuiki"].ToString().Equals(""))
                {
                    flxIchiran[i, 4] = checkDate.getMMDD(dr["syusuiki"].ToString());
                }
                if (!dr["syusuiSoroi"].ToString().Equals(""))
                {
                    flxIchiran[i, 5] = checkDate.getMMDD(dr["syusuiSoroi"].ToString());
                }

                //穂揃日数
                flxIchiran[i, 6] = checkDate.setToujyuku(dr["syusuiHajime"].ToString(), dr["syusuiSoroi"].ToString()).ToString();
                
                flxIchiran[i, 7] = dr["kancyou"].ToString();
                flxIchiran[i, 8] = dr["hocyou"].ToString();
                flxIchiran[i, 9] = dr["hosu"].ToString();

                if (dr["senbatsuCode"].ToString().Equals("1"))
                {
                    // The "senbatsu" style comes from the grid's style collection loaded in
                    // InitializeComponent.
                    flxIchiran.SetCellStyle(i, 2, flxIchiran.Styles["senbatsu"]);
                }
                // Slot 0 means the item has no column in this unit setup, so its value is not
                // shown even if stored.
                if (this.yobiCel[0] != 0)
                {
                    flxIchiran[i, this.yobiCel[0]] = dr["yobi01"].ToString();
                }
                if (this.yobiCel[1] != 0)
                {
                    flxIchiran[i, this.yobiCel[1]] = dr["yobi02"].ToString();
                }
                if (this.yobiCel[2] != 0)
                {
                    flxIchiran[i, this.yobiCel[2]] = dr["yobi03"].ToString();
                }
                if (this.yobiCel[3] != 0)
                {
                    flxIchiran[i, this.yobiCel[3]] = dr["yobi04"].ToString();
                }
                if (this.yobiCel[4] != 0)
                {
                    flxIchiran[i, this.yobiCel[4]] = dr["yobi05"].ToString();
                }
                if (this.yobiCel[5] != 0)
                {
                    flxIchiran[i, this.yobiCel[5]] = dr["yobi06"].ToString();
                }
                if (this.yobiCel[6] != 0)
                {
                    flxIchiran[i, this.yobiCel[6]] = dr["yobi07"].ToString();
                }
                if (this.yobiCel[7] != 0)
                {
                    flxIchiran[i, this.yobiCel[7]] = dr["yobi08"].ToString();
                }
                if (this.yobiCel[8] != 0)
                {
                    flxIchiran[i, this.yobiCel[8]] = dr["yobi09"].ToString();
                }
                if (this.yobiCel[9] != 0)
                {
                    flxIchiran[i, this.yobiCel[9]] = dr["yobi10"].ToString();
                }
                flxIchiran[i, flxIchiran.Cols.Count - 1] = dr["bikou"].ToString();
            }
            // Moves the selection to the header row, so setData, which needs Row of 1 or more,
            // does nothing until the user picks a data row.
            flxIchiran.Select(0, 0);
        }

        /// <summary>
        /// 行ダブルクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flxIchiran_DoubleClick(object sender, EventArgs e)
        {
            // The clear has to come first: setData only ever sets the checkbox to checked, so a
            // leftover check from an earlier row is removed here.
            setDataClear();
            setData();
        }

        /// <summary>
        /// 行EnterKey押下時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flxIchiran_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                setDataClear();
                setData();
            }
        }

        /// <summary>
        /// 明細データ設定
        /// </summary>
        private void setData()
        {   

            // Row 0 is the header, and the grid may have no data rows.
            if (flxIchiran.Row < 1)
            {
                return;
            }

            SQL = "SELECT ineCode,     hyoGroup,    hikakuCode, keitouNo, syusuiHajime,";
            SQL = SQL + "       syusuiki,    syusuiSoroi, kancyou,    hocyou,   hosu,";
            SQL = SQL + "       senbatsuCode,";
            SQL = SQL + "       yobi01, yobi02, yobi03, yobi04, yobi05,";
            SQL = SQL + "       yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
            SQL = SQL + "  FROM koteido";
            SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
            SQL += "   AND del_flag = false";
            SQL = SQL + "   AND hyoGroup   = '" + hyoGroup + "'";
            // The key is read back from the grid: the hidden code in column 0 and the line number
            // in column 2, where blank turns back into 'ZZZ'.
            SQL = SQL + "   AND hikakuCode = '" + sqlStr(flxIchiran[flxIchiran.Row, 0].ToString()) + "'";
            if (flxIchiran[flxIchiran.Row, 2] == null || flxIchiran[flxIchiran.Row, 2].ToString().Equals(""))
            {
                SQL = SQL + "   AND keitouNo   = 'ZZZ'";
            }
            else
            {
                SQL = SQL + "   AND keitouNo   = '" + sqlStr(flxIchiran[flxIchiran.Row, 2].ToString()) + "'";
            }
            sqlRet = oraCn.Select(SQL);
            // If the row no longer exists, the fields are left cleared and unlocked.
            if (!sqlRet || !oraCn.DR.HasRows)
            {
                return;
            }

            oraCn.DR.Read();
            if (!oraCn.DR["keitouNo"].ToString().Equals("ZZZ"))
            {
                txtKeitou.Text = oraCn.DR["keitouNo"].ToString();
            }
            txtHajime.Text = oraCn.DR["syusuiHajime"].ToString();
            txtSyusui.Text = oraCn.DR["syusuiki"].ToString();
            txtSoroi.Text = oraCn.DR["syusuiSoroi"].ToString();
            
            // 穂揃日数
            lblSoroisu.Text = "穂揃日数 " + checkDate.setToujyuku(
                oraCn.DR["syusuiHajime"].ToString()
                , oraCn.DR["syusuiSoroi"].ToString()).ToString() + "日";
            
            txtkancyo.Text = oraCn.DR["kancyou"].ToString();
            txtHocyo.Text = oraCn.DR["hocyou"].ToString();
            txtHosu.Text = oraCn.DR["hosu"].ToString();
            if(oraCn.DR["senbatsuCode"].ToString().Equals("1"))
            {
                chkSenbatsu.Checked = true;
            }
            txtYobi1.Text = oraCn.DR["yobi01"].ToString();
            txtYobi2.Text = oraCn.DR["yobi02"].ToString();
            txtYobi3.Text = oraCn.DR["yobi03"].ToString();
            txtYobi4.Text = oraCn.DR["yobi04"].ToString();
            txtYobi5.Text = oraCn.DR["yobi05"].ToString();
            txtYobi6.Text = oraCn.DR["yobi06"].ToString();
            txtYobi7.Text = oraCn.DR["yobi07"].ToString();
            txtYobi8.Text = oraCn.DR["yobi08"].ToString();
            txtYobi9.Text = oraCn.DR["yobi09"].ToString();
            txtYobi10.Text = oraCn.DR["yobi10"].ToString();
            txtBikou.Text = oraCn.DR["bikou"].ToString();
            // The combo is set from the stored code. Disabling it and the line-number box puts
            // btInsert into update mode.
            cboHinsyu.hinsyu = oraCn.DR["hikakuCode"].ToString();
            cboHinsyu.Enabled = false;
            txtKeitou.Enabled = false;
            
            txtHajime.Focus();
        }

        /// <summary>
        /// 登録データクリア
        /// </summary>
        private void setDataClear()
        {   
            // Re-enabling the key fields sends the next register back to new-entry mode.
            cboHinsyu.Enabled = true;
            txtKeitou.Enabled = true;
            chkSenbatsu.Checked = false;
            txtKeitou.Text = "";
            txtHajime.Text = "";
            txtSyusui.Text = "";
            txtSoroi.Text = "";
            lblSoroisu.Text = "";
            txtkancyo.Text = "";
            txtHocyo.Text = "";
            txtHosu.Text = "";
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
        }

        /// <summary>
        /// SQL文字列リテラル用のエスケープ
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string sqlStr(string value)
        {
            // Doubles single quotes so the text stays inside a SQL string literal: O'Neil becomes
            // O''Neil. null turns into an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 削除ボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDelete_Click(object sender, EventArgs e)
        {   
            // The delete runs for whatever key is in the form fields, whether or not a row was
            // loaded.
            msgRet = MessageBox.Show(
                "データの削除をします。よろしいですか？",
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            );
            if (msgRet == DialogResult.No)
            {
                return;
            }
            // The key comes from the form fields, not from the grid row. PgConnect.Execute flags
            // the row by del_flag and keeps a history copy.
            SQL = "DELETE FROM koteido";
            SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
            SQL = SQL + "   AND hyoGroup   = '" + hyoGroup + "'";
            SQL = SQL + "   AND hikakuCode = '" + sqlStr(cboHinsyu.ineCode) + "'";
            SQL = SQL + "   AND keitouNo   = COALESCE(NULLIF('" + sqlStr(txtKeitou.Text) + "', ''), 'ZZZ')";
            // The result count is not checked; the grid is refreshed and the fields cleared either
            // way.
            sqlCount = oraCn.Execute(SQL);
            setIchiran();
            setDataClear();
        }

        /// <summary>
        /// クリアボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNew_Click(object sender, EventArgs e)
        {
            setDataClear();
        }

        /// <summary>
        /// 出穂始の穂揃日数計算及び表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHajime_Validated(object sender, EventArgs e)
        {
            // 穂揃日数計算
            lblSoroisu.Text = "穂揃日数 ";
            // Both dates are read from the boxes, so editing either one updates the day count;
            // txtSoroi_Validated repeats the same calculation.
            lblSoroisu.Text += checkDate.setToujyuku(
                txtHajime.Text
                , txtSoroi.Text).ToString();
            lblSoroisu.Text += "日";
        }

        /// <summary>
        /// 出穂揃の穂揃日数計算及び表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSoroi_Validated(object sender, EventArgs e)
        {

            // 穂揃日数計算
            lblSoroisu.Text = "穂揃日数 ";
            // Same formula as txtHajime_Validated, so the label is right whichever date is edited
            // last.
            lblSoroisu.Text += checkDate.setToujyuku(
                txtHajime.Text
                , txtSoroi.Text).ToString();
            lblSoroisu.Text += "日";
        }

        /// <summary>
        /// 注釈ボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCyusyaku_Click(object sender, EventArgs e)
        {
            // The annotation dialog gets the same table code and group, so after it closes the
            // label is reloaded for the group it edited.
            frmCyusyaku frmCyusyaku = new frmCyusyaku(this.oraCn, this.ineConfig, hyoCode, hyoGroup);
            frmCyusyaku.ShowDialog();
            setCyusyaku();
        }

        /// <summary>
        /// 注釈の設定
        /// </summary>
        private void setCyusyaku()
        {   
            //ラベル初期化
            lblCyusyaku.Text = "";

            // Joins each annotation text in bunsyo with its heading in kubun, using kubun 'C002'
            // whose code equals bunSyocode. Only codes starting with 'B1' are used, ordered by
            // bunSyono. The table code literal '0023' is the same value as hyoCode.
            SQL = "SELECT k.item, b.bunsyo";
            SQL += "  FROM bunsyo b,";
            SQL += "       kubun  k";
            SQL = SQL + " WHERE b.ineCode    =    '" + ineConfig.ineCode + "'";
            SQL += "   AND b.hyoCode    =    '0023'";
            SQL = SQL + "   AND b.hyoGroup   =    '" + hyoGroup + "'";
            SQL += "   AND b.bunSyocode LIKE 'B1%'";
            SQL += "   AND k.kubun      =    'C002'";
            SQL += "   AND b.bunSyocode =    k.code";
            SQL += "   AND b.del_flag = false";
            SQL += "   AND k.del_flag = false";
            SQL += " ORDER BY bunSyono";
            sqlRet = oraCn.Select(SQL);
            // With no rows, the label stays empty after the reset above.
            if (sqlRet && oraCn.DR.HasRows)
            {
                while (oraCn.DR.Read())
                {                    
                    //表示形式例：（検　　　査）：検査のやり方
                    lblCyusyaku.Text += oraCn.DR["item"].ToString() + "\n";
                    lblCyusyaku.Text += oraCn.DR["bunsyo"].ToString() + "\n";
                }
            }
        }

        /// <summary>
        /// 表の切替ボタンクリック時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btChgHyo_Click(object sender, EventArgs e)
        {
            // Modal dialog; getHyoGroup supplies the group used from here on.
            frmTitle frmTitle = new frmTitle(this.oraCn, this.ineConfig, hyoCode, hyoGroup);
            frmTitle.ShowDialog();
            hyoGroup = frmTitle.getHyoGroup();
            // The combo must get the new group before the list is refreshed, so its variety
            // choices match the group shown.
            cboHinsyu.hyoGroup = hyoGroup;
            cboHinsyu.ineCode = ineConfig.ineCode;
            // The columns are not rebuilt here because units depend on ineCode, not on the group;
            // only title, rows, fields and annotations are refreshed.
            setTitle();
            setIchiran();
            setDataClear();
            setCyusyaku();
        }

        /// <summary>
        /// タイトルの設定
        /// </summary>
        private void setTitle()
        {   
            lblSubTitle.Text = "固定度　";

            // frmTitle is created only to build the title text through setTitle; it is never shown
            // here.
            frmTitle frmTitle = new frmTitle(this.oraCn, ineConfig, hyoCode, hyoGroup);
            lblSubTitle.Text += frmTitle.setTitle();
        }

        /// <summary>
        /// チェックボックスでKeyDown押下時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSenbatsu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter makes the checkbox move focus like the text boxes do, and Shift+Enter moves
            // backward. The Shift case has to be tested first, because the plain Enter test would
            // also match it.
            if (e.Shift && e.KeyCode == Keys.Return)
            {
                //一つ前のコントロールへフォーカスを移動する
                SelectNextControl(chkSenbatsu, false, true, true, true);

                //処理済み
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                //ひとつ後のコントロールへフォーカスを移動する
                SelectNextControl(chkSenbatsu, true, true, true, true);
                //処理済み
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves this table's data to Excel through ExcelKoteido; the reference is then dropped and
        /// a garbage collection forced.
        /// </summary>
        private void btExcelOut_Click(object sender, EventArgs e)
        {
            ExcelKoteido Excel = new ExcelKoteido(this.oraCn, this.ineConfig, hyoCode);
            Excel.researchDataSave();
            Excel = null;
            GC.Collect();
        }

        private void btExcelIn_Click(object sender, EventArgs e)
        {
            // After loading, everything the import may have changed is rebuilt in the usual order:
            // title, then columns, then rows.
            ExcelKoteido Excel = new ExcelKoteido(this.oraCn, this.ineConfig, hyoCode);
            Excel.researchDataLoad();
            Excel = null;
            GC.Collect();
            // タイトル
            setTitle();
            // If setTani fails, the remaining refreshes are skipped; when the ineCode has no unit
            // row, setTani has already closed the form.
            if (setTani())
            {
                setIchiran();
                setDataClear();
                setCyusyaku();
            }
        }
    }
}

/*
 * Maintains the insect-resistance test records in table taicyusei for the configured ineCode and
 * the current hyoGroup, using a grid list plus an entry panel. On load, the form sets button
 * permissions from kanriCode and fills the combos. setTani then reads the unit row from
 * taicyuseitani, which supplies the labels and extra grid columns. After that, setIchiran fills
 * the grid from v_taicyusei, and setCyusyaku and setTitle fill the notes and heading.
 * Double-clicking a row, or pressing Enter on it, loads that row into the fields and locks its key
 * fields; btInsert reads that lock to choose between a new insert and a delete-then-insert update.
 * Switching the table group or importing from Excel reruns setTitle, setTani, setIchiran,
 * setDataClear and setCyusyaku in that order.
 */
namespace winIneDB {

  using System;
  using System.Data;
  using System.Data.Odbc;
  using System.Drawing;
  using System.Windows.Forms;
  using C1.Win.C1FlexGrid;

  /// <summary>
  /// frmTaicyu の概要の説明です。
  /// </summary>
  public class frmTaicyu : usFrmSubBase {

    /// <summary>
    /// Table code handed to the variety combo, the title, note and Excel helpers; setCyusyaku
    /// writes the same literal straight into its query.
    /// </summary>
    private const string hyoCode = "0018";
    /// <summary>
    /// Maps each extra field (slot 0 for yobi01 through slot 9 for yobi10) to its grid column. A 0
    /// means the field has no column, which cannot clash because extra columns start at 12. setTani
    /// rebuilds it, setYobiMei fills it and setIchiran reads it.
    /// </summary>
    private int[] yobiCel;

    /// <summary>
    /// Code read from the unit row in setTani; it is looked up to fill lblTeido.
    /// </summary>
    private string    teido = "";
    /// <summary>
    /// Code read from the unit row in setTani; it is passed to cboHantei.setItemKbn to load the
    /// judgement choices.
    /// </summary>
    private string    hantei = "";

    /// <summary>
    /// Current table group, "01" until btChgHyo replaces it with the group chosen in frmTitle.
    /// Every query here filters on it, and it is passed to each dialog.
    /// </summary>
    private string    hyoGroup = "01";

    private System.Windows.Forms.Label    lblSubTitle;
    private System.Windows.Forms.Button   btChgHyo;
    private System.Windows.Forms.Button   btTani;
    private System.Windows.Forms.CheckBox chkHeikin;
    private usTextMMDD        txtSyusui;
    private usCboHinsyu      cboHinsyu;
    private usTextYYYY        txtShiken;
    private usComboBox       cboCyousa;
    private System.Windows.Forms.Label    label3;
    private System.Windows.Forms.Label    label2;
    private System.Windows.Forms.Label    label1;
    private System.Windows.Forms.Label    lblHeikin;
    private System.Windows.Forms.Label    label4;
    private System.Windows.Forms.Label    label6;
    private System.Windows.Forms.Label    label8;
    private usTextJpn     txtBikou;
    private System.Windows.Forms.Label    label19;
    private usTextJpn     txtYobi10;
    private System.Windows.Forms.Label    lblYobi10;
    private usTextJpn     txtYobi9;
    private usTextJpn     txtYobi8;
    private usTextJpn     txtYobi7;
    private usTextJpn     txtYobi6;
    private usTextJpn     txtYobi5;
    private usTextJpn     txtYobi4;
    private usTextJpn     txtYobi3;
    private usTextJpn     txtYobi2;
    private usTextJpn     txtYobi1;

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
    private usComboBox cboHantei;
    private usTextNumber   txtShisu;
    private usTextNumber   txtTeido;
    private usCboHinsyu   cboShisuHin;
    private System.Windows.Forms.Label lblSyusui;
    private System.Windows.Forms.Label lblHatsubyo;
    private System.Windows.Forms.Label lblShisu;

    private System.Windows.Forms.Label label5;
    private usTextNumber   txtRitsu;

    /// <summary>
    /// 必要な設計変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Columns 0 to 2 hold the row keys ikuseiNen, hikakuCode and cyousachi; they are hidden at
    /// load, and setData re-queries the record from them. Columns from 12 on are rebuilt by
    /// setTani.
    /// </summary>
    private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
    private usComboBox cboTaicyusei;
    private System.Windows.Forms.Button  btWebPreview;
    private System.Windows.Forms.Button btKakudai;
    private System.Windows.Forms.CheckBox chkKakusu;
    private System.Windows.Forms.Button   btExcelOut;
    private System.Windows.Forms.Button   btExcelIn;

    /// <summary>
    /// Connection and config go to the base form; the controls are built by the designer method
    /// only.
    /// </summary>
    public frmTaicyu(PgConnect oraCn, ineConfigData ineConfig) : 
          base(oraCn, ineConfig) {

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
        if (components != null) {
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
      this.cboTaicyusei = new usComboBox();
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
      this.txtTeido = new usTextNumber();
      this.lblTeido = new System.Windows.Forms.Label();
      this.txtRitsu = new usTextNumber();
      this.label5 = new System.Windows.Forms.Label();
      this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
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
      this.btClose.Location = new System.Drawing.Point(816, 612);
      this.btClose.TabIndex = 30;
      this.btClose.Visible = true;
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
      this.lblSubTitle.TabIndex = 33;
      this.lblSubTitle.Text = "";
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
      this.lblSyusui.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblSyusui.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblSyusui.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.label4.ForeColor = System.Drawing.Color.Yellow;
      this.label4.Location = new System.Drawing.Point(4, 64);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(92, 24);
      this.label4.TabIndex = 31;
      this.label4.Text = "耐虫性区分";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // cboTaicyusei
      // 
      this.cboTaicyusei.LeaveCheck = true;
      this.cboTaicyusei.Location = new System.Drawing.Point(100, 64);
      this.cboTaicyusei.Name = "cboTaicyusei";
      this.cboTaicyusei.Size = new System.Drawing.Size(264, 24);
      this.cboTaicyusei.SQL = null;
      this.cboTaicyusei.TabIndex = 1;
      // 
      // lblHatsubyo
      // 
      this.lblHatsubyo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblHatsubyo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblHatsubyo.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.lblHatsubyo.ForeColor = System.Drawing.Color.Yellow;
      this.lblHatsubyo.Location = new System.Drawing.Point(160, 384);
      this.lblHatsubyo.Name = "lblHatsubyo";
      this.lblHatsubyo.Size = new System.Drawing.Size(76, 24);
      this.lblHatsubyo.TabIndex = 35;
      this.lblHatsubyo.Text = "被害程度";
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
      this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.label6.ForeColor = System.Drawing.Color.Yellow;
      this.label6.Location = new System.Drawing.Point(136, 412);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(144, 24);
      this.label6.TabIndex = 37;
      this.label6.Text = "被害指数 品種名";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblShisu
      // 
      this.lblShisu.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblShisu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblShisu.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.lblShisu.ForeColor = System.Drawing.Color.Yellow;
      this.lblShisu.Location = new System.Drawing.Point(4, 412);
      this.lblShisu.Name = "lblShisu";
      this.lblShisu.Size = new System.Drawing.Size(76, 24);
      this.lblShisu.TabIndex = 36;
      this.lblShisu.Text = "被害指数";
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
      this.label8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.label8.ForeColor = System.Drawing.Color.Yellow;
      this.label8.Location = new System.Drawing.Point(136, 440);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(76, 24);
      this.label8.TabIndex = 38;
      this.label8.Text = "判　定";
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
      this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.label19.ForeColor = System.Drawing.Color.Yellow;
      this.label19.Location = new System.Drawing.Point(4, 552);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(112, 24);
      this.label19.TabIndex = 49;
      this.label19.Text = "備　　考";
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
      this.lblYobi10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.lblYobi1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.lblYobi1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblYobi1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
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
      this.btDelete.Text = "削　除(&D)";
      this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
      // 
      // btInsert
      // 
      this.btInsert.Location = new System.Drawing.Point(724, 580);
      this.btInsert.Name = "btInsert";
      this.btInsert.Size = new System.Drawing.Size(84, 28);
      this.btInsert.TabIndex = 27;
      this.btInsert.Text = "登　録(&A)";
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
      this.lblTeido.Text = "";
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
      this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
      this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.label5.ForeColor = System.Drawing.Color.Yellow;
      this.label5.Location = new System.Drawing.Point(4, 440);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(76, 24);
      this.label5.TabIndex = 56;
      this.label5.Text = "被害率";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // flxIchiran
      // 
      this.flxIchiran.AllowEditing = false;
      this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
      this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
      this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
      this.flxIchiran.ColumnInfo = "13,6,0,0,0,85,Columns:0{Width:4;}\t1{Width:4;}\t2{Width:4;TextAlignFix" +
          "ed:CenterCenter;}\t3{Width:123;Caption:\"調査地\";TextAlignFixed:CenterCenter;}\t4" +
          "{Width:164;Caption:\"品種名\";AllowMerging:True;TextAlign:LeftCenter;TextAlignF" +
          "ixed:CenterCenter;}\t5{Width:65;Caption:\"試験年次\";TextAlign:CenterCenter;Te" +
          "xtAlignFixed:CenterCenter;}\t6{Width:50;Caption:\"出穂期\";TextAlign:CenterCent" +
          "er;TextAlignFixed:CenterCenter;}\t7{Width:60;Caption:\"被害程度\";TextAlign:C" +
          "enterCenter;TextAlignFixed:CenterCenter;}\t8{Width:60;Caption:\"被害指数\";Te" +
          "xtAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Width:122;Caption:\"被害" +
          "指数 比較品種\";TextAlignFixed:CenterCenter;}\t10{Width:57;Caption:\"被害率\";T" +
          "extAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t11{Width:68;Caption:\"判定" +
          "\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t12{TextAlign:CenterCen" +
          "ter;TextAlignFixed:CenterCenter;}\t";
      this.flxIchiran.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
      this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      this.flxIchiran.Location = new System.Drawing.Point(4, 92);
      this.flxIchiran.Name = "flxIchiran";
      this.flxIchiran.Rows.Count = 2;
      this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
      this.flxIchiran.Size = new System.Drawing.Size(896, 232);
      this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:" +
          "Control;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeCol" +
          "or:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightTex" +
          "t;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,Cont" +
          "rolDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackC" +
          "olor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;Fore" +
          "Color:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{B" +
          "ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;" +
          "ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
      this.flxIchiran.TabIndex = 57;
      this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
      this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
      // 
      // btWebPreview
      // 
      this.btWebPreview.Location = new System.Drawing.Point(617, 36);
      this.btWebPreview.Name = "btWebPreview";
      this.btWebPreview.Size = new System.Drawing.Size(140, 24);
      this.btWebPreview.TabIndex = 197;
      this.btWebPreview.TabStop = false;
      this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
      this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
      // 
      // btKakudai
      // 
      this.btKakudai.Location = new System.Drawing.Point(761, 36);
      this.btKakudai.Name = "btKakudai";
      this.btKakudai.Size = new System.Drawing.Size(140, 24);
      this.btKakudai.TabIndex = 196;
      this.btKakudai.TabStop = false;
      this.btKakudai.Text = "一覧を拡大表示";
      this.btKakudai.Click += new System.EventHandler(this.btKakudai_Click);
      // 
      // chkKakusu
      // 
      this.chkKakusu.Location = new System.Drawing.Point(405, 40);
      this.chkKakusu.Name = "chkKakusu";
      this.chkKakusu.Size = new System.Drawing.Size(204, 20);
      this.chkKakusu.TabIndex = 195;
      this.chkKakusu.TabStop = false;
      this.chkKakusu.Text = "入力されていない項目を隠す";
      this.chkKakusu.CheckedChanged += new System.EventHandler(this.chkKakusu_CheckedChanged);
      // 
      // btExcelOut
      // 
      this.btExcelOut.Location = new System.Drawing.Point(5, 36);
      this.btExcelOut.Name = "btExcelOut";
      this.btExcelOut.Size = new System.Drawing.Size(116, 24);
      this.btExcelOut.TabIndex = 194;
      this.btExcelOut.TabStop = false;
      this.btExcelOut.Text = "Excelに出力";
      this.btExcelOut.Click += new System.EventHandler(this.btExcelOut_Click);
      // 
      // btExcelIn
      // 
      this.btExcelIn.Location = new System.Drawing.Point(129, 36);
      this.btExcelIn.Name = "btExcelIn";
      this.btExcelIn.Size = new System.Drawing.Size(116, 24);
      this.btExcelIn.TabIndex = 193;
      this.btExcelIn.TabStop = false;
      this.btExcelIn.Text = "Excelから取込";
      this.btExcelIn.Click += new System.EventHandler(this.btExcelIn_Click);
      // 
      // frmTaicyu
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
      this.ClientSize = new System.Drawing.Size(906, 644);
      this.Controls.Add(this.btWebPreview);
      this.Controls.Add(this.btKakudai);
      this.Controls.Add(this.chkKakusu);
      this.Controls.Add(this.btExcelOut);
      this.Controls.Add(this.btExcelIn);
      this.Controls.Add(this.btClose);
      this.Controls.Add(this.flxIchiran);
      this.Controls.Add(this.txtRitsu);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.lblTeido);
      this.Controls.Add(this.txtTeido);
      this.Controls.Add(this.txtShisu);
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
      this.Controls.Add(this.lblShisu);
      this.Controls.Add(this.cboShisuHin);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.lblHatsubyo);
      this.Controls.Add(this.cboTaicyusei);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.chkHeikin);
      this.Controls.Add(this.txtSyusui);
      this.Controls.Add(this.lblSyusui);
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
      this.Name = "frmTaicyu";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "耐虫性";
      this.Load += new System.EventHandler(this.frmTaicyu_Load);
      ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region イベント

    // <summary>
    // フォームロードイベント
    // </summary>
    private void frmTaicyu_Load(object sender, System.EventArgs e) {

      // 共通設定ﾃﾞｰﾀ
      switch( this.ineConfig.kanriCode ) {
        // kanriCode "0" or "1" leaves every button usable.
        case "0":
        case "1":
          break;
        // Any other value disables the unit, delete, insert, clear and note buttons. Listing,
        // table switching, preview and the Excel buttons stay enabled.
        default:
            this.btTani.Enabled = false;
            this.btDelete.Enabled = false;
            this.btInsert.Enabled = false;
            this.btNew.Enabled = false;
            this.btCyusyaku.Enabled = false;
          break;
      }

      // 品種ｺﾝﾎﾞ設定
      cboHinsyu.setOraCn( oraCn );
      // The variety combo is filtered by table code, group and ineCode; btChgHyo updates its group
      // and ineCode again later.
      cboHinsyu.hyoCode = hyoCode;
      cboHinsyu.hyoGroup = hyoGroup;
      cboHinsyu.ineCode = this.ineConfig.ineCode;

      // 基準品種ｺﾝﾎﾞ設定
      cboShisuHin.setOraCn( oraCn );
      // Collects each distinct hikakuCode of undeleted rows for this ineCode across all groups,
      // since there is no hyoGroup filter. Each code is fed to cboHinsyu.hikakuCode.
      this.SQL  = "SELECT hikakuCode";
      this.SQL += "  FROM taicyusei";
      this.SQL += " WHERE ineCode = '" + this.ineConfig.ineCode + "'";
      this.SQL += "   AND del_flag = false";
      this.SQL += " GROUP BY hikakuCode";
      this.sqlRet = this.oraCn.Select( this.SQL );
      while( this.oraCn.DR.Read() ) {
        cboHinsyu.hikakuCode( this.oraCn.DR["hikakuCode"].ToString() );
      }

      // 調査地
      cboCyousa.setItem( oraCn, this.ineConfig.shikenchi, this.ineConfig.ikuseichi ); // KBN:K001

      // 耐虫性区分
      cboTaicyusei.setItemKbn( oraCn, ineKubun.taicyuCode, "0001" );  // KBN:B130

      // 一覧画面調整
      this.flxIchiran.Cols[0].Width = 0;
      // Zero width hides key columns 0 to 2 while keeping their values for setData.
      this.flxIchiran.Cols[1].Width = 0;
      this.flxIchiran.Cols[2].Width = 0;
      // With AllowMerging set to Free on the grid, equal adjacent cells in columns 2 to 4 merge,
      // so repeated place and variety names show once.
      this.flxIchiran.Cols[2].AllowMerging = true;
      this.flxIchiran.Cols[3].AllowMerging = true;
      this.flxIchiran.Cols[4].AllowMerging = true;

      // 単位登録確認
      if(this.setTani()) {

        // 一覧ｾｯﾄ
        this.setIchiran();
        // 注釈ｾｯﾄ
        this.setCyusyaku();
        // ﾀｲﾄﾙ設定
        this.setTitle();
      }

    }

    // <summary>
    // 単位登録ボタンイベント
    // </summary>
    private void btTani_Click(object sender, System.EventArgs e) {

      // 耐虫性ﾁｪｯｸ
      if( this.cboTaicyusei.getCode().Equals("") ) {
        // The dialog does not open until a resistance class is chosen.
        this.errMsg( "耐虫性区分を入力してください。", "未入力" );
        this.cboCyousa.Focus();
        return;
      }

      string taicyuCode =  this.cboTaicyusei.getCode();

      // 単位登録画面を開く
      frmTaicyuTani frmTani = new frmTaicyuTani( oraCn, ineConfig, hyoGroup );
      // Modal, so the code below runs only after the unit dialog closes.
      frmTani.ShowDialog();
      // The unit screen may change the extra-field names, so the labels and grid columns are
      // rebuilt and the list is loaded again under them.
      if(this.setTani()) {
        this.setIchiran();
      }

    }

    /// <summary>
    /// 単位登録
    /// </summary>
    private bool setTani() {

      // Makes sure a unit row exists, opening the unit dialog once if it does not, then applies it
      // to the labels and grid. It returns true only when a unit row was read; on false the form
      // may already be closing, and callers skip the list refresh.
      OdbcDataReader dataSet;
      ineKubun kubun = new ineKubun( this.oraCn );

      // Fresh map on each call, so slots from a previous unit row do not point at columns that no
      // longer exist.
      this.yobiCel = new int[10];

      // Cuts the grid back to the 13 fixed columns before setYobiMei appends extras, so repeated
      // calls do not stack columns.
      this.flxIchiran.Cols.Count = 13;

      // 単位登録確認
      this.SQL  = "SELECT ineCode";
      this.SQL += "  FROM taicyuseitani";
      this.SQL += " WHERE ineCode   = '" + this.ineConfig.ineCode + "'";
      this.SQL += "   AND hyoGroup  = '" + this.hyoGroup + "'";
      this.SQL += "   AND del_flag = false";
      this.sqlRet = this.oraCn.Select( this.SQL );
      // A failed query returns without opening the unit dialog.
      if( !this.sqlRet ) return false;
      if( !this.oraCn.DR.HasRows ) {
        // The form is dimmed to half opacity while the modal unit dialog asks for the missing
        // settings, then restored.
        this.Opacity = 0.5;
        frmTaicyuTani tani = new frmTaicyuTani( oraCn, ineConfig, hyoGroup );
        tani.ShowDialog();
        this.Opacity = 1.0;
      }

      this.SQL  = "SELECT ineCode,   teido,  hantei, taicyuCode,";
      this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
      this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
      this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
      this.SQL += "  FROM taicyuseitani";
      this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
      this.SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
      this.SQL += "   AND del_flag = false";
      this.sqlRet = this.oraCn.Select( this.SQL );
      dataSet = this.oraCn.DR;
      // If there is still no unit row after the dialog, or the query fails, this form closes
      // itself and returns false.
      if( !this.sqlRet || !dataSet.HasRows ) {
        this.Close();
        return false;
      }

      // Only the first matching unit row is used.
      dataSet.Read();

      this.teido  = dataSet["teido"].ToString();
      this.hantei = dataSet["hantei"].ToString();

      // The resistance class comes from the unit row, not from user choice.
      this.cboTaicyusei.setCode( dataSet["taicyuCode"].ToString() );

      // 予備項目名設定
      setYobiMei(dataSet["yobimei01"].ToString(), this.lblYobi1, this.txtYobi1);
      setYobiMei(dataSet["yobimei02"].ToString(), this.lblYobi2, this.txtYobi2);
      setYobiMei(dataSet["yobimei03"].ToString(), this.lblYobi3, this.txtYobi3);
      setYobiMei(dataSet["yobimei04"].ToString(), this.lblYobi4, this.txtYobi4);
      setYobiMei(dataSet["yobimei05"].ToString(), this.lblYobi5, this.txtYobi5);
      setYobiMei(dataSet["yobimei06"].ToString(), this.lblYobi6, this.txtYobi6);
      setYobiMei(dataSet["yobimei07"].ToString(), this.lblYobi7, this.txtYobi7);
      setYobiMei(dataSet["yobimei08"].ToString(), this.lblYobi8, this.txtYobi8);
      setYobiMei(dataSet["yobimei09"].ToString(), this.lblYobi9, this.txtYobi9);
      setYobiMei(dataSet["yobimei10"].ToString(), this.lblYobi10, this.txtYobi10);

      // After the extras are added, the last column is the remarks column. Example: two names take
      // Cols from 13 to 15, with extras at 12 and 13 and remarks at 14.
      this.flxIchiran[0,this.flxIchiran.Cols.Count-1] = "備考";

      // 単位表示
      this.lblTeido.Text   = kubun.getCode( ineKubun.tokuseiCode, this.teido    );
      this.cboHantei.setItemKbn( oraCn,   this.hantei );

      // 選択情報をディスエーブル
      this.cboTaicyusei.Enabled = false;

      // Reached only after a unit row was read and applied.
      return true;

    }

    /// <summary>
    /// 予備項目を一覧に設定する。
    /// </summary>
    /// <param name="yobiMei"></param>
    /// <param name="lblYobi"></param>
    /// <param name="txtYobi"></param>
    private void setYobiMei(string yobiMei, Label lblYobi, usTextJpn txtYobi) {

      // An empty name hides both the label and the text box and adds no grid column.
      if( !yobiMei.Equals("") ) {

        lblYobi.Text = yobiMei;

        // After Add, the header goes to Count-2, the column that was last before the add. The new
        // last column is left for the remarks header written by setTani.
        this.flxIchiran.Cols.Add();
        this.flxIchiran.Cols[this.flxIchiran.Cols.Count-1].TextAlign = TextAlignEnum.CenterCenter;
        this.flxIchiran.Cols[this.flxIchiran.Cols.Count-1].TextAlignFixed = TextAlignEnum.CenterCenter;
        this.flxIchiran[0,this.flxIchiran.Cols.Count-2] = lblYobi.Text;

        // The yobiCel slot is the value isCheck.getNumber returns for the label's Name, minus one.
        // That value must be 1 to 10, or the array index fails.
        int celNum = System.Convert.ToInt32( isCheck.getNumber( lblYobi.Name ) );
        this.yobiCel[celNum-1] = this.flxIchiran.Cols.Count-2;

        lblYobi.Visible = true;
        txtYobi.Visible = true;

      } else {

        lblYobi.Visible = false;
        txtYobi.Visible = false;

      }

    }

    // <summary>
    // 登録ボタンイベント
    // </summary>
    private void btInsert_Click(object sender, System.EventArgs e) {

      // 選択チェック
      if( this.cboTaicyusei.getCode().Equals("") ) {
        // Checks run in order (class, place, year, variety), and the first missing item stops the
        // save.
        this.errMsg( "耐虫性区分を選択してください。", "未入力" );
        this.btChgHyo.Focus();
        return;
      }
      // 調査地チェック
      if( this.cboCyousa.getCode().Equals("") ) {
        this.errMsg( "調査地を入力してください。", "未入力" );
        this.cboCyousa.Focus();
        return;
      }

      // 試験年次ﾁｪｯｸ
      if( this.txtShiken.Text.Equals("") &&
          !this.chkHeikin.Checked        &&
          this.chkHeikin.Enabled        ) {
        // The year is required only for a new plain entry. setData disables chkHeikin for a loaded
        // row, so that row skips this check and takes its key from lblHeikin.
        this.errMsg( "試験年次を入力してください。", "未入力" );
        this.txtShiken.Focus();
        return;
      }

      // 品種ﾁｪｯｸ
      if( this.cboHinsyu.ineCode.Equals("") ) {
        this.errMsg( "品種を入力してください。", "未入力" );
        this.cboHinsyu.Focus();
        return;
      }

      // Resolved in three ways: a generated S-key for an average row, the loaded row's key from
      // lblHeikin, or the typed year.
      string ikuseiNen;

      // 試験年次ｺｰﾄﾞ発番
      if( this.chkHeikin.Checked ) {

        // 平均ﾌｨｰﾙﾄﾞにﾃﾞｰﾀがあるか
        if( this.lblHeikin.Text.Equals("") ) {

          // ｼｽﾃﾑ取得
          this.SQL  = "SELECT COALESCE(MAX(ikuseiNen), 'S000') AS ikuseiNen";
          this.SQL += "  FROM taicyusei";
          this.SQL += " WHERE ineCode     = '" + this.ineConfig.ineCode + "'";
          this.SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
          this.SQL += "   AND ikuseiNen   LIKE 'S%'";
          this.SQL += "   AND hikakuCode  = '" + escSql( this.cboHinsyu.ineCode ) + "'";
          this.SQL += "   AND del_flag = false";
          this.sqlRet = this.oraCn.Select( this.SQL );
          if( !sqlRet ) return;
          if( this.oraCn.DR.HasRows ) {
            this.oraCn.DR.Read();
            ikuseiNen = this.oraCn.DR["ikuseiNen"].ToString().Substring(1,3);
            ikuseiNen = System.Convert.ToString( System.Convert.ToInt32(ikuseiNen)+1 );
            ikuseiNen = "00" + ikuseiNen;
            ikuseiNen = ikuseiNen.Substring( ikuseiNen.Length-3, 3 );
            ikuseiNen = "S" + ikuseiNen;
          } else {
            ikuseiNen = "S001";
          }
  
        } else {
          // A loaded average row keeps its own key.
          ikuseiNen = this.lblHeikin.Text;
        }

      } else {

        // 以前の値あり
        if( this.txtShiken.Text.Equals("") ) {
          // An empty year box with the average box off means a loaded row; setData put that row's
          // key in lblHeikin.
          ikuseiNen = this.lblHeikin.Text;

        // 新規入力
        } else {
          ikuseiNen = this.txtShiken.Text;

        }

      }

      // ｺﾝﾎﾞが使用可能かで確認
      if( this.cboCyousa.Enabled ) {

        // ﾃﾞｰﾀ重複ﾁｪｯｸ
        this.SQL  = "SELECT ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode";
        this.SQL += "  FROM taicyusei";
        this.SQL += " WHERE ineCode     = '" + this.ineConfig.ineCode + "'";
        this.SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
        this.SQL += "   AND cyousachi   = '" + escSql( this.cboCyousa.getCode() ) + "'";
        this.SQL += "   AND ikuseiNen   = '" + escSql( ikuseiNen ) + "'";
        this.SQL += "   AND hikakuCode  = '" + escSql( this.cboHinsyu.ineCode ) + "'";
        this.SQL += "   AND del_flag = false";
        this.sqlRet = oraCn.Select( this.SQL );
        if( !sqlRet ) return;
        if( this.oraCn.DR.HasRows ) {
          this.errMsg( "調査地・試験年次・品種名でデータが重複しています。\nデータの入力をやり直すか、表の追加をしてください。", "重複" );
          this.cboCyousa.Focus();
          return;
        }
      }

      // 品種名COMBOがEnebleになっているか
      if( this.cboHinsyu.Enabled ) {

        // An enabled variety combo means a new row, and only a confirmation is needed.
        msgRet = System.Windows.Forms.MessageBox.Show(
          "新規登録します。よろしいですか？",
          "確認",
          System.Windows.Forms.MessageBoxButtons.YesNo,
          System.Windows.Forms.MessageBoxIcon.Question
        );

        if( msgRet == System.Windows.Forms.DialogResult.No ) return;

      } else {

        // A disabled variety combo means a loaded row. The old row is deleted by its key and then
        // inserted again with the edited values.
        msgRet = System.Windows.Forms.MessageBox.Show(
          "データの更新をします。よろしいですか？",
          "確認",
          System.Windows.Forms.MessageBoxButtons.YesNo,
          System.Windows.Forms.MessageBoxIcon.Question
        );

        if( msgRet == System.Windows.Forms.DialogResult.No ) return;

        this.SQL  = "DELETE FROM taicyusei";
        this.SQL += " WHERE ineCode     = '" + this.ineConfig.ineCode + "'";
        this.SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
        this.SQL += "   AND cyousachi   = '" + escSql( cboCyousa.getCode() ) + "'";
        this.SQL += "   AND ikuseiNen   = '" + escSql( ikuseiNen ) + "'";
        this.SQL += "   AND hikakuCode  = '" + escSql( cboHinsyu.ineCode ) + "'";
        this.sqlCount = oraCn.Execute( this.SQL, true );
        // A negative count from Execute stops before the insert.
        if( this.sqlCount < 0 ) return;

      }

      //耐虫性検定試験成績データ登録
      this.SQL  = "INSERT INTO taicyusei (ineCode,   hyoGroup, cyousachi, ikuseiNen,       hikakuCode,";
      this.SQL += "                       syusuiki,  teido,    shisu,     shisuhikakuCode, kabuRitsu,";
      this.SQL += "                       hantei,";
      this.SQL += "                       yobi01, yobi02, yobi03, yobi04, yobi05,";
      this.SQL += "                       yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
      this.SQL += "              VALUES ('" + this.ineConfig.ineCode + "',";
      this.SQL += "                      '" + this.hyoGroup + "',";
      this.SQL += "                      '" + escSql( cboCyousa.getCode() ) + "',";
      this.SQL += "                      '" + escSql( ikuseiNen ) + "',";
      this.SQL += "                      '" + escSql( cboHinsyu.ineCode ) + "',";
      this.SQL += "                      '" + escSql( txtSyusui.Text ) + "',";
      this.SQL += "                      '" + escSql( txtTeido.Text ) + "',";
      this.SQL += "                      " + isCheck.COALESCE_NULL( this.txtShisu.Text ) + ",";
      this.SQL += "                      '" + escSql( cboShisuHin.ineCode ) + "',";
      this.SQL += "                      " + isCheck.COALESCE_NULL( this.txtRitsu.Text ) + ",";
      this.SQL += "                      '" + escSql( cboHantei.getCode() ) + "',";
      this.SQL += "                      '" + escSql( txtYobi1.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi2.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi3.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi4.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi5.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi6.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi7.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi8.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi9.Text ) + "',";
      this.SQL += "                      '" + escSql( txtYobi10.Text ) + "',";
      this.SQL += "                      '" + escSql( txtBikou.Text ) + "')";
      this.sqlCount = oraCn.Execute( this.SQL );
      // When no row was inserted, the method stops and leaves the grid and fields as they are.
      if( this.sqlCount < 1 ) return;

      // The list is refreshed first. Then the key fields are unlocked and the data fields emptied,
      // so the next record can be typed.
      setIchiran();

      // 選択情報をﾃｷｽﾄを使用可能に
      cboCyousa.Enabled = true;
      this.txtShiken.Enabled = true;
      this.chkHeikin.Enabled = true;
      this.cboHinsyu.Enabled = true;

      // 試験年次をプラス１、次のﾃﾞｰﾀに使用
      if( !this.txtShiken.Text.Equals("") ) this.txtShiken.Text = System.Convert.ToString( System.Convert.ToInt32(this.txtShiken.Text)+1 );
      this.chkHeikin.Checked = false;
      this.lblHeikin.Text = "";
      // 品種名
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
      this.cboCyousa.Focus();

    }

    /// <summary>
    /// SQL文字列用に引用符をエスケープする。
    /// </summary>
    private string escSql( string value ) {

      // Null becomes an empty string, and each single quote is doubled so it stays inside a SQL
      // literal. Example: a'b becomes a''b.
      if( value == null ) return "";
      return value.Replace( "'", "''" );

    }

    // <summary>
    // クリアボタンイベント
    // </summary>
    private void btNew_Click(object sender, System.EventArgs e) {

      // Only resets the entry panel; the grid is left as it is.
      setDataClear();

    }

    // <summary>
    // 削除ボタンイベント
    // </summary>
    private void btDelete_Click(object sender, System.EventArgs e) {

      // Deletes the record keyed by the place combo, lblHeikin as ikuseiNen and the variety code.
      // These are the keys setData loaded, so a row should be selected first.
      msgRet = System.Windows.Forms.MessageBox.Show(
        "データの削除をします。よろしいですか？",
        "確認",
        System.Windows.Forms.MessageBoxButtons.YesNo,
        System.Windows.Forms.MessageBoxIcon.Question
      );
      if( msgRet == System.Windows.Forms.DialogResult.No ) return;

      this.SQL  = "DELETE FROM taicyusei";
      this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
      this.SQL += "   AND hyoGroup   = '" + this.hyoGroup + "'";
      this.SQL += "   AND cyousachi  = '" + escSql( this.cboCyousa.getCode() ) + "'";
      this.SQL += "   AND ikuseiNen  = '" + escSql( this.lblHeikin.Text ) + "'";
      this.SQL += "   AND hikakuCode = '" + escSql( this.cboHinsyu.ineCode ) + "'";
      // The row count is not checked; the list and the fields are refreshed whatever the result.
      this.sqlCount = this.oraCn.Execute( this.SQL );
      setIchiran();
      this.setDataClear();

    }

    /// <summary>
    /// ﾌｫｰﾑをﾃﾞｰﾀを入力する前の状態に戻す
    /// </summary>
    private void setDataClear() {

      // 選択情報をﾃｷｽﾄを使用可能に
      this.cboCyousa.Enabled = true;
      // Unlocking the key fields returns btInsert to its new-entry path. The place and variety
      // selections themselves are not emptied.
      this.txtShiken.Enabled = true;
      this.chkHeikin.Enabled = true;
      this.cboHinsyu.Enabled = true;

      this.txtShiken.Text = "";
      this.chkHeikin.Checked = false;
      this.lblHeikin.Text = "";
      txtSyusui.Text = "";
      txtTeido.Text = "";
      txtShisu.Text = "";
      // Only the comparison variety combo is reset through hinsyu; the main variety combo keeps
      // its selection.
      cboShisuHin.hinsyu = "";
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
      this.cboCyousa.Focus();

    }

    /// <summary>
    /// 一覧にﾃﾞｰﾀを設定する。
    /// </summary>
    public void setIchiran() {
      
      // 品種ｺｰﾄﾞ取得
      ineHinsyuData hinsyu = new ineHinsyuData( oraCn );
      // Fills the grid from v_taicyusei for the current group, ordered by place, sort number,
      // variety and year so that the merged cells line up.
      ineKubun      kubun  = new ineKubun( oraCn );

      // 一覧始期化
      this.flxIchiran.Rows.Count = 1;

      this.SQL  = "SELECT ineCode,    hyoGroup,  ikuseiNen,       sortNo,";
      this.SQL += "       cyousachi,  kenmei,    cyousachimei,";
      this.SQL += "       hikakuCode, hinsyumei, shisuhikakuCode, shisuHinsyumei,";
      this.SQL += "       teido,      hantei,    syusuiki,        shisu,          kaburitsu,";
      this.SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05,";
      this.SQL += "       yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
      this.SQL += "  FROM v_taicyusei";
      this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
      this.SQL += "   AND hyoGroup   = '" + this.hyoGroup + "'";
      this.SQL += " ORDER BY cyousachi, sortNo, hikakuCode, ikuseiNen ";
      this.sqlRet = this.oraCn.Select( this.SQL );
      // Rows.Count was already cut to 1, so a failed query leaves only the header row.
      if( !this.sqlRet ) return;

      int i;
      OdbcDataReader dataSet = this.oraCn.DR;
      // Grid row i matches the i-th record read; row 0 is the header.
      i = 0;
      while( dataSet.Read() ) {

        // 行数追加
        this.flxIchiran.Rows.Add();
        i++;
        this.flxIchiran[i,0] = dataSet["ikuseiNen"].ToString();
        this.flxIchiran[i,1] = dataSet["hikakuCode"].ToString();
        this.flxIchiran[i,2] = dataSet["cyousachi"].ToString();
        this.flxIchiran[i,3] = dataSet["kenmei"].ToString() + " " + dataSet["cyousachimei"].ToString();
        this.flxIchiran[i,4] = dataSet["hinsyumei"].ToString();
        // The year column shows the key as formatted by checkDate.setDateAvg, which is applied to
        // both year and S-keys.
        this.flxIchiran[i,5] = checkDate.setDateAvg( dataSet["ikuseiNen"].ToString() );
        this.flxIchiran[i,6] = checkDate.getMMDD( dataSet["syusuiki"].ToString() );
        // teido is passed through isCheck.getCode before being formatted to one decimal place.
        this.flxIchiran[i,7] = isCheck.getFormatNumber( isCheck.getCode(dataSet["teido"].ToString()), "0.0" );
        this.flxIchiran[i,8] = isCheck.getFormatNumber( dataSet["shisu"].ToString(), "0.0" );
        this.flxIchiran[i,9] = dataSet["shisuHinsyumei"].ToString();
        this.flxIchiran[i,10] = isCheck.getFormatNumber( dataSet["kabuRitsu"].ToString(), "0.0" );
        this.flxIchiran[i,11] = dataSet["hantei"].ToString();
        // Slot value 0 means the extra field has no column, so its value is not shown.
        if(this.yobiCel[0] != 0)this.flxIchiran[i,this.yobiCel[0]] = dataSet["yobi01"].ToString();
        if(this.yobiCel[1] != 0)this.flxIchiran[i,this.yobiCel[1]] = dataSet["yobi02"].ToString();
        if(this.yobiCel[2] != 0)this.flxIchiran[i,this.yobiCel[2]] = dataSet["yobi03"].ToString();
        if(this.yobiCel[3] != 0)this.flxIchiran[i,this.yobiCel[3]] = dataSet["yobi04"].ToString();
        if(this.yobiCel[4] != 0)this.flxIchiran[i,this.yobiCel[4]] = dataSet["yobi05"].ToString();
        if(this.yobiCel[5] != 0)this.flxIchiran[i,this.yobiCel[5]] = dataSet["yobi06"].ToString();
        if(this.yobiCel[6] != 0)this.flxIchiran[i,this.yobiCel[6]] = dataSet["yobi07"].ToString();
        if(this.yobiCel[7] != 0)this.flxIchiran[i,this.yobiCel[7]] = dataSet["yobi08"].ToString();
        if(this.yobiCel[8] != 0)this.flxIchiran[i,this.yobiCel[8]] = dataSet["yobi09"].ToString();
        if(this.yobiCel[9] != 0)this.flxIchiran[i,this.yobiCel[9]] = dataSet["yobi10"].ToString();
        // Remarks always fill the last column, whatever number of extras setTani added.
        this.flxIchiran[i,this.flxIchiran.Cols.Count-1] = dataSet["bikou"].ToString();
      }
      // Moves the selection to the top-left cell after the reload.
      this.flxIchiran.Select(0,0);

    }

    // <summary>
    // 注釈登録ボタンイベント
    // </summary>
    private void btCyusyaku_Click(object sender, System.EventArgs e) {

      // The notes label is refreshed after the modal notes dialog closes.
      frmCyusyaku frmCyu = new frmCyusyaku( oraCn, ineConfig, hyoCode, hyoGroup );
      frmCyu.ShowDialog();
      setCyusyaku();

    }

    /// <summary>
    /// 注釈データを表示する。
    /// </summary>
    private void setCyusyaku() {

      // Each note adds its heading line and then its text line, in bunSyono order. When the query
      // fails or finds nothing, the label stays empty.
      this.lblCyusyaku.Text = "";

      this.SQL  = "SELECT k.item, b.bunsyo";
      this.SQL += "  FROM bunsyo b,";
      this.SQL += "       kubun  k";
      this.SQL += " WHERE b.ineCode    =    '" + this.ineConfig.ineCode + "'";
      this.SQL += "   AND b.hyoCode    =    '0018'";
      this.SQL += "   AND b.hyoGroup   =    '" + hyoGroup + "'";
      this.SQL += "   AND b.bunSyocode LIKE 'B1%'";
      this.SQL += "   AND k.kubun      =    'C002'";
      this.SQL += "   AND b.bunSyocode =    k.code";
      this.SQL += "   AND b.del_flag = false";
      this.SQL += "   AND k.del_flag = false";
      this.SQL += " ORDER BY bunSyono";
      this.sqlRet = this.oraCn.Select( this.SQL );
      if( !this.sqlRet || !this.oraCn.DR.HasRows ) return;
      while( this.oraCn.DR.Read() ) {
        this.lblCyusyaku.Text += this.oraCn.DR["item"].ToString() + "\n";
        this.lblCyusyaku.Text += this.oraCn.DR["bunsyo"].ToString() + "\n";
      }

    }

    /// <summary>
    /// Applies the group returned by frmTitle to the variety combo, then rebuilds the title, the
    /// unit settings, the list, the fields and the notes.
    /// </summary>
    private void btChgHyo_Click(object sender, System.EventArgs e) {

      // 表選択画面を開く
      frmTitle frmTitle = new frmTitle( this.oraCn, this.ineConfig, hyoCode, hyoGroup );
      frmTitle.ShowDialog();
      this.hyoGroup = frmTitle.getHyoGroup();
      this.cboHinsyu.hyoGroup = this.hyoGroup;
      this.cboHinsyu.ineCode = this.ineConfig.ineCode;
      this.setTitle();
      if(this.setTani()) {
        this.setIchiran();
        this.setDataClear();
        this.setCyusyaku();
      }

    }

    /// <summary>
    /// タイトルにﾃﾞｰﾀを設定する。
    /// </summary>
    private void setTitle() {

      // Fixed prefix followed by the one-line heading that frmTitle.setTitle returns; frmT is
      // never shown.
      this.lblSubTitle.Text = "耐虫性検定試験　";

      // 一行表題取得
      frmTitle frmT = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
      this.lblSubTitle.Text += frmT.setTitle();

    }

    private void chkHeikin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

      // Shift+Enter moves focus to the previous control and Enter to the next, wrapping around.
      // Setting Handled keeps the checkbox from treating the key itself.
      if(e.Shift && e.KeyCode == Keys.Return) {
        
        base.SelectNextControl(this.chkHeikin, false, true, true, true);
        e.Handled = true;

      } else if(e.KeyCode == Keys.Return) {

        base.SelectNextControl(this.chkHeikin, true, true, true, true);
        e.Handled = true;

      }

    }

    private void chkHeikin_CheckedChanged(object sender, System.EventArgs e) {

      // An average row gets a generated S-key, so the year box is locked while the box is checked.
      if(this.chkHeikin.Checked) {
        this.txtShiken.Enabled = false;
      } else {
        this.txtShiken.Enabled = true;
      }

    }

    private void flxIchiran_DoubleClick(object sender, System.EventArgs e) {

      // Clearing first lets the new row's values replace the old ones, including the year and
      // average state.
      this.setDataClear();
      this.setData();

    }

    private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

      if(e.KeyCode == Keys.Return) {
        this.setDataClear();
        this.setData();
      }

    }

    /// <summary>
    /// 選択した行のデータを表示する
    /// </summary>
    private void setData() {

      // Row is below 1 on the header or when nothing is selected.
      if(this.flxIchiran.Row < 1) return;

      this.SQL  = "SELECT b.ineCode,  b.hyoGroup, b.cyousachi, b.ikuseiNen,       b.hikakuCode,";
      this.SQL += "       b.syusuiki, b.teido,    b.shisu,     b.shisuhikakuCode, b.kabuRitsu,";
      this.SQL += "       b.hantei,";
      this.SQL += "       b.yobi01, b.yobi02, b.yobi03, b.yobi04, b.yobi05,";
      this.SQL += "       b.yobi06, b.yobi07, b.yobi08, b.yobi09, b.yobi10, b.bikou";
      this.SQL += "  FROM taicyusei b";
      this.SQL += " WHERE b.ineCode     = '" + this.ineConfig.ineCode + "'";
      this.SQL += "   AND b.hyoGroup    = '" + this.hyoGroup + "'";
      // The keys come from the hidden columns: 2 for place, 0 for year key and 1 for variety.
      this.SQL += "   AND b.cyousachi   = '" + escSql( this.flxIchiran[this.flxIchiran.Row,2].ToString() ) + "'";
      this.SQL += "   AND b.ikuseiNen   = '" + escSql( this.flxIchiran[this.flxIchiran.Row,0].ToString() ) + "'";
      this.SQL += "   AND b.hikakuCode  = '" + escSql( this.flxIchiran[this.flxIchiran.Row,1].ToString() ) + "'";
      this.SQL += "   AND b.del_flag = false";
      this.sqlRet = this.oraCn.Select( this.SQL );
      if( !this.sqlRet || !this.oraCn.DR.HasRows ) return;

      OdbcDataReader dataSet = this.oraCn.DR;

      dataSet.Read();
      this.cboCyousa.setCode( oraCn.DR["cyousachi"].ToString() );
      // An S-prefixed key is an average row and ticks the box. Either way lblHeikin gets the key,
      // and btInsert and btDelete use it.
      if(dataSet["ikuseiNen"].ToString().Substring(0,1).Equals("S")) {
        this.chkHeikin.Checked = true;
        this.lblHeikin.Text = dataSet["ikuseiNen"].ToString();
      } else {
        this.txtShiken.Text = dataSet["ikuseiNen"].ToString();
        this.lblHeikin.Text = dataSet["ikuseiNen"].ToString();
      }
      this.txtSyusui.Text = checkDate.getMMDD( dataSet["syusuiki"].ToString() );
      this.txtTeido.Text = isCheck.getFormatNumber( dataSet["teido"].ToString(), "0.0" );
      this.txtShisu.Text = isCheck.getFormatNumber( dataSet["shisu"].ToString(), "0.0" );
      this.cboShisuHin.hinsyu = dataSet["shisuhikakuCode"].ToString();
      this.txtRitsu.Text = isCheck.getFormatNumber( dataSet["kabuRitsu"].ToString(), "0.0" );
      this.cboHantei.Text = dataSet["hantei"].ToString();
      this.txtYobi1.Text = dataSet["yobi01"].ToString();
      this.txtYobi2.Text = dataSet["yobi02"].ToString();
      this.txtYobi3.Text = dataSet["yobi03"].ToString();
      this.txtYobi4.Text = dataSet["yobi04"].ToString();
      this.txtYobi5.Text = dataSet["yobi05"].ToString();
      this.txtYobi6.Text = dataSet["yobi06"].ToString();
      this.txtYobi7.Text = dataSet["yobi07"].ToString();
      this.txtYobi8.Text = dataSet["yobi08"].ToString();
      this.txtYobi9.Text = dataSet["yobi09"].ToString();
      this.txtYobi10.Text = dataSet["yobi10"].ToString();
      this.txtBikou.Text = dataSet["bikou"].ToString();
      cboHinsyu.hinsyu = dataSet["hikakuCode"].ToString();

      // Locking these fields marks edit mode: btInsert skips the duplicate check and takes the
      // delete-then-insert update path.
      this.cboCyousa.Enabled   = false;
      this.txtShiken.Enabled  = false;
      this.chkHeikin.Enabled  = false;
      this.cboHinsyu.Enabled = false;

      this.txtSyusui.Focus();

    }

    private void cboTaicyusei_SelectedIndexChanged(object sender, System.EventArgs e) {

      this.setTani();

    }

    private void flxKakusu() {

      // Only columns from 6 on are affected. Unchecked shows them all; checked shows a column only
      // if at least one data row has non-empty text in it. Example: with no rate values, column 10
      // hides.
      if(!this.chkKakusu.Checked) {
        for(int i = 6; i < flxIchiran.Cols.Count; i++) {
          flxIchiran.Cols[i].Visible = true;
        }
      } else {
        for(int i = 6; i < flxIchiran.Cols.Count; i++) {
          bool check = false;
          for(int j = 1; j < flxIchiran.Rows.Count; j++) {
            if(flxIchiran[j,i] != null && !flxIchiran[j,i].ToString().Equals("")) {
              check = true;
              break;
            }
          }
          flxIchiran.Cols[i].Visible = check;
        } 
      }

    }

    private void chkKakusu_CheckedChanged(object sender, System.EventArgs e) {

      this.flxKakusu();

    }

    private void btKakudai_Click(object sender, System.EventArgs e) {

      // The enlarged view gets this form's caption, subtitle, grid and notes text.
      frmIchiran frmIchiran = new frmIchiran();

      frmIchiran.barTitle = this.Text;
      frmIchiran.subTitle = this.lblSubTitle.Text;
      frmIchiran.ichiran = this.flxIchiran;
      frmIchiran.cyusyaku = this.lblCyusyaku.Text;

      frmIchiran.ShowDialog();

    }

    private void btWebPreview_Click(object sender, System.EventArgs e) {

      // Opens the preview for the "taicyusei" key through ineConfig.OpenURL.
      this.ineConfig.OpenURL("taicyusei");

    }

    private void btExcelOut_Click(object sender, System.EventArgs e) {

      // The export object is created per click, its reference is dropped, and a full collection is
      // forced straight after.
      ExcelTaicyusei excel = new ExcelTaicyusei( this.oraCn, this.ineConfig, hyoCode );
      excel.researchDataSave();
      excel = null;
      System.GC.Collect();

    }

    private void btExcelIn_Click(object sender, System.EventArgs e) {

      ExcelTaicyusei excel = new ExcelTaicyusei( this.oraCn, this.ineConfig, hyoCode );
      // After the import, the title, unit settings, list, fields and notes are reloaded, in the
      // same order as a table switch.
      excel.researchDataLoad();
      excel = null;
      System.GC.Collect();
      this.setTitle();
      if(this.setTani()) {
        this.setIchiran();
        this.setDataClear();
        this.setCyusyaku();
      }

    }

    #endregion

  }
}

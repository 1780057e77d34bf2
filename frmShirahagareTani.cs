/*
 * Edits one row of settings in table teikouShirahakareTani: two required code combos, plus ten
 * pairs of a free-text name and a unit-code combo. On load it first reads a template row (ineCode
 * '00000000', hyoGroup '00'), which fills the combos' item lists and their initial selections. It
 * then reads the row for the configured ineCode and the constructor's hyoGrp and overlays those
 * values on the controls. Registering deletes the row for that key and inserts a fresh one built
 * from the controls. Reset re-reads the template and fills only the two top combos, and only if
 * they are empty. All queries go through the SQL, sqlRet and sqlCount members and the oraCn
 * connection inherited from usFrmBase.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using winIneDB;

namespace winIneDB
{
    /// <summary>
    /// Each txtYobiN/cboTaniN pair sits beside label "予備項目N", with odd numbers in the left column
    /// and even numbers in the right; tab order runs across each row left then right, so pair 1 is
    /// followed by pair 2.
    /// </summary>
    public class frmShirahagareTani : winIneDB.usFrmBase
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private winIneDB.usTextJpn txtYobi10;
        private winIneDB.usComboBox cboTani10;
        private winIneDB.usTextJpn txtYobi8;
        private winIneDB.usComboBox cboTani8;
        private winIneDB.usTextJpn txtYobi6;
        private winIneDB.usComboBox cboTani6;
        private winIneDB.usTextJpn txtYobi4;
        private winIneDB.usComboBox cboTani4;
        private winIneDB.usTextJpn txtYobi2;
        private winIneDB.usComboBox cboTani2;
        private winIneDB.usTextJpn txtYobi9;
        private winIneDB.usComboBox cboTani9;
        private winIneDB.usTextJpn txtYobi7;
        private winIneDB.usComboBox cboTani7;
        private winIneDB.usTextJpn txtYobi5;
        private winIneDB.usComboBox cboTani5;
        private winIneDB.usTextJpn txtYobi3;
        private winIneDB.usComboBox cboTani3;
        private winIneDB.usTextJpn txtYobi1;
        private winIneDB.usComboBox cboTani1;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private winIneDB.usComboBox cboHantei;
        private winIneDB.usComboBox cboHatsubyo;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Button btReSet;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Together with ineConfig.ineCode this forms the key of the row that is read, deleted and
        /// inserted; it is not checked here, and a null value reaches SQL as an empty string
        /// through sqlEsc.
        /// </summary>
        private string hyoGrp;
        /// <summary>
        /// Connection and configuration go to the base form; no query runs until the Load event, so
        /// the form can be built without touching the database.
        /// </summary>
        public frmShirahagareTani(winIneDB.PgConnect oraCn, ineConfigData ineConfig, string hyoGrp)
            : base(oraCn, ineConfig)
        {
            InitializeComponent();
            this.hyoGrp = hyoGrp;
        }
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コードエディタでこのメソッドの
        /// 内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cboHantei = new winIneDB.usComboBox();
            this.cboHatsubyo = new winIneDB.usComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtYobi10 = new winIneDB.usTextJpn();
            this.cboTani10 = new winIneDB.usComboBox();
            this.txtYobi8 = new winIneDB.usTextJpn();
            this.cboTani8 = new winIneDB.usComboBox();
            this.txtYobi6 = new winIneDB.usTextJpn();
            this.cboTani6 = new winIneDB.usComboBox();
            this.txtYobi4 = new winIneDB.usTextJpn();
            this.cboTani4 = new winIneDB.usComboBox();
            this.txtYobi2 = new winIneDB.usTextJpn();
            this.cboTani2 = new winIneDB.usComboBox();
            this.txtYobi9 = new winIneDB.usTextJpn();
            this.cboTani9 = new winIneDB.usComboBox();
            this.txtYobi7 = new winIneDB.usTextJpn();
            this.cboTani7 = new winIneDB.usComboBox();
            this.txtYobi5 = new winIneDB.usTextJpn();
            this.cboTani5 = new winIneDB.usComboBox();
            this.txtYobi3 = new winIneDB.usTextJpn();
            this.cboTani3 = new winIneDB.usComboBox();
            this.txtYobi1 = new winIneDB.usTextJpn();
            this.cboTani1 = new winIneDB.usComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.btUpdate = new System.Windows.Forms.Button();
            this.btReSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(712, 172);
            this.btClose.TabIndex = 24;
            this.btClose.Visible = true;
            // 
            // cboHantei
            // 
            this.cboHantei.LeaveCheck = true;
            this.cboHantei.Location = new System.Drawing.Point(520, 4);
            this.cboHantei.Name = "cboHantei";
            this.cboHantei.Size = new System.Drawing.Size(276, 24);
            this.cboHantei.SQL = null;
            this.cboHantei.TabIndex = 2;
            // 
            // cboHatsubyo
            // 
            this.cboHatsubyo.LeaveCheck = true;
            this.cboHatsubyo.Location = new System.Drawing.Point(120, 4);
            this.cboHatsubyo.Name = "cboHatsubyo";
            this.cboHatsubyo.Size = new System.Drawing.Size(276, 24);
            this.cboHatsubyo.SQL = null;
            this.cboHatsubyo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(404, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 26;
            this.label1.Text = "判　　定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 24;
            this.label3.Text = "発病程度";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtYobi10
            // 
            this.txtYobi10.Location = new System.Drawing.Point(520, 144);
            this.txtYobi10.MaxLength = 40;
            this.txtYobi10.Name = "txtYobi10";
            this.txtYobi10.Size = new System.Drawing.Size(116, 24);
            this.txtYobi10.TabIndex = 21;
            // 
            // cboTani10
            // 
            this.cboTani10.LeaveCheck = true;
            this.cboTani10.Location = new System.Drawing.Point(636, 144);
            this.cboTani10.Name = "cboTani10";
            this.cboTani10.Size = new System.Drawing.Size(160, 24);
            this.cboTani10.SQL = null;
            this.cboTani10.TabIndex = 22;
            // 
            // txtYobi8
            // 
            this.txtYobi8.Location = new System.Drawing.Point(520, 116);
            this.txtYobi8.MaxLength = 40;
            this.txtYobi8.Name = "txtYobi8";
            this.txtYobi8.Size = new System.Drawing.Size(116, 24);
            this.txtYobi8.TabIndex = 17;
            // 
            // cboTani8
            // 
            this.cboTani8.LeaveCheck = true;
            this.cboTani8.Location = new System.Drawing.Point(636, 116);
            this.cboTani8.Name = "cboTani8";
            this.cboTani8.Size = new System.Drawing.Size(160, 24);
            this.cboTani8.SQL = null;
            this.cboTani8.TabIndex = 18;
            // 
            // txtYobi6
            // 
            this.txtYobi6.Location = new System.Drawing.Point(520, 88);
            this.txtYobi6.MaxLength = 40;
            this.txtYobi6.Name = "txtYobi6";
            this.txtYobi6.Size = new System.Drawing.Size(116, 24);
            this.txtYobi6.TabIndex = 13;
            // 
            // cboTani6
            // 
            this.cboTani6.LeaveCheck = true;
            this.cboTani6.Location = new System.Drawing.Point(636, 88);
            this.cboTani6.Name = "cboTani6";
            this.cboTani6.Size = new System.Drawing.Size(160, 24);
            this.cboTani6.SQL = null;
            this.cboTani6.TabIndex = 14;
            // 
            // txtYobi4
            // 
            this.txtYobi4.Location = new System.Drawing.Point(520, 60);
            this.txtYobi4.MaxLength = 40;
            this.txtYobi4.Name = "txtYobi4";
            this.txtYobi4.Size = new System.Drawing.Size(116, 24);
            this.txtYobi4.TabIndex = 9;
            // 
            // cboTani4
            // 
            this.cboTani4.LeaveCheck = true;
            this.cboTani4.Location = new System.Drawing.Point(636, 60);
            this.cboTani4.Name = "cboTani4";
            this.cboTani4.Size = new System.Drawing.Size(160, 24);
            this.cboTani4.SQL = null;
            this.cboTani4.TabIndex = 10;
            // 
            // txtYobi2
            // 
            this.txtYobi2.Location = new System.Drawing.Point(520, 32);
            this.txtYobi2.MaxLength = 40;
            this.txtYobi2.Name = "txtYobi2";
            this.txtYobi2.Size = new System.Drawing.Size(116, 24);
            this.txtYobi2.TabIndex = 5;
            // 
            // cboTani2
            // 
            this.cboTani2.LeaveCheck = true;
            this.cboTani2.Location = new System.Drawing.Point(636, 32);
            this.cboTani2.Name = "cboTani2";
            this.cboTani2.Size = new System.Drawing.Size(160, 24);
            this.cboTani2.SQL = null;
            this.cboTani2.TabIndex = 6;
            // 
            // txtYobi9
            // 
            this.txtYobi9.Location = new System.Drawing.Point(120, 144);
            this.txtYobi9.MaxLength = 40;
            this.txtYobi9.Name = "txtYobi9";
            this.txtYobi9.Size = new System.Drawing.Size(116, 24);
            this.txtYobi9.TabIndex = 19;
            // 
            // cboTani9
            // 
            this.cboTani9.LeaveCheck = true;
            this.cboTani9.Location = new System.Drawing.Point(236, 144);
            this.cboTani9.Name = "cboTani9";
            this.cboTani9.Size = new System.Drawing.Size(160, 24);
            this.cboTani9.SQL = null;
            this.cboTani9.TabIndex = 20;
            // 
            // txtYobi7
            // 
            this.txtYobi7.Location = new System.Drawing.Point(120, 116);
            this.txtYobi7.MaxLength = 40;
            this.txtYobi7.Name = "txtYobi7";
            this.txtYobi7.Size = new System.Drawing.Size(116, 24);
            this.txtYobi7.TabIndex = 15;
            // 
            // cboTani7
            // 
            this.cboTani7.LeaveCheck = true;
            this.cboTani7.Location = new System.Drawing.Point(236, 116);
            this.cboTani7.Name = "cboTani7";
            this.cboTani7.Size = new System.Drawing.Size(160, 24);
            this.cboTani7.SQL = null;
            this.cboTani7.TabIndex = 16;
            // 
            // txtYobi5
            // 
            this.txtYobi5.Location = new System.Drawing.Point(120, 88);
            this.txtYobi5.MaxLength = 40;
            this.txtYobi5.Name = "txtYobi5";
            this.txtYobi5.Size = new System.Drawing.Size(116, 24);
            this.txtYobi5.TabIndex = 11;
            // 
            // cboTani5
            // 
            this.cboTani5.LeaveCheck = true;
            this.cboTani5.Location = new System.Drawing.Point(236, 88);
            this.cboTani5.Name = "cboTani5";
            this.cboTani5.Size = new System.Drawing.Size(160, 24);
            this.cboTani5.SQL = null;
            this.cboTani5.TabIndex = 12;
            // 
            // txtYobi3
            // 
            this.txtYobi3.Location = new System.Drawing.Point(120, 60);
            this.txtYobi3.MaxLength = 40;
            this.txtYobi3.Name = "txtYobi3";
            this.txtYobi3.Size = new System.Drawing.Size(116, 24);
            this.txtYobi3.TabIndex = 7;
            // 
            // cboTani3
            // 
            this.cboTani3.LeaveCheck = true;
            this.cboTani3.Location = new System.Drawing.Point(236, 60);
            this.cboTani3.Name = "cboTani3";
            this.cboTani3.Size = new System.Drawing.Size(160, 24);
            this.cboTani3.SQL = null;
            this.cboTani3.TabIndex = 8;
            // 
            // txtYobi1
            // 
            this.txtYobi1.Location = new System.Drawing.Point(120, 32);
            this.txtYobi1.MaxLength = 40;
            this.txtYobi1.Name = "txtYobi1";
            this.txtYobi1.Size = new System.Drawing.Size(116, 24);
            this.txtYobi1.TabIndex = 3;
            // 
            // cboTani1
            // 
            this.cboTani1.LeaveCheck = true;
            this.cboTani1.Location = new System.Drawing.Point(236, 32);
            this.cboTani1.Name = "cboTani1";
            this.cboTani1.Size = new System.Drawing.Size(160, 24);
            this.cboTani1.SQL = null;
            this.cboTani1.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label45.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label45.ForeColor = System.Drawing.Color.Yellow;
            this.label45.Location = new System.Drawing.Point(404, 144);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(112, 24);
            this.label45.TabIndex = 36;
            this.label45.Text = "予備項目10";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label44.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label44.ForeColor = System.Drawing.Color.Yellow;
            this.label44.Location = new System.Drawing.Point(4, 144);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(112, 24);
            this.label44.TabIndex = 35;
            this.label44.Text = "予備項目９";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label43.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label43.ForeColor = System.Drawing.Color.Yellow;
            this.label43.Location = new System.Drawing.Point(404, 116);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(112, 24);
            this.label43.TabIndex = 34;
            this.label43.Text = "予備項目８";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label42.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label42.ForeColor = System.Drawing.Color.Yellow;
            this.label42.Location = new System.Drawing.Point(4, 116);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(112, 24);
            this.label42.TabIndex = 33;
            this.label42.Text = "予備項目７";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label41.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label41.ForeColor = System.Drawing.Color.Yellow;
            this.label41.Location = new System.Drawing.Point(404, 88);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(112, 24);
            this.label41.TabIndex = 32;
            this.label41.Text = "予備項目６";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label40.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label40.ForeColor = System.Drawing.Color.Yellow;
            this.label40.Location = new System.Drawing.Point(4, 88);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(112, 24);
            this.label40.TabIndex = 31;
            this.label40.Text = "予備項目５";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label39.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label39.ForeColor = System.Drawing.Color.Yellow;
            this.label39.Location = new System.Drawing.Point(404, 60);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(112, 24);
            this.label39.TabIndex = 30;
            this.label39.Text = "予備項目４";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label38.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label38.ForeColor = System.Drawing.Color.Yellow;
            this.label38.Location = new System.Drawing.Point(4, 60);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(112, 24);
            this.label38.TabIndex = 29;
            this.label38.Text = "予備項目３";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label37.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label37.ForeColor = System.Drawing.Color.Yellow;
            this.label37.Location = new System.Drawing.Point(404, 32);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(112, 24);
            this.label37.TabIndex = 28;
            this.label37.Text = "予備項目２";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label36.ForeColor = System.Drawing.Color.Yellow;
            this.label36.Location = new System.Drawing.Point(4, 32);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(112, 24);
            this.label36.TabIndex = 27;
            this.label36.Text = "予備項目１";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btUpdate
            // 
            this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btUpdate.Location = new System.Drawing.Point(620, 172);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(84, 28);
            this.btUpdate.TabIndex = 23;
            this.btUpdate.Text = "登　録(&A)";
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btReSet
            // 
            this.btReSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btReSet.Location = new System.Drawing.Point(528, 172);
            this.btReSet.Name = "btReSet";
            this.btReSet.Size = new System.Drawing.Size(84, 28);
            this.btReSet.TabIndex = 166;
            this.btReSet.TabStop = false;
            this.btReSet.Text = "ﾘｾｯﾄ(&R)";
            this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
            // 
            // frmShirahagareTani
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(802, 204);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.btReSet,
                                                                          this.btUpdate,
                                                                          this.cboHantei,
                                                                          this.cboHatsubyo,
                                                                          this.label1,
                                                                          this.label3,
                                                                          this.txtYobi10,
                                                                          this.cboTani10,
                                                                          this.txtYobi8,
                                                                          this.cboTani8,
                                                                          this.txtYobi6,
                                                                          this.cboTani6,
                                                                          this.txtYobi4,
                                                                          this.cboTani4,
                                                                          this.txtYobi2,
                                                                          this.cboTani2,
                                                                          this.txtYobi9,
                                                                          this.cboTani9,
                                                                          this.txtYobi7,
                                                                          this.cboTani7,
                                                                          this.txtYobi5,
                                                                          this.cboTani5,
                                                                          this.txtYobi3,
                                                                          this.cboTani3,
                                                                          this.txtYobi1,
                                                                          this.cboTani1,
                                                                          this.label45,
                                                                          this.label44,
                                                                          this.label43,
                                                                          this.label42,
                                                                          this.label41,
                                                                          this.label40,
                                                                          this.label39,
                                                                          this.label38,
                                                                          this.label37,
                                                                          this.label36,
                                                                          this.btClose});
            this.Name = "frmShirahagareTani";
            this.Text = "白葉枯病抵抗性 単位設定";
            this.Load += new System.EventHandler(this.frmTaibyouTani_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// SQL文字列リテラル用に単一引用符をエスケープします。
        /// </summary>
        private static string sqlEsc(string value)
        {
            // Doubling each quote keeps a value inside one quoted SQL literal, e.g. a'b becomes
            // a''b; null maps to "", so a null code is stored as an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        #region イベント 

        private void frmTaibyouTani_Load(object sender, System.EventArgs e)
        {
            // Only kanriCode "0" or "1" may register; for any other code the form still loads and
            // shows data, and Reset and Close stay usable.
            if (ineConfig.kanriCode != "0" && ineConfig.kanriCode != "1")
            {
                this.btUpdate.Enabled = false;
            }

            //デフォルトを取得
            SQL = "SELECT ineCode,   teido,  hantei,";
            // The template row uses the fixed key ineCode '00000000' and hyoGroup '00', the same
            // key that btReSet_Click reads.
            SQL = SQL + "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL = SQL + "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL = SQL + "       yobimei09, yobi09, yobimei10, yobi10";
            SQL = SQL + "  FROM teikouShirahakareTani";
            SQL = SQL + " WHERE ineCode     = '00000000'";
            SQL = SQL + "   AND hyoGroup    = '00'";
            SQL = SQL + "   AND del_flag = false";
            // 表示
            this.sqlRet = oraCn.Select(SQL);
            // dRow is taken right after Select, so it is the reader for this template query; the
            // second Select below is read through oraCn.DR instead.
            System.Data.Odbc.OdbcDataReader dRow = oraCn.DR;
            // A failed query or a missing template row returns here, skipping the load of the
            // current row as well, so the combos keep whatever the designer gave them.
            if (this.sqlRet && dRow.HasRows)
            {
                // Each matching template row calls setItemKbn again on every combo.
                while (dRow.Read())
                {
                    // The two top combos use the tokuseiCode kind and the ten unit combos use
                    // keishikiCode; the third argument is the code stored in the template for that
                    // combo.
                    this.cboHatsubyo.setItemKbn(this.oraCn, ineKubun.tokuseiCode, dRow["teido"].ToString());
                    this.cboHantei.setItemKbn(this.oraCn, ineKubun.tokuseiCode, dRow["hantei"].ToString());
                    this.cboTani1.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi01"].ToString());
                    this.cboTani2.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi02"].ToString());
                    this.cboTani3.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi03"].ToString());
                    this.cboTani4.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi04"].ToString());
                    this.cboTani5.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi05"].ToString());
                    this.cboTani6.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi06"].ToString());
                    this.cboTani7.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi07"].ToString());
                    this.cboTani8.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi08"].ToString());
                    this.cboTani9.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi09"].ToString());
                    this.cboTani10.setItemKbn(this.oraCn, ineKubun.keishikiCode, dRow["yobi10"].ToString());
                }
            }
            else
            {
                return;
            }

            //データ取得
            SQL = "SELECT ineCode,   teido,  hantei,";
            SQL = SQL + "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL = SQL + "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL = SQL + "       yobimei09, yobi09, yobimei10, yobi10";
            SQL = SQL + "  FROM teikouShirahakareTani";
            // The real key comes from the configuration and hyoGrp, both escaped because they are
            // spliced into literals.
            SQL = SQL + " WHERE ineCode     = '" + sqlEsc(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup    = '" + sqlEsc(this.hyoGrp) + "'";
            SQL = SQL + "   AND del_flag = false";
            // 表示
            this.sqlRet = oraCn.Select(SQL);
            // If this key has no row yet, the controls keep the template's selections and the name
            // boxes stay blank.
            if (this.sqlRet && oraCn.DR.HasRows)
            {
                // The item lists were filled by setItemKbn above; from here only the selection is
                // changed, through setCode, while the name text boxes take the column value
                // directly.
                while (oraCn.DR.Read())
                {
                    this.cboHatsubyo.setCode(oraCn.DR["teido"].ToString());
                    this.cboHantei.setCode(oraCn.DR["hantei"].ToString());
                    this.txtYobi1.Text = oraCn.DR["yobimei01"].ToString();
                    this.cboTani1.setCode(oraCn.DR["yobi01"].ToString());
                    this.txtYobi2.Text = oraCn.DR["yobimei02"].ToString();
                    this.cboTani2.setCode(oraCn.DR["yobi02"].ToString());
                    this.txtYobi3.Text = oraCn.DR["yobimei03"].ToString();
                    this.cboTani3.setCode(oraCn.DR["yobi03"].ToString());
                    this.txtYobi4.Text = oraCn.DR["yobimei04"].ToString();
                    this.cboTani4.setCode(oraCn.DR["yobi04"].ToString());
                    this.txtYobi5.Text = oraCn.DR["yobimei05"].ToString();
                    this.cboTani5.setCode(oraCn.DR["yobi05"].ToString());
                    this.txtYobi6.Text = oraCn.DR["yobimei06"].ToString();
                    this.cboTani6.setCode(oraCn.DR["yobi06"].ToString());
                    this.txtYobi7.Text = oraCn.DR["yobimei07"].ToString();
                    this.cboTani7.setCode(oraCn.DR["yobi07"].ToString());
                    this.txtYobi8.Text = oraCn.DR["yobimei08"].ToString();
                    this.cboTani8.setCode(oraCn.DR["yobi08"].ToString());
                    this.txtYobi9.Text = oraCn.DR["yobimei09"].ToString();
                    this.cboTani9.setCode(oraCn.DR["yobi09"].ToString());
                    this.txtYobi10.Text = oraCn.DR["yobimei10"].ToString();
                    this.cboTani10.setCode(oraCn.DR["yobi10"].ToString());
                }
            }
        }

        #endregion

        #region ボタンクリック 

        private void btUpdate_Click(object sender, System.EventArgs e)
        {
            //入力項目チェック
            if (this.cboHatsubyo.Text.Equals(""))
            {
                this.errMsg("発病程度が設定されていません。項目を選択してください。", "未入力");
                this.cboHatsubyo.Focus();
                return;
            }
            if (this.cboHantei.Text.Equals(""))
            {
                this.errMsg("判定が設定されていません。項目を選択してください。", "未入力");
                this.cboHantei.Focus();
                return;
            }

            //以前のデータは削除する
            SQL = "DELETE FROM teikouShirahakareTani";
            // Execute turns this into setting del_flag on the live rows of this key.
            SQL = SQL + " WHERE ineCode  = '" + sqlEsc(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup = '" + sqlEsc(this.hyoGrp) + "'";
            // A negative count ends the click before the INSERT; a count of zero, as on the first
            // save for a key, still goes on to insert.
            sqlCount = this.oraCn.Execute(SQL, true);
            if (sqlCount < 0) return;

            //データを登録する
            SQL = "INSERT INTO teikouShirahakareTani (ineCode, hyoGroup, teido,  hantei,     ";
            SQL = SQL + "                        yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL = SQL + "                        yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL = SQL + "                        yobimei09, yobi09, yobimei10, yobi10)";
            SQL = SQL + "                 VALUES ('" + sqlEsc(ineConfig.ineCode) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.hyoGrp) + "',";
            // The top combos supply their code through their own getCode, while each unit combo's
            // displayed text is passed to isCheck.getCode to get the stored code.
            SQL = SQL + "                         '" + sqlEsc(this.cboHatsubyo.getCode()) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.cboHantei.getCode()) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi1.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani1.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi2.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani2.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi3.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani3.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi4.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani4.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi5.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani5.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi6.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani6.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi7.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani7.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi8.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani8.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi9.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani9.Text)) + "',";
            SQL = SQL + "                         '" + sqlEsc(this.txtYobi10.Text) + "',";
            SQL = SQL + "                         '" + sqlEsc(isCheck.getCode(this.cboTani10.Text)) + "')";
            sqlCount = this.oraCn.Execute(SQL);
            // The form closes only when the INSERT reports at least one row; on any other count it
            // stays open with the entries as typed.
            if (sqlCount < 1) return;
            this.Close();
        }

        /// <summary>
        /// リセットボタン
        /// </summary>
        private void btReSet_Click(object sender, System.EventArgs e)
        {
            // Answering No leaves every control as it is.
            DialogResult r = MessageBox.Show("空白の項目を初期表示にします。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (r == DialogResult.No)
            {
                return;
            }

            SQL = "SELECT ineCode,   teido,  hantei,";
            SQL = SQL + "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL = SQL + "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL = SQL + "       yobimei09, yobi09, yobimei10, yobi10";
            SQL = SQL + "  FROM teikouShirahakareTani";
            SQL = SQL + " WHERE ineCode = '00000000'";
            SQL = SQL + "   AND hyoGroup    = '00'";
            SQL = SQL + "   AND del_flag = false";
            // 表示
            this.sqlRet = this.oraCn.Select(SQL);

            //データ有無チェック
            if (!this.sqlRet)
            {
                return;
            }
            if (!this.oraCn.DR.HasRows)
            {
                return;
            }

            //データ取得
            this.oraCn.DR.Read();

            //発病程度
            if (this.cboHatsubyo.Text.Equals(""))
            {
                this.cboHatsubyo.setCode(this.oraCn.DR["teido"].ToString());
            }

            //判定
            if (this.cboHantei.Text.Equals(""))
            {
                // The template's hantei code is applied through setCode, which relies on the item
                // list that Load filled with setItemKbn.
                this.cboHantei.setCode(this.oraCn.DR["hantei"].ToString());
            }
        }

        #endregion
    }
}

/*
 * Edits one taibyouseitani settings row, keyed by the configured ineCode and the hyoGrp passed in.
 * On load, the form builds each combo's item list, using the shared row (ineCode '00000000',
 * hyoGroup '00') as the first values, and then overlays the group's own row. Register checks the
 * three required combos, deletes the group's rows and inserts one new row built from the controls.
 * Reset copies teido and hantei from the shared row, but only into whichever of those two combos
 * is blank. All three handlers write to the base-class fields SQL, sqlRet and sqlCount and read
 * oraCn.DR, and each new query replaces the values left by the one before.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;


using winIneDB;

namespace winIneDB
{
	/// <summary>
	/// frmTaibyouTani の概要の説明です。
	/// </summary>
	public class frmTaibyouTani : winIneDB.usFrmBase
	{
        /// <summary>
        /// Group code given by the caller; it is the hyoGroup key in the select, delete and insert,
        /// and is passed through escapeLiteral each time.
        /// </summary>
        private string hyoGrp;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Each txtYobiN/cboTaniN pair holds the name and unit of spare item N; odd N sit in the
		/// left column and even N in the right, and tab order runs across each row.
		/// </summary>
		private usTextJpn txtYobi10;
		private usComboBox cboTani10;
		private usTextJpn txtYobi8;
		private usComboBox cboTani8;
		private usTextJpn txtYobi6;
		private usComboBox cboTani6;
		private usTextJpn txtYobi4;
		private usComboBox cboTani4;
		private usTextJpn txtYobi2;
		private usComboBox cboTani2;
		private usTextJpn txtYobi9;
		private usComboBox cboTani9;
		private usTextJpn txtYobi7;
		private usComboBox cboTani7;
		private usTextJpn txtYobi5;
		private usComboBox cboTani5;
		private usTextJpn txtYobi3;
		private usComboBox cboTani3;
		private usTextJpn txtYobi1;
		private usComboBox cboTani1;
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
		/// <summary>
		/// These three combos are required before btUpdate_Click will write anything.
		/// </summary>
		private usComboBox cboHantei;
		private usComboBox cboHatsubyo;
		private usComboBox cboTaibyousei;
		private System.Windows.Forms.Label label4;
        private Button btUpdate;
        private Button btReSet;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// oraCn and ineConfig go to the base class, which the handlers below read; hyoGrp is only
		/// read after Load, so storing it after InitializeComponent is enough.
		/// </summary>
		public frmTaibyouTani(PgConnect oraCn, ineConfigData ineConfig, string hyoGrp) : base(oraCn, ineConfig)
        {
			InitializeComponent();
            this.hyoGrp = hyoGrp;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
            this.cboTaibyousei = new winIneDB.usComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btUpdate = new System.Windows.Forms.Button();
            this.btReSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(712, 200);
            this.btClose.Visible = true;
            this.btClose.TabIndex = 24;
            // 
            // cboHantei
            // 
            this.cboHantei.LeaveCheck = true;
            this.cboHantei.Location = new System.Drawing.Point(520, 32);
            this.cboHantei.Name = "cboHantei";
            this.cboHantei.SQL = null;
            this.cboHantei.Size = new System.Drawing.Size(276, 24);
            this.cboHantei.TabIndex = 2;
            // 
            // cboHatsubyo
            // 
            this.cboHatsubyo.LeaveCheck = true;
            this.cboHatsubyo.Location = new System.Drawing.Point(120, 32);
            this.cboHatsubyo.Name = "cboHatsubyo";
            this.cboHatsubyo.SQL = null;
            this.cboHatsubyo.Size = new System.Drawing.Size(276, 24);
            this.cboHatsubyo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(404, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 26;
            this.label1.Text = "判　　定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(4, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 24;
            this.label3.Text = "発病程度";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtYobi10
            // 
            this.txtYobi10.Location = new System.Drawing.Point(520, 172);
            this.txtYobi10.MaxLength = 40;
            this.txtYobi10.Name = "txtYobi10";
            this.txtYobi10.Size = new System.Drawing.Size(116, 24);
            this.txtYobi10.TabIndex = 21;
            // 
            // cboTani10
            // 
            this.cboTani10.LeaveCheck = true;
            this.cboTani10.Location = new System.Drawing.Point(636, 172);
            this.cboTani10.Name = "cboTani10";
            this.cboTani10.SQL = null;
            this.cboTani10.Size = new System.Drawing.Size(160, 24);
            this.cboTani10.TabIndex = 22;
            // 
            // txtYobi8
            // 
            this.txtYobi8.Location = new System.Drawing.Point(520, 144);
            this.txtYobi8.MaxLength = 40;
            this.txtYobi8.Name = "txtYobi8";
            this.txtYobi8.Size = new System.Drawing.Size(116, 24);
            this.txtYobi8.TabIndex = 17;
            // 
            // cboTani8
            // 
            this.cboTani8.LeaveCheck = true;
            this.cboTani8.Location = new System.Drawing.Point(636, 144);
            this.cboTani8.Name = "cboTani8";
            this.cboTani8.SQL = null;
            this.cboTani8.Size = new System.Drawing.Size(160, 24);
            this.cboTani8.TabIndex = 18;
            // 
            // txtYobi6
            // 
            this.txtYobi6.Location = new System.Drawing.Point(520, 116);
            this.txtYobi6.MaxLength = 40;
            this.txtYobi6.Name = "txtYobi6";
            this.txtYobi6.Size = new System.Drawing.Size(116, 24);
            this.txtYobi6.TabIndex = 13;
            // 
            // cboTani6
            // 
            this.cboTani6.LeaveCheck = true;
            this.cboTani6.Location = new System.Drawing.Point(636, 116);
            this.cboTani6.Name = "cboTani6";
            this.cboTani6.SQL = null;
            this.cboTani6.Size = new System.Drawing.Size(160, 24);
            this.cboTani6.TabIndex = 14;
            // 
            // txtYobi4
            // 
            this.txtYobi4.Location = new System.Drawing.Point(520, 88);
            this.txtYobi4.MaxLength = 40;
            this.txtYobi4.Name = "txtYobi4";
            this.txtYobi4.Size = new System.Drawing.Size(116, 24);
            this.txtYobi4.TabIndex = 9;
            // 
            // cboTani4
            // 
            this.cboTani4.LeaveCheck = true;
            this.cboTani4.Location = new System.Drawing.Point(636, 88);
            this.cboTani4.Name = "cboTani4";
            this.cboTani4.SQL = null;
            this.cboTani4.Size = new System.Drawing.Size(160, 24);
            this.cboTani4.TabIndex = 10;
            // 
            // txtYobi2
            // 
            this.txtYobi2.Location = new System.Drawing.Point(520, 60);
            this.txtYobi2.MaxLength = 40;
            this.txtYobi2.Name = "txtYobi2";
            this.txtYobi2.Size = new System.Drawing.Size(116, 24);
            this.txtYobi2.TabIndex = 5;
            // 
            // cboTani2
            // 
            this.cboTani2.LeaveCheck = true;
            this.cboTani2.Location = new System.Drawing.Point(636, 60);
            this.cboTani2.Name = "cboTani2";
            this.cboTani2.SQL = null;
            this.cboTani2.Size = new System.Drawing.Size(160, 24);
            this.cboTani2.TabIndex = 6;
            // 
            // txtYobi9
            // 
            this.txtYobi9.Location = new System.Drawing.Point(120, 172);
            this.txtYobi9.MaxLength = 40;
            this.txtYobi9.Name = "txtYobi9";
            this.txtYobi9.Size = new System.Drawing.Size(116, 24);
            this.txtYobi9.TabIndex = 19;
            // 
            // cboTani9
            // 
            this.cboTani9.LeaveCheck = true;
            this.cboTani9.Location = new System.Drawing.Point(236, 172);
            this.cboTani9.Name = "cboTani9";
            this.cboTani9.SQL = null;
            this.cboTani9.Size = new System.Drawing.Size(160, 24);
            this.cboTani9.TabIndex = 20;
            // 
            // txtYobi7
            // 
            this.txtYobi7.Location = new System.Drawing.Point(120, 144);
            this.txtYobi7.MaxLength = 40;
            this.txtYobi7.Name = "txtYobi7";
            this.txtYobi7.Size = new System.Drawing.Size(116, 24);
            this.txtYobi7.TabIndex = 15;
            // 
            // cboTani7
            // 
            this.cboTani7.LeaveCheck = true;
            this.cboTani7.Location = new System.Drawing.Point(236, 144);
            this.cboTani7.Name = "cboTani7";
            this.cboTani7.SQL = null;
            this.cboTani7.Size = new System.Drawing.Size(160, 24);
            this.cboTani7.TabIndex = 16;
            // 
            // txtYobi5
            // 
            this.txtYobi5.Location = new System.Drawing.Point(120, 116);
            this.txtYobi5.MaxLength = 40;
            this.txtYobi5.Name = "txtYobi5";
            this.txtYobi5.Size = new System.Drawing.Size(116, 24);
            this.txtYobi5.TabIndex = 11;
            // 
            // cboTani5
            // 
            this.cboTani5.LeaveCheck = true;
            this.cboTani5.Location = new System.Drawing.Point(236, 116);
            this.cboTani5.Name = "cboTani5";
            this.cboTani5.SQL = null;
            this.cboTani5.Size = new System.Drawing.Size(160, 24);
            this.cboTani5.TabIndex = 12;
            // 
            // txtYobi3
            // 
            this.txtYobi3.Location = new System.Drawing.Point(120, 88);
            this.txtYobi3.MaxLength = 40;
            this.txtYobi3.Name = "txtYobi3";
            this.txtYobi3.Size = new System.Drawing.Size(116, 24);
            this.txtYobi3.TabIndex = 7;
            // 
            // cboTani3
            // 
            this.cboTani3.LeaveCheck = true;
            this.cboTani3.Location = new System.Drawing.Point(236, 88);
            this.cboTani3.Name = "cboTani3";
            this.cboTani3.SQL = null;
            this.cboTani3.Size = new System.Drawing.Size(160, 24);
            this.cboTani3.TabIndex = 8;
            // 
            // txtYobi1
            // 
            this.txtYobi1.Location = new System.Drawing.Point(120, 60);
            this.txtYobi1.MaxLength = 40;
            this.txtYobi1.Name = "txtYobi1";
            this.txtYobi1.Size = new System.Drawing.Size(116, 24);
            this.txtYobi1.TabIndex = 3;
            // 
            // cboTani1
            // 
            this.cboTani1.LeaveCheck = true;
            this.cboTani1.Location = new System.Drawing.Point(236, 60);
            this.cboTani1.Name = "cboTani1";
            this.cboTani1.SQL = null;
            this.cboTani1.Size = new System.Drawing.Size(160, 24);
            this.cboTani1.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label45.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label45.ForeColor = System.Drawing.Color.Yellow;
            this.label45.Location = new System.Drawing.Point(404, 172);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(112, 24);
            this.label45.TabIndex = 36;
            this.label45.Text = "予備項目10";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label44.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label44.ForeColor = System.Drawing.Color.Yellow;
            this.label44.Location = new System.Drawing.Point(4, 172);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(112, 24);
            this.label44.TabIndex = 35;
            this.label44.Text = "予備項目９";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label43.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label43.ForeColor = System.Drawing.Color.Yellow;
            this.label43.Location = new System.Drawing.Point(404, 144);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(112, 24);
            this.label43.TabIndex = 34;
            this.label43.Text = "予備項目８";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label42.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label42.ForeColor = System.Drawing.Color.Yellow;
            this.label42.Location = new System.Drawing.Point(4, 144);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(112, 24);
            this.label42.TabIndex = 33;
            this.label42.Text = "予備項目７";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label41.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label41.ForeColor = System.Drawing.Color.Yellow;
            this.label41.Location = new System.Drawing.Point(404, 116);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(112, 24);
            this.label41.TabIndex = 32;
            this.label41.Text = "予備項目６";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label40.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label40.ForeColor = System.Drawing.Color.Yellow;
            this.label40.Location = new System.Drawing.Point(4, 116);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(112, 24);
            this.label40.TabIndex = 31;
            this.label40.Text = "予備項目５";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label39.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label39.ForeColor = System.Drawing.Color.Yellow;
            this.label39.Location = new System.Drawing.Point(404, 88);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(112, 24);
            this.label39.TabIndex = 30;
            this.label39.Text = "予備項目４";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label38.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label38.ForeColor = System.Drawing.Color.Yellow;
            this.label38.Location = new System.Drawing.Point(4, 88);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(112, 24);
            this.label38.TabIndex = 29;
            this.label38.Text = "予備項目３";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label37.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label37.ForeColor = System.Drawing.Color.Yellow;
            this.label37.Location = new System.Drawing.Point(404, 60);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(112, 24);
            this.label37.TabIndex = 28;
            this.label37.Text = "予備項目２";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.ForeColor = System.Drawing.Color.Yellow;
            this.label36.Location = new System.Drawing.Point(4, 60);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(112, 24);
            this.label36.TabIndex = 27;
            this.label36.Text = "予備項目１";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboTaibyousei
            // 
            this.cboTaibyousei.LeaveCheck = true;
            this.cboTaibyousei.Location = new System.Drawing.Point(120, 4);
            this.cboTaibyousei.Name = "cboTaibyousei";
            this.cboTaibyousei.SQL = null;
            this.cboTaibyousei.Size = new System.Drawing.Size(276, 24);
            this.cboTaibyousei.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(4, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 24);
            this.label4.TabIndex = 38;
            this.label4.Text = "耐病性区分";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btUpdate
            // 
            this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btUpdate.Location = new System.Drawing.Point(620, 200);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(84, 28);
            this.btUpdate.TabIndex = 23;
            this.btUpdate.Text = "登　録(&A)";
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btReSet
            // 
            this.btReSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btReSet.Location = new System.Drawing.Point(528, 200);
            this.btReSet.Name = "btReSet";
            this.btReSet.Size = new System.Drawing.Size(84, 28);
            this.btReSet.TabIndex = 166;
            this.btReSet.TabStop = false;
            this.btReSet.Text = "ﾘｾｯﾄ(&R)";
            this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
            // 
            // frmTaibyouTani
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(802, 232);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btReSet,
            this.btUpdate,
            this.cboTaibyousei,
            this.label4,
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
            this.Name = "frmTaibyouTani";
            this.Text = "耐病性 単位設定";
            this.Load += new System.EventHandler(this.frmTaibyouTani_Load);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// 初期表示処理
		/// </summary>
		private void frmTaibyouTani_Load(object sender, System.EventArgs e)
		{
			//
			// 初期値設定
			//
			cboTaibyousei.setItemKbn(oraCn, ineKubun.taibyoCode);

			//
			// 権限によるボタン制御
			//
            switch (ineConfig.kanriCode)
			{
			// Only kanriCode "0" or "1" keeps Register enabled; any other value, including null
			// (which falls to default), disables it, while Reset stays usable because it writes
			// nothing to the database.
			case "0":
			case "1":
				break;
			default:
				btUpdate.Enabled = false;
				break;
			}

			//
			// 共通処理
			//
			SQL  = "SELECT ineCode,   taibyouCode, teido,  hantei,";
			SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			SQL += "  FROM taibyouseitani";
			// Fixed keys select the shared default row; rows with del_flag true are excluded.
			SQL += " WHERE ineCode     = '00000000'";
			SQL += "   AND hyoGroup    = '00'";
            SQL += "   AND del_flag = false";

			sqlRet = oraCn.Select(SQL);
			// The reader is kept in a local because the second Select later replaces oraCn.DR.
			OdbcDataReader dr = oraCn.DR;

			// A failed query or a missing shared row ends Load here, so the group's own row is not
			// read either, and every combo except cboTaibyousei is left without the item list that
			// setItemKbn would build.
			if (sqlRet == false || dr.HasRows == false)
			{
				return;
			}

			// setItemKbn runs once per returned row; the yobimei columns are selected but not used
			// in this pass.
			while (dr.Read())
			{
				// 耐病性区分
                cboTaibyousei.setItemKbn(oraCn, ineKubun.taibyoCode, dr["taibyouCode"].ToString());

				// 発病程度
                cboHatsubyo.setItemKbn(oraCn, ineKubun.tokuseiCode, dr["teido"].ToString());

				// 判定
                cboHantei.setItemKbn(oraCn, ineKubun.tokuseiCode, dr["hantei"].ToString());
	
				// 予備項目　単位
				cboTani1.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi01"].ToString());
			
				cboTani2.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi02"].ToString());
			
				cboTani3.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi03"].ToString());
			
				cboTani4.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi04"].ToString());
			
				cboTani5.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi05"].ToString());
			
				cboTani6.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi06"].ToString());
			
				cboTani7.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi07"].ToString());
			
				cboTani8.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi08"].ToString());
			
				cboTani9.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi09"].ToString());
			
				cboTani10.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi10"].ToString());
			}

			//
			// 個別データ取得
			//
			SQL  = "SELECT ineCode,   taibyouCode, teido,  hantei,";
			SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			SQL += "  FROM taibyouseitani";
			// A null ineCode or hyoGrp becomes an empty literal through escapeLiteral.
			SQL += " WHERE ineCode     = '"+ escapeLiteral(ineConfig.ineCode) +"'";
            SQL += "   AND hyoGroup    = '" + escapeLiteral(hyoGrp) + "'";
            SQL += "   AND del_flag = false";

			sqlRet = oraCn.Select(SQL);

			// With no row for this group, the controls keep the shared-row values set above.
			if (sqlRet == false || oraCn.DR.HasRows == false)
			{
				return;
			}

			// setCode picks codes from the item lists built in the first loop, so this loop
			// depends on that loop having run.
			while (oraCn.DR.Read())
			{
				// 耐病性区分
                cboTaibyousei.setCode(oraCn.DR["taibyouCode"].ToString());

				// 発病程度
                cboHatsubyo.setCode(oraCn.DR["teido"].ToString());

				// 判定
                cboHantei.setCode(oraCn.DR["hantei"].ToString());
			
				// 予備項目　名称
				txtYobi1.Text = oraCn.DR["yobimei01"].ToString();

				// 予備項目　単位
				cboTani1.setCode(oraCn.DR["yobi01"].ToString());
				
				// 予備項目　名称
				txtYobi2.Text = oraCn.DR["yobimei02"].ToString();
				
				// 予備項目　単位
				cboTani2.setCode(oraCn.DR["yobi02"].ToString());
				
				// 予備項目　名称
				txtYobi3.Text = oraCn.DR["yobimei03"].ToString();
				
				// 予備項目　単位
				cboTani3.setCode(oraCn.DR["yobi03"].ToString());
				
				// 予備項目　名称
				txtYobi4.Text = oraCn.DR["yobimei04"].ToString();
				
				// 予備項目　単位
				cboTani4.setCode(oraCn.DR["yobi04"].ToString());
				
				// 予備項目　名称
				txtYobi5.Text = oraCn.DR["yobimei05"].ToString();
				
				// 予備項目　単位
				cboTani5.setCode(oraCn.DR["yobi05"].ToString());
				
				// 予備項目　名称
				txtYobi6.Text = oraCn.DR["yobimei06"].ToString();
				
				// 予備項目　単位
				cboTani6.setCode(oraCn.DR["yobi06"].ToString());
				
				// 予備項目　名称
				txtYobi7.Text = oraCn.DR["yobimei07"].ToString();
				
				// 予備項目　単位
				cboTani7.setCode(oraCn.DR["yobi07"].ToString());
				
				// 予備項目　名称
				txtYobi8.Text = oraCn.DR["yobimei08"].ToString();
				
				// 予備項目　単位
				cboTani8.setCode(oraCn.DR["yobi08"].ToString());
				
				// 予備項目　名称
				txtYobi9.Text = oraCn.DR["yobimei09"].ToString();
				
				// 予備項目　単位
				cboTani9.setCode(oraCn.DR["yobi09"].ToString());
				
				// 予備項目　名称
				txtYobi10.Text = oraCn.DR["yobimei10"].ToString();
				
				// 予備項目　単位
				cboTani10.setCode(oraCn.DR["yobi10"].ToString());
			}
		}

		/// <summary>
		/// INSERT処理
		/// </summary>
		private void btUpdate_Click(object sender, System.EventArgs e)
		{
			//
			// 入力チェック
			//
			if (cboTaibyousei.Text.Equals("") == true)
			{
				// Only cboTaibyousei, cboHatsubyo and cboHantei are checked, and only for empty
				// text; the spare items may all be blank.
				errMsg("耐病性区分が設定されていません。項目を選択してください。", "未入力");
				cboTaibyousei.Focus();
				return;
			}
						
            if (cboHatsubyo.Text.Equals("") == true)
			{
				errMsg("発病程度が設定されていません。項目を選択してください。", "未入力");
				cboHatsubyo.Focus();
				return;
			}
						
            if (cboHantei.Text.Equals("") == true)
			{
				errMsg("判定が設定されていません。項目を選択してください。", "未入力");
				cboHantei.Focus();
				return;
			}

			//
			// DELETE
			//
			SQL  = "DELETE FROM taibyouseitani";
			// Saving replaces the group's data. The live row for this ineCode and hyoGrp is flagged
			// deleted (del_flag = true), and then one new row is inserted.
			SQL += " WHERE ineCode     = '"+ escapeLiteral(ineConfig.ineCode) +"'";
            SQL += "   AND hyoGroup    = '" + escapeLiteral(hyoGrp) + "'";

			// A negative count stops the save; zero deleted rows, as on a group's first save,
			// still goes on to the insert.
			sqlCount = oraCn.Execute(SQL, true);

			if (sqlCount < 0)
			{
				return;
			}

			//
			// INSERT
			//
			SQL  = "INSERT INTO taibyouseitani (ineCode, hyoGroup, taibyouCode,   teido,  hantei,     ";
			SQL += "                        yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "                        yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "                        yobimei09, yobi09, yobimei10, yobi10)";
			// The key values ineCode and hyoGrp must match the WHERE of the delete above, so that
			// the new row replaces the rows just removed.
			SQL += "                 VALUES ('"+ escapeLiteral(ineConfig.ineCode) +"',";
            SQL += "                         '" + escapeLiteral(hyoGrp) + "',";
			SQL += "                         '"+ escapeLiteral(cboTaibyousei.getCode())     +"',";
            SQL += "                         '" + escapeLiteral(cboHatsubyo.getCode()) + "',";
            SQL += "                         '" + escapeLiteral(cboHantei.getCode()) + "',";
			// Names are escaped with an inline Replace, which doubles single quotes in the same
			// way as escapeLiteral but does not map null to an empty string; the box allows up to
			// 40 characters.
			SQL += "                         '"+ txtYobi1.Text.Replace("'", "''") +"',";
			// Unit codes come from passing each combo's displayed text to isCheck.getCode, unlike
			// the three required combos, which use their own getCode().
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani1.Text)) +"',";
			SQL += "                         '"+ txtYobi2.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani2.Text)) +"',";
			SQL += "                         '"+ txtYobi3.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani3.Text)) +"',";
			SQL += "                         '"+ txtYobi4.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani4.Text)) +"',";
			SQL += "                         '"+ txtYobi5.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani5.Text)) +"',";
			SQL += "                         '"+ txtYobi6.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani6.Text)) +"',";
			SQL += "                         '"+ txtYobi7.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani7.Text)) +"',";
			SQL += "                         '"+ txtYobi8.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani8.Text)) +"',";
			SQL += "                         '"+ txtYobi9.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani9.Text)) +"',";
			SQL += "                         '"+ txtYobi10.Text.Replace("'", "''") +"',";
			SQL += "                         '"+ escapeLiteral(isCheck.getCode(cboTani10.Text)) +"')";
            
			// If the insert affects fewer than one row, the form stays open; the delete above has
			// already run by then.
			sqlCount = oraCn.Execute(SQL);

			if (sqlCount < 1)
			{
				return;
			}

			// The form closes only after both statements report success.
			Close();
		}

		/// <summary>
		/// RESET処理
		/// </summary>
		private void btReSet_Click(object sender, System.EventArgs e)
		{
			//
			// 確認メッセージ
			//
			DialogResult ret = MessageBox.Show("空白の項目を初期表示にします。よろしいですか？", 
				"確認",MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// [いいえ]が押下された場合
			if (ret == DialogResult.No)
			{
				// Answering No leaves every control as it is.
				return;
			}

			//
			// 共通処理
			//
			SQL  = "SELECT ineCode,   taibyouCode, teido,  hantei,";
			SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			SQL += "  FROM taibyouseitani";
			// Same shared-row keys as in Load.
			SQL += " WHERE ineCode = '00000000'";
			SQL += "   AND hyoGroup    = '00'";
            SQL += "   AND del_flag = false";

			sqlRet = oraCn.Select(SQL);

			if (sqlRet == false)
			{
				return;
			}

			if (oraCn.DR.HasRows == false)
			{
				return;
			}

			// Only the first returned row is read.
			oraCn.DR.Read();

			// 発病程度
			if (cboHatsubyo.Text.Equals(""))
			{
                // setCode selects a value from the item list that Load built; the combo is changed
                // only when its text is empty, so a value the user has already chosen is kept.
                cboHatsubyo.setCode(oraCn.DR["teido"].ToString());
			}

			// 判定
            if (cboHantei.Text.Equals(""))
			{
                cboHantei.setCode(oraCn.DR["hantei"].ToString());
			}
		}

		/// <summary>
		/// SQL文字列リテラル用に引用符を二重化
		/// </summary>
		private static string escapeLiteral(string value)
		{
			// Doubles each single quote for use inside a SQL string literal, for example a'b
			// becomes a''b; null gives an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}

namespace winIneDB {
    partial class frmTaicyuTani {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
            this.cboTaicyusei = new winIneDB.usComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btUpdate = new System.Windows.Forms.Button();
            this.btReSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(712, 200);
            this.btClose.TabIndex = 24;
            this.btClose.Visible = true;
            // 
            // cboHantei
            // 
            this.cboHantei.LeaveCheck = true;
            this.cboHantei.Location = new System.Drawing.Point(520, 32);
            this.cboHantei.Name = "cboHantei";
            this.cboHantei.Size = new System.Drawing.Size(276, 24);
            this.cboHantei.SQL = null;
            this.cboHantei.TabIndex = 2;
            // 
            // cboHatsubyo
            // 
            this.cboHatsubyo.LeaveCheck = true;
            this.cboHatsubyo.Location = new System.Drawing.Point(120, 32);
            this.cboHatsubyo.Name = "cboHatsubyo";
            this.cboHatsubyo.Size = new System.Drawing.Size(276, 24);
            this.cboHatsubyo.SQL = null;
            this.cboHatsubyo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.cboTani10.Size = new System.Drawing.Size(160, 24);
            this.cboTani10.SQL = null;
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
            this.cboTani8.Size = new System.Drawing.Size(160, 24);
            this.cboTani8.SQL = null;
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
            this.cboTani6.Size = new System.Drawing.Size(160, 24);
            this.cboTani6.SQL = null;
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
            this.cboTani4.Size = new System.Drawing.Size(160, 24);
            this.cboTani4.SQL = null;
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
            this.cboTani2.Size = new System.Drawing.Size(160, 24);
            this.cboTani2.SQL = null;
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
            this.cboTani9.Size = new System.Drawing.Size(160, 24);
            this.cboTani9.SQL = null;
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
            this.cboTani7.Size = new System.Drawing.Size(160, 24);
            this.cboTani7.SQL = null;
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
            this.cboTani5.Size = new System.Drawing.Size(160, 24);
            this.cboTani5.SQL = null;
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
            this.cboTani3.Size = new System.Drawing.Size(160, 24);
            this.cboTani3.SQL = null;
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
            this.cboTani1.Size = new System.Drawing.Size(160, 24);
            this.cboTani1.SQL = null;
            this.cboTani1.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.label36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            // cboTaicyusei
            // 
            this.cboTaicyusei.LeaveCheck = true;
            this.cboTaicyusei.Location = new System.Drawing.Point(120, 4);
            this.cboTaicyusei.Name = "cboTaicyusei";
            this.cboTaicyusei.Size = new System.Drawing.Size(276, 24);
            this.cboTaicyusei.SQL = null;
            this.cboTaicyusei.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(4, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 24);
            this.label4.TabIndex = 38;
            this.label4.Text = "耐虫性区分";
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
            this.btReSet.TabIndex = 167;
            this.btReSet.TabStop = false;
            this.btReSet.Text = "ﾘｾｯﾄ(&R)";
            this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
            // 
            // frmTaicyuTani
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(802, 232);
            this.Controls.Add(this.btReSet);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.cboTaicyusei);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboHantei);
            this.Controls.Add(this.cboHatsubyo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtYobi10);
            this.Controls.Add(this.cboTani10);
            this.Controls.Add(this.txtYobi8);
            this.Controls.Add(this.cboTani8);
            this.Controls.Add(this.txtYobi6);
            this.Controls.Add(this.cboTani6);
            this.Controls.Add(this.txtYobi4);
            this.Controls.Add(this.cboTani4);
            this.Controls.Add(this.txtYobi2);
            this.Controls.Add(this.cboTani2);
            this.Controls.Add(this.txtYobi9);
            this.Controls.Add(this.cboTani9);
            this.Controls.Add(this.txtYobi7);
            this.Controls.Add(this.cboTani7);
            this.Controls.Add(this.txtYobi5);
            this.Controls.Add(this.cboTani5);
            this.Controls.Add(this.txtYobi3);
            this.Controls.Add(this.cboTani3);
            this.Controls.Add(this.txtYobi1);
            this.Controls.Add(this.cboTani1);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.btClose);
            this.Name = "frmTaicyuTani";
            this.Text = "耐虫性 単位設定";
            this.Load += new System.EventHandler(this.frmTaicyuTani_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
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
        private usComboBox cboHantei;
        private usComboBox cboHatsubyo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btUpdate;
        private usComboBox cboTaicyusei;
        private System.Windows.Forms.Button btReSet;
    }
}

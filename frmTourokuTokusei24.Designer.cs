using System;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	// 品種登録特性(24)：画面部品（95形質のコンボは panel2 に2列で並べる）
	public partial class frmTourokuTokusei24
	{
		private string jyukukiCode;		// 寒暖熟期コード

		private usComboBox cboKeishitsu01;
		private usComboBox cboKeishitsu02;
		private usComboBox cboKeishitsu03;
		private usComboBox cboKeishitsu04;
		private usComboBox cboKeishitsu05;
		private usComboBox cboKeishitsu06;
		private usComboBox cboKeishitsu07;
		private usComboBox cboKeishitsu08;
		private usComboBox cboKeishitsu09;
		private usComboBox cboKeishitsu10;
		private usComboBox cboKeishitsu11;
		private usComboBox cboKeishitsu12;
		private usComboBox cboKeishitsu13;
		private usComboBox cboKeishitsu14;
		private usComboBox cboKeishitsu15;
		private usComboBox cboKeishitsu16;
		private usComboBox cboKeishitsu17;
		private usComboBox cboKeishitsu18;
		private usComboBox cboKeishitsu19;
		private usComboBox cboKeishitsu20;
		private usComboBox cboKeishitsu21;
		private usComboBox cboKeishitsu22;
		private usComboBox cboKeishitsu23;
		private usComboBox cboKeishitsu24;
		private usComboBox cboKeishitsu25;
		private usComboBox cboKeishitsu26;
		private usComboBox cboKeishitsu27;
		private usComboBox cboKeishitsu28;
		private usComboBox cboKeishitsu29;
		private usComboBox cboKeishitsu30;
		private usComboBox cboKeishitsu31;
		private usComboBox cboKeishitsu32;
		private usComboBox cboKeishitsu33;
		private usComboBox cboKeishitsu34;
		private usComboBox cboKeishitsu35;
		private usComboBox cboKeishitsu36;
		private usComboBox cboKeishitsu37;
		private usComboBox cboKeishitsu38;
		private usComboBox cboKeishitsu39;
		private usComboBox cboKeishitsu40;
		private usComboBox cboKeishitsu41;
		private usComboBox cboKeishitsu42;
		private usComboBox cboKeishitsu43;
		private usComboBox cboKeishitsu44;
		private usComboBox cboKeishitsu45;
		private usComboBox cboKeishitsu46;
		private usComboBox cboKeishitsu47;
		private usComboBox cboKeishitsu48;
		private usComboBox cboKeishitsu49;
		private usComboBox cboKeishitsu50;
		private usComboBox cboKeishitsu51;
		private usComboBox cboKeishitsu52;
		private usComboBox cboKeishitsu53;
		private usComboBox cboKeishitsu54;
		private usComboBox cboKeishitsu55;
		private usComboBox cboKeishitsu56;
		private usComboBox cboKeishitsu57;
		private usComboBox cboKeishitsu58;
		private usComboBox cboKeishitsu59;
		private usComboBox cboKeishitsu60;
		private usComboBox cboKeishitsu61;
		private usComboBox cboKeishitsu62;
		private usComboBox cboKeishitsu63;
		private usComboBox cboKeishitsu64;
		private usComboBox cboKeishitsu65;
		private usComboBox cboKeishitsu66;
		private usComboBox cboKeishitsu67;
		private usComboBox cboKeishitsu68;
		private usComboBox cboKeishitsu69;
		private usComboBox cboKeishitsu70;
		private usComboBox cboKeishitsu71;
		private usComboBox cboKeishitsu72;
		private usComboBox cboKeishitsu74;
		private usComboBox cboKeishitsu75;
		private usComboBox cboKeishitsu76;
		private usComboBox cboKeishitsu77;
		private usComboBox cboKeishitsu78;
		private usComboBox cboKeishitsu79;
		private usComboBox cboKeishitsu80;
		private usComboBox cboKeishitsu81;
		private usComboBox cboKeishitsu82;
		private usComboBox cboKeishitsu83;
		private usComboBox cboKeishitsu84;
		private usComboBox cboKeishitsu85;
		private usComboBox cboKeishitsu86;
		private usComboBox cboKeishitsu87;
		private usComboBox cboKeishitsu88;
		private usComboBox cboKeishitsu89;
		private usComboBox cboKeishitsu90;
		private usComboBox cboKeishitsu91;
		private usComboBox cboKeishitsu92;
		private usComboBox cboKeishitsu93;
		private usComboBox cboKeishitsu94;
		private usComboBox cboKeishitsu95;
		private usComboBox cboKeishitsu96;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblKandan;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblImochi;
		private System.Windows.Forms.Button btSuitei;
		private System.Windows.Forms.Label label2;
		private usTextMulti txtBikou;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		private System.ComponentModel.IContainer components = null;

		public frmTourokuTokusei24(PgConnect oraCn, ineConfigData ineConfig, string jyukukiCode) : base(oraCn, ineConfig)
		{
			this.jyukukiCode = jyukukiCode;
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblKandan = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblImochi = new System.Windows.Forms.Label();
			this.btSuitei = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txtBikou = new winIneDB.usTextMulti();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2（形質の一覧、スクロール）
			// 
			this.panel2.AutoScroll = true;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Location = new System.Drawing.Point(4, 32);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(752, 400);
			this.panel2.TabIndex = 0;
			this.panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseClick);
			this.panel2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseWheel);
			// 
			// panel1（クリックでコンボからフォーカスを外す先）
			// 
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 4);
			this.panel1.TabIndex = 0;
			this.panel2.Controls.Add(this.panel1);
			this.cboKeishitsu01 = addKeishitsu(1);
			this.cboKeishitsu02 = addKeishitsu(2);
			this.cboKeishitsu03 = addKeishitsu(3);
			this.cboKeishitsu04 = addKeishitsu(4);
			this.cboKeishitsu05 = addKeishitsu(5);
			this.cboKeishitsu06 = addKeishitsu(6);
			this.cboKeishitsu07 = addKeishitsu(7);
			this.cboKeishitsu08 = addKeishitsu(8);
			this.cboKeishitsu09 = addKeishitsu(9);
			this.cboKeishitsu10 = addKeishitsu(10);
			this.cboKeishitsu11 = addKeishitsu(11);
			this.cboKeishitsu12 = addKeishitsu(12);
			this.cboKeishitsu13 = addKeishitsu(13);
			this.cboKeishitsu14 = addKeishitsu(14);
			this.cboKeishitsu15 = addKeishitsu(15);
			this.cboKeishitsu16 = addKeishitsu(16);
			this.cboKeishitsu17 = addKeishitsu(17);
			this.cboKeishitsu18 = addKeishitsu(18);
			this.cboKeishitsu19 = addKeishitsu(19);
			this.cboKeishitsu20 = addKeishitsu(20);
			this.cboKeishitsu21 = addKeishitsu(21);
			this.cboKeishitsu22 = addKeishitsu(22);
			this.cboKeishitsu23 = addKeishitsu(23);
			this.cboKeishitsu24 = addKeishitsu(24);
			this.cboKeishitsu25 = addKeishitsu(25);
			this.cboKeishitsu26 = addKeishitsu(26);
			this.cboKeishitsu27 = addKeishitsu(27);
			this.cboKeishitsu28 = addKeishitsu(28);
			this.cboKeishitsu29 = addKeishitsu(29);
			this.cboKeishitsu30 = addKeishitsu(30);
			this.cboKeishitsu31 = addKeishitsu(31);
			this.cboKeishitsu32 = addKeishitsu(32);
			this.cboKeishitsu33 = addKeishitsu(33);
			this.cboKeishitsu34 = addKeishitsu(34);
			this.cboKeishitsu35 = addKeishitsu(35);
			this.cboKeishitsu36 = addKeishitsu(36);
			this.cboKeishitsu37 = addKeishitsu(37);
			this.cboKeishitsu38 = addKeishitsu(38);
			this.cboKeishitsu39 = addKeishitsu(39);
			this.cboKeishitsu40 = addKeishitsu(40);
			this.cboKeishitsu41 = addKeishitsu(41);
			this.cboKeishitsu42 = addKeishitsu(42);
			this.cboKeishitsu43 = addKeishitsu(43);
			this.cboKeishitsu44 = addKeishitsu(44);
			this.cboKeishitsu45 = addKeishitsu(45);
			this.cboKeishitsu46 = addKeishitsu(46);
			this.cboKeishitsu47 = addKeishitsu(47);
			this.cboKeishitsu48 = addKeishitsu(48);
			this.cboKeishitsu49 = addKeishitsu(49);
			this.cboKeishitsu50 = addKeishitsu(50);
			this.cboKeishitsu51 = addKeishitsu(51);
			this.cboKeishitsu52 = addKeishitsu(52);
			this.cboKeishitsu53 = addKeishitsu(53);
			this.cboKeishitsu54 = addKeishitsu(54);
			this.cboKeishitsu55 = addKeishitsu(55);
			this.cboKeishitsu56 = addKeishitsu(56);
			this.cboKeishitsu57 = addKeishitsu(57);
			this.cboKeishitsu58 = addKeishitsu(58);
			this.cboKeishitsu59 = addKeishitsu(59);
			this.cboKeishitsu60 = addKeishitsu(60);
			this.cboKeishitsu61 = addKeishitsu(61);
			this.cboKeishitsu62 = addKeishitsu(62);
			this.cboKeishitsu63 = addKeishitsu(63);
			this.cboKeishitsu64 = addKeishitsu(64);
			this.cboKeishitsu65 = addKeishitsu(65);
			this.cboKeishitsu66 = addKeishitsu(66);
			this.cboKeishitsu67 = addKeishitsu(67);
			this.cboKeishitsu68 = addKeishitsu(68);
			this.cboKeishitsu69 = addKeishitsu(69);
			this.cboKeishitsu70 = addKeishitsu(70);
			this.cboKeishitsu71 = addKeishitsu(71);
			this.cboKeishitsu72 = addKeishitsu(72);
			this.cboKeishitsu74 = addKeishitsu(74);
			this.cboKeishitsu75 = addKeishitsu(75);
			this.cboKeishitsu76 = addKeishitsu(76);
			this.cboKeishitsu77 = addKeishitsu(77);
			this.cboKeishitsu78 = addKeishitsu(78);
			this.cboKeishitsu79 = addKeishitsu(79);
			this.cboKeishitsu80 = addKeishitsu(80);
			this.cboKeishitsu81 = addKeishitsu(81);
			this.cboKeishitsu82 = addKeishitsu(82);
			this.cboKeishitsu83 = addKeishitsu(83);
			this.cboKeishitsu84 = addKeishitsu(84);
			this.cboKeishitsu85 = addKeishitsu(85);
			this.cboKeishitsu86 = addKeishitsu(86);
			this.cboKeishitsu87 = addKeishitsu(87);
			this.cboKeishitsu88 = addKeishitsu(88);
			this.cboKeishitsu89 = addKeishitsu(89);
			this.cboKeishitsu90 = addKeishitsu(90);
			this.cboKeishitsu91 = addKeishitsu(91);
			this.cboKeishitsu92 = addKeishitsu(92);
			this.cboKeishitsu93 = addKeishitsu(93);
			this.cboKeishitsu94 = addKeishitsu(94);
			this.cboKeishitsu95 = addKeishitsu(95);
			this.cboKeishitsu96 = addKeishitsu(96);
			// 
			// lblKandan（管轄名）
			// 
			this.lblKandan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblKandan.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblKandan.Location = new System.Drawing.Point(268, 4);
			this.lblKandan.Name = "lblKandan";
			this.lblKandan.Size = new System.Drawing.Size(300, 24);
			this.lblKandan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 440);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(180, 24);
			this.label1.Text = "いもち病抵抗性遺伝子";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblImochi
			// 
			this.lblImochi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblImochi.Location = new System.Drawing.Point(188, 440);
			this.lblImochi.Name = "lblImochi";
			this.lblImochi.Size = new System.Drawing.Size(468, 24);
			this.lblImochi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btSuitei
			// 
			this.btSuitei.Location = new System.Drawing.Point(660, 438);
			this.btSuitei.Name = "btSuitei";
			this.btSuitei.Size = new System.Drawing.Size(96, 28);
			this.btSuitei.TabIndex = 1;
			this.btSuitei.Text = "遺伝子選択";
			this.btSuitei.Click += new System.EventHandler(this.btSuitei_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(4, 472);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(180, 24);
			this.label2.Text = "備　考";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(188, 472);
			this.txtBikou.MaxLength = 32767;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(568, 76);
			this.txtBikou.TabIndex = 2;
			// 
			// btDelete
			// 
			this.btDelete.Enabled = false;
			this.btDelete.Location = new System.Drawing.Point(488, 560);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 4;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(580, 560);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 3;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(672, 560);
			this.btClose.TabIndex = 5;
			// 
			// frmTourokuTokusei24
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(760, 592);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.lblKandan);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblImochi);
			this.Controls.Add(this.btSuitei);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtBikou);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btInsert);
			this.Name = "frmTourokuTokusei24";
			this.Text = "品種登録特性(24)";
			this.Load += new System.EventHandler(this.frmTourokuTokusei24_Load);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		// 形質 no の見出し（列名）とコンボを panel2 に置く（左右2列、番号順にタブ移動、73は無い）
		private usComboBox addKeishitsu(int no)
		{
			int index = (no < 73) ? no - 1 : no - 2;
			int x = 4 + (index % 2) * 364;
			int y = 8 + (index / 2) * 28;
			System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
			lbl.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			lbl.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			lbl.ForeColor = System.Drawing.Color.Yellow;
			lbl.Location = new System.Drawing.Point(x, y);
			lbl.Name = "lblKeishitsu" + no.ToString("00");
			lbl.Size = new System.Drawing.Size(132, 24);
			lbl.Text = "keishitsu" + no.ToString("00");
			lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			usComboBox cbo = new usComboBox();
			cbo.LeaveCheck = true;
			cbo.Location = new System.Drawing.Point(x + 136, y);
			cbo.Name = "cboKeishitsu" + no.ToString("00");
			cbo.Size = new System.Drawing.Size(212, 24);
			cbo.SQL = null;
			cbo.TabIndex = 1 + index;
			this.panel2.Controls.Add(lbl);
			this.panel2.Controls.Add(cbo);
			return cbo;
		}
	}
}

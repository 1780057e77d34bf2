/*
 * Edits the unit settings of one genchiKousyuTani row, keyed by the configured ineCode and the
 * hyoGroup passed to the constructor. On load, frmKousyuGenTani_Load fills each unit combo with
 * its choice list and default selection from the row with ineCode '00000000' and hyoGroup '00'. It
 * then overrides those selections with the stored row for the current key, if one exists.
 * btUpdate_Click requires all twelve fixed unit combos to be chosen, removes the stored row for
 * the key and inserts a new one built from the screen, closing the form only after the insert
 * reports a row. btReSet_Click refills only the empty fixed unit combos from the same default row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;

namespace winIneDB
{
	/// <summary>
	/// 現地調査　耕種概要　単位設定
	/// </summary>
	/// <remarks>
	/// genchiKousyuTani の1行（ineCode, hyoGroup）を登録します。初期値は ineCode '00000000'、hyoGroup '00' の行。
	/// frmKousyuGen は登録後にこの行が無ければ自分を閉じます。
	/// </remarks>
	public class frmKousyuGenTani : usFrmBase
	{
		/// <summary>
		/// 表グループ
		/// </summary>
		private String	hyoGrp						;

		#region 画面項目
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		/// <summary>
		/// The twelve fixed unit combos each map to one genchiKousyuTani column, and btUpdate_Click
		/// refuses to register while any of them is empty.
		/// </summary>
		private usComboBox cboMotoN;
		private usComboBox cboTsuiN;
		private usComboBox cboMotoP;
		private usComboBox cboTsuiP;
		private usComboBox cboMotoK;
		private usComboBox cboTsuiK;
		private usComboBox cboTaihi;
		private usComboBox cboGyo;
		private usComboBox cboKabukan;
		private usComboBox cboKabusu;
		private usComboBox cboHonsu;
		private usComboBox cboMenseki;
		/// <summary>
		/// Ten spare items, each a free-text name limited to 40 characters and paired with a unit
		/// combo; both are optional and are stored as yobimeiNN and yobiNN.
		/// </summary>
		private usTextJpn txtYobi1;
		private usComboBox cboTani1;
		private usTextJpn txtYobi2;
		private usComboBox cboTani2;
		private usTextJpn txtYobi3;
		private usComboBox cboTani3;
		private usTextJpn txtYobi4;
		private usComboBox cboTani4;
		private usTextJpn txtYobi5;
		private usComboBox cboTani5;
		private usTextJpn txtYobi6;
		private usComboBox cboTani6;
		private usTextJpn txtYobi7;
		private usComboBox cboTani7;
		private usTextJpn txtYobi8;
		private usComboBox cboTani8;
		private usTextJpn txtYobi9;
		private usComboBox cboTani9;
		private usTextJpn txtYobi10;
		private usComboBox cboTani10;
		private System.Windows.Forms.Button btUpdate;
		private System.Windows.Forms.Button btReSet;
		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// oraCn and ineConfig go to usFrmBase, and this form reads them back as this.oraCn and
		/// this.ineConfig in every query.
		/// </summary>
		public frmKousyuGenTani(PgConnect oraCn, ineConfigData ineConfig, String hyoGrp):base(oraCn, ineConfig)
		{
			InitializeComponent();

			// hyoGrp is stored before Load can run, and it becomes the hyoGroup key for every
			// query except the two that read the default row.
			this.hyoGrp = hyoGrp;
		}

		/// <summary>
		/// SQL文字列リテラル用に単一引用符を二重化します。
		/// </summary>
		private static String sqlText(String value)
		{
			// Doubles each single quote so the value can sit inside a '...' literal, e.g. a'b
			// becomes a''b; null becomes an empty string, so the column receives '' rather than
			// NULL.
			return (value == null) ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container; base.Dispose runs in both
			// cases.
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.cboMotoN = new usComboBox();
			this.cboTsuiN = new usComboBox();
			this.cboMotoP = new usComboBox();
			this.cboTsuiP = new usComboBox();
			this.cboMotoK = new usComboBox();
			this.cboTsuiK = new usComboBox();
			this.cboTaihi = new usComboBox();
			this.cboGyo = new usComboBox();
			this.cboKabukan = new usComboBox();
			this.cboKabusu = new usComboBox();
			this.cboHonsu = new usComboBox();
			this.cboMenseki = new usComboBox();
			this.txtYobi1 = new usTextJpn();
			this.cboTani1 = new usComboBox();
			this.txtYobi2 = new usTextJpn();
			this.cboTani2 = new usComboBox();
			this.txtYobi3 = new usTextJpn();
			this.cboTani3 = new usComboBox();
			this.txtYobi4 = new usTextJpn();
			this.cboTani4 = new usComboBox();
			this.txtYobi5 = new usTextJpn();
			this.cboTani5 = new usComboBox();
			this.txtYobi6 = new usTextJpn();
			this.cboTani6 = new usComboBox();
			this.txtYobi7 = new usTextJpn();
			this.cboTani7 = new usComboBox();
			this.txtYobi8 = new usTextJpn();
			this.cboTani8 = new usComboBox();
			this.txtYobi9 = new usTextJpn();
			this.cboTani9 = new usComboBox();
			this.txtYobi10 = new usTextJpn();
			this.cboTani10 = new usComboBox();
			this.btUpdate = new System.Windows.Forms.Button();
			this.btReSet = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(712, 324);
			this.btClose.TabIndex = 35;
			this.btClose.Visible = true;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 40;
			this.label1.Text = "基肥N";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboMotoN
			// 
			this.cboMotoN.LeaveCheck = true;
			this.cboMotoN.Location = new System.Drawing.Point(120, 4);
			this.cboMotoN.Name = "cboMotoN";
			this.cboMotoN.Size = new System.Drawing.Size(276, 24);
			this.cboMotoN.SQL = null;
			this.cboMotoN.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(404, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 24);
			this.label2.TabIndex = 41;
			this.label2.Text = "追肥N";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboTsuiN
			// 
			this.cboTsuiN.LeaveCheck = true;
			this.cboTsuiN.Location = new System.Drawing.Point(520, 4);
			this.cboTsuiN.Name = "cboTsuiN";
			this.cboTsuiN.Size = new System.Drawing.Size(276, 24);
			this.cboTsuiN.SQL = null;
			this.cboTsuiN.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(4, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 24);
			this.label3.TabIndex = 42;
			this.label3.Text = "基肥P2O5";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboMotoP
			// 
			this.cboMotoP.LeaveCheck = true;
			this.cboMotoP.Location = new System.Drawing.Point(120, 32);
			this.cboMotoP.Name = "cboMotoP";
			this.cboMotoP.Size = new System.Drawing.Size(276, 24);
			this.cboMotoP.SQL = null;
			this.cboMotoP.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(404, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 24);
			this.label4.TabIndex = 43;
			this.label4.Text = "追肥P2O5";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboTsuiP
			// 
			this.cboTsuiP.LeaveCheck = true;
			this.cboTsuiP.Location = new System.Drawing.Point(520, 32);
			this.cboTsuiP.Name = "cboTsuiP";
			this.cboTsuiP.Size = new System.Drawing.Size(276, 24);
			this.cboTsuiP.SQL = null;
			this.cboTsuiP.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.Yellow;
			this.label5.Location = new System.Drawing.Point(4, 60);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 24);
			this.label5.TabIndex = 44;
			this.label5.Text = "基肥K2O";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboMotoK
			// 
			this.cboMotoK.LeaveCheck = true;
			this.cboMotoK.Location = new System.Drawing.Point(120, 60);
			this.cboMotoK.Name = "cboMotoK";
			this.cboMotoK.Size = new System.Drawing.Size(276, 24);
			this.cboMotoK.SQL = null;
			this.cboMotoK.TabIndex = 5;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Yellow;
			this.label6.Location = new System.Drawing.Point(404, 60);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(112, 24);
			this.label6.TabIndex = 45;
			this.label6.Text = "追肥K2O";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboTsuiK
			// 
			this.cboTsuiK.LeaveCheck = true;
			this.cboTsuiK.Location = new System.Drawing.Point(520, 60);
			this.cboTsuiK.Name = "cboTsuiK";
			this.cboTsuiK.Size = new System.Drawing.Size(276, 24);
			this.cboTsuiK.SQL = null;
			this.cboTsuiK.TabIndex = 6;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.Yellow;
			this.label7.Location = new System.Drawing.Point(4, 88);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 24);
			this.label7.TabIndex = 46;
			this.label7.Text = "堆　　肥";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboTaihi
			// 
			this.cboTaihi.LeaveCheck = true;
			this.cboTaihi.Location = new System.Drawing.Point(120, 88);
			this.cboTaihi.Name = "cboTaihi";
			this.cboTaihi.Size = new System.Drawing.Size(276, 24);
			this.cboTaihi.SQL = null;
			this.cboTaihi.TabIndex = 7;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.Yellow;
			this.label8.Location = new System.Drawing.Point(404, 88);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 24);
			this.label8.TabIndex = 47;
			this.label8.Text = "行間(条間)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboGyo
			// 
			this.cboGyo.LeaveCheck = true;
			this.cboGyo.Location = new System.Drawing.Point(520, 88);
			this.cboGyo.Name = "cboGyo";
			this.cboGyo.Size = new System.Drawing.Size(276, 24);
			this.cboGyo.SQL = null;
			this.cboGyo.TabIndex = 8;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label9.ForeColor = System.Drawing.Color.Yellow;
			this.label9.Location = new System.Drawing.Point(4, 116);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 24);
			this.label9.TabIndex = 48;
			this.label9.Text = "株　　間";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboKabukan
			// 
			this.cboKabukan.LeaveCheck = true;
			this.cboKabukan.Location = new System.Drawing.Point(120, 116);
			this.cboKabukan.Name = "cboKabukan";
			this.cboKabukan.Size = new System.Drawing.Size(276, 24);
			this.cboKabukan.SQL = null;
			this.cboKabukan.TabIndex = 9;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label10.ForeColor = System.Drawing.Color.Yellow;
			this.label10.Location = new System.Drawing.Point(404, 116);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(112, 24);
			this.label10.TabIndex = 49;
			this.label10.Text = "株　　数";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboKabusu
			// 
			this.cboKabusu.LeaveCheck = true;
			this.cboKabusu.Location = new System.Drawing.Point(520, 116);
			this.cboKabusu.Name = "cboKabusu";
			this.cboKabusu.Size = new System.Drawing.Size(276, 24);
			this.cboKabusu.SQL = null;
			this.cboKabusu.TabIndex = 10;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label11.ForeColor = System.Drawing.Color.Yellow;
			this.label11.Location = new System.Drawing.Point(4, 144);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 24);
			this.label11.TabIndex = 50;
			this.label11.Text = "本／株";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboHonsu
			// 
			this.cboHonsu.LeaveCheck = true;
			this.cboHonsu.Location = new System.Drawing.Point(120, 144);
			this.cboHonsu.Name = "cboHonsu";
			this.cboHonsu.Size = new System.Drawing.Size(276, 24);
			this.cboHonsu.SQL = null;
			this.cboHonsu.TabIndex = 11;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label12.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label12.ForeColor = System.Drawing.Color.Yellow;
			this.label12.Location = new System.Drawing.Point(404, 144);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(112, 24);
			this.label12.TabIndex = 51;
			this.label12.Text = "一区面積";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboMenseki
			// 
			this.cboMenseki.LeaveCheck = true;
			this.cboMenseki.Location = new System.Drawing.Point(520, 144);
			this.cboMenseki.Name = "cboMenseki";
			this.cboMenseki.Size = new System.Drawing.Size(276, 24);
			this.cboMenseki.SQL = null;
			this.cboMenseki.TabIndex = 12;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label13.ForeColor = System.Drawing.Color.Yellow;
			this.label13.Location = new System.Drawing.Point(4, 180);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(112, 24);
			this.label13.TabIndex = 52;
			this.label13.Text = "予備項目１";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi1
			// 
			this.txtYobi1.Location = new System.Drawing.Point(120, 180);
			this.txtYobi1.MaxLength = 40;
			this.txtYobi1.Name = "txtYobi1";
			this.txtYobi1.Size = new System.Drawing.Size(116, 24);
			this.txtYobi1.TabIndex = 13;
			// 
			// cboTani1
			// 
			this.cboTani1.LeaveCheck = true;
			this.cboTani1.Location = new System.Drawing.Point(236, 180);
			this.cboTani1.Name = "cboTani1";
			this.cboTani1.Size = new System.Drawing.Size(160, 24);
			this.cboTani1.SQL = null;
			this.cboTani1.TabIndex = 14;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label14.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label14.ForeColor = System.Drawing.Color.Yellow;
			this.label14.Location = new System.Drawing.Point(404, 180);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(112, 24);
			this.label14.TabIndex = 53;
			this.label14.Text = "予備項目２";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi2
			// 
			this.txtYobi2.Location = new System.Drawing.Point(520, 180);
			this.txtYobi2.MaxLength = 40;
			this.txtYobi2.Name = "txtYobi2";
			this.txtYobi2.Size = new System.Drawing.Size(116, 24);
			this.txtYobi2.TabIndex = 15;
			// 
			// cboTani2
			// 
			this.cboTani2.LeaveCheck = true;
			this.cboTani2.Location = new System.Drawing.Point(636, 180);
			this.cboTani2.Name = "cboTani2";
			this.cboTani2.Size = new System.Drawing.Size(160, 24);
			this.cboTani2.SQL = null;
			this.cboTani2.TabIndex = 16;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label15.ForeColor = System.Drawing.Color.Yellow;
			this.label15.Location = new System.Drawing.Point(4, 208);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(112, 24);
			this.label15.TabIndex = 54;
			this.label15.Text = "予備項目３";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi3
			// 
			this.txtYobi3.Location = new System.Drawing.Point(120, 208);
			this.txtYobi3.MaxLength = 40;
			this.txtYobi3.Name = "txtYobi3";
			this.txtYobi3.Size = new System.Drawing.Size(116, 24);
			this.txtYobi3.TabIndex = 17;
			// 
			// cboTani3
			// 
			this.cboTani3.LeaveCheck = true;
			this.cboTani3.Location = new System.Drawing.Point(236, 208);
			this.cboTani3.Name = "cboTani3";
			this.cboTani3.Size = new System.Drawing.Size(160, 24);
			this.cboTani3.SQL = null;
			this.cboTani3.TabIndex = 18;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label16.ForeColor = System.Drawing.Color.Yellow;
			this.label16.Location = new System.Drawing.Point(404, 208);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(112, 24);
			this.label16.TabIndex = 55;
			this.label16.Text = "予備項目４";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi4
			// 
			this.txtYobi4.Location = new System.Drawing.Point(520, 208);
			this.txtYobi4.MaxLength = 40;
			this.txtYobi4.Name = "txtYobi4";
			this.txtYobi4.Size = new System.Drawing.Size(116, 24);
			this.txtYobi4.TabIndex = 19;
			// 
			// cboTani4
			// 
			this.cboTani4.LeaveCheck = true;
			this.cboTani4.Location = new System.Drawing.Point(636, 208);
			this.cboTani4.Name = "cboTani4";
			this.cboTani4.Size = new System.Drawing.Size(160, 24);
			this.cboTani4.SQL = null;
			this.cboTani4.TabIndex = 20;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label17.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label17.ForeColor = System.Drawing.Color.Yellow;
			this.label17.Location = new System.Drawing.Point(4, 236);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(112, 24);
			this.label17.TabIndex = 56;
			this.label17.Text = "予備項目５";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi5
			// 
			this.txtYobi5.Location = new System.Drawing.Point(120, 236);
			this.txtYobi5.MaxLength = 40;
			this.txtYobi5.Name = "txtYobi5";
			this.txtYobi5.Size = new System.Drawing.Size(116, 24);
			this.txtYobi5.TabIndex = 21;
			// 
			// cboTani5
			// 
			this.cboTani5.LeaveCheck = true;
			this.cboTani5.Location = new System.Drawing.Point(236, 236);
			this.cboTani5.Name = "cboTani5";
			this.cboTani5.Size = new System.Drawing.Size(160, 24);
			this.cboTani5.SQL = null;
			this.cboTani5.TabIndex = 22;
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label18.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label18.ForeColor = System.Drawing.Color.Yellow;
			this.label18.Location = new System.Drawing.Point(404, 236);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(112, 24);
			this.label18.TabIndex = 57;
			this.label18.Text = "予備項目６";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi6
			// 
			this.txtYobi6.Location = new System.Drawing.Point(520, 236);
			this.txtYobi6.MaxLength = 40;
			this.txtYobi6.Name = "txtYobi6";
			this.txtYobi6.Size = new System.Drawing.Size(116, 24);
			this.txtYobi6.TabIndex = 23;
			// 
			// cboTani6
			// 
			this.cboTani6.LeaveCheck = true;
			this.cboTani6.Location = new System.Drawing.Point(636, 236);
			this.cboTani6.Name = "cboTani6";
			this.cboTani6.Size = new System.Drawing.Size(160, 24);
			this.cboTani6.SQL = null;
			this.cboTani6.TabIndex = 24;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label19.ForeColor = System.Drawing.Color.Yellow;
			this.label19.Location = new System.Drawing.Point(4, 264);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 24);
			this.label19.TabIndex = 58;
			this.label19.Text = "予備項目７";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi7
			// 
			this.txtYobi7.Location = new System.Drawing.Point(120, 264);
			this.txtYobi7.MaxLength = 40;
			this.txtYobi7.Name = "txtYobi7";
			this.txtYobi7.Size = new System.Drawing.Size(116, 24);
			this.txtYobi7.TabIndex = 25;
			// 
			// cboTani7
			// 
			this.cboTani7.LeaveCheck = true;
			this.cboTani7.Location = new System.Drawing.Point(236, 264);
			this.cboTani7.Name = "cboTani7";
			this.cboTani7.Size = new System.Drawing.Size(160, 24);
			this.cboTani7.SQL = null;
			this.cboTani7.TabIndex = 26;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label20.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label20.ForeColor = System.Drawing.Color.Yellow;
			this.label20.Location = new System.Drawing.Point(404, 264);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(112, 24);
			this.label20.TabIndex = 59;
			this.label20.Text = "予備項目８";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi8
			// 
			this.txtYobi8.Location = new System.Drawing.Point(520, 264);
			this.txtYobi8.MaxLength = 40;
			this.txtYobi8.Name = "txtYobi8";
			this.txtYobi8.Size = new System.Drawing.Size(116, 24);
			this.txtYobi8.TabIndex = 27;
			// 
			// cboTani8
			// 
			this.cboTani8.LeaveCheck = true;
			this.cboTani8.Location = new System.Drawing.Point(636, 264);
			this.cboTani8.Name = "cboTani8";
			this.cboTani8.Size = new System.Drawing.Size(160, 24);
			this.cboTani8.SQL = null;
			this.cboTani8.TabIndex = 28;
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label21.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label21.ForeColor = System.Drawing.Color.Yellow;
			this.label21.Location = new System.Drawing.Point(4, 292);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(112, 24);
			this.label21.TabIndex = 60;
			this.label21.Text = "予備項目９";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi9
			// 
			this.txtYobi9.Location = new System.Drawing.Point(120, 292);
			this.txtYobi9.MaxLength = 40;
			this.txtYobi9.Name = "txtYobi9";
			this.txtYobi9.Size = new System.Drawing.Size(116, 24);
			this.txtYobi9.TabIndex = 29;
			// 
			// cboTani9
			// 
			this.cboTani9.LeaveCheck = true;
			this.cboTani9.Location = new System.Drawing.Point(236, 292);
			this.cboTani9.Name = "cboTani9";
			this.cboTani9.Size = new System.Drawing.Size(160, 24);
			this.cboTani9.SQL = null;
			this.cboTani9.TabIndex = 30;
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label22.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label22.ForeColor = System.Drawing.Color.Yellow;
			this.label22.Location = new System.Drawing.Point(404, 292);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(112, 24);
			this.label22.TabIndex = 61;
			this.label22.Text = "予備項目10";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi10
			// 
			this.txtYobi10.Location = new System.Drawing.Point(520, 292);
			this.txtYobi10.MaxLength = 40;
			this.txtYobi10.Name = "txtYobi10";
			this.txtYobi10.Size = new System.Drawing.Size(116, 24);
			this.txtYobi10.TabIndex = 31;
			// 
			// cboTani10
			// 
			this.cboTani10.LeaveCheck = true;
			this.cboTani10.Location = new System.Drawing.Point(636, 292);
			this.cboTani10.Name = "cboTani10";
			this.cboTani10.Size = new System.Drawing.Size(160, 24);
			this.cboTani10.SQL = null;
			this.cboTani10.TabIndex = 32;
			// 
			// btUpdate
			// 
			this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btUpdate.Location = new System.Drawing.Point(620, 324);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(84, 28);
			this.btUpdate.TabIndex = 33;
			this.btUpdate.Text = "登　録(&A)";
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// btReSet
			// 
			this.btReSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btReSet.Location = new System.Drawing.Point(528, 324);
			this.btReSet.Name = "btReSet";
			this.btReSet.Size = new System.Drawing.Size(84, 28);
			this.btReSet.TabIndex = 34;
			this.btReSet.TabStop = false;
			this.btReSet.Text = "ﾘｾｯﾄ(&R)";
			this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
			// 
			// frmKousyuGenTani
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(802, 356);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btReSet,
																		  this.btUpdate,
																		  this.cboMotoN,
																		  this.cboTsuiN,
																		  this.cboMotoP,
																		  this.cboTsuiP,
																		  this.cboMotoK,
																		  this.cboTsuiK,
																		  this.cboTaihi,
																		  this.cboGyo,
																		  this.cboKabukan,
																		  this.cboKabusu,
																		  this.cboHonsu,
																		  this.cboMenseki,
																		  this.txtYobi1,
																		  this.cboTani1,
																		  this.txtYobi2,
																		  this.cboTani2,
																		  this.txtYobi3,
																		  this.cboTani3,
																		  this.txtYobi4,
																		  this.cboTani4,
																		  this.txtYobi5,
																		  this.cboTani5,
																		  this.txtYobi6,
																		  this.cboTani6,
																		  this.txtYobi7,
																		  this.cboTani7,
																		  this.txtYobi8,
																		  this.cboTani8,
																		  this.txtYobi9,
																		  this.cboTani9,
																		  this.txtYobi10,
																		  this.cboTani10,
																		  this.label1,
																		  this.label2,
																		  this.label3,
																		  this.label4,
																		  this.label5,
																		  this.label6,
																		  this.label7,
																		  this.label8,
																		  this.label9,
																		  this.label10,
																		  this.label11,
																		  this.label12,
																		  this.label13,
																		  this.label14,
																		  this.label15,
																		  this.label16,
																		  this.label17,
																		  this.label18,
																		  this.label19,
																		  this.label20,
																		  this.label21,
																		  this.label22,
																		  this.btClose});
			this.Name = "frmKousyuGenTani";
			this.Text = "現地調査　耕種概要　単位設定";
			this.Load += new System.EventHandler(this.frmKousyuGenTani_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region frmKousyuGenTani_Load
		/////////////////////////////////////
		// frmKousyuGenTani_Load
		/////////////////////////////////////
		private void frmKousyuGenTani_Load(object sender, System.EventArgs e)
		{
			// 記載禁止の場合は[登録]ボタンを使用不可とする
			switch(this.ineConfig.kanriCode)
			{
				// Only kanriCode "0" or "1" leaves registration enabled; any other value, null
				// included, falls to default.
				case "0":
				case "1":
					break;

				default:
					// Only the register button is disabled, so the fields stay editable and
					// btReSet still works.
					this.btUpdate.Enabled	= false;
					break;
			}

			// 初期値（ineCode '00000000'、hyoGroup '00'）で一覧と初期選択をセット
			this.SQL  = "SELECT ineCode,   motogoeN,   motogoeP,   motogoeK,   tsuihiN,   tsuihiP,   tsuihiK,";
			this.SQL += "       taihi,     gyoukan,    kabukan,    kabusu,     hitokabu,  ikumenseki,";
			this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			this.SQL += "  FROM genchiKousyuTani";
			// The default row is chosen by literal keys and does not depend on ineCode or hyoGrp.
			this.SQL += " WHERE ineCode  = '00000000'";
			this.SQL += "   AND hyoGroup = '00'";
			// Rows with del_flag true are ignored, both here and in the lookup of the stored row
			// below.
			this.SQL += "   AND del_flag = false";

			// Select exposes its result through oraCn.DR, while the lookup of the stored row uses
			// Select3 and reads oraCn.DR3.
			this.sqlRet = this.oraCn.Select(this.SQL);
			OdbcDataReader dr = this.oraCn.DR;
			if(this.sqlRet == false || dr.HasRows == false)
			{
				// Without a default row the method stops here, so the combos get no choice lists
				// and the stored row is not loaded either.
				return;
			}

			if(dr.Read())
			{
				// setItemKbn takes the kubun group as its second argument and the default row's
				// code as its third. The N, P2O5, K2O and compost units use omosaCode, both
				// spacings use nagasaCode, plant count and plot area use mensekiCode, stems per
				// plant uses taniEtcCode, and the ten spare units use keishikiCode.
				this.cboMotoN.setItemKbn(this.oraCn, ineKubun.omosaCode, dr["motogoeN"].ToString());
				this.cboTsuiN.setItemKbn(this.oraCn, ineKubun.omosaCode, dr["tsuihiN"].ToString());
				this.cboMotoP.setItemKbn(this.oraCn, ineKubun.omosaCode, dr["motogoeP"].ToString());
				this.cboTsuiP.setItemKbn(this.oraCn, ineKubun.omosaCode, dr["tsuihiP"].ToString());
				this.cboMotoK.setItemKbn(this.oraCn, ineKubun.omosaCode, dr["motogoeK"].ToString());
				this.cboTsuiK.setItemKbn(this.oraCn, ineKubun.omosaCode, dr["tsuihiK"].ToString());
				this.cboTaihi.setItemKbn(this.oraCn, ineKubun.omosaCode, dr["taihi"].ToString());
				this.cboGyo.setItemKbn(this.oraCn, ineKubun.nagasaCode, dr["gyoukan"].ToString());
				this.cboKabukan.setItemKbn(this.oraCn, ineKubun.nagasaCode, dr["kabukan"].ToString());
				this.cboKabusu.setItemKbn(this.oraCn, ineKubun.mensekiCode, dr["kabusu"].ToString());
				this.cboHonsu.setItemKbn(this.oraCn, ineKubun.taniEtcCode, dr["hitokabu"].ToString());
				this.cboMenseki.setItemKbn(this.oraCn, ineKubun.mensekiCode, dr["ikumenseki"].ToString());
				// The spare item names get no default from this row; only their unit combos are
				// filled here.
				this.cboTani1.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi01"].ToString());
				this.cboTani2.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi02"].ToString());
				this.cboTani3.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi03"].ToString());
				this.cboTani4.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi04"].ToString());
				this.cboTani5.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi05"].ToString());
				this.cboTani6.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi06"].ToString());
				this.cboTani7.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi07"].ToString());
				this.cboTani8.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi08"].ToString());
				this.cboTani9.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi09"].ToString());
				this.cboTani10.setItemKbn(this.oraCn, ineKubun.keishikiCode, dr["yobi10"].ToString());
			}

			// 登録済みの単位
			this.SQL  = "SELECT ineCode,   motogoeN,   motogoeP,   motogoeK,   tsuihiN,   tsuihiP,   tsuihiK,";
			this.SQL += "       taihi,     gyoukan,    kabukan,    kabusu,     hitokabu,  ikumenseki,";
			this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			this.SQL += "  FROM genchiKousyuTani";
			this.SQL += " WHERE ineCode  = ?";
			this.SQL += "   AND hyoGroup = ?";
			this.SQL += "   AND del_flag = false";

			// The ? markers bind in order, so ineCode must stay the first parameter and hyoGroup
			// the second.
			this.sqlRet = this.oraCn.Select3(this.SQL, new PgParameter("ineCode", OdbcType.VarChar, this.ineConfig.ineCode, ParameterDirection.Input),
			                                           new PgParameter("hyoGroup", OdbcType.VarChar, this.hyoGrp, ParameterDirection.Input));
			if(this.sqlRet == false || this.oraCn.DR3.HasRows == false)
			{
				// With no stored row for the key, the defaults chosen above stay selected and the
				// spare names stay empty.
				return;
			}

			if(this.oraCn.DR3.Read())
			{
				// setCode runs only after setItemKbn has filled each list, so the stored codes
				// replace the default selections made above.
				this.cboMotoN.setCode(this.oraCn.DR3["motogoeN"].ToString());
				this.cboTsuiN.setCode(this.oraCn.DR3["tsuihiN"].ToString());
				this.cboMotoP.setCode(this.oraCn.DR3["motogoeP"].ToString());
				this.cboTsuiP.setCode(this.oraCn.DR3["tsuihiP"].ToString());
				this.cboMotoK.setCode(this.oraCn.DR3["motogoeK"].ToString());
				this.cboTsuiK.setCode(this.oraCn.DR3["tsuihiK"].ToString());
				this.cboTaihi.setCode(this.oraCn.DR3["taihi"].ToString());
				this.cboGyo.setCode(this.oraCn.DR3["gyoukan"].ToString());
				this.cboKabukan.setCode(this.oraCn.DR3["kabukan"].ToString());
				this.cboKabusu.setCode(this.oraCn.DR3["kabusu"].ToString());
				this.cboHonsu.setCode(this.oraCn.DR3["hitokabu"].ToString());
				this.cboMenseki.setCode(this.oraCn.DR3["ikumenseki"].ToString());
				// Spare names are copied straight from yobimeiNN into the text boxes; their units
				// go through setCode like the fixed units.
				this.txtYobi1.Text = this.oraCn.DR3["yobimei01"].ToString();
				this.cboTani1.setCode(this.oraCn.DR3["yobi01"].ToString());
				this.txtYobi2.Text = this.oraCn.DR3["yobimei02"].ToString();
				this.cboTani2.setCode(this.oraCn.DR3["yobi02"].ToString());
				this.txtYobi3.Text = this.oraCn.DR3["yobimei03"].ToString();
				this.cboTani3.setCode(this.oraCn.DR3["yobi03"].ToString());
				this.txtYobi4.Text = this.oraCn.DR3["yobimei04"].ToString();
				this.cboTani4.setCode(this.oraCn.DR3["yobi04"].ToString());
				this.txtYobi5.Text = this.oraCn.DR3["yobimei05"].ToString();
				this.cboTani5.setCode(this.oraCn.DR3["yobi05"].ToString());
				this.txtYobi6.Text = this.oraCn.DR3["yobimei06"].ToString();
				this.cboTani6.setCode(this.oraCn.DR3["yobi06"].ToString());
				this.txtYobi7.Text = this.oraCn.DR3["yobimei07"].ToString();
				this.cboTani7.setCode(this.oraCn.DR3["yobi07"].ToString());
				this.txtYobi8.Text = this.oraCn.DR3["yobimei08"].ToString();
				this.cboTani8.setCode(this.oraCn.DR3["yobi08"].ToString());
				this.txtYobi9.Text = this.oraCn.DR3["yobimei09"].ToString();
				this.cboTani9.setCode(this.oraCn.DR3["yobi09"].ToString());
				this.txtYobi10.Text = this.oraCn.DR3["yobimei10"].ToString();
				this.cboTani10.setCode(this.oraCn.DR3["yobi10"].ToString());
			}
		}
		#endregion

		#region btUpdate_Click
		/////////////////////////////////////
		// 登録ボタンイベント
		/////////////////////////////////////
		private void btUpdate_Click(object sender, System.EventArgs e)
		{
			// 入力チェック（単位は全て必須、予備項目は任意）
			if(this.cboMotoN.Text.Equals(""))
			{
				// Checks run in screen order and stop at the first empty combo, focusing it; the
				// ten spare items are never checked.
				this.errMsg("基肥Nの単位が設定されていません。項目を選択してください。", "未入力");
				this.cboMotoN.Focus();
				return;
			}

			if(this.cboTsuiN.Text.Equals(""))
			{
				this.errMsg("追肥Nの単位が設定されていません。項目を選択してください。", "未入力");
				this.cboTsuiN.Focus();
				return;
			}

			if(this.cboMotoP.Text.Equals(""))
			{
				this.errMsg("基肥P2O5の単位が設定されていません。項目を選択してください。", "未入力");
				this.cboMotoP.Focus();
				return;
			}

			if(this.cboTsuiP.Text.Equals(""))
			{
				this.errMsg("追肥P2O5の単位が設定されていません。項目を選択してください。", "未入力");
				this.cboTsuiP.Focus();
				return;
			}

			if(this.cboMotoK.Text.Equals(""))
			{
				this.errMsg("基肥K2Oの単位が設定されていません。項目を選択してください。", "未入力");
				this.cboMotoK.Focus();
				return;
			}

			if(this.cboTsuiK.Text.Equals(""))
			{
				this.errMsg("追肥K2Oの単位が設定されていません。項目を選択してください。", "未入力");
				this.cboTsuiK.Focus();
				return;
			}

			if(this.cboTaihi.Text.Equals(""))
			{
				this.errMsg("堆肥の単位が設定されていません。項目を選択してください。", "未入力");
				this.cboTaihi.Focus();
				return;
			}

			if(this.cboGyo.Text.Equals(""))
			{
				this.errMsg("行間(条間)の単位が設定されていません。項目を選択してください。", "未入力");
				this.cboGyo.Focus();
				return;
			}

			if(this.cboKabukan.Text.Equals(""))
			{
				this.errMsg("株間の単位が設定されていません。項目を選択してください。", "未入力");
				this.cboKabukan.Focus();
				return;
			}

			if(this.cboKabusu.Text.Equals(""))
			{
				this.errMsg("株数の単位が設定されていません。項目を選択してください。", "未入力");
				this.cboKabusu.Focus();
				return;
			}

			if(this.cboHonsu.Text.Equals(""))
			{
				this.errMsg("本／株の単位が設定されていません。項目を選択してください。", "未入力");
				this.cboHonsu.Focus();
				return;
			}

			if(this.cboMenseki.Text.Equals(""))
			{
				this.errMsg("一区面積の単位が設定されていません。項目を選択してください。", "未入力");
				this.cboMenseki.Focus();
				return;
			}

			// 削除SQL（del_flag を立てる）
			this.SQL  = "DELETE FROM genchiKousyuTani";
			// The stored row for this ineCode and hyoGroup is removed before the insert, so
			// registering replaces that row instead of adding a second one.
			this.SQL += " WHERE ineCode  = '"+sqlText(this.ineConfig.ineCode)+"'";
			this.SQL += "   AND hyoGroup = '"+sqlText(this.hyoGrp)+"'";
			this.sqlCount = this.oraCn.Execute(this.SQL, true);
			// Only a negative count stops here; zero deleted rows still continues to the insert,
			// which covers a key that has no row yet.
			if(this.sqlCount < 0)
			{
				return;
			}

			// 登録SQL
			this.SQL =  "INSERT INTO genchiKousyuTani (";
			// Columns run motogoe N, P, K, then tsuihi N, P, K, unlike the on-screen rows that
			// pair basal and topdressing per nutrient; the VALUES list below follows this column
			// order, so the two lists must change together.
			this.SQL += "                ineCode,   hyoGroup,   motogoeN,   motogoeP,   motogoeK,";
			this.SQL += "                tsuihiN,   tsuihiP,    tsuihiK,    taihi,      gyoukan,";
			this.SQL += "                kabukan,   kabusu,     hitokabu,   ikumenseki,";
			this.SQL += "                yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "                yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "                yobimei09, yobi09, yobimei10, yobi10)";
			this.SQL += "            VALUES (";
			this.SQL += "                '"+sqlText(this.ineConfig.ineCode)+"',";
			this.SQL += "                '"+sqlText(this.hyoGrp)+"',";
			// Fixed units are read with the combo's getCode(), whereas the spare units below pass
			// the combo Text through isCheck.getCode.
			this.SQL += "                '"+sqlText(this.cboMotoN.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboMotoP.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboMotoK.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboTsuiN.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboTsuiP.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboTsuiK.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboTaihi.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboGyo.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboKabukan.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboKabusu.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboHonsu.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboMenseki.getCode())+"',";
			// Each spare name is written before its unit, matching the yobimeiNN, yobiNN order of
			// the column list.
			this.SQL += "                '"+sqlText(this.txtYobi1.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani1.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi2.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani2.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi3.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani3.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi4.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani4.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi5.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani5.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi6.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani6.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi7.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani7.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi8.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani8.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi9.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani9.Text))+"',";
			this.SQL += "                '"+sqlText(this.txtYobi10.Text)+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani10.Text))+"')";

			this.sqlCount = this.oraCn.Execute(this.SQL);
			// Fewer than one inserted row leaves the form open for another attempt; the form
			// closes only after a successful insert.
			if(this.sqlCount < 1)
			{
				return;
			}

			// 画面を閉じる
			this.Close();
		}
		#endregion

		#region btReSet_Click
		/////////////////////////////////////
		// リセットボタンイベント
		/////////////////////////////////////
		private void btReSet_Click(object sender, System.EventArgs e)
		{
			// 確認メッセージ
			DialogResult r = MessageBox.Show("空白の項目を初期表示にします。よろしいですか？",
				"確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// The dialog offers only Yes and No, so any answer other than No goes on to the
			// refill.
			if(r == DialogResult.No)
			{
				return;
			}

			this.SQL  = "SELECT ineCode,   motogoeN,   motogoeP,   motogoeK,   tsuihiN,   tsuihiP,   tsuihiK,";
			this.SQL += "       taihi,     gyoukan,    kabukan,    kabusu,     hitokabu,  ikumenseki,";
			this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			this.SQL += "  FROM genchiKousyuTani";
			// This is the same default row that Load uses for the initial selections.
			this.SQL += " WHERE ineCode  = '00000000'";
			this.SQL += "   AND hyoGroup = '00'";
			this.SQL += "   AND del_flag = false";

			this.sqlRet = this.oraCn.Select(this.SQL);
			if(this.sqlRet == false || this.oraCn.DR.HasRows == false)
			{
				// Without a default row, no combo is changed.
				return;
			}
			// HasRows was true, so Read moves to the first default row. The lines below refill
			// only the fixed unit combos whose Text is empty; chosen units, spare names and spare
			// units keep their current values.
			this.oraCn.DR.Read();

			// 空白の単位だけ初期値にする
			if(this.cboMotoN.Text.Equals("")) this.cboMotoN.setCode(this.oraCn.DR["motogoeN"].ToString());
			if(this.cboTsuiN.Text.Equals("")) this.cboTsuiN.setCode(this.oraCn.DR["tsuihiN"].ToString());
			if(this.cboMotoP.Text.Equals("")) this.cboMotoP.setCode(this.oraCn.DR["motogoeP"].ToString());
			if(this.cboTsuiP.Text.Equals("")) this.cboTsuiP.setCode(this.oraCn.DR["tsuihiP"].ToString());
			if(this.cboMotoK.Text.Equals("")) this.cboMotoK.setCode(this.oraCn.DR["motogoeK"].ToString());
			if(this.cboTsuiK.Text.Equals("")) this.cboTsuiK.setCode(this.oraCn.DR["tsuihiK"].ToString());
			if(this.cboTaihi.Text.Equals("")) this.cboTaihi.setCode(this.oraCn.DR["taihi"].ToString());
			if(this.cboGyo.Text.Equals("")) this.cboGyo.setCode(this.oraCn.DR["gyoukan"].ToString());
			if(this.cboKabukan.Text.Equals("")) this.cboKabukan.setCode(this.oraCn.DR["kabukan"].ToString());
			if(this.cboKabusu.Text.Equals("")) this.cboKabusu.setCode(this.oraCn.DR["kabusu"].ToString());
			if(this.cboHonsu.Text.Equals("")) this.cboHonsu.setCode(this.oraCn.DR["hitokabu"].ToString());
			if(this.cboMenseki.Text.Equals("")) this.cboMenseki.setCode(this.oraCn.DR["ikumenseki"].ToString());
		}
		#endregion
	}
}

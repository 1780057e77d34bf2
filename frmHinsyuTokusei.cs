/*
 * Loads, edits and deletes the characteristics record in the hinsyuTokusei table for the single
 * code held in ineConfig.ineCode. On Load it fills each combo box from a code list, reads the row
 * not flagged as deleted and copies its columns into the controls, and enables Delete only when
 * such a row exists. Insert checks two required text fields, then queries again to choose between
 * UPDATE and INSERT. Delete asks for confirmation, removes the rows and closes the form. Every
 * handler builds its statement in the shared SQL field, runs it on oraCn, and passes each value
 * through escSql.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace winIneDB
{
	/// <summary>
	/// frmHinsyuTokusei の概要の説明です。
	/// </summary>
	public class frmHinsyuTokusei : winIneDB.usFrmSubBase
	{
		//Webでﾌﾟﾚﾋﾞｭｰ表示ﾎﾞﾀﾝ
		private System.Windows.Forms.Button btWebPreview;

		/// <summary>
		/// Each combo box gets its item list from setItemKbn in Load, and each one is read and
		/// written as a code through setCode and getCode.
		/// </summary>
		private usComboBox cboKusagata;
		private System.Windows.Forms.Label label7;
		private usComboBox cboKancyou;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label45;
		private usComboBox cboTaitoufukusei;
		private System.Windows.Forms.Label label42;
		private usComboBox cboTairei;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label51;
		private usComboBox cboShirahagare;
		private usComboBox cboShimahagare;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label28;
		private usComboBox cboGenmaiHinshitsu;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		private usComboBox cboImochi;
		private usComboBox cboSouban;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Of these multi-line fields, only txtSaibaiTekichi and txtYouto are required by
		/// btInsert_Click.
		/// </summary>
		private usTextMulti txtSaibaiTekichi;
		private usTextMulti txtYouto;
		private usTextMulti txtSaibaiCyui;
		private usTextMulti txtBikou;
	

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The connection and config go to the base form, and the handlers below use oraCn and
		/// ineConfig.
		/// </summary>
		public frmHinsyuTokusei(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			InitializeComponent();
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, and the base form is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.cboKusagata = new usComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cboKancyou = new usComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.cboTaitoufukusei = new usComboBox();
			this.label42 = new System.Windows.Forms.Label();
			this.cboTairei = new usComboBox();
			this.label49 = new System.Windows.Forms.Label();
			this.cboImochi = new usComboBox();
			this.label51 = new System.Windows.Forms.Label();
			this.cboShirahagare = new usComboBox();
			this.cboShimahagare = new usComboBox();
			this.label54 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.cboGenmaiHinshitsu = new usComboBox();
			this.txtSaibaiTekichi = new usTextMulti();
			this.label1 = new System.Windows.Forms.Label();
			this.txtYouto = new usTextMulti();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSaibaiCyui = new usTextMulti();
			this.label3 = new System.Windows.Forms.Label();
			this.txtBikou = new usTextMulti();
			this.label4 = new System.Windows.Forms.Label();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.cboSouban = new usComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btWebPreview = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(672, 420);
			this.btClose.TabIndex = 28;
			// 
			// cboKusagata
			// 
			this.cboKusagata.LeaveCheck = true;
			this.cboKusagata.Location = new System.Drawing.Point(500, 144);
			this.cboKusagata.Name = "cboKusagata";
			this.cboKusagata.Size = new System.Drawing.Size(256, 24);
			this.cboKusagata.SQL = null;
			this.cboKusagata.TabIndex = 9;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.Yellow;
			this.label7.Location = new System.Drawing.Point(384, 144);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 24);
			this.label7.TabIndex = 8;
			this.label7.Text = "草　　型";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboKancyou
			// 
			this.cboKancyou.LeaveCheck = true;
			this.cboKancyou.Location = new System.Drawing.Point(120, 144);
			this.cboKancyou.Name = "cboKancyou";
			this.cboKancyou.Size = new System.Drawing.Size(256, 24);
			this.cboKancyou.SQL = null;
			this.cboKancyou.TabIndex = 7;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label11.ForeColor = System.Drawing.Color.Yellow;
			this.label11.Location = new System.Drawing.Point(4, 144);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 24);
			this.label11.TabIndex = 6;
			this.label11.Text = "稈　　長";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label45
			// 
			this.label45.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label45.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label45.ForeColor = System.Drawing.Color.Yellow;
			this.label45.Location = new System.Drawing.Point(4, 172);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(112, 24);
			this.label45.TabIndex = 10;
			this.label45.Text = "耐倒伏性";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboTaitoufukusei
			// 
			this.cboTaitoufukusei.LeaveCheck = true;
			this.cboTaitoufukusei.Location = new System.Drawing.Point(120, 172);
			this.cboTaitoufukusei.Name = "cboTaitoufukusei";
			this.cboTaitoufukusei.Size = new System.Drawing.Size(256, 24);
			this.cboTaitoufukusei.SQL = null;
			this.cboTaitoufukusei.TabIndex = 11;
			// 
			// label42
			// 
			this.label42.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label42.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label42.ForeColor = System.Drawing.Color.Yellow;
			this.label42.Location = new System.Drawing.Point(384, 172);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(112, 24);
			this.label42.TabIndex = 12;
			this.label42.Text = "耐 冷 性";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboTairei
			// 
			this.cboTairei.LeaveCheck = true;
			this.cboTairei.Location = new System.Drawing.Point(500, 172);
			this.cboTairei.Name = "cboTairei";
			this.cboTairei.Size = new System.Drawing.Size(256, 24);
			this.cboTairei.SQL = null;
			this.cboTairei.TabIndex = 13;
			// 
			// label49
			// 
			this.label49.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label49.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label49.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label49.ForeColor = System.Drawing.Color.Yellow;
			this.label49.Location = new System.Drawing.Point(4, 200);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(112, 24);
			this.label49.TabIndex = 14;
			this.label49.Text = "いもち病抵抗性";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboImochi
			// 
			this.cboImochi.LeaveCheck = true;
			this.cboImochi.Location = new System.Drawing.Point(120, 200);
			this.cboImochi.Name = "cboImochi";
			this.cboImochi.Size = new System.Drawing.Size(256, 24);
			this.cboImochi.SQL = null;
			this.cboImochi.TabIndex = 15;
			// 
			// label51
			// 
			this.label51.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label51.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label51.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label51.ForeColor = System.Drawing.Color.Yellow;
			this.label51.Location = new System.Drawing.Point(384, 200);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(112, 24);
			this.label51.TabIndex = 16;
			this.label51.Text = "白葉枯病抵抗性";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboShirahagare
			// 
			this.cboShirahagare.LeaveCheck = true;
			this.cboShirahagare.Location = new System.Drawing.Point(500, 200);
			this.cboShirahagare.Name = "cboShirahagare";
			this.cboShirahagare.Size = new System.Drawing.Size(256, 24);
			this.cboShirahagare.SQL = null;
			this.cboShirahagare.TabIndex = 17;
			// 
			// cboShimahagare
			// 
			this.cboShimahagare.LeaveCheck = true;
			this.cboShimahagare.Location = new System.Drawing.Point(120, 228);
			this.cboShimahagare.Name = "cboShimahagare";
			this.cboShimahagare.Size = new System.Drawing.Size(256, 24);
			this.cboShimahagare.SQL = null;
			this.cboShimahagare.TabIndex = 19;
			// 
			// label54
			// 
			this.label54.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label54.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label54.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label54.ForeColor = System.Drawing.Color.Yellow;
			this.label54.Location = new System.Drawing.Point(4, 228);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(112, 24);
			this.label54.TabIndex = 18;
			this.label54.Text = "しま葉枯病抵抗性";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label28
			// 
			this.label28.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label28.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label28.ForeColor = System.Drawing.Color.Yellow;
			this.label28.Location = new System.Drawing.Point(384, 228);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(112, 32);
			this.label28.TabIndex = 20;
			this.label28.Text = "玄米の見かけの品質";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboGenmaiHinshitsu
			// 
			this.cboGenmaiHinshitsu.LeaveCheck = true;
			this.cboGenmaiHinshitsu.Location = new System.Drawing.Point(500, 228);
			this.cboGenmaiHinshitsu.Name = "cboGenmaiHinshitsu";
			this.cboGenmaiHinshitsu.Size = new System.Drawing.Size(256, 24);
			this.cboGenmaiHinshitsu.SQL = null;
			this.cboGenmaiHinshitsu.TabIndex = 21;
			// 
			// txtSaibaiTekichi
			// 
			this.txtSaibaiTekichi.Location = new System.Drawing.Point(120, 36);
			this.txtSaibaiTekichi.MaxLength = 32767;
			this.txtSaibaiTekichi.Name = "txtSaibaiTekichi";
			this.txtSaibaiTekichi.Size = new System.Drawing.Size(256, 76);
			this.txtSaibaiTekichi.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "栽培適地";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYouto
			// 
			this.txtYouto.Location = new System.Drawing.Point(500, 36);
			this.txtYouto.MaxLength = 32767;
			this.txtYouto.Name = "txtYouto";
			this.txtYouto.Size = new System.Drawing.Size(256, 76);
			this.txtYouto.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(384, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 24);
			this.label2.TabIndex = 2;
			this.label2.Text = "用　　途";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtSaibaiCyui
			// 
			this.txtSaibaiCyui.Location = new System.Drawing.Point(120, 264);
			this.txtSaibaiCyui.MaxLength = 32767;
			this.txtSaibaiCyui.Name = "txtSaibaiCyui";
			this.txtSaibaiCyui.Size = new System.Drawing.Size(636, 76);
			this.txtSaibaiCyui.TabIndex = 23;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(4, 264);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 24);
			this.label3.TabIndex = 22;
			this.label3.Text = "栽培上の注意";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(120, 344);
			this.txtBikou.MaxLength = 32767;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(636, 76);
			this.txtBikou.TabIndex = 25;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(4, 344);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 24);
			this.label4.TabIndex = 24;
			this.label4.Text = "備　　考";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btDelete
			// 
			this.btDelete.Enabled = false;
			this.btDelete.Location = new System.Drawing.Point(488, 424);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 27;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(580, 424);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 26;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// cboSouban
			// 
			this.cboSouban.LeaveCheck = true;
			this.cboSouban.Location = new System.Drawing.Point(120, 116);
			this.cboSouban.Name = "cboSouban";
			this.cboSouban.Size = new System.Drawing.Size(256, 24);
			this.cboSouban.SQL = null;
			this.cboSouban.TabIndex = 5;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(192)));
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Yellow;
			this.label6.Location = new System.Drawing.Point(4, 116);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(112, 24);
			this.label6.TabIndex = 4;
			this.label6.Text = "早 晩 性";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btWebPreview
			// 
			this.btWebPreview.Location = new System.Drawing.Point(616, 7);
			this.btWebPreview.Name = "btWebPreview";
			this.btWebPreview.Size = new System.Drawing.Size(140, 24);
			this.btWebPreview.TabIndex = 193;
			this.btWebPreview.TabStop = false;
			this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
			this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
			// 
			// frmHinsyuTokusei
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(762, 456);
			this.Controls.Add(this.btWebPreview);
			this.Controls.Add(this.cboSouban);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.txtSaibaiTekichi);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.cboGenmaiHinshitsu);
			this.Controls.Add(this.cboShimahagare);
			this.Controls.Add(this.label54);
			this.Controls.Add(this.label51);
			this.Controls.Add(this.cboShirahagare);
			this.Controls.Add(this.label49);
			this.Controls.Add(this.cboImochi);
			this.Controls.Add(this.label42);
			this.Controls.Add(this.cboTairei);
			this.Controls.Add(this.label45);
			this.Controls.Add(this.cboTaitoufukusei);
			this.Controls.Add(this.cboKancyou);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.cboKusagata);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtYouto);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtSaibaiCyui);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtBikou);
			this.Controls.Add(this.label4);
			this.Name = "frmHinsyuTokusei";
			this.Text = "品種特性表示";
			this.Load += new System.EventHandler(this.frmHinsyuTokusei_Load);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.txtBikou, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtSaibaiCyui, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.txtYouto, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.btClose, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.cboKusagata, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.cboKancyou, 0);
			this.Controls.SetChildIndex(this.cboTaitoufukusei, 0);
			this.Controls.SetChildIndex(this.label45, 0);
			this.Controls.SetChildIndex(this.cboTairei, 0);
			this.Controls.SetChildIndex(this.label42, 0);
			this.Controls.SetChildIndex(this.cboImochi, 0);
			this.Controls.SetChildIndex(this.label49, 0);
			this.Controls.SetChildIndex(this.cboShirahagare, 0);
			this.Controls.SetChildIndex(this.label51, 0);
			this.Controls.SetChildIndex(this.label54, 0);
			this.Controls.SetChildIndex(this.cboShimahagare, 0);
			this.Controls.SetChildIndex(this.cboGenmaiHinshitsu, 0);
			this.Controls.SetChildIndex(this.label28, 0);
			this.Controls.SetChildIndex(this.txtSaibaiTekichi, 0);
			this.Controls.SetChildIndex(this.btDelete, 0);
			this.Controls.SetChildIndex(this.btInsert, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.cboSouban, 0);
			this.Controls.SetChildIndex(this.btWebPreview, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmHinsyuTokusei_Load(object sender, System.EventArgs e)
		{
			// ////////////////////////////////////////////////////////////////////
			// 照会権限時は更新系ボタンを使用不可に
			switch(ineConfig.kanriCode)
			{
				// Only kanriCode values "0" and "1" keep the update buttons enabled, and any other
				// value, including an unexpected one, disables both.
				case "0":
				case "1":
					break;
				default:
					btDelete.Enabled  = false;
					btInsert.Enabled  = false;
					break;
			}

			// ////////////////////////////////////////////////////////////////////
			// コンボボックスの内容用意
			cboSouban.setItemKbn(oraCn, "F023");
			// The same "F026" list feeds four combo boxes, so those four offer identical choices.
			cboKancyou.setItemKbn(oraCn, "F002");
			cboKusagata.setItemKbn(oraCn, "F001");
			cboTaitoufukusei.setItemKbn(oraCn, "F026");
			cboTairei.setItemKbn(oraCn, "F026");
			cboImochi.setItemKbn(oraCn, "F026");
			cboShirahagare.setItemKbn(oraCn, "F026");
			cboShimahagare.setItemKbn(oraCn, "F029");
			cboGenmaiHinshitsu.setItemKbn(oraCn, "F020");

			// ////////////////////////////////////////////////////////////////////
			// 該当する品種特性があるかチェック

			SQL  = "SELECT ineCode,     saibaiTekichi,   youto,      soubansei, kancyou,";
			SQL += "       kusagata,    taitoufukusei,   taireisei,  imochi,    shirahagare,";
			SQL += "       shimahagare, genmaiHinshitsu, saibaiCyui, bikou";
			SQL += "  FROM hinsyuTokusei";
			// escSql doubles single quotes, so a code such as a'b is sent as 'a''b' and stays
			// inside the literal.
			SQL += " WHERE ineCode     = '" + escSql(ineConfig.ineCode) + "'";
			// Rows with del_flag true are ignored, so a code that has only such rows opens as an
			// empty form.
			SQL += "   AND del_flag = false";
			if(!oraCn.Select(SQL))
			{
				// If the query fails, the form stays blank and btDelete keeps its disabled
				// designer default.
				return;
			}

			// ////////////////////////////////////////////////////////////////////
			// データが取得できたので、ダイアログに表示
			if(oraCn.DR.Read())
			{
				txtSaibaiTekichi.Text   = oraCn.DR["saibaiTekichi"].ToString(); 
				txtYouto.Text				= oraCn.DR["youto"].ToString();				 
				cboSouban.setCode(         oraCn.DR["soubansei"].ToString());			 
				cboKancyou.setCode(        oraCn.DR["kancyou"].ToString()); 			 
				cboKusagata.setCode(       oraCn.DR["kusagata"].ToString()); 			 
				cboTaitoufukusei.setCode(  oraCn.DR["taitoufukusei"].ToString());		 
				cboTairei.setCode(         oraCn.DR["taireisei"].ToString());			 
				cboImochi.setCode(         oraCn.DR["imochi"].ToString()); 				 
				cboShirahagare.setCode(    oraCn.DR["shirahagare"].ToString());			 
				cboShimahagare.setCode(    oraCn.DR["shimahagare"].ToString());			 
				cboGenmaiHinshitsu.setCode(oraCn.DR["genmaiHinshitsu"].ToString());	 
				txtSaibaiCyui.Text			= oraCn.DR["saibaiCyui"].ToString();			 
				txtBikou.Text				= oraCn.DR["bikou"].ToString();					 
				// ////////////////////////////////////////////////////////////////////
				// 削除ボタンを使用可能とする
				btDelete.Enabled = true;
			}

			// ////////////////////////////////////////////////////////////////////
			// 照会権限時は更新可能ﾎﾞﾀﾝを使用不可に
			switch(ineConfig.kanriCode)
			{
				case "0":
				case "1":
					break;
				default:
					btDelete.Enabled  = false;
					btInsert.Enabled  = false;
					break;
			}

		}

		private void btInsert_Click(object sender, System.EventArgs e)
		{
			// ////////////////////////////////////////////////////////////////////
			// 必須項目チェック 登録されていない場合はエラー
			// 栽培適地
			if(txtSaibaiTekichi.Text.Equals(""))
			{
				errMsg("「 栽培適地 」は必須項目になっています。", "未入力");
				txtSaibaiTekichi.Focus();
				return;
			}
			if(txtYouto.Text.Equals(""))
			{
				errMsg("「 用途 」は必須項目になっています。", "未入力");
				txtYouto.Focus();
				return;
			}

			// The check is repeated here instead of trusting Load, because a save earlier in this
			// session may have created the row since the form opened.
			SQL  = "SELECT ineCode";
			SQL += "  FROM hinsyuTokusei";
			SQL += " WHERE ineCode  = '" + escSql(ineConfig.ineCode) + "'";
			SQL += "   AND del_flag = false";
			if(!oraCn.Select(SQL))
			{
				return;
			}

			// When a non-deleted row exists it is updated. Otherwise a new row is inserted, which
			// also happens when the only rows for the code are flagged as deleted.
			if(oraCn.DR.Read())
			{
				SQL  = "UPDATE hinsyuTokusei SET";
				SQL += "       saibaiTekichi   = '" + escSql(txtSaibaiTekichi.Text) + "',";
				SQL += "       youto           = '" + escSql(txtYouto.Text) + "',";
				SQL += "       soubansei       = '" + escSql(cboSouban.getCode()) + "',";
				SQL += "       kancyou         = '" + escSql(cboKancyou.getCode()) + "',";
				SQL += "       kusagata        = '" + escSql(cboKusagata.getCode()) + "',";
				SQL += "       taitoufukusei   = '" + escSql(cboTaitoufukusei.getCode()) + "',";
				SQL += "       taireisei       = '" + escSql(cboTairei.getCode()) + "',";
				SQL += "       imochi          = '" + escSql(cboImochi.getCode()) + "',";
				SQL += "       shirahagare     = '" + escSql(cboShirahagare.getCode()) + "',";
				SQL += "       shimahagare     = '" + escSql(cboShimahagare.getCode()) + "',";
				SQL += "       genmaiHinshitsu = '" + escSql(cboGenmaiHinshitsu.getCode()) + "',";
				SQL += "       saibaiCyui      = '" + escSql(txtSaibaiCyui.Text) + "',";
				SQL += "       bikou           = '" + escSql(txtBikou.Text) + "'";
				SQL += " WHERE ineCode     = '" + escSql(ineConfig.ineCode) + "'";
			}
			else
			{
				SQL  = "INSERT INTO hinsyuTokusei";
				SQL += "           (ineCode,     saibaiTekichi,   youto,      soubansei, kancyou,";
				SQL += "            kusagata,    taitoufukusei,   taireisei,  imochi,    shirahagare,";
				SQL += "            shimahagare, genmaiHinshitsu, saibaiCyui, bikou)";
				SQL += "    VALUES ('" + escSql(ineConfig.ineCode) + "',";
				SQL += "            '" + escSql(txtSaibaiTekichi.Text) + "',";
				SQL += "            '" + escSql(txtYouto.Text) + "',";
				SQL += "            '" + escSql(cboSouban.getCode()) + "',";
				SQL += "            '" + escSql(cboKancyou.getCode()) + "',";
				SQL += "            '" + escSql(cboKusagata.getCode()) + "',";
				SQL += "            '" + escSql(cboTaitoufukusei.getCode()) + "',";
				SQL += "            '" + escSql(cboTairei.getCode()) + "',";
				SQL += "            '" + escSql(cboImochi.getCode()) + "',";
				SQL += "            '" + escSql(cboShirahagare.getCode()) + "',";
				SQL += "            '" + escSql(cboShimahagare.getCode()) + "',";
				SQL += "            '" + escSql(cboGenmaiHinshitsu.getCode()) + "',";
				SQL += "            '" + escSql(txtSaibaiCyui.Text) + "',";
				SQL += "            '" + escSql(txtBikou.Text) + "')";
			}
			// Execute's result is treated as an affected-row count, and less than one counts as
			// failure, so the success message and Delete enabling are skipped.
			if(oraCn.Execute(SQL) < 1)
			{
				errMsg("データの登録でエラーが発生しました。");
				return;
			}
			System.Windows.Forms.MessageBox.Show("データの登録完了しました。", 
				"確認", 
				System.Windows.Forms.MessageBoxButtons.OK, 
				System.Windows.Forms.MessageBoxIcon.Asterisk);

			// A row now exists, so Delete becomes usable without reloading the form.
			btDelete.Enabled = true;

		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{
			// ////////////////////////////////////////////////////////////////////
			// 削除の確認
			msgRet = System.Windows.Forms.MessageBox.Show("データの削除を行いますか？", 
				"確認", 
				System.Windows.Forms.MessageBoxButtons.YesNo, 
				System.Windows.Forms.MessageBoxIcon.Question);
			// Only an explicit No cancels, and Yes continues to the delete.
			if(msgRet == DialogResult.No)
			{
				return;
			}

			// The condition ignores del_flag, so every row for the code is physically removed,
			// including rows already flagged as deleted.
			SQL  = "DELETE FROM hinsyuTokusei";
			SQL += " WHERE ineCode     = '" + escSql(ineConfig.ineCode) + "'";
			if(oraCn.Execute(SQL) < 1)
			{
				errMsg("データの削除でエラーが発生しました。");
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("データの削除が完了しました。", 
					"確認", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			// The form closes whether or not the delete succeeded, so the controls never show a
			// record that may no longer exist.
			this.Close();
		}

		private void btWebPreview_Click(System.Object sender, System.EventArgs e)
		{
			// The page key is handed to ineConfig.OpenURL, which decides what is opened.
			ineConfig.OpenURL("hinsyutokusei");
		}

		// SQL文字列リテラル用に単一引用符をエスケープ
		private static string escSql(string value)
		{
			// A null value passes through unchanged, and for example it's becomes it''s.
			return value == null ? value : value.Replace("'", "''");
		}
	}
}

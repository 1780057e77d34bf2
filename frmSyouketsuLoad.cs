/*
 * Windows form that pulls records into a table group using a site, a year range and several code
 * filters, then reports how many rows were moved. The constructor stores a table group and a table
 * code. The Load handler fills the combos, disables the extract button unless the configured kanri
 * code is "0" or "1", and hides options for code "0036". On click, the table code selects one of
 * two routines. Each routine can first delete the group's rows, then calls a stored function with
 * the escaped filter values and reads its single count column. The "0035" routine then blanks
 * column groups chosen by the radio buttons and may insert averaged rows; both routines end with a
 * count message and close the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// frmSyouketsuLoad の概要の説明です。
	/// </summary>
	public class frmSyouketsuLoad : usFrmBase
	{
		/// <summary>
		/// Starts extraction through btUpdate_Click; the Load handler disables it when the kanri
		/// code is neither "0" nor "1".
		/// </summary>
		private System.Windows.Forms.Button btUpdate;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private usComboBox cboCyosachi;
		private System.Windows.Forms.Label label1;
		private usComboBox cboTahata;
		private usComboBox cboShikenCode;
		private usComboBox cboSehiCode;
		private usComboBox cboIsyoku;
		private usComboBox cboNae;
		private usComboBox cboSakuki;
		/// <summary>
		/// Of these four radio buttons, rbAll starts checked. After extraction, the "0035" routine
		/// blanks one column group depending on which button is checked; rbAll blanks nothing.
		/// </summary>
		private System.Windows.Forms.RadioButton rbSeiiku;
		private System.Windows.Forms.RadioButton rbSyuryo;
		private System.Windows.Forms.RadioButton rbYubo;
		private System.Windows.Forms.RadioButton rbAll;
		/// <summary>
		/// Bounds of the year range, each limited to four characters by the designer. An empty end
		/// year takes the start year's value.
		/// </summary>
		private usTextYYYY txtNenST;
		private usTextYYYY txtNenEn;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// When checked, every row for this rice code and group is deleted after a Yes/No
		/// confirmation and before the stored function runs.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAllDetete;
		/// <summary>
		/// When checked, the "0035" routine adds averaged rows whose nen is A001; the "0036" setup
		/// hides this box.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAVG;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// hyoGrp is matched against the hyoGroup column in every statement the form builds, and it
		/// is passed to the stored functions. hyoCode is only compared with "0035" and "0036" to
		/// choose the routine and which options are visible.
		/// </summary>
		public frmSyouketsuLoad(PgConnect oraCn, ineConfigData ineConfig, string hyoGrp, string hyoCode) : base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.hyoGrp = hyoGrp;
			this.hyoCode = hyoCode;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container; the base class is called in
			// both cases.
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
            this.btUpdate = new System.Windows.Forms.Button();
            this.cboTahata = new winIneDB.usComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cboShikenCode = new winIneDB.usComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSehiCode = new winIneDB.usComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cboIsyoku = new winIneDB.usComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cboNae = new winIneDB.usComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboSakuki = new winIneDB.usComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNenST = new winIneDB.usTextYYYY();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCyosachi = new winIneDB.usComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbSeiiku = new System.Windows.Forms.RadioButton();
            this.rbSyuryo = new System.Windows.Forms.RadioButton();
            this.rbYubo = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.txtNenEn = new winIneDB.usTextYYYY();
            this.label4 = new System.Windows.Forms.Label();
            this.chkAVG = new System.Windows.Forms.CheckBox();
            this.chkAllDetete = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(528, 208);
            this.btClose.TabIndex = 15;
            this.btClose.Visible = true;
            // 
            // btUpdate
            // 
            this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btUpdate.Location = new System.Drawing.Point(408, 208);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(112, 28);
            this.btUpdate.TabIndex = 14;
            this.btUpdate.Text = "データの抽出(&A)";
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // cboTahata
            // 
            this.cboTahata.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboTahata.LeaveCheck = true;
            this.cboTahata.Location = new System.Drawing.Point(392, 60);
            this.cboTahata.Name = "cboTahata";
            this.cboTahata.Size = new System.Drawing.Size(220, 24);
            this.cboTahata.SQL = null;
            this.cboTahata.TabIndex = 5;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label40.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label40.ForeColor = System.Drawing.Color.Yellow;
            this.label40.Location = new System.Drawing.Point(312, 60);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(76, 24);
            this.label40.TabIndex = 19;
            this.label40.Text = "田畑の別";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboShikenCode
            // 
            this.cboShikenCode.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboShikenCode.LeaveCheck = true;
            this.cboShikenCode.Location = new System.Drawing.Point(84, 60);
            this.cboShikenCode.Name = "cboShikenCode";
            this.cboShikenCode.Size = new System.Drawing.Size(220, 24);
            this.cboShikenCode.SQL = null;
            this.cboShikenCode.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(4, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 24);
            this.label3.TabIndex = 18;
            this.label3.Text = "試験種類";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSehiCode
            // 
            this.cboSehiCode.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboSehiCode.LeaveCheck = true;
            this.cboSehiCode.Location = new System.Drawing.Point(392, 116);
            this.cboSehiCode.Name = "cboSehiCode";
            this.cboSehiCode.Size = new System.Drawing.Size(220, 24);
            this.cboSehiCode.SQL = null;
            this.cboSehiCode.TabIndex = 9;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label37.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label37.ForeColor = System.Drawing.Color.Yellow;
            this.label37.Location = new System.Drawing.Point(312, 116);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(76, 24);
            this.label37.TabIndex = 23;
            this.label37.Text = "施肥水準";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboIsyoku
            // 
            this.cboIsyoku.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboIsyoku.LeaveCheck = true;
            this.cboIsyoku.Location = new System.Drawing.Point(84, 116);
            this.cboIsyoku.Name = "cboIsyoku";
            this.cboIsyoku.Size = new System.Drawing.Size(220, 24);
            this.cboIsyoku.SQL = null;
            this.cboIsyoku.TabIndex = 8;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.ForeColor = System.Drawing.Color.Yellow;
            this.label36.Location = new System.Drawing.Point(4, 116);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(76, 24);
            this.label36.TabIndex = 22;
            this.label36.Text = "移 植 法";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboNae
            // 
            this.cboNae.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboNae.LeaveCheck = true;
            this.cboNae.Location = new System.Drawing.Point(392, 88);
            this.cboNae.Name = "cboNae";
            this.cboNae.Size = new System.Drawing.Size(220, 24);
            this.cboNae.SQL = null;
            this.cboNae.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.Yellow;
            this.label8.Location = new System.Drawing.Point(312, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 24);
            this.label8.TabIndex = 21;
            this.label8.Text = "苗の種類";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSakuki
            // 
            this.cboSakuki.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboSakuki.LeaveCheck = true;
            this.cboSakuki.Location = new System.Drawing.Point(84, 88);
            this.cboSakuki.Name = "cboSakuki";
            this.cboSakuki.Size = new System.Drawing.Size(220, 24);
            this.cboSakuki.SQL = null;
            this.cboSakuki.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.Yellow;
            this.label5.Location = new System.Drawing.Point(4, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 24);
            this.label5.TabIndex = 20;
            this.label5.Text = "作 期";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNenST
            // 
            this.txtNenST.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNenST.Location = new System.Drawing.Point(84, 32);
            this.txtNenST.MaxLength = 4;
            this.txtNenST.Name = "txtNenST";
            this.txtNenST.Size = new System.Drawing.Size(100, 24);
            this.txtNenST.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(4, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 24);
            this.label2.TabIndex = 16;
            this.label2.Text = "試験年次";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboCyosachi
            // 
            this.cboCyosachi.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboCyosachi.LeaveCheck = true;
            this.cboCyosachi.Location = new System.Drawing.Point(84, 4);
            this.cboCyosachi.Name = "cboCyosachi";
            this.cboCyosachi.Size = new System.Drawing.Size(328, 24);
            this.cboCyosachi.SQL = null;
            this.cboCyosachi.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 24);
            this.label1.TabIndex = 15;
            this.label1.Text = "調 査 地";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbSeiiku
            // 
            this.rbSeiiku.Location = new System.Drawing.Point(4, 148);
            this.rbSeiiku.Name = "rbSeiiku";
            this.rbSeiiku.Size = new System.Drawing.Size(200, 20);
            this.rbSeiiku.TabIndex = 10;
            this.rbSeiiku.Text = "生育調査成績のみ抽出";
            // 
            // rbSyuryo
            // 
            this.rbSyuryo.Location = new System.Drawing.Point(4, 168);
            this.rbSyuryo.Name = "rbSyuryo";
            this.rbSyuryo.Size = new System.Drawing.Size(200, 20);
            this.rbSyuryo.TabIndex = 12;
            this.rbSyuryo.Text = "収量および品質のみ抽出";
            // 
            // rbYubo
            // 
            this.rbYubo.Location = new System.Drawing.Point(204, 148);
            this.rbYubo.Name = "rbYubo";
            this.rbYubo.Size = new System.Drawing.Size(164, 20);
            this.rbYubo.TabIndex = 11;
            this.rbYubo.Text = "有望度を抽出";
            // 
            // rbAll
            // 
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(204, 168);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(164, 20);
            this.rbAll.TabIndex = 13;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "全てのデータを抽出";
            // 
            // txtNenEn
            // 
            this.txtNenEn.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNenEn.Location = new System.Drawing.Point(208, 32);
            this.txtNenEn.MaxLength = 4;
            this.txtNenEn.Name = "txtNenEn";
            this.txtNenEn.Size = new System.Drawing.Size(100, 24);
            this.txtNenEn.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(184, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 25;
            this.label4.Text = "～";
            // 
            // chkAVG
            // 
            this.chkAVG.Location = new System.Drawing.Point(4, 192);
            this.chkAVG.Name = "chkAVG";
            this.chkAVG.Size = new System.Drawing.Size(168, 20);
            this.chkAVG.TabIndex = 26;
            this.chkAVG.Text = "抽出時に平均も計算";
            // 
            // chkAllDetete
            // 
            this.chkAllDetete.Location = new System.Drawing.Point(4, 212);
            this.chkAllDetete.Name = "chkAllDetete";
            this.chkAllDetete.Size = new System.Drawing.Size(168, 20);
            this.chkAllDetete.TabIndex = 27;
            this.chkAllDetete.Text = "全件削除してから抽出";
            // 
            // frmSyouketsuLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(618, 240);
            this.Controls.Add(this.chkAllDetete);
            this.Controls.Add(this.chkAVG);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNenEn);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.rbYubo);
            this.Controls.Add(this.rbSyuryo);
            this.Controls.Add(this.rbSeiiku);
            this.Controls.Add(this.cboTahata);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.cboShikenCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboSehiCode);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.cboIsyoku);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.cboNae);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboSakuki);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNenST);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboCyosachi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.btClose);
            this.Name = "frmSyouketsuLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "奨決データの抽出";
            this.Load += new System.EventHandler(this.frmSyouketsuLoad_Load);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Both fields are overwritten in the constructor. A hyoCode other than "0035" or "0036"
        /// leaves the extract button with no effect.
        /// </summary>
        string hyoGrp = "";												//表グループ
		string hyoCode = "";											//表コード

		// SQL 文字列リテラル用に単一引用符をエスケープ
		private static string escSql(string value)
		{
			// Doubling each single quote keeps a value inside its '...' literal, so a'b becomes
			// a''b. A null value passes through as null.
			return value == null ? null : value.Replace("'", "''");
		}

		private void frmSyouketsuLoad_Load(object sender, System.EventArgs e)
		{
			ineKubun ineKbn = new ineKubun(oraCn);

			string kanri = ineConfig.kanriCode;
			// Only "0" and "1" keep the extract button usable. Any other value, including null,
			// reaches default and disables it.
			switch (kanri)
			{
				case "0":
				case "1":
					break;
				default:
					btUpdate.Enabled = false;
					break;
			}

			// The combos are filled here from the database so that the later getCode() calls in
			// both routines have items to read.
			cboCyosachi.setItem              (oraCn,ineConfig.shikenchi,2);
			cboShikenCode.setItemKbn(oraCn,ineKubun.shikenCode);
			cboTahata.setItemKbn    (oraCn,ineKubun.tahataCode);
			cboSakuki.setItemKbn    (oraCn,ineKubun.sakukiCode);
			cboNae.setItemKbn       (oraCn,ineKubun.byosyuCode);
			cboIsyoku.setItemKbn    (oraCn,ineKubun.isyokuCode);
			cboSehiCode.setItemKbn  (oraCn,ineKubun.sehiCode);

            // Both table codes lock the test-type combo. Code "0036" also hides the radio buttons
            // and the average box, because setSyouketsuKousyu reads neither.
            if (this.hyoCode.Equals("0035"))
            {
                cboShikenCode.Enabled = false;
            }
            else if (this.hyoCode.Equals("0036"))
            {
                cboShikenCode.Enabled = false;
                rbSeiiku.Visible = false;
                rbSyuryo.Visible = false;
                rbYubo.Visible = false;
                rbAll.Visible = false;
                chkAVG.Visible = false;
            }
        }

        // 出力処理
        private void btUpdate_Click(object sender, System.EventArgs e)
        {
            // 奨決成績
            if (this.hyoCode.Equals("0035"))
            {
                // setSyouketsu returns early if the user declines the confirmation or a delete
                // reports a negative count. Otherwise it closes the form itself.
                this.setSyouketsu();
            }
            // 奨決検出
            else if (this.hyoCode.Equals("0036"))
            {
                this.setSyouketsuKousyu();
            }
        }

        // 奨決成績　の作成
        private void setSyouketsu()
        {
            //「全件削除してから抽出」がチェックされている場合
            if (chkAllDetete.Checked == true)
            {
                // Declining leaves all data in place. Agreeing deletes this rice code and group's
                // rows from both syouketsu and syouketsuKeishitsu, and the routine stops before
                // extraction if either Execute returns a negative count.
                msgRet = MessageBox.Show("表にある全データを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msgRet == DialogResult.No) return;

                SQL =       " DELETE FROM syouketsu";
                SQL = SQL + " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
                SQL = SQL + "   AND hyoGroup   = '" + this.hyoGrp + "'";
                sqlCount = oraCn.Execute(SQL);
                if (sqlCount < 0) return;

                SQL =       " DELETE FROM syouketsuKeishitsu";
                SQL = SQL + " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
                SQL = SQL + "   AND hyoGroup   = '" + this.hyoGrp + "'";
                sqlCount = oraCn.Execute(SQL);
                if (sqlCount < 0) return;
            }

            string ineCode = ineConfig.ineCode;
            // The table group becomes the stored function's second argument.
            string youDir = this.hyoGrp;

            string nenST;
            if (txtNenST.Text.Equals(""))
            {
                nenST = "";
            }
            else
            {
                nenST = escSql(txtNenST.Text);
            }

            // With start 2010 and no end, both bounds are 2010, so the filters match only that
            // year. With both fields empty, both bounds stay empty and every year clause below is
            // skipped.
            string nenEN;
            if (txtNenEn.Text.Equals(""))
            {
                nenEN = nenST;
            }
            else
            {
                nenEN = escSql(txtNenEn.Text);
            }

            string cyosachi;
            if (cboCyosachi.getCode().Equals(""))
            {
                cyosachi = "";
            }
            else
            {
                cyosachi = escSql(cboCyosachi.getCode());
            }

            // The quotes are already doubled because this value goes inside a quoted argument, so
            // the function receives the text '1','2'.
            string kousaCode = "''1'',''2''";

            string tahataCode;
            // These five codes skip the empty check used for the site. escSql leaves an empty
            // string empty, and the filter clauses below treat "" as no filter.
            tahataCode = escSql(cboTahata.getCode());

            string sakukiCode;
            sakukiCode = escSql(cboSakuki.getCode());

            string byousyuCode;
            byousyuCode= escSql(cboNae.getCode());

            string isyokuCode;
            isyokuCode = escSql(cboIsyoku.getCode());

            string sehiCode;
            sehiCode = escSql(cboSehiCode.getCode());

            string kensu = "";
			try
			{
                // Argument order must match the stored function's parameters: rice code, group,
                // start year, end year, site, the fixed code list, the five combo codes, the
                // updater inserted without quotes, and the quoted session. The single result is
                // aliased kensu so it can be read by name.
                SQL = "SELECT syouketsuIkou(";
				SQL = SQL + "'" + ineCode + "',";
				SQL = SQL + "'" + youDir + "',";
                SQL = SQL + "'" + nenST + "',";
                SQL = SQL + "'" + nenEN + "',";
				SQL = SQL + "'" + cyosachi + "',";
                SQL = SQL + "'" + kousaCode + "',";
				SQL = SQL + "'" + tahataCode + "',";
				SQL = SQL + "'" + sakukiCode + "',";
				SQL = SQL + "'" + byousyuCode + "',";
				SQL = SQL + "'" + isyokuCode + "',";
				SQL = SQL + "'" + sehiCode + "',";
				SQL = SQL + oraCn.updater + ",";
				SQL = SQL + "'" + oraCn.session + "') ";
				SQL = SQL + "AS kensu";

				// Select leaves its reader in oraCn.DR, and only the first row is read. Any
				// exception shows its message and ends the routine before clearing, averaging or
				// closing.
				oraCn.Select(SQL);
				oraCn.DR.Read();
				kensu = oraCn.DR["kensu"].ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show("データの移行に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// チェック指定ありなら、各部データクリア
			if (!rbAll.Checked)
            {
                if (rbSeiiku.Checked)
                {
                    SQL =       "UPDATE syouketsu SET";
                    SQL = SQL + "       zenjyu          = NULL,";
                    SQL = SQL + "       genmaiSyuryo    = NULL,";
                    SQL = SQL + "       genmaiSenryujyu = NULL,";
                    SQL = SQL + "       genmaiHinshitsu = '',";
                    SQL = SQL + "       yuboudo         = '',";
                    SQL = SQL + "       youtoCode       = ''";
                }
                else if (rbSyuryo.Checked)
                {
                    SQL =       "UPDATE syouketsu SET";
                    SQL = SQL + "       syusuiki      = '',";
                    SQL = SQL + "       seijyukuki    = '',";
                    SQL = SQL + "       kancyou       = NULL,";
                    SQL = SQL + "       hocyou        = NULL,";
                    SQL = SQL + "       hosu          = NULL,";
                    SQL = SQL + "       toufukuteido  = '',";
                    SQL = SQL + "       haimochi      = '',";
                    SQL = SQL + "       hoimochi      = '',";
                    SQL = SQL + "       shirahagare   = '',";
                    SQL = SQL + "       shimahagare   = '',";
                    SQL = SQL + "       gomahagare    = '',";
                    SQL = SQL + "       taireisei     = '',";
                    SQL = SQL + "       taikansei     = '',";
                    SQL = SQL + "       karabae       = '',";
                    SQL = SQL + "       yuboudo       = '',";
                    SQL = SQL + "       naedachi      = '',";
                    SQL = SQL + "       syokishincyou = '',";
                    SQL = SQL + "       youtoCode     = ''";
                }
                else
                {
                    SQL = "UPDATE syouketsu SET";
                    SQL = SQL + "       syusuiki        = '',";
                    SQL = SQL + "       seijyukuki      = '',";
                    SQL = SQL + "       kancyou         = NULL,";
                    SQL = SQL + "       hocyou          = NULL,";
                    SQL = SQL + "       hosu            = NULL,";
                    SQL = SQL + "       zenjyu          = NULL,";
                    SQL = SQL + "       genmaiSyuryo    = NULL,";
                    SQL = SQL + "       genmaiSenryujyu = NULL,";
                    SQL = SQL + "       genmaiHinshitsu = '',";
                    SQL = SQL + "       toufukuteido    = '',";
                    SQL = SQL + "       haimochi        = '',";
                    SQL = SQL + "       hoimochi        = '',";
                    SQL = SQL + "       shirahagare     = '',";
                    SQL = SQL + "       shimahagare     = '',";
                    SQL = SQL + "       gomahagare      = '',";
                    SQL = SQL + "       taireisei       = '',";
                    SQL = SQL + "       taikansei       = '',";
                    SQL = SQL + "       karabae         = '',";
                    SQL = SQL + "       naedachi        = '',";
                    SQL = SQL + "       syokishincyou   = ''";
                }
                // This WHERE clause mirrors the extraction filters, so only rows in the chosen
                // scope change, and each empty filter adds no clause. NOT LIKE 'A%' protects
                // average rows. The year bounds compare as text, which orders four-digit years
                // correctly.
                SQL = SQL + " WHERE ineCode  = '" + ineConfig.ineCode + "'";
                SQL = SQL + "   AND hyoGroup = '" + this.hyoGrp + "'";
                SQL = SQL + "   AND nen      NOT LIKE 'A%'";
                if (!nenST.Equals("")) SQL = SQL + "   AND nen        >= '" + nenST + "'";
                if (!nenEN.Equals("")) SQL = SQL + "   AND nen        <= '" + nenEN + "'";
                if (!cyosachi.Equals("")) SQL = SQL + "   AND cyousachi   = '" + cyosachi + "'";
                if (!tahataCode.Equals("")) SQL = SQL + "   AND tahataCode  = '" + tahataCode + "'";
                if (!sakukiCode.Equals("")) SQL = SQL + "   AND sakukiCode  = '" + sakukiCode + "'";
                if (!byousyuCode.Equals("")) SQL = SQL + "   AND byousyuCode = '" + byousyuCode + "'";
                if (!isyokuCode.Equals("")) SQL = SQL + "   AND isyokuCode  = '" + isyokuCode + "'";
                if (!sehiCode.Equals("")) SQL = SQL + "   AND sehi        = '" + sehiCode + "'";
                // This count is not added to kensu, so the final message counts only extracted and
                // averaged rows.
                sqlCount = oraCn.Execute(SQL);

                // syouketsuKeishitsu rows under the same filters are deleted for rbSeiiku and
                // rbSyuryo and kept only for rbYubo.
                if (!rbYubo.Checked)
                {
                    SQL = "DELETE FROM syouketsuKeishitsu";
                    SQL = SQL + " WHERE ineCode  = '" + ineConfig.ineCode + "'";
                    SQL = SQL + "   AND hyoGroup = '" + this.hyoGrp + "'";
                    SQL = SQL + "   AND nen      NOT LIKE 'A%'";
                    if (!nenST.Equals("")) SQL = SQL + "   AND nen        >= '" + nenST + "'";
                    if (!nenEN.Equals("")) SQL = SQL + "   AND nen        <= '" + nenEN + "'";
                    if (!cyosachi.Equals("")) SQL = SQL + "   AND cyousachi   = '" + cyosachi + "'";
                    if (!tahataCode.Equals("")) SQL = SQL + "   AND tahataCode  = '" + tahataCode + "'";
                    if (!sakukiCode.Equals("")) SQL = SQL + "   AND sakukiCode  = '" + sakukiCode + "'";
                    if (!byousyuCode.Equals("")) SQL = SQL + "   AND byousyuCode = '" + byousyuCode + "'";
                    if (!isyokuCode.Equals("")) SQL = SQL + "   AND isyokuCode  = '" + isyokuCode + "'";
                    if (!sehiCode.Equals("")) SQL = SQL + "   AND sehi        = '" + sehiCode + "'";
                    sqlCount = oraCn.Execute(SQL);
                }
            }

			// An empty count becomes "0" so that Convert.ToInt32 can parse it when averages are
			// added.
			if(kensu.Equals(""))
			{
				kensu="0";
			}

            // 平均データを作成する場合
            if (chkAVG.Checked) 
            {
                // This inserts one row per combination of site, comparison code and the five
                // codes, averaged across all years in range. nen is fixed to A001, so the NOT LIKE
                // 'A%' filters exclude these rows from later clearing and averaging. Only rows
                // with del_flag false take part. mokuteki and shikenCode are not grouped, so MIN
                // and MAX pick one value each.
                SQL = "INSERT INTO syouketsu (";
                SQL = SQL + "                ineCode,         hyoGroup,     nen,         cyousachi,    hikakuCode,";
                SQL = SQL + "                tahataCode,      sakukiCode,   byousyuCode, isyokuCode,   sehi,";
                SQL = SQL + "                mokuteki,        shikenCode,   syusuiki,    seijyukuki,   kancyou,";
                SQL = SQL + "                hocyou,          hosu,         zenjyu,      genmaiSyuryo, genmaiSenryujyu,";
                SQL = SQL + "                genmaiHinshitsu, toufukuteido, haimochi,    hoimochi,     shirahagare,  ";
                SQL = SQL + "                shimahagare,     gomahagare,   taireisei,   taikansei,    karabae,      ";
                SQL = SQL + "                naedachi,        syokishincyou) ";
                SQL = SQL + "SELECT ineCode,    hyoGroup,   'A001' nen,  cyousachi,  hikakuCode,";
                SQL = SQL + "       tahataCode, sakukiCode, byousyuCode, isyokuCode, sehi,";
                SQL = SQL + "       MIN(mokuteki) AS mokuteki, MAX(shikenCode) AS shikenCode,";
                // syusuiki and seijyukuki are passed through getNisu before AVG and through
                // setNisu after it, so the average is taken on getNisu's result.
                SQL = SQL + "       setNisu(AVG(getNisu(syusuiki))) AS syusuiki,";
                SQL = SQL + "       setNisu(AVG(getNisu(seijyukuki))) AS seijyukuki,";
                // TO_CHAR with the 9999.9 format rounds to one decimal before the value is cast
                // back to numeric. For example, an average of 12.34 is stored as 12.3.
                SQL = SQL + "       TO_CHAR(AVG(kancyou), '9999.9')::numeric AS kancyou,";
                SQL = SQL + "       TO_CHAR(AVG(hocyou), '9999.9')::numeric AS hocyou,";
                SQL = SQL + "       TO_CHAR(AVG(hosu), '9999.9')::numeric AS hosu,";
                SQL = SQL + "       TO_CHAR(AVG(zenjyu), '9999.9')::numeric AS zenjyu,";
                SQL = SQL + "       TO_CHAR(AVG(genmaiSyuryo), '9999.9')::numeric AS genmaiSyuryo,";
                SQL = SQL + "       TO_CHAR(AVG(genmaiSenryujyu), '9999.9')::numeric AS genmaiSenryujyu,";
                // Text score columns are converted through TO_NUMBER, averaged, and stored as
                // trimmed one-decimal text, so scores 2 and 3 give '2.5'. naedachi and
                // syokishincyou use the format 9 and keep no decimal, so an average of 2.4 is
                // stored as '2'.
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(genmaiHinshitsu)), '9.9')) AS genmaiHinshitsu,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(toufukuteido)), '9.9')) AS toufukuteido,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(haimochi)), '9.9')) AS haimochi,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER( hoimochi)), '9.9')) AS hoimochi,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(shirahagare)), '9.9')) AS shirahagare,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(shimahagare)), '9.9')) AS shimahagare,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(gomahagare)), '9.9')) AS gomahagare,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(taireisei)), '9.9')) AS taireisei,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(taikansei)), '9.9')) AS taikansei,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(karabae)), '9.9')) AS karabae,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(naedachi)), '9')) AS naedachi,";
                SQL = SQL + "       TRIM(TO_CHAR(AVG(TO_NUMBER(syokishincyou)), '9')) AS syokishincyou";
                SQL = SQL + "  FROM syouketsu";
                SQL = SQL + " WHERE ineCode  = '" + ineConfig.ineCode + "'";
                SQL = SQL + "   AND hyoGroup = '" + this.hyoGrp + "'";
                SQL = SQL + "   AND nen      NOT LIKE 'A%'";
                SQL = SQL + "   AND del_flag = false";
                if (!nenST.Equals("")) SQL = SQL + "   AND nen        >= '" + nenST + "'";
                if (!nenEN.Equals("")) SQL = SQL + "   AND nen        <= '" + nenEN + "'";
                if (!cyosachi.Equals("")) SQL = SQL + "   AND cyousachi   = '" + cyosachi + "'";
                if (!tahataCode.Equals("")) SQL = SQL + "   AND tahataCode  = '" + tahataCode + "'";
                if (!sakukiCode.Equals("")) SQL = SQL + "   AND sakukiCode  = '" + sakukiCode + "'";
                if (!byousyuCode.Equals("")) SQL = SQL + "   AND byousyuCode = '" + byousyuCode + "'";
                if (!isyokuCode.Equals("")) SQL = SQL + "   AND isyokuCode  = '" + isyokuCode + "'";
                if (!sehiCode.Equals("")) SQL = SQL + "   AND sehi        = '" + sehiCode + "'";
                SQL = SQL + " GROUP BY ineCode,    hyoGroup,   cyousachi,   hikakuCode,";
                SQL = SQL + "          tahataCode, sakukiCode, byousyuCode, isyokuCode, sehi";
                // Groups with only one source row get no average row.
                SQL = SQL + " HAVING COUNT(*) > 1";

                sqlCount = oraCn.Execute(SQL);
                // The inserted average rows are added to the stored function's count. For example,
                // kensu "120" plus 6 inserted rows reports 126.
                kensu = Convert.ToString(Convert.ToInt32(kensu) + sqlCount);
            }

			if(kensu.Equals(""))
			{
				kensu="0";
			}

			// The form closes only on this success path. Earlier returns leave it open.
			MessageBox.Show(kensu + "件のデータを移行しました。","終了",MessageBoxButtons.OK ,MessageBoxIcon.Information);
		
			this.Close();
		}

        // 奨決検出　の作成
        private void setSyouketsuKousyu()
        {
            //「全件削除してから抽出」がチェックされている場合
            if (chkAllDetete.Checked == true)
            {
                // For this table code only syouketsuKousyu is emptied, and the routine stops if
                // the delete returns a negative count.
                msgRet = MessageBox.Show("表にある全データを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msgRet == DialogResult.No) return;

                SQL =       " DELETE FROM syouketsuKousyu";
                SQL = SQL + " WHERE ineCode    = '" + ineConfig.ineCode + "'";
                SQL = SQL + "   AND hyoGroup   = '" + this.hyoGrp + "'";
                sqlCount = oraCn.Execute(SQL);
                if (sqlCount < 0) return;
            }

            string ineCode = ineConfig.ineCode;
            string youDir = this.hyoGrp;

            string nenST;
            if (txtNenST.Text.Equals(""))
            {
                nenST = "";
            }
            else
            {
                nenST = escSql(txtNenST.Text);
            }

            string nenEN;
            if (txtNenEn.Text.Equals(""))
            {
                // As in setSyouketsu, an empty end year reuses the start year, and an empty start
                // year leaves both bounds empty.
                nenEN = nenST;
            }
            else
            {
                nenEN = escSql(txtNenEn.Text);
            }

            string cyosachi;
            if (cboCyosachi.getCode().Equals(""))
            {
                cyosachi = "";
            }
            else
            {
                cyosachi = escSql(cboCyosachi.getCode());
            }

            string kousaCode = "''1'',''2''";

            string tahataCode;
            tahataCode = escSql(cboTahata.getCode());

            string sakukiCode;
            sakukiCode = escSql(cboSakuki.getCode());

            string byousyuCode;
            byousyuCode = escSql(cboNae.getCode());

            string isyokuCode;
            isyokuCode = escSql(cboIsyoku.getCode());

            string sehiCode;
            sehiCode = escSql(cboSehiCode.getCode());
            
            string kensu = "";
            try
            {
                // This uses the same argument list as syouketsuIkou but calls syouketsuKousyuIkou.
                // No clearing or averaging follows, which is why the Load handler hides those
                // options for this table code.
                SQL = "SELECT syouketsuKousyuIkou(";
                SQL = SQL + "'" + ineCode + "',";
                SQL = SQL + "'" + youDir + "',";
                SQL = SQL + "'" + nenST + "',";
                SQL = SQL + "'" + nenEN + "',";
                SQL = SQL + "'" + cyosachi + "',";
                SQL = SQL + "'" + kousaCode + "',";
                SQL = SQL + "'" + tahataCode + "',";
                SQL = SQL + "'" + sakukiCode + "',";
                SQL = SQL + "'" + byousyuCode + "',";
                SQL = SQL + "'" + isyokuCode + "',";
                SQL = SQL + "'" + sehiCode + "',";
                SQL = SQL + oraCn.updater + ",";
                SQL = SQL + "'" + oraCn.session + "') ";
                SQL = SQL + "AS kensu";

                oraCn.Select(SQL);
                // Select leaves its reader in oraCn.DR, and only the first row is read. Any
                // exception shows its message and ends the routine before the form closes.
                oraCn.DR.Read();
                kensu = oraCn.DR["kensu"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("データの移行に失敗しました。\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An empty result is shown as 0 in the completion message.
            if (kensu.Equals(""))
            {
                kensu = "0";
            }

            MessageBox.Show(kensu + "件のデータを移行しました。", "終了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
    }
}

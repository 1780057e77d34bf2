/*
 * Edits the per-item unit settings stored in the syouketsuTani table for one ineCode and group
 * code, as a WinForms screen built on usFrmBase. On load it reads the row keyed ineCode
 * '00000000', hyoGroup '00' and hands each column to setItemKbn with an ineKubun category to set
 * up each combo box. It then reads the row for the configured ineCode and hyoGrp and selects its
 * stored codes and spare-item names. The update button checks that all sixteen fixed combos have
 * text, runs a DELETE for the group and then an INSERT of the whole screen, and closes the form
 * only when the insert reports at least one row. The reset button refills only the blank fixed
 * combos from the '00000000'/'00' row. Every handler writes its statement into the shared SQL
 * member and its result into sqlRet or sqlCount, so each statement replaces the last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;

namespace winIneDB
{
	/// <summary>
	/// 奨決単位設定
	/// </summary>
	public class frmSyouketsuTani : usFrmBase
	{
		/// <summary>
		/// Group code given to the constructor. Together with ineConfig.ineCode it keys the load
		/// query and the DELETE/INSERT pair.
		/// </summary>
		private String	hyoGrp						;

		#region 画面項目
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// The sixteen fixed-item combos, from cboHocyo to cboReigai, each map to one syouketsuTani
		/// column. Each one must show text before the update button writes anything.
		/// </summary>
		private usComboBox cboHocyo;
		private usComboBox cboHosu;
		private usComboBox cboKancyo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private usComboBox cboToufuku;
		private usComboBox cboHaimochi;
		private usComboBox cboHoimochi;
		private usComboBox cboShiraha;
		private usComboBox cboShimaha;
		private usComboBox cboGoma;
		/// <summary>
		/// The txtYobi1..10 boxes pair with cboTani1..10 by number. Each pair is read from and
		/// written to the yobimeiNN and yobiNN columns with the same number.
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
		/// Disabled at load unless kanriCode is "0" or "1".
		/// </summary>
		private System.Windows.Forms.Button btUpdate;
		private System.Windows.Forms.Label label4;
		private usComboBox cboZenjyu;
		private System.Windows.Forms.Label label5;
		private usComboBox cboSenryujyu;
		private System.Windows.Forms.Label label7;
		private usComboBox cboHinshitsu;
		private System.Windows.Forms.Label label8;
		private usComboBox cboKarabae;
		private usComboBox cboKangai;
		private usComboBox cboSyuryo;
		private usComboBox cboReigai;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// TabStop is false in the designer code, so tabbing skips this button.
		/// </summary>
		private System.Windows.Forms.Button btReSet;
		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The connection and config go to usFrmBase, and hyoGrp is kept for every query this form
		/// runs.
		/// </summary>
		public frmSyouketsuTani(PgConnect oraCn, ineConfigData ineConfig, String hyoGrp):base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.hyoGrp = hyoGrp;
		}

		/// <summary>
		/// SQL文字列リテラル用に単一引用符を二重化します。
		/// </summary>
		private static String sqlText(String value)
		{
			// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b
			// becomes a''b. A null value becomes an empty literal instead of throwing.
			return (value == null) ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only Dispose(true) releases the designer container. The base call runs in both cases
			// so the base form can clean up too.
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
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cboHocyo = new usComboBox();
			this.cboHosu = new usComboBox();
			this.cboKancyo = new usComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cboToufuku = new usComboBox();
			this.cboHaimochi = new usComboBox();
			this.cboHoimochi = new usComboBox();
			this.cboShiraha = new usComboBox();
			this.cboShimaha = new usComboBox();
			this.cboKarabae = new usComboBox();
			this.cboKangai = new usComboBox();
			this.cboGoma = new usComboBox();
			this.txtYobi10 = new usTextJpn();
			this.cboTani10 = new usComboBox();
			this.txtYobi8 = new usTextJpn();
			this.cboTani8 = new usComboBox();
			this.txtYobi6 = new usTextJpn();
			this.cboTani6 = new usComboBox();
			this.txtYobi4 = new usTextJpn();
			this.cboTani4 = new usComboBox();
			this.txtYobi2 = new usTextJpn();
			this.cboTani2 = new usComboBox();
			this.txtYobi9 = new usTextJpn();
			this.cboTani9 = new usComboBox();
			this.txtYobi7 = new usTextJpn();
			this.cboTani7 = new usComboBox();
			this.txtYobi5 = new usTextJpn();
			this.cboTani5 = new usComboBox();
			this.txtYobi3 = new usTextJpn();
			this.cboTani3 = new usComboBox();
			this.txtYobi1 = new usTextJpn();
			this.cboTani1 = new usComboBox();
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
			this.cboSyuryo = new usComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cboZenjyu = new usComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cboSenryujyu = new usComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cboHinshitsu = new usComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cboReigai = new usComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.btReSet = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(712, 400);
			this.btClose.TabIndex = 43;
			this.btClose.Visible = true;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label17.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label17.ForeColor = System.Drawing.Color.Yellow;
			this.label17.Location = new System.Drawing.Point(404, 172);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(112, 24);
			this.label17.TabIndex = 59;
			this.label17.Text = "ごま葉枯病程度";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label16.ForeColor = System.Drawing.Color.Yellow;
			this.label16.Location = new System.Drawing.Point(404, 200);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(112, 24);
			this.label16.TabIndex = 60;
			this.label16.Text = "干害程度";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label15.ForeColor = System.Drawing.Color.Yellow;
			this.label15.Location = new System.Drawing.Point(4, 228);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(112, 24);
			this.label15.TabIndex = 50;
			this.label15.Text = "カラバエ程度";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label13.ForeColor = System.Drawing.Color.Yellow;
			this.label13.Location = new System.Drawing.Point(4, 172);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(112, 24);
			this.label13.TabIndex = 48;
			this.label13.Text = "縞葉枯病程度";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.label12.TabIndex = 58;
			this.label12.Text = "白葉枯病程度";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label11.ForeColor = System.Drawing.Color.Yellow;
			this.label11.Location = new System.Drawing.Point(4, 144);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 24);
			this.label11.TabIndex = 47;
			this.label11.Text = "穂いもち病程度";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label10.ForeColor = System.Drawing.Color.Yellow;
			this.label10.Location = new System.Drawing.Point(404, 116);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(112, 24);
			this.label10.TabIndex = 57;
			this.label10.Text = "葉いもち病程度";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Yellow;
			this.label6.Location = new System.Drawing.Point(4, 116);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(112, 24);
			this.label6.TabIndex = 46;
			this.label6.Text = "倒伏程度";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboHocyo
			// 
			this.cboHocyo.LeaveCheck = true;
			this.cboHocyo.Location = new System.Drawing.Point(520, 4);
			this.cboHocyo.Name = "cboHocyo";
			this.cboHocyo.Size = new System.Drawing.Size(276, 24);
			this.cboHocyo.SQL = null;
			this.cboHocyo.TabIndex = 2;
			// 
			// cboHosu
			// 
			this.cboHosu.LeaveCheck = true;
			this.cboHosu.Location = new System.Drawing.Point(120, 32);
			this.cboHosu.Name = "cboHosu";
			this.cboHosu.Size = new System.Drawing.Size(276, 24);
			this.cboHosu.SQL = null;
			this.cboHosu.TabIndex = 3;
			// 
			// cboKancyo
			// 
			this.cboKancyo.LeaveCheck = true;
			this.cboKancyo.Location = new System.Drawing.Point(120, 4);
			this.cboKancyo.Name = "cboKancyo";
			this.cboKancyo.Size = new System.Drawing.Size(276, 24);
			this.cboKancyo.SQL = null;
			this.cboKancyo.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 54;
			this.label1.Text = "穂　　数";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.label2.TabIndex = 43;
			this.label2.Text = "穂　　長";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.label3.TabIndex = 53;
			this.label3.Text = "稈　　長";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboToufuku
			// 
			this.cboToufuku.LeaveCheck = true;
			this.cboToufuku.Location = new System.Drawing.Point(120, 116);
			this.cboToufuku.Name = "cboToufuku";
			this.cboToufuku.Size = new System.Drawing.Size(276, 24);
			this.cboToufuku.SQL = null;
			this.cboToufuku.TabIndex = 8;
			// 
			// cboHaimochi
			// 
			this.cboHaimochi.LeaveCheck = true;
			this.cboHaimochi.Location = new System.Drawing.Point(520, 116);
			this.cboHaimochi.Name = "cboHaimochi";
			this.cboHaimochi.Size = new System.Drawing.Size(276, 24);
			this.cboHaimochi.SQL = null;
			this.cboHaimochi.TabIndex = 9;
			// 
			// cboHoimochi
			// 
			this.cboHoimochi.LeaveCheck = true;
			this.cboHoimochi.Location = new System.Drawing.Point(120, 144);
			this.cboHoimochi.Name = "cboHoimochi";
			this.cboHoimochi.Size = new System.Drawing.Size(276, 24);
			this.cboHoimochi.SQL = null;
			this.cboHoimochi.TabIndex = 10;
			// 
			// cboShiraha
			// 
			this.cboShiraha.LeaveCheck = true;
			this.cboShiraha.Location = new System.Drawing.Point(520, 144);
			this.cboShiraha.Name = "cboShiraha";
			this.cboShiraha.Size = new System.Drawing.Size(276, 24);
			this.cboShiraha.SQL = null;
			this.cboShiraha.TabIndex = 11;
			// 
			// cboShimaha
			// 
			this.cboShimaha.LeaveCheck = true;
			this.cboShimaha.Location = new System.Drawing.Point(120, 172);
			this.cboShimaha.Name = "cboShimaha";
			this.cboShimaha.Size = new System.Drawing.Size(276, 24);
			this.cboShimaha.SQL = null;
			this.cboShimaha.TabIndex = 12;
			// 
			// cboKarabae
			// 
			this.cboKarabae.LeaveCheck = true;
			this.cboKarabae.Location = new System.Drawing.Point(120, 228);
			this.cboKarabae.Name = "cboKarabae";
			this.cboKarabae.Size = new System.Drawing.Size(276, 24);
			this.cboKarabae.SQL = null;
			this.cboKarabae.TabIndex = 16;
			// 
			// cboKangai
			// 
			this.cboKangai.LeaveCheck = true;
			this.cboKangai.Location = new System.Drawing.Point(520, 200);
			this.cboKangai.Name = "cboKangai";
			this.cboKangai.Size = new System.Drawing.Size(276, 24);
			this.cboKangai.SQL = null;
			this.cboKangai.TabIndex = 15;
			// 
			// cboGoma
			// 
			this.cboGoma.LeaveCheck = true;
			this.cboGoma.Location = new System.Drawing.Point(520, 172);
			this.cboGoma.Name = "cboGoma";
			this.cboGoma.Size = new System.Drawing.Size(276, 24);
			this.cboGoma.SQL = null;
			this.cboGoma.TabIndex = 13;
			// 
			// txtYobi10
			// 
			this.txtYobi10.Location = new System.Drawing.Point(520, 372);
			this.txtYobi10.MaxLength = 40;
			this.txtYobi10.Name = "txtYobi10";
			this.txtYobi10.Size = new System.Drawing.Size(116, 24);
			this.txtYobi10.TabIndex = 40;
			// 
			// cboTani10
			// 
			this.cboTani10.LeaveCheck = true;
			this.cboTani10.Location = new System.Drawing.Point(636, 372);
			this.cboTani10.Name = "cboTani10";
			this.cboTani10.Size = new System.Drawing.Size(160, 24);
			this.cboTani10.SQL = null;
			this.cboTani10.TabIndex = 41;
			// 
			// txtYobi8
			// 
			this.txtYobi8.Location = new System.Drawing.Point(520, 344);
			this.txtYobi8.MaxLength = 40;
			this.txtYobi8.Name = "txtYobi8";
			this.txtYobi8.Size = new System.Drawing.Size(116, 24);
			this.txtYobi8.TabIndex = 36;
			// 
			// cboTani8
			// 
			this.cboTani8.LeaveCheck = true;
			this.cboTani8.Location = new System.Drawing.Point(636, 344);
			this.cboTani8.Name = "cboTani8";
			this.cboTani8.Size = new System.Drawing.Size(160, 24);
			this.cboTani8.SQL = null;
			this.cboTani8.TabIndex = 37;
			// 
			// txtYobi6
			// 
			this.txtYobi6.Location = new System.Drawing.Point(520, 316);
			this.txtYobi6.MaxLength = 40;
			this.txtYobi6.Name = "txtYobi6";
			this.txtYobi6.Size = new System.Drawing.Size(116, 24);
			this.txtYobi6.TabIndex = 31;
			// 
			// cboTani6
			// 
			this.cboTani6.LeaveCheck = true;
			this.cboTani6.Location = new System.Drawing.Point(636, 316);
			this.cboTani6.Name = "cboTani6";
			this.cboTani6.Size = new System.Drawing.Size(160, 24);
			this.cboTani6.SQL = null;
			this.cboTani6.TabIndex = 32;
			// 
			// txtYobi4
			// 
			this.txtYobi4.Location = new System.Drawing.Point(520, 288);
			this.txtYobi4.MaxLength = 40;
			this.txtYobi4.Name = "txtYobi4";
			this.txtYobi4.Size = new System.Drawing.Size(116, 24);
			this.txtYobi4.TabIndex = 27;
			// 
			// cboTani4
			// 
			this.cboTani4.LeaveCheck = true;
			this.cboTani4.Location = new System.Drawing.Point(636, 288);
			this.cboTani4.Name = "cboTani4";
			this.cboTani4.Size = new System.Drawing.Size(160, 24);
			this.cboTani4.SQL = null;
			this.cboTani4.TabIndex = 28;
			// 
			// txtYobi2
			// 
			this.txtYobi2.Location = new System.Drawing.Point(520, 260);
			this.txtYobi2.MaxLength = 40;
			this.txtYobi2.Name = "txtYobi2";
			this.txtYobi2.Size = new System.Drawing.Size(116, 24);
			this.txtYobi2.TabIndex = 23;
			// 
			// cboTani2
			// 
			this.cboTani2.LeaveCheck = true;
			this.cboTani2.Location = new System.Drawing.Point(636, 260);
			this.cboTani2.Name = "cboTani2";
			this.cboTani2.Size = new System.Drawing.Size(160, 24);
			this.cboTani2.SQL = null;
			this.cboTani2.TabIndex = 24;
			// 
			// txtYobi9
			// 
			this.txtYobi9.Location = new System.Drawing.Point(120, 372);
			this.txtYobi9.MaxLength = 40;
			this.txtYobi9.Name = "txtYobi9";
			this.txtYobi9.Size = new System.Drawing.Size(116, 24);
			this.txtYobi9.TabIndex = 38;
			// 
			// cboTani9
			// 
			this.cboTani9.LeaveCheck = true;
			this.cboTani9.Location = new System.Drawing.Point(236, 372);
			this.cboTani9.Name = "cboTani9";
			this.cboTani9.Size = new System.Drawing.Size(160, 24);
			this.cboTani9.SQL = null;
			this.cboTani9.TabIndex = 39;
			// 
			// txtYobi7
			// 
			this.txtYobi7.Location = new System.Drawing.Point(120, 344);
			this.txtYobi7.MaxLength = 40;
			this.txtYobi7.Name = "txtYobi7";
			this.txtYobi7.Size = new System.Drawing.Size(116, 24);
			this.txtYobi7.TabIndex = 33;
			// 
			// cboTani7
			// 
			this.cboTani7.LeaveCheck = true;
			this.cboTani7.Location = new System.Drawing.Point(236, 344);
			this.cboTani7.Name = "cboTani7";
			this.cboTani7.Size = new System.Drawing.Size(160, 24);
			this.cboTani7.SQL = null;
			this.cboTani7.TabIndex = 34;
			// 
			// txtYobi5
			// 
			this.txtYobi5.Location = new System.Drawing.Point(120, 316);
			this.txtYobi5.MaxLength = 40;
			this.txtYobi5.Name = "txtYobi5";
			this.txtYobi5.Size = new System.Drawing.Size(116, 24);
			this.txtYobi5.TabIndex = 29;
			// 
			// cboTani5
			// 
			this.cboTani5.LeaveCheck = true;
			this.cboTani5.Location = new System.Drawing.Point(236, 316);
			this.cboTani5.Name = "cboTani5";
			this.cboTani5.Size = new System.Drawing.Size(160, 24);
			this.cboTani5.SQL = null;
			this.cboTani5.TabIndex = 30;
			// 
			// txtYobi3
			// 
			this.txtYobi3.Location = new System.Drawing.Point(120, 288);
			this.txtYobi3.MaxLength = 40;
			this.txtYobi3.Name = "txtYobi3";
			this.txtYobi3.Size = new System.Drawing.Size(116, 24);
			this.txtYobi3.TabIndex = 25;
			// 
			// cboTani3
			// 
			this.cboTani3.LeaveCheck = true;
			this.cboTani3.Location = new System.Drawing.Point(236, 288);
			this.cboTani3.Name = "cboTani3";
			this.cboTani3.Size = new System.Drawing.Size(160, 24);
			this.cboTani3.SQL = null;
			this.cboTani3.TabIndex = 26;
			// 
			// txtYobi1
			// 
			this.txtYobi1.Location = new System.Drawing.Point(120, 260);
			this.txtYobi1.MaxLength = 40;
			this.txtYobi1.Name = "txtYobi1";
			this.txtYobi1.Size = new System.Drawing.Size(116, 24);
			this.txtYobi1.TabIndex = 21;
			// 
			// cboTani1
			// 
			this.cboTani1.LeaveCheck = true;
			this.cboTani1.Location = new System.Drawing.Point(236, 260);
			this.cboTani1.Name = "cboTani1";
			this.cboTani1.Size = new System.Drawing.Size(160, 24);
			this.cboTani1.SQL = null;
			this.cboTani1.TabIndex = 22;
			// 
			// label45
			// 
			this.label45.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label45.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label45.ForeColor = System.Drawing.Color.Yellow;
			this.label45.Location = new System.Drawing.Point(404, 372);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(112, 24);
			this.label45.TabIndex = 71;
			this.label45.Text = "予備項目10";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label44
			// 
			this.label44.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label44.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label44.ForeColor = System.Drawing.Color.Yellow;
			this.label44.Location = new System.Drawing.Point(4, 372);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(112, 24);
			this.label44.TabIndex = 66;
			this.label44.Text = "予備項目９";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label43
			// 
			this.label43.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label43.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label43.ForeColor = System.Drawing.Color.Yellow;
			this.label43.Location = new System.Drawing.Point(404, 344);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(112, 24);
			this.label43.TabIndex = 70;
			this.label43.Text = "予備項目８";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label42
			// 
			this.label42.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label42.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label42.ForeColor = System.Drawing.Color.Yellow;
			this.label42.Location = new System.Drawing.Point(4, 344);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(112, 24);
			this.label42.TabIndex = 65;
			this.label42.Text = "予備項目７";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label41
			// 
			this.label41.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label41.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label41.ForeColor = System.Drawing.Color.Yellow;
			this.label41.Location = new System.Drawing.Point(404, 316);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(112, 24);
			this.label41.TabIndex = 69;
			this.label41.Text = "予備項目６";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label40
			// 
			this.label40.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label40.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label40.ForeColor = System.Drawing.Color.Yellow;
			this.label40.Location = new System.Drawing.Point(4, 316);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(112, 24);
			this.label40.TabIndex = 64;
			this.label40.Text = "予備項目５";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label39
			// 
			this.label39.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label39.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label39.ForeColor = System.Drawing.Color.Yellow;
			this.label39.Location = new System.Drawing.Point(404, 288);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(112, 24);
			this.label39.TabIndex = 68;
			this.label39.Text = "予備項目４";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label38
			// 
			this.label38.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label38.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label38.ForeColor = System.Drawing.Color.Yellow;
			this.label38.Location = new System.Drawing.Point(4, 288);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(112, 24);
			this.label38.TabIndex = 63;
			this.label38.Text = "予備項目３";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label37
			// 
			this.label37.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label37.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label37.ForeColor = System.Drawing.Color.Yellow;
			this.label37.Location = new System.Drawing.Point(404, 260);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(112, 24);
			this.label37.TabIndex = 67;
			this.label37.Text = "予備項目２";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label36
			// 
			this.label36.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label36.ForeColor = System.Drawing.Color.Yellow;
			this.label36.Location = new System.Drawing.Point(4, 260);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(112, 24);
			this.label36.TabIndex = 62;
			this.label36.Text = "予備項目１";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btUpdate
			// 
			this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btUpdate.Location = new System.Drawing.Point(620, 400);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(84, 28);
			this.btUpdate.TabIndex = 42;
			this.btUpdate.Text = "登　録(&A)";
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// cboSyuryo
			// 
			this.cboSyuryo.LeaveCheck = true;
			this.cboSyuryo.Location = new System.Drawing.Point(520, 60);
			this.cboSyuryo.Name = "cboSyuryo";
			this.cboSyuryo.Size = new System.Drawing.Size(276, 24);
			this.cboSyuryo.SQL = null;
			this.cboSyuryo.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(404, 60);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 24);
			this.label4.TabIndex = 55;
			this.label4.Text = "玄米収量";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboZenjyu
			// 
			this.cboZenjyu.LeaveCheck = true;
			this.cboZenjyu.Location = new System.Drawing.Point(120, 60);
			this.cboZenjyu.Name = "cboZenjyu";
			this.cboZenjyu.Size = new System.Drawing.Size(276, 24);
			this.cboZenjyu.SQL = null;
			this.cboZenjyu.TabIndex = 4;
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
			this.label5.Text = "全　　重";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboSenryujyu
			// 
			this.cboSenryujyu.LeaveCheck = true;
			this.cboSenryujyu.Location = new System.Drawing.Point(120, 88);
			this.cboSenryujyu.Name = "cboSenryujyu";
			this.cboSenryujyu.Size = new System.Drawing.Size(276, 24);
			this.cboSenryujyu.SQL = null;
			this.cboSenryujyu.TabIndex = 6;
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
			this.label7.TabIndex = 45;
			this.label7.Text = "玄米千粒重";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboHinshitsu
			// 
			this.cboHinshitsu.LeaveCheck = true;
			this.cboHinshitsu.Location = new System.Drawing.Point(520, 88);
			this.cboHinshitsu.Name = "cboHinshitsu";
			this.cboHinshitsu.Size = new System.Drawing.Size(276, 24);
			this.cboHinshitsu.SQL = null;
			this.cboHinshitsu.TabIndex = 7;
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
			this.label8.TabIndex = 56;
			this.label8.Text = "品　　質";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboReigai
			// 
			this.cboReigai.LeaveCheck = true;
			this.cboReigai.Location = new System.Drawing.Point(120, 200);
			this.cboReigai.Name = "cboReigai";
			this.cboReigai.Size = new System.Drawing.Size(276, 24);
			this.cboReigai.SQL = null;
			this.cboReigai.TabIndex = 14;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label9.ForeColor = System.Drawing.Color.Yellow;
			this.label9.Location = new System.Drawing.Point(4, 200);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 24);
			this.label9.TabIndex = 49;
			this.label9.Text = "冷害程度";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btReSet
			// 
			this.btReSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btReSet.Location = new System.Drawing.Point(528, 400);
			this.btReSet.Name = "btReSet";
			this.btReSet.Size = new System.Drawing.Size(84, 28);
			this.btReSet.TabIndex = 168;
			this.btReSet.TabStop = false;
			this.btReSet.Text = "ﾘｾｯﾄ(&R)";
			this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
			// 
			// frmSyouketsuTani
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(802, 432);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btReSet,
																		  this.cboReigai,
																		  this.label9,
																		  this.cboHinshitsu,
																		  this.label8,
																		  this.cboSenryujyu,
																		  this.label7,
																		  this.cboSyuryo,
																		  this.label4,
																		  this.cboZenjyu,
																		  this.label5,
																		  this.btUpdate,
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
																		  this.cboGoma,
																		  this.cboKangai,
																		  this.cboKarabae,
																		  this.cboShimaha,
																		  this.cboShiraha,
																		  this.cboHoimochi,
																		  this.cboHaimochi,
																		  this.cboToufuku,
																		  this.cboHocyo,
																		  this.cboHosu,
																		  this.cboKancyo,
																		  this.label1,
																		  this.label2,
																		  this.label3,
																		  this.label17,
																		  this.label16,
																		  this.label15,
																		  this.label13,
																		  this.label12,
																		  this.label11,
																		  this.label10,
																		  this.label6,
																		  this.btClose});
			this.Name = "frmSyouketsuTani";
			this.Text = "奨決 単位設定";
			this.Load += new System.EventHandler(this.frmSyouketsu_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region frmSyouketsu_Load
		/////////////////////////////////////
		// frmSyouketsu_Load
		/////////////////////////////////////
		private void frmSyouketsu_Load(object sender, System.EventArgs e)
		{
			// 記載禁止の場合は[登録]ボタンを使用不可とする
			switch(this.ineConfig.kanriCode)
			{
				// Codes "0" and "1" leave the update button enabled. Any other value, including a
				// null kanriCode, falls to default and disables it, so the screen can be viewed
				// but not saved.
				case "0":
				case "1":
					break;

				default:
					this.btUpdate.Enabled	= false;
					break;
			}

			// SQL文セット
			this.SQL  = "SELECT ineCode,      kancyou,         hocyou,          hosu,         zenjyu,";
			// This first query reads the row keyed by the fixed codes '00000000' and '00' rather
			// than the current ineCode. Its values are passed to setItemKbn below.
			this.SQL += "       genmaiSyuryo, genmaiSenryujyu, genmaiHinshitsu, toufukuteido, haimochi,";
			this.SQL += "       hoimochi,     shirahagare,     shimahagare,     gomahagare,   taireisei,";
			this.SQL += "       taikansei,    karabae,";
			this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			this.SQL += "  FROM syouketsuTani";
			this.SQL += " WHERE ineCode  = '00000000'";
			this.SQL += "   AND hyoGroup = '00'";
			this.SQL += "   AND del_flag = false";

			// SQL文実行
			this.sqlRet = this.oraCn.Select(this.SQL);
			// The reader is captured once here. The second query later reads through oraCn.DR
			// directly.
			OdbcDataReader dr = this.oraCn.DR;

			// 検索結果チェック
			if(this.sqlRet == false || dr.HasRows == false)
			{
				// If this fixed row is missing or the select fails, the method returns before the
				// second query, so no saved settings are shown either.
				return;
			}

			// Every matching row is applied in turn. With more than one row, the last row's values
			// are the ones left in place.
			while(dr.Read())
			{
				// Each call gets the connection, an ineKubun category and the column value. Combos
				// sharing a category differ only in the column they read.
				this.cboKancyo.setItemKbn(  this.oraCn, ineKubun.nagasaCode,   dr["kancyou"].ToString());
				this.cboHocyo.setItemKbn(   this.oraCn, ineKubun.nagasaCode,   dr["hocyou"].ToString());
				this.cboHosu.setItemKbn(    this.oraCn, ineKubun.taniEtcCode,  dr["hosu"].ToString());

				this.cboZenjyu.setItemKbn(     this.oraCn, ineKubun.omosaCode,  dr["zenjyu"].ToString());
				this.cboSyuryo.setItemKbn(     this.oraCn, ineKubun.omosaCode,  dr["genmaiSyuryo"].ToString());
				this.cboSenryujyu.setItemKbn(  this.oraCn, ineKubun.omosaCode,  dr["genmaiSenryujyu"].ToString());

				this.cboHinshitsu.setItemKbn(  this.oraCn, ineKubun.tokuseiCode,  dr["genmaiHinshitsu"].ToString());
				this.cboToufuku.setItemKbn(    this.oraCn, ineKubun.tokuseiCode,  dr["toufukuteido"].ToString());
				this.cboHaimochi.setItemKbn(   this.oraCn, ineKubun.tokuseiCode,  dr["haimochi"].ToString());
				this.cboHoimochi.setItemKbn(   this.oraCn, ineKubun.tokuseiCode,  dr["hoimochi"].ToString());
				this.cboShiraha.setItemKbn(    this.oraCn, ineKubun.tokuseiCode,  dr["shirahagare"].ToString());
				this.cboShimaha.setItemKbn(    this.oraCn, ineKubun.tokuseiCode,  dr["shimahagare"].ToString());
				this.cboGoma.setItemKbn(       this.oraCn, ineKubun.tokuseiCode,  dr["gomahagare"].ToString());
				this.cboReigai.setItemKbn(     this.oraCn, ineKubun.tokuseiCode,  dr["taireisei"].ToString());
				this.cboKangai.setItemKbn(     this.oraCn, ineKubun.tokuseiCode,  dr["taikansei"].ToString());
				this.cboKarabae.setItemKbn(    this.oraCn, ineKubun.tokuseiCode,  dr["karabae"].ToString());

				// The spare unit combos are set up here but get no name text. The txtYobi boxes
				// are filled only from the second query.
				this.cboTani1.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi01"].ToString());
				this.cboTani2.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi02"].ToString());
				this.cboTani3.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi03"].ToString());
				this.cboTani4.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi04"].ToString());
				this.cboTani5.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi05"].ToString());
				this.cboTani6.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi06"].ToString());
				this.cboTani7.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi07"].ToString());
				this.cboTani8.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi08"].ToString());
				this.cboTani9.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi09"].ToString());
				this.cboTani10.setItemKbn(   this.oraCn, ineKubun.keishikiCode,  dr["yobi10"].ToString());
			}


			// SQL文セット
			this.SQL  = "SELECT ineCode,      kancyou,         hocyou,          hosu,         zenjyu,";
			this.SQL += "       genmaiSyuryo, genmaiSenryujyu, genmaiHinshitsu, toufukuteido, haimochi,";
			this.SQL += "       hoimochi,     shirahagare,     shimahagare,     gomahagare,   taireisei,";
			this.SQL += "       taikansei,    karabae,";
			this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			this.SQL += "  FROM syouketsuTani";
			// This second query selects the saved row for this ineCode and group, with both values
			// passed through sqlText.
			this.SQL += " WHERE ineCode  = '"+sqlText(this.ineConfig.ineCode)+"'";
			this.SQL += "   AND hyoGroup = '"+sqlText(this.hyoGrp)+"'";
			this.SQL += "   AND del_flag = false";

			// SQL文実行
			this.sqlRet = this.oraCn.Select(this.SQL);

			// 検索結果チェック
			if(this.sqlRet == false || this.oraCn.DR.HasRows == false)
			{
				// With no saved row, the combos keep what setItemKbn gave them and the spare names
				// stay empty.
				return;
			}
			
			while(this.oraCn.DR.Read())
			{
				// Stored codes are applied with setCode only after every combo has gone through
				// setItemKbn in the first loop.
				this.cboKancyo.setCode(   this.oraCn.DR["kancyou"].ToString());
				this.cboHocyo.setCode(    this.oraCn.DR["hocyou"].ToString());
				this.cboHosu.setCode(     this.oraCn.DR["hosu"].ToString());

				this.cboZenjyu.setCode(     this.oraCn.DR["zenjyu"].ToString());
				this.cboSyuryo.setCode(     this.oraCn.DR["genmaiSyuryo"].ToString());
				this.cboSenryujyu.setCode(  this.oraCn.DR["genmaiSenryujyu"].ToString());

				this.cboHinshitsu.setCode(  this.oraCn.DR["genmaiHinshitsu"].ToString());
				this.cboToufuku.setCode(    this.oraCn.DR["toufukuteido"].ToString());
				this.cboHaimochi.setCode(   this.oraCn.DR["haimochi"].ToString());
				this.cboHoimochi.setCode(   this.oraCn.DR["hoimochi"].ToString());
				this.cboShiraha.setCode(    this.oraCn.DR["shirahagare"].ToString());
				this.cboShimaha.setCode(    this.oraCn.DR["shimahagare"].ToString());
				this.cboGoma.setCode(       this.oraCn.DR["gomahagare"].ToString());
				this.cboReigai.setCode(     this.oraCn.DR["taireisei"].ToString());
				this.cboKangai.setCode(     this.oraCn.DR["taikansei"].ToString());
				this.cboKarabae.setCode(    this.oraCn.DR["karabae"].ToString());

				// Spare names go straight into the text boxes. An SQL NULL reads back as an empty
				// string through DBNull's ToString.
				this.txtYobi1.Text = this.oraCn.DR["yobimei01"].ToString();
				this.cboTani1.setCode(   this.oraCn.DR["yobi01"].ToString());

				this.txtYobi2.Text = this.oraCn.DR["yobimei02"].ToString();
				this.cboTani2.setCode(   this.oraCn.DR["yobi02"].ToString());

				this.txtYobi3.Text = this.oraCn.DR["yobimei03"].ToString();
				this.cboTani3.setCode(   this.oraCn.DR["yobi03"].ToString());

				this.txtYobi4.Text = this.oraCn.DR["yobimei04"].ToString();
				this.cboTani4.setCode(   this.oraCn.DR["yobi04"].ToString());

				this.txtYobi5.Text = this.oraCn.DR["yobimei05"].ToString();
				this.cboTani5.setCode(   this.oraCn.DR["yobi05"].ToString());

				this.txtYobi6.Text = this.oraCn.DR["yobimei06"].ToString();
				this.cboTani6.setCode(   this.oraCn.DR["yobi06"].ToString());

				this.txtYobi7.Text = this.oraCn.DR["yobimei07"].ToString();
				this.cboTani7.setCode(   this.oraCn.DR["yobi07"].ToString());

				this.txtYobi8.Text = this.oraCn.DR["yobimei08"].ToString();
				this.cboTani8.setCode(   this.oraCn.DR["yobi08"].ToString());

				this.txtYobi9.Text = this.oraCn.DR["yobimei09"].ToString();
				this.cboTani9.setCode(   this.oraCn.DR["yobi09"].ToString());

				this.txtYobi10.Text = this.oraCn.DR["yobimei10"].ToString();
				this.cboTani10.setCode(   this.oraCn.DR["yobi10"].ToString());
			}
		}
		#endregion

		#region btUpdate_Click
		/////////////////////////////////////
		// 登録ボタンイベント
		/////////////////////////////////////
		private void btUpdate_Click(object sender, System.EventArgs e)
		{
			// 入力チェック
			if(this.cboKancyo.Text.Equals(""))
			{
				// Checks run in screen order and stop at the first empty combo. That combo gets
				// focus, so each click shows at most one message.
				this.errMsg("稈長が設定されていません。項目を選択してください。", "未入力");
				this.cboKancyo.Focus();
				return;
			}

			if(this.cboHocyo.Text.Equals(""))
			{
				this.errMsg("穂長が設定されていません。項目を選択してください。", "未入力");
				this.cboHocyo.Focus();
				return;
			}

			if(this.cboHosu.Text.Equals(""))
			{
				this.errMsg("穂数が設定されていません。項目を選択してください。", "未入力");
				this.cboHosu.Focus();
				return;
			}

			if(this.cboZenjyu.Text.Equals(""))
			{
				this.errMsg("全重が設定されていません。項目を選択してください。", "未入力");
				this.cboZenjyu.Focus();
				return;
			}

			if(this.cboSyuryo.Text.Equals(""))
			{
				this.errMsg("玄米収量が設定されていません。項目を選択してください。", "未入力");
				this.cboSyuryo.Focus();
				return;
			}

			if(this.cboSenryujyu.Text.Equals(""))
			{
				this.errMsg("玄米千粒重が設定されていません。項目を選択してください。", "未入力");
				this.cboSenryujyu.Focus();
				return;
			}

			if(this.cboHinshitsu.Text.Equals(""))
			{
				this.errMsg("品質が設定されていません。項目を選択してください。", "未入力");
				this.cboHinshitsu.Focus();
				return;
			}

			if(this.cboToufuku.Text.Equals(""))
			{
				this.errMsg("倒伏程度が設定されていません。項目を選択してください。", "未入力");
				this.cboToufuku.Focus();
				return;
			}

			if(this.cboHaimochi.Text.Equals(""))
			{
				this.errMsg("葉いもち病程度が設定されていません。項目を選択してください。", "未入力");
				this.cboHaimochi.Focus();
				return;
			}

			if(this.cboHoimochi.Text.Equals(""))
			{
				this.errMsg("穂いもち病程度が設定されていません。項目を選択してください。", "未入力");
				this.cboHoimochi.Focus();
				return;
			}

			if(this.cboShiraha.Text.Equals(""))
			{
				this.errMsg("白葉枯病程度が設定されていません。項目を選択してください。", "未入力");
				this.cboShiraha.Focus();
				return;
			}

			if(this.cboShimaha.Text.Equals(""))
			{
				this.errMsg("縞葉枯病程度が設定されていません。項目を選択してください。", "未入力");
				this.cboShimaha.Focus();
				return;
			}

			if(this.cboGoma.Text.Equals(""))
			{
				this.errMsg("ごま葉枯病程度が設定されていません。項目を選択してください。", "未入力");
				this.cboGoma.Focus();
				return;
			}

			if(this.cboReigai.Text.Equals(""))
			{
				this.errMsg("冷害程度が設定されていません。項目を選択してください。", "未入力");
				this.cboReigai.Focus();
				return;
			}

			if(this.cboKangai.Text.Equals(""))
			{
				this.errMsg("干害程度が設定されていません。項目を選択してください。", "未入力");
				this.cboKangai.Focus();
				return;
			}

			if(this.cboKarabae.Text.Equals(""))
			{
				this.errMsg("カラバエ程度が設定されていません。項目を選択してください。", "未入力");
				this.cboKarabae.Focus();
				return;
			}

			// 削除SQL
			this.SQL  = "DELETE FROM syouketsuTani";
			// PgConnect.Execute(SQL, true) only marks the group's live row with del_flag. The insert
			// below then writes the single current row.
			this.SQL += " WHERE ineCode  = '"+sqlText(this.ineConfig.ineCode)+"'";
			// Keyed by the same ineCode and group as the INSERT below, so the pair replaces that
			// group's data.
			this.SQL += "   AND hyoGroup = '"+sqlText(this.hyoGrp)+"'";

			// SQL文実行
			this.sqlCount = this.oraCn.Execute(this.SQL, true);
			// A negative count stops before the insert. Zero is accepted, so a group with no
			// earlier row can still be saved.
			if(this.sqlCount < 0)
			{
				return;
			}

			// 登録SQL
			this.SQL =  "INSERT INTO syouketsuTani (";
			// The column list here must line up one for one with the VALUES list below. Shifting
			// one side moves every later value into the wrong column.
			this.SQL += "                ineCode,   hyoGroup,     kancyou,         hocyou,          hosu,";
			this.SQL += "                zenjyu,    genmaiSyuryo, genmaiSenryujyu, genmaiHinshitsu, toufukuteido,";
			this.SQL += "                haimochi,  hoimochi,     shirahagare,     shimahagare,     gomahagare,";
			this.SQL += "                taireisei, taikansei,    karabae,";
			this.SQL += "                yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "                yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "                yobimei09, yobi09, yobimei10, yobi10)";
			this.SQL += "            VALUES (";
			// The key values are escaped through sqlText, the same as in the load query, so the
			// inserted row matches what the next load selects.
			this.SQL += "                '"+sqlText(this.ineConfig.ineCode)+"',";
			this.SQL += "                '"+sqlText(this.hyoGrp)+"',";
			// Fixed combos contribute getCode(), the selected code, not their display text.
			this.SQL += "                '"+sqlText(this.cboKancyo.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboHocyo.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboHosu.getCode())+"',";

			this.SQL += "                '"+sqlText(this.cboZenjyu.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboSyuryo.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboSenryujyu.getCode())+"',";

			this.SQL += "                '"+sqlText(this.cboHinshitsu.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboToufuku.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboHaimochi.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboHoimochi.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboShiraha.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboShimaha.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboGoma.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboReigai.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboKangai.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboKarabae.getCode())+"',";

			// Spare names double their quotes inline with Replace rather than through sqlText.
			this.SQL += "                '"+this.txtYobi1.Text.Replace("'", "''")+"',";
			// Spare unit codes come from isCheck.getCode applied to the combo's text, not from the
			// combo's own getCode.
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani1.Text))+"',";
			this.SQL += "                '"+this.txtYobi2.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani2.Text))+"',";
			this.SQL += "                '"+this.txtYobi3.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani3.Text))+"',";
			this.SQL += "                '"+this.txtYobi4.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani4.Text))+"',";
			this.SQL += "                '"+this.txtYobi5.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani5.Text))+"',";
			this.SQL += "                '"+this.txtYobi6.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani6.Text))+"',";
			this.SQL += "                '"+this.txtYobi7.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani7.Text))+"',";
			this.SQL += "                '"+this.txtYobi8.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani8.Text))+"',";
			this.SQL += "                '"+this.txtYobi9.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani9.Text))+"',";
			this.SQL += "                '"+this.txtYobi10.Text.Replace("'", "''")+"',";
			this.SQL += "                '"+sqlText(isCheck.getCode(this.cboTani10.Text))+"')";

			// SQL文実行
			this.sqlCount = this.oraCn.Execute(this.SQL);
			// If the insert reports fewer than one row, the form stays open with the inputs
			// intact. Only a successful insert reaches Close.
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

			// Only No cancels, since the dialog offers just Yes and No.
			if(r == DialogResult.No)
			{
				return;
			}

			// SQL文セット
			this.SQL  = "SELECT ineCode,      kancyou,         hocyou,          hosu,         zenjyu,";
			// The same fixed-key row as in the first load query supplies the values used to refill
			// empty combos.
			this.SQL += "       genmaiSyuryo, genmaiSenryujyu, genmaiHinshitsu, toufukuteido, haimochi,";
			this.SQL += "       hoimochi,     shirahagare,     shimahagare,     gomahagare,   taireisei,";
			this.SQL += "       taikansei,    karabae,";
			this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			this.SQL += "  FROM syouketsuTani";
			this.SQL += " WHERE ineCode  = '00000000'";
			this.SQL += "   AND hyoGroup = '00'";
			this.SQL += "   AND del_flag = false";

			// SQL文実行
			this.sqlRet = this.oraCn.Select(this.SQL);

			// 検索結果チェック
			if(this.sqlRet == false || this.oraCn.DR.HasRows == false)
			{
				return;
			}
			
			// Only the first matching row is read, and its values serve every combo below.
			this.oraCn.DR.Read();

			// 空白の場合は初期表示データ設定
			if(this.cboKancyo.Text.Equals(""))
			{
				// Each combo is overwritten only while its text is empty, so selections already
				// made are kept. Spare names and spare unit combos are never touched by reset.
				this.cboKancyo.setCode(   this.oraCn.DR["kancyou"].ToString());
			}
			
			if(this.cboHocyo.Text.Equals(""))
			{
				this.cboHocyo.setCode(   this.oraCn.DR["hocyou"].ToString());
			}
			
			if(this.cboHosu.Text.Equals(""))
			{
				this.cboHosu.setCode(   this.oraCn.DR["hosu"].ToString());
			}
			
			if(this.cboZenjyu.Text.Equals(""))
			{
				this.cboZenjyu.setCode(   this.oraCn.DR["zenjyu"].ToString());
			}
			
			if(this.cboSyuryo.Text.Equals(""))
			{
				this.cboSyuryo.setCode(   this.oraCn.DR["genmaiSyuryo"].ToString());
			}
			
			if(this.cboSenryujyu.Text.Equals(""))
			{
				this.cboSenryujyu.setCode(   this.oraCn.DR["genmaiSenryujyu"].ToString());
			}
			
			if(this.cboHinshitsu.Text.Equals(""))
			{
				this.cboHinshitsu.setCode(   this.oraCn.DR["genmaiHinshitsu"].ToString());
			}
			
			if(this.cboToufuku.Text.Equals(""))
			{
				this.cboToufuku.setCode(   this.oraCn.DR["toufukuteido"].ToString());
			}
			
			if(this.cboHaimochi.Text.Equals(""))
			{
				this.cboHaimochi.setCode(   this.oraCn.DR["haimochi"].ToString());
			}
			
			if(this.cboHoimochi.Text.Equals(""))
			{
				this.cboHoimochi.setCode(   this.oraCn.DR["hoimochi"].ToString());
			}
			
			if(this.cboShiraha.Text.Equals(""))
			{
				this.cboShiraha.setCode(   this.oraCn.DR["shirahagare"].ToString());
			}
			
			if(this.cboShimaha.Text.Equals(""))
			{
				this.cboShimaha.setCode(   this.oraCn.DR["shimahagare"].ToString());
			}
			
			if(this.cboGoma.Text.Equals(""))
			{
				this.cboGoma.setCode(   this.oraCn.DR["gomahagare"].ToString());
			}
			
			if(this.cboReigai.Text.Equals(""))
			{
				this.cboReigai.setCode(   this.oraCn.DR["taireisei"].ToString());
			}
			
			if(this.cboKangai.Text.Equals(""))
			{
				this.cboKangai.setCode(   this.oraCn.DR["taikansei"].ToString());
			}
			
			if(this.cboKarabae.Text.Equals(""))
			{
				this.cboKarabae.setCode(   this.oraCn.DR["karabae"].ToString());
			}
		}
		#endregion
	}
}

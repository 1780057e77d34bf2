/*
 * Edits the single koteidoTani row of the current line, which is keyed by ineCode alone. It holds
 * the units for 稈長, 穂長 and 穂数 and ten named spare items with their units. Load sets up every combo
 * from the master row and then shows the line's saved choices. The update button requires the
 * three main units and then deletes and re-inserts the line's row; the reset button refills only
 * empty main combos. Reads go through DR for the literal master query and DR3 for the
 * parameterised one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;

namespace winIneDB
{
	/// <summary>
	/// 固定度単位設定：系統ごとに１行（表グループは無い）。稈長・穂長・穂数の単位と予備項目１０個の名称・単位。
	/// 初期値は ineCode '00000000' の行。
	/// </summary>
	public class frmKoteidoTani : usFrmBase
	{
		#region 画面項目
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		/// <summary>
		/// The three main combos are checked by btUpdate_Click and refilled by btReSet_Click. The
		/// ten cboTani combos pair with txtYobi1 to txtYobi10 and map to columns yobi01 to yobi10
		/// and yobimei01 to yobimei10.
		/// </summary>
		private usComboBox cboKancyo;
		private usComboBox cboHocyo;
		private usComboBox cboHosu;
		private usComboBox cboTani1;
		private usComboBox cboTani2;
		private usComboBox cboTani3;
		private usComboBox cboTani4;
		private usComboBox cboTani5;
		private usComboBox cboTani6;
		private usComboBox cboTani7;
		private usComboBox cboTani8;
		private usComboBox cboTani9;
		private usComboBox cboTani10;
		private usTextJpn txtYobi1;
		private usTextJpn txtYobi2;
		private usTextJpn txtYobi3;
		private usTextJpn txtYobi4;
		private usTextJpn txtYobi5;
		private usTextJpn txtYobi6;
		private usTextJpn txtYobi7;
		private usTextJpn txtYobi8;
		private usTextJpn txtYobi9;
		private usTextJpn txtYobi10;
		private System.Windows.Forms.Button btUpdate;
		private System.Windows.Forms.Button btReSet;
		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmKoteidoTani(PgConnect oraCn, ineConfigData ineConfig):base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// SQL文字列リテラル用に単一引用符を二重化します。
		/// </summary>
		private static String sqlText(String value)
		{
			// Example: a'b becomes a''b; null becomes "", so the literal written is ''.
			return (value == null) ? "" : value.Replace("'", "''");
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
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.cboKancyo = new usComboBox();
			this.cboHocyo = new usComboBox();
			this.cboHosu = new usComboBox();
			this.cboTani1 = new usComboBox();
			this.cboTani2 = new usComboBox();
			this.cboTani3 = new usComboBox();
			this.cboTani4 = new usComboBox();
			this.cboTani5 = new usComboBox();
			this.cboTani6 = new usComboBox();
			this.cboTani7 = new usComboBox();
			this.cboTani8 = new usComboBox();
			this.cboTani9 = new usComboBox();
			this.cboTani10 = new usComboBox();
			this.txtYobi1 = new usTextJpn();
			this.txtYobi2 = new usTextJpn();
			this.txtYobi3 = new usTextJpn();
			this.txtYobi4 = new usTextJpn();
			this.txtYobi5 = new usTextJpn();
			this.txtYobi6 = new usTextJpn();
			this.txtYobi7 = new usTextJpn();
			this.txtYobi8 = new usTextJpn();
			this.txtYobi9 = new usTextJpn();
			this.txtYobi10 = new usTextJpn();
			this.btUpdate = new System.Windows.Forms.Button();
			this.btReSet = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// btClose
			//
			this.btClose.Location = new System.Drawing.Point(712, 200);
			this.btClose.TabIndex = 25;
			this.btClose.Visible = true;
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
			this.label3.TabIndex = 27;
			this.label3.Text = "稈　　長";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.label2.TabIndex = 28;
			this.label2.Text = "穂　　長";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.label1.TabIndex = 29;
			this.label1.Text = "穂　　数";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label36
			//
			this.label36.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label36.ForeColor = System.Drawing.Color.Yellow;
			this.label36.Location = new System.Drawing.Point(4, 60);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(112, 24);
			this.label36.TabIndex = 30;
			this.label36.Text = "予備項目１";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label37
			//
			this.label37.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label37.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label37.ForeColor = System.Drawing.Color.Yellow;
			this.label37.Location = new System.Drawing.Point(404, 60);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(112, 24);
			this.label37.TabIndex = 31;
			this.label37.Text = "予備項目２";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label38
			//
			this.label38.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label38.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label38.ForeColor = System.Drawing.Color.Yellow;
			this.label38.Location = new System.Drawing.Point(4, 88);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(112, 24);
			this.label38.TabIndex = 32;
			this.label38.Text = "予備項目３";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label39
			//
			this.label39.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label39.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label39.ForeColor = System.Drawing.Color.Yellow;
			this.label39.Location = new System.Drawing.Point(404, 88);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(112, 24);
			this.label39.TabIndex = 33;
			this.label39.Text = "予備項目４";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label40
			//
			this.label40.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label40.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label40.ForeColor = System.Drawing.Color.Yellow;
			this.label40.Location = new System.Drawing.Point(4, 116);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(112, 24);
			this.label40.TabIndex = 34;
			this.label40.Text = "予備項目５";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label41
			//
			this.label41.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label41.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label41.ForeColor = System.Drawing.Color.Yellow;
			this.label41.Location = new System.Drawing.Point(404, 116);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(112, 24);
			this.label41.TabIndex = 35;
			this.label41.Text = "予備項目６";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label42
			//
			this.label42.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label42.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label42.ForeColor = System.Drawing.Color.Yellow;
			this.label42.Location = new System.Drawing.Point(4, 144);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(112, 24);
			this.label42.TabIndex = 36;
			this.label42.Text = "予備項目７";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label43
			//
			this.label43.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label43.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label43.ForeColor = System.Drawing.Color.Yellow;
			this.label43.Location = new System.Drawing.Point(404, 144);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(112, 24);
			this.label43.TabIndex = 37;
			this.label43.Text = "予備項目８";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label44
			//
			this.label44.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label44.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label44.ForeColor = System.Drawing.Color.Yellow;
			this.label44.Location = new System.Drawing.Point(4, 172);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(112, 24);
			this.label44.TabIndex = 38;
			this.label44.Text = "予備項目９";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label45
			//
			this.label45.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label45.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label45.ForeColor = System.Drawing.Color.Yellow;
			this.label45.Location = new System.Drawing.Point(404, 172);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(112, 24);
			this.label45.TabIndex = 39;
			this.label45.Text = "予備項目10";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			// cboTani1
			//
			this.cboTani1.LeaveCheck = true;
			this.cboTani1.Location = new System.Drawing.Point(236, 60);
			this.cboTani1.Name = "cboTani1";
			this.cboTani1.Size = new System.Drawing.Size(160, 24);
			this.cboTani1.SQL = null;
			this.cboTani1.TabIndex = 5;
			//
			// cboTani2
			//
			this.cboTani2.LeaveCheck = true;
			this.cboTani2.Location = new System.Drawing.Point(636, 60);
			this.cboTani2.Name = "cboTani2";
			this.cboTani2.Size = new System.Drawing.Size(160, 24);
			this.cboTani2.SQL = null;
			this.cboTani2.TabIndex = 7;
			//
			// cboTani3
			//
			this.cboTani3.LeaveCheck = true;
			this.cboTani3.Location = new System.Drawing.Point(236, 88);
			this.cboTani3.Name = "cboTani3";
			this.cboTani3.Size = new System.Drawing.Size(160, 24);
			this.cboTani3.SQL = null;
			this.cboTani3.TabIndex = 9;
			//
			// cboTani4
			//
			this.cboTani4.LeaveCheck = true;
			this.cboTani4.Location = new System.Drawing.Point(636, 88);
			this.cboTani4.Name = "cboTani4";
			this.cboTani4.Size = new System.Drawing.Size(160, 24);
			this.cboTani4.SQL = null;
			this.cboTani4.TabIndex = 11;
			//
			// cboTani5
			//
			this.cboTani5.LeaveCheck = true;
			this.cboTani5.Location = new System.Drawing.Point(236, 116);
			this.cboTani5.Name = "cboTani5";
			this.cboTani5.Size = new System.Drawing.Size(160, 24);
			this.cboTani5.SQL = null;
			this.cboTani5.TabIndex = 13;
			//
			// cboTani6
			//
			this.cboTani6.LeaveCheck = true;
			this.cboTani6.Location = new System.Drawing.Point(636, 116);
			this.cboTani6.Name = "cboTani6";
			this.cboTani6.Size = new System.Drawing.Size(160, 24);
			this.cboTani6.SQL = null;
			this.cboTani6.TabIndex = 15;
			//
			// cboTani7
			//
			this.cboTani7.LeaveCheck = true;
			this.cboTani7.Location = new System.Drawing.Point(236, 144);
			this.cboTani7.Name = "cboTani7";
			this.cboTani7.Size = new System.Drawing.Size(160, 24);
			this.cboTani7.SQL = null;
			this.cboTani7.TabIndex = 17;
			//
			// cboTani8
			//
			this.cboTani8.LeaveCheck = true;
			this.cboTani8.Location = new System.Drawing.Point(636, 144);
			this.cboTani8.Name = "cboTani8";
			this.cboTani8.Size = new System.Drawing.Size(160, 24);
			this.cboTani8.SQL = null;
			this.cboTani8.TabIndex = 19;
			//
			// cboTani9
			//
			this.cboTani9.LeaveCheck = true;
			this.cboTani9.Location = new System.Drawing.Point(236, 172);
			this.cboTani9.Name = "cboTani9";
			this.cboTani9.Size = new System.Drawing.Size(160, 24);
			this.cboTani9.SQL = null;
			this.cboTani9.TabIndex = 21;
			//
			// cboTani10
			//
			this.cboTani10.LeaveCheck = true;
			this.cboTani10.Location = new System.Drawing.Point(636, 172);
			this.cboTani10.Name = "cboTani10";
			this.cboTani10.Size = new System.Drawing.Size(160, 24);
			this.cboTani10.SQL = null;
			this.cboTani10.TabIndex = 23;
			//
			// txtYobi1
			//
			this.txtYobi1.Location = new System.Drawing.Point(120, 60);
			this.txtYobi1.MaxLength = 40;
			this.txtYobi1.Name = "txtYobi1";
			this.txtYobi1.Size = new System.Drawing.Size(116, 24);
			this.txtYobi1.TabIndex = 4;
			//
			// txtYobi2
			//
			this.txtYobi2.Location = new System.Drawing.Point(520, 60);
			this.txtYobi2.MaxLength = 40;
			this.txtYobi2.Name = "txtYobi2";
			this.txtYobi2.Size = new System.Drawing.Size(116, 24);
			this.txtYobi2.TabIndex = 6;
			//
			// txtYobi3
			//
			this.txtYobi3.Location = new System.Drawing.Point(120, 88);
			this.txtYobi3.MaxLength = 40;
			this.txtYobi3.Name = "txtYobi3";
			this.txtYobi3.Size = new System.Drawing.Size(116, 24);
			this.txtYobi3.TabIndex = 8;
			//
			// txtYobi4
			//
			this.txtYobi4.Location = new System.Drawing.Point(520, 88);
			this.txtYobi4.MaxLength = 40;
			this.txtYobi4.Name = "txtYobi4";
			this.txtYobi4.Size = new System.Drawing.Size(116, 24);
			this.txtYobi4.TabIndex = 10;
			//
			// txtYobi5
			//
			this.txtYobi5.Location = new System.Drawing.Point(120, 116);
			this.txtYobi5.MaxLength = 40;
			this.txtYobi5.Name = "txtYobi5";
			this.txtYobi5.Size = new System.Drawing.Size(116, 24);
			this.txtYobi5.TabIndex = 12;
			//
			// txtYobi6
			//
			this.txtYobi6.Location = new System.Drawing.Point(520, 116);
			this.txtYobi6.MaxLength = 40;
			this.txtYobi6.Name = "txtYobi6";
			this.txtYobi6.Size = new System.Drawing.Size(116, 24);
			this.txtYobi6.TabIndex = 14;
			//
			// txtYobi7
			//
			this.txtYobi7.Location = new System.Drawing.Point(120, 144);
			this.txtYobi7.MaxLength = 40;
			this.txtYobi7.Name = "txtYobi7";
			this.txtYobi7.Size = new System.Drawing.Size(116, 24);
			this.txtYobi7.TabIndex = 16;
			//
			// txtYobi8
			//
			this.txtYobi8.Location = new System.Drawing.Point(520, 144);
			this.txtYobi8.MaxLength = 40;
			this.txtYobi8.Name = "txtYobi8";
			this.txtYobi8.Size = new System.Drawing.Size(116, 24);
			this.txtYobi8.TabIndex = 18;
			//
			// txtYobi9
			//
			this.txtYobi9.Location = new System.Drawing.Point(120, 172);
			this.txtYobi9.MaxLength = 40;
			this.txtYobi9.Name = "txtYobi9";
			this.txtYobi9.Size = new System.Drawing.Size(116, 24);
			this.txtYobi9.TabIndex = 20;
			//
			// txtYobi10
			//
			this.txtYobi10.Location = new System.Drawing.Point(520, 172);
			this.txtYobi10.MaxLength = 40;
			this.txtYobi10.Name = "txtYobi10";
			this.txtYobi10.Size = new System.Drawing.Size(116, 24);
			this.txtYobi10.TabIndex = 22;
			//
			// btUpdate
			//
			this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btUpdate.Location = new System.Drawing.Point(620, 200);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(84, 28);
			this.btUpdate.TabIndex = 24;
			this.btUpdate.Text = "登　録(&A)";
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			//
			// btReSet
			//
			this.btReSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btReSet.Location = new System.Drawing.Point(528, 200);
			this.btReSet.Name = "btReSet";
			this.btReSet.Size = new System.Drawing.Size(84, 28);
			this.btReSet.TabIndex = 40;
			this.btReSet.TabStop = false;
			this.btReSet.Text = "ﾘｾｯﾄ(&R)";
			this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
			//
			// frmKoteidoTani
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(802, 232);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btReSet,
																		  this.btUpdate,
													  this.cboKancyo,
													  this.cboHocyo,
													  this.cboHosu,
													  this.cboTani1,
													  this.cboTani2,
													  this.cboTani3,
													  this.cboTani4,
													  this.cboTani5,
													  this.cboTani6,
													  this.cboTani7,
													  this.cboTani8,
													  this.cboTani9,
													  this.cboTani10,
													  this.txtYobi1,
													  this.txtYobi2,
													  this.txtYobi3,
													  this.txtYobi4,
													  this.txtYobi5,
													  this.txtYobi6,
													  this.txtYobi7,
													  this.txtYobi8,
													  this.txtYobi9,
													  this.txtYobi10,
													  this.label3,
													  this.label2,
													  this.label1,
													  this.label36,
													  this.label37,
													  this.label38,
													  this.label39,
													  this.label40,
													  this.label41,
													  this.label42,
													  this.label43,
													  this.label44,
													  this.label45,
																		  this.btClose});
			this.Name = "frmKoteidoTani";
			this.Text = "固定度 単位設定";
			this.Load += new System.EventHandler(this.frmKoteidoTani_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region frmKoteidoTani_Load
		/////////////////////////////////////
		// frmKoteidoTani_Load
		/////////////////////////////////////
		private void frmKoteidoTani_Load(object sender, System.EventArgs e)
		{
			// 記載禁止の場合は[登録]ボタンを使用不可とする
			switch(this.ineConfig.kanriCode)
			{
				// Codes other than "0" and "1" disable only btUpdate; Load goes on, and the reset
				// button stays usable.
				case "0":
				case "1":
					break;

				default:
					this.btUpdate.Enabled	= false;
					break;
			}

			// 初期値（ineCode '00000000'）で一覧を作る
			this.SQL  = "SELECT ineCode, kancyou, hocyou, hosu,";
			this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			this.SQL += "  FROM koteidoTani";
			this.SQL += " WHERE ineCode  = '00000000'";
			this.SQL += "   AND del_flag = false";

			// SQL文実行
			this.sqlRet = this.oraCn.Select(this.SQL);
			// dr is fetched before sqlRet is checked; the || below reads dr.HasRows only when the
			// select succeeded.
			OdbcDataReader dr = this.oraCn.DR;

			// 検索結果チェック
			if(this.sqlRet == false || dr.HasRows == false)
			{
				// Without a master row, Load also skips the line's own row, so saved settings are
				// not shown.
				return;
			}

			// kancyou and hocyou use nagasaCode, hosu uses taniEtcCode and the spare units use
			// keishikiCode. If several master rows match, the last one read wins, and the master's
			// spare names are never copied.
			while(dr.Read())
			{
				this.cboKancyo.setItemKbn(  this.oraCn, ineKubun.nagasaCode,   dr["kancyou"].ToString());
				this.cboHocyo.setItemKbn(   this.oraCn, ineKubun.nagasaCode,   dr["hocyou"].ToString());
				this.cboHosu.setItemKbn(    this.oraCn, ineKubun.taniEtcCode,  dr["hosu"].ToString());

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

			// 系統の設定があればそれを表示する
			this.SQL  = "SELECT ineCode, kancyou, hocyou, hosu,";
			this.SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			this.SQL += "  FROM koteidoTani";
			this.SQL += " WHERE ineCode  = ?";
			this.SQL += "   AND del_flag = false";

			// SQL文実行
			this.sqlRet = this.oraCn.Select3(this.SQL, new PgParameter("ineCode", OdbcType.VarChar, this.ineConfig.ineCode, ParameterDirection.Input));

			// 検索結果チェック
			if(this.sqlRet == false || this.oraCn.DR3.HasRows == false)
			{
				// With no saved row, the master defaults stay on screen and the txtYobi boxes stay
				// empty.
				return;
			}

			// Unlike the master loop, this one also fills the spare item names, and it selects the
			// saved codes with setCode in the combos already set up by setItemKbn.
			while(this.oraCn.DR3.Read())
			{
				this.cboKancyo.setCode(   this.oraCn.DR3["kancyou"].ToString());
				this.cboHocyo.setCode(    this.oraCn.DR3["hocyou"].ToString());
				this.cboHosu.setCode(     this.oraCn.DR3["hosu"].ToString());

				this.txtYobi1.Text = this.oraCn.DR3["yobimei01"].ToString();
				this.cboTani1.setCode(   this.oraCn.DR3["yobi01"].ToString());
				this.txtYobi2.Text = this.oraCn.DR3["yobimei02"].ToString();
				this.cboTani2.setCode(   this.oraCn.DR3["yobi02"].ToString());
				this.txtYobi3.Text = this.oraCn.DR3["yobimei03"].ToString();
				this.cboTani3.setCode(   this.oraCn.DR3["yobi03"].ToString());
				this.txtYobi4.Text = this.oraCn.DR3["yobimei04"].ToString();
				this.cboTani4.setCode(   this.oraCn.DR3["yobi04"].ToString());
				this.txtYobi5.Text = this.oraCn.DR3["yobimei05"].ToString();
				this.cboTani5.setCode(   this.oraCn.DR3["yobi05"].ToString());
				this.txtYobi6.Text = this.oraCn.DR3["yobimei06"].ToString();
				this.cboTani6.setCode(   this.oraCn.DR3["yobi06"].ToString());
				this.txtYobi7.Text = this.oraCn.DR3["yobimei07"].ToString();
				this.cboTani7.setCode(   this.oraCn.DR3["yobi07"].ToString());
				this.txtYobi8.Text = this.oraCn.DR3["yobimei08"].ToString();
				this.cboTani8.setCode(   this.oraCn.DR3["yobi08"].ToString());
				this.txtYobi9.Text = this.oraCn.DR3["yobimei09"].ToString();
				this.cboTani9.setCode(   this.oraCn.DR3["yobi09"].ToString());
				this.txtYobi10.Text = this.oraCn.DR3["yobimei10"].ToString();
				this.cboTani10.setCode(   this.oraCn.DR3["yobi10"].ToString());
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
				// errMsg comes from the base form; focus moves to the empty combo and the save
				// stops before any SQL runs.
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

			// 削除SQL（系統の行を入れ替える）
			this.SQL  = "DELETE FROM koteidoTani";
			// Only ineCode keys the delete, so every koteidoTani row of this line is removed,
			// whatever its del_flag.
			this.SQL += " WHERE ineCode  = '"+sqlText(this.ineConfig.ineCode)+"'";

			// SQL文実行
			this.sqlCount = this.oraCn.Execute(this.SQL, true);
			// A negative count stops the save. On a line's first save, zero rows are deleted, 0 <
			// 0 is false, and the insert runs.
			if(this.sqlCount < 0)
			{
				return;
			}

			// 登録SQL
			this.SQL =  "INSERT INTO koteidoTani (";
			// The column list and the VALUES list must stay in step: ineCode, the three main
			// units, then ten yobimei/yobi pairs.
			this.SQL += "                ineCode,   kancyou,   hocyou,   hosu,";
			this.SQL += "                yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			this.SQL += "                yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			this.SQL += "                yobimei09, yobi09, yobimei10, yobi10)";
			this.SQL += "            VALUES (";
			this.SQL += "                '"+sqlText(this.ineConfig.ineCode)+"',";
			// The main units use the combo's getCode, while each spare unit below passes its
			// display text through isCheck.getCode. Spare names go in as typed, and an empty box
			// becomes ''.
			this.SQL += "                '"+sqlText(this.cboKancyo.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboHocyo.getCode())+"',";
			this.SQL += "                '"+sqlText(this.cboHosu.getCode())+"',";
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

			// SQL文実行
			this.sqlCount = this.oraCn.Execute(this.SQL);
			// A count below 1 keeps the form open with the screen as entered; only a successful
			// insert reaches Close.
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

			// Any answer but No goes on; with YesNo that means Yes.
			if(r == DialogResult.No)
			{
				return;
			}

			// SQL文セット
			this.SQL  = "SELECT ineCode, kancyou, hocyou, hosu";
			this.SQL += "  FROM koteidoTani";
			this.SQL += " WHERE ineCode  = '00000000'";
			this.SQL += "   AND del_flag = false";

			// SQL文実行
			this.sqlRet = this.oraCn.Select(this.SQL);

			// 検索結果チェック
			if(this.sqlRet == false || this.oraCn.DR.HasRows == false)
			{
				return;
			}

			// Only the first master row is read; the HasRows check above makes sure there is one.
			this.oraCn.DR.Read();

			// 空白の場合は初期表示データ設定
			if(this.cboKancyo.Text.Equals(""))
			{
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
		}
		#endregion
	}
}

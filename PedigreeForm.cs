/*
 * Shows a rice variety's pedigree chart and lets the user tune how it is drawn. All drawing
 * settings live in the usKeifuzu control pnlKeifuzu. On load the form reads font size, line
 * length, generation count and the duplicate option from the current user's registry key, pushes
 * them into that control, then sets loadFlg so later control changes redraw the chart. Colour
 * buttons and checkboxes call a setter on the control, redraw with keifuzuRefresh, then copy the
 * resulting colour onto the matching sample label. Closing writes the display settings back to the
 * same key; colours are written only by the close-button handler.
 */
namespace winIneDB
{
	/// <summary>
	/// PedigreeForm の概要の説明です。
	/// </summary>
	public class PedigreeForm : winIneDB.usFrmBase
	{
		private System.Windows.Forms.Button btImage;
		private System.Windows.Forms.CheckBox chkFont;
		private System.Windows.Forms.GroupBox grpLine;
		private System.Windows.Forms.RadioButton rbCyou;
		private System.Windows.Forms.RadioButton rbCyu;
		private System.Windows.Forms.RadioButton rbTan;
		private System.Windows.Forms.ComboBox cboSedai;
		private System.Windows.Forms.Label lblMessage1;
		private System.Windows.Forms.CheckBox chkCyoufuku;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btHaikei;
		private System.Windows.Forms.CheckBox chkSuito;
		private System.Windows.Forms.Label lblSuito;
		private System.Windows.Forms.CheckBox chkRikuto;
		private System.Windows.Forms.Label lblRikuto;
		private System.Windows.Forms.CheckBox chkMochi;
		private System.Windows.Forms.Label lblMochi;
		private System.Windows.Forms.CheckBox chkUruchi;
		private System.Windows.Forms.Label lblUrichi;
		private System.Windows.Forms.Label lblMoji;
		private System.Windows.Forms.Button btMoji;
		private System.Windows.Forms.Button btUruchi;
		private System.Windows.Forms.Button btMochi;
		private System.Windows.Forms.Button btRikuto;
		private System.Windows.Forms.Button btSuito;
		private System.Windows.Forms.Button btFlash1;
		private System.Windows.Forms.Label lblFlash1;
		private System.Windows.Forms.CheckBox chkFlash1;
		private System.Windows.Forms.CheckBox chkFlash2;
		private System.Windows.Forms.Label lblFlash2;
		private System.Windows.Forms.Button btFlash2;
		private System.Windows.Forms.CheckBox chkFlash3;
		private System.Windows.Forms.Label lblFlash3;
		private System.Windows.Forms.Button btFlash3;
		private System.Windows.Forms.Button btColorReset;
		private System.Windows.Forms.Panel pnlGazou;
		/// <summary>
		/// Drawing control that holds every chart setting; the form keeps no copy of colours or
		/// flags and reads them back through its getters.
		/// </summary>
		private usKeifuzu pnlKeifuzu;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Generation count, 1 to 10, matching cboSedai's items; the combo index is always this
		/// value minus one.
		/// </summary>
		private int l_kaisou;
		/// <summary>
		/// Stays false during Load so that setting chkFont, the radio buttons, chkCyoufuku and
		/// cboSedai there does not redraw before kaisou and ineCode are set; the colour checkbox
		/// handlers do not test it.
		/// </summary>
		private bool loadFlg = false;

		private string l_ineCode;
		/// <summary>
		/// Registry path under HKEY_CURRENT_USER read on load; PedigreeForm_Closing writes to the
		/// same path through its own literal, so both must change together.
		/// </summary>
		private string regKey = @"Software\winIneDB\keifuzu";

		/// <summary>
		/// Only stores the connection and the variety code; settings are loaded and the chart is
		/// built in PedigreeForm_Load.
		/// </summary>
		public PedigreeForm(PgConnect oraCn, string ineCode)
		{
			InitializeComponent();
			this.oraCn=oraCn;
			this.l_ineCode = ineCode;
			this.l_kaisou = 3;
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

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.btImage = new System.Windows.Forms.Button();
			this.chkFont = new System.Windows.Forms.CheckBox();
			this.grpLine = new System.Windows.Forms.GroupBox();
			this.rbTan = new System.Windows.Forms.RadioButton();
			this.rbCyu = new System.Windows.Forms.RadioButton();
			this.rbCyou = new System.Windows.Forms.RadioButton();
			this.lblMessage1 = new System.Windows.Forms.Label();
			this.cboSedai = new System.Windows.Forms.ComboBox();
			this.chkCyoufuku = new System.Windows.Forms.CheckBox();
			this.lblMoji = new System.Windows.Forms.Label();
			this.btHaikei = new System.Windows.Forms.Button();
			this.btMoji = new System.Windows.Forms.Button();
			this.btUruchi = new System.Windows.Forms.Button();
			this.btMochi = new System.Windows.Forms.Button();
			this.btRikuto = new System.Windows.Forms.Button();
			this.btSuito = new System.Windows.Forms.Button();
			this.chkSuito = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btFlash1 = new System.Windows.Forms.Button();
			this.lblFlash1 = new System.Windows.Forms.Label();
			this.chkFlash1 = new System.Windows.Forms.CheckBox();
			this.chkFlash2 = new System.Windows.Forms.CheckBox();
			this.lblFlash2 = new System.Windows.Forms.Label();
			this.btFlash2 = new System.Windows.Forms.Button();
			this.chkFlash3 = new System.Windows.Forms.CheckBox();
			this.lblFlash3 = new System.Windows.Forms.Label();
			this.btFlash3 = new System.Windows.Forms.Button();
			this.lblSuito = new System.Windows.Forms.Label();
			this.chkRikuto = new System.Windows.Forms.CheckBox();
			this.lblRikuto = new System.Windows.Forms.Label();
			this.chkMochi = new System.Windows.Forms.CheckBox();
			this.lblMochi = new System.Windows.Forms.Label();
			this.chkUruchi = new System.Windows.Forms.CheckBox();
			this.lblUrichi = new System.Windows.Forms.Label();
			this.btColorReset = new System.Windows.Forms.Button();
			this.pnlGazou = new System.Windows.Forms.Panel();
			this.pnlKeifuzu = new winIneDB.usKeifuzu();
			this.grpLine.SuspendLayout();
			this.pnlGazou.SuspendLayout();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(504, 420);
			this.btClose.TabIndex = 32;
			this.btClose.Visible = true;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btImage
			// 
			this.btImage.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btImage.Location = new System.Drawing.Point(376, 420);
			this.btImage.Name = "btImage";
			this.btImage.Size = new System.Drawing.Size(124, 28);
			this.btImage.TabIndex = 30;
			this.btImage.Text = "画像形式で保存(&S)";
			this.btImage.Click += new System.EventHandler(this.btImage_Click);
			// 
			// chkFont
			// 
			this.chkFont.Location = new System.Drawing.Point(4, 424);
			this.chkFont.Name = "chkFont";
			this.chkFont.Size = new System.Drawing.Size(152, 16);
			this.chkFont.TabIndex = 26;
			this.chkFont.Text = "フォントを小さくする小";
			this.chkFont.CheckedChanged += new System.EventHandler(this.chkFont_CheckedChanged);
			// 
			// grpLine
			// 
			this.grpLine.Controls.AddRange(new System.Windows.Forms.Control[] {
																																					this.rbTan,
																																					this.rbCyu,
																																					this.rbCyou});
			this.grpLine.Location = new System.Drawing.Point(160, 412);
			this.grpLine.Name = "grpLine";
			this.grpLine.Size = new System.Drawing.Size(112, 36);
			this.grpLine.TabIndex = 27;
			this.grpLine.TabStop = false;
			this.grpLine.Text = "線の長さ";
			// 
			// rbTan
			// 
			this.rbTan.Location = new System.Drawing.Point(76, 16);
			this.rbTan.Name = "rbTan";
			this.rbTan.Size = new System.Drawing.Size(34, 16);
			this.rbTan.TabIndex = 8;
			this.rbTan.Text = "短";
			this.rbTan.CheckedChanged += new System.EventHandler(this.rbTan_CheckedChanged);
			// 
			// rbCyu
			// 
			this.rbCyu.Location = new System.Drawing.Point(40, 16);
			this.rbCyu.Name = "rbCyu";
			this.rbCyu.Size = new System.Drawing.Size(34, 16);
			this.rbCyu.TabIndex = 7;
			this.rbCyu.Text = "中";
			this.rbCyu.CheckedChanged += new System.EventHandler(this.rbCyu_CheckedChanged);
			// 
			// rbCyou
			// 
			this.rbCyou.Checked = true;
			this.rbCyou.Location = new System.Drawing.Point(6, 16);
			this.rbCyou.Name = "rbCyou";
			this.rbCyou.Size = new System.Drawing.Size(34, 16);
			this.rbCyou.TabIndex = 6;
			this.rbCyou.TabStop = true;
			this.rbCyou.Text = "長";
			this.rbCyou.CheckedChanged += new System.EventHandler(this.rbCyou_CheckedChanged);
			// 
			// lblMessage1
			// 
			this.lblMessage1.Location = new System.Drawing.Point(328, 428);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(156, 16);
			this.lblMessage1.TabIndex = 29;
			this.lblMessage1.Text = "世代前まで系譜図を作成";
			// 
			// cboSedai
			// 
			this.cboSedai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSedai.Items.AddRange(new object[] {
																									"1",
																									"2",
																									"3",
																									"4",
																									"5",
																									"6",
																									"7",
																									"8",
																									"9",
																									"10"});
			this.cboSedai.Location = new System.Drawing.Point(280, 424);
			this.cboSedai.Name = "cboSedai";
			this.cboSedai.Size = new System.Drawing.Size(48, 21);
			this.cboSedai.TabIndex = 28;
			this.cboSedai.SelectedIndexChanged += new System.EventHandler(this.cboSedai_SelectedIndexChanged);
			// 
			// chkCyoufuku
			// 
			this.chkCyoufuku.Checked = true;
			this.chkCyoufuku.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCyoufuku.Location = new System.Drawing.Point(488, 424);
			this.chkCyoufuku.Name = "chkCyoufuku";
			this.chkCyoufuku.Size = new System.Drawing.Size(132, 20);
			this.chkCyoufuku.TabIndex = 31;
			this.chkCyoufuku.Text = "重複品種は非表示しない";
			this.chkCyoufuku.CheckedChanged += new System.EventHandler(this.chkCyoufuku_CheckedChanged);
			// 
			// lblMoji
			// 
			this.lblMoji.BackColor = System.Drawing.Color.White;
			this.lblMoji.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMoji.Location = new System.Drawing.Point(4, 52);
			this.lblMoji.Name = "lblMoji";
			this.lblMoji.Size = new System.Drawing.Size(104, 24);
			this.lblMoji.TabIndex = 4;
			this.lblMoji.Text = "品　種　名";
			this.lblMoji.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btHaikei
			// 
			this.btHaikei.Location = new System.Drawing.Point(4, 32);
			this.btHaikei.Name = "btHaikei";
			this.btHaikei.Size = new System.Drawing.Size(52, 20);
			this.btHaikei.TabIndex = 2;
			this.btHaikei.Text = "背 景";
			this.btHaikei.Click += new System.EventHandler(this.btHaikei_Click);
			// 
			// btMoji
			// 
			this.btMoji.Location = new System.Drawing.Point(56, 32);
			this.btMoji.Name = "btMoji";
			this.btMoji.Size = new System.Drawing.Size(52, 20);
			this.btMoji.TabIndex = 3;
			this.btMoji.Text = "文 字";
			this.btMoji.Click += new System.EventHandler(this.btMoji_Click);
			// 
			// btUruchi
			// 
			this.btUruchi.Location = new System.Drawing.Point(4, 84);
			this.btUruchi.Name = "btUruchi";
			this.btUruchi.Size = new System.Drawing.Size(52, 20);
			this.btUruchi.TabIndex = 5;
			this.btUruchi.Text = "粳";
			this.btUruchi.Click += new System.EventHandler(this.btUruchi_Click);
			// 
			// btMochi
			// 
			this.btMochi.Location = new System.Drawing.Point(56, 84);
			this.btMochi.Name = "btMochi";
			this.btMochi.Size = new System.Drawing.Size(52, 20);
			this.btMochi.TabIndex = 6;
			this.btMochi.Text = "糯";
			this.btMochi.Click += new System.EventHandler(this.btMochi_Click);
			// 
			// btRikuto
			// 
			this.btRikuto.Location = new System.Drawing.Point(56, 136);
			this.btRikuto.Name = "btRikuto";
			this.btRikuto.Size = new System.Drawing.Size(52, 20);
			this.btRikuto.TabIndex = 12;
			this.btRikuto.Text = "陸稲";
			this.btRikuto.Click += new System.EventHandler(this.btRikuto_Click);
			// 
			// btSuito
			// 
			this.btSuito.Location = new System.Drawing.Point(4, 136);
			this.btSuito.Name = "btSuito";
			this.btSuito.Size = new System.Drawing.Size(52, 20);
			this.btSuito.TabIndex = 11;
			this.btSuito.Text = "水稲";
			this.btSuito.Click += new System.EventHandler(this.btSuito_Click);
			// 
			// chkSuito
			// 
			this.chkSuito.BackColor = System.Drawing.Color.White;
			this.chkSuito.Location = new System.Drawing.Point(8, 160);
			this.chkSuito.Name = "chkSuito";
			this.chkSuito.Size = new System.Drawing.Size(16, 16);
			this.chkSuito.TabIndex = 14;
			this.chkSuito.CheckedChanged += new System.EventHandler(this.chkSuito_CheckedChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Black;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(4, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "文字色設定";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btFlash1
			// 
			this.btFlash1.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btFlash1.Location = new System.Drawing.Point(80, 192);
			this.btFlash1.Name = "btFlash1";
			this.btFlash1.Size = new System.Drawing.Size(28, 20);
			this.btFlash1.TabIndex = 18;
			this.btFlash1.Text = "..";
			this.btFlash1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btFlash1.Click += new System.EventHandler(this.btFlash1_Click);
			// 
			// lblFlash1
			// 
			this.lblFlash1.BackColor = System.Drawing.Color.White;
			this.lblFlash1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFlash1.Location = new System.Drawing.Point(4, 212);
			this.lblFlash1.Name = "lblFlash1";
			this.lblFlash1.Size = new System.Drawing.Size(104, 20);
			this.lblFlash1.TabIndex = 19;
			this.lblFlash1.Text = "品　種　名";
			this.lblFlash1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFlash1.DoubleClick += new System.EventHandler(this.lblFlash1_DoubleClick);
			// 
			// chkFlash1
			// 
			this.chkFlash1.Location = new System.Drawing.Point(4, 192);
			this.chkFlash1.Name = "chkFlash1";
			this.chkFlash1.Size = new System.Drawing.Size(76, 20);
			this.chkFlash1.TabIndex = 17;
			this.chkFlash1.Text = "強調１";
			this.chkFlash1.CheckedChanged += new System.EventHandler(this.chkFlash1_CheckedChanged);
			// 
			// chkFlash2
			// 
			this.chkFlash2.Location = new System.Drawing.Point(4, 236);
			this.chkFlash2.Name = "chkFlash2";
			this.chkFlash2.Size = new System.Drawing.Size(76, 20);
			this.chkFlash2.TabIndex = 20;
			this.chkFlash2.Text = "強調２";
			this.chkFlash2.CheckedChanged += new System.EventHandler(this.chkFlash2_CheckedChanged);
			// 
			// lblFlash2
			// 
			this.lblFlash2.BackColor = System.Drawing.Color.White;
			this.lblFlash2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFlash2.Location = new System.Drawing.Point(4, 256);
			this.lblFlash2.Name = "lblFlash2";
			this.lblFlash2.Size = new System.Drawing.Size(104, 20);
			this.lblFlash2.TabIndex = 22;
			this.lblFlash2.Text = "品　種　名";
			this.lblFlash2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFlash2.DoubleClick += new System.EventHandler(this.lblFlash2_DoubleClick);
			// 
			// btFlash2
			// 
			this.btFlash2.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btFlash2.Location = new System.Drawing.Point(80, 236);
			this.btFlash2.Name = "btFlash2";
			this.btFlash2.Size = new System.Drawing.Size(28, 20);
			this.btFlash2.TabIndex = 21;
			this.btFlash2.Text = "..";
			this.btFlash2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btFlash2.Click += new System.EventHandler(this.btFlash2_Click);
			// 
			// chkFlash3
			// 
			this.chkFlash3.Location = new System.Drawing.Point(4, 280);
			this.chkFlash3.Name = "chkFlash3";
			this.chkFlash3.Size = new System.Drawing.Size(76, 20);
			this.chkFlash3.TabIndex = 23;
			this.chkFlash3.Text = "強調３";
			this.chkFlash3.CheckedChanged += new System.EventHandler(this.chkFlash3_CheckedChanged);
			// 
			// lblFlash3
			// 
			this.lblFlash3.BackColor = System.Drawing.Color.White;
			this.lblFlash3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFlash3.Location = new System.Drawing.Point(4, 300);
			this.lblFlash3.Name = "lblFlash3";
			this.lblFlash3.Size = new System.Drawing.Size(104, 20);
			this.lblFlash3.TabIndex = 25;
			this.lblFlash3.Text = "品　種　名";
			this.lblFlash3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFlash3.DoubleClick += new System.EventHandler(this.lblFlash3_DoubleClick);
			// 
			// btFlash3
			// 
			this.btFlash3.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btFlash3.Location = new System.Drawing.Point(80, 280);
			this.btFlash3.Name = "btFlash3";
			this.btFlash3.Size = new System.Drawing.Size(28, 20);
			this.btFlash3.TabIndex = 24;
			this.btFlash3.Text = "..";
			this.btFlash3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btFlash3.Click += new System.EventHandler(this.btFlash3_Click);
			// 
			// lblSuito
			// 
			this.lblSuito.BackColor = System.Drawing.Color.White;
			this.lblSuito.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSuito.Location = new System.Drawing.Point(4, 156);
			this.lblSuito.Name = "lblSuito";
			this.lblSuito.Size = new System.Drawing.Size(52, 24);
			this.lblSuito.TabIndex = 13;
			this.lblSuito.Text = "水稲";
			this.lblSuito.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkRikuto
			// 
			this.chkRikuto.BackColor = System.Drawing.Color.White;
			this.chkRikuto.Location = new System.Drawing.Point(60, 160);
			this.chkRikuto.Name = "chkRikuto";
			this.chkRikuto.Size = new System.Drawing.Size(16, 16);
			this.chkRikuto.TabIndex = 16;
			this.chkRikuto.CheckedChanged += new System.EventHandler(this.chkRikuto_CheckedChanged);
			// 
			// lblRikuto
			// 
			this.lblRikuto.BackColor = System.Drawing.Color.White;
			this.lblRikuto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRikuto.Location = new System.Drawing.Point(56, 156);
			this.lblRikuto.Name = "lblRikuto";
			this.lblRikuto.Size = new System.Drawing.Size(52, 24);
			this.lblRikuto.TabIndex = 15;
			this.lblRikuto.Text = "陸稲";
			this.lblRikuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkMochi
			// 
			this.chkMochi.BackColor = System.Drawing.Color.White;
			this.chkMochi.Location = new System.Drawing.Point(60, 108);
			this.chkMochi.Name = "chkMochi";
			this.chkMochi.Size = new System.Drawing.Size(16, 16);
			this.chkMochi.TabIndex = 10;
			this.chkMochi.CheckedChanged += new System.EventHandler(this.chkMochi_CheckedChanged);
			// 
			// lblMochi
			// 
			this.lblMochi.BackColor = System.Drawing.Color.White;
			this.lblMochi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMochi.Location = new System.Drawing.Point(56, 104);
			this.lblMochi.Name = "lblMochi";
			this.lblMochi.Size = new System.Drawing.Size(52, 24);
			this.lblMochi.TabIndex = 8;
			this.lblMochi.Text = " 糯";
			this.lblMochi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkUruchi
			// 
			this.chkUruchi.BackColor = System.Drawing.Color.White;
			this.chkUruchi.Location = new System.Drawing.Point(8, 108);
			this.chkUruchi.Name = "chkUruchi";
			this.chkUruchi.Size = new System.Drawing.Size(16, 16);
			this.chkUruchi.TabIndex = 9;
			this.chkUruchi.CheckedChanged += new System.EventHandler(this.chkUruchi_CheckedChanged);
			// 
			// lblUrichi
			// 
			this.lblUrichi.BackColor = System.Drawing.Color.White;
			this.lblUrichi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblUrichi.Location = new System.Drawing.Point(4, 104);
			this.lblUrichi.Name = "lblUrichi";
			this.lblUrichi.Size = new System.Drawing.Size(52, 24);
			this.lblUrichi.TabIndex = 7;
			this.lblUrichi.Text = " 粳";
			this.lblUrichi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btColorReset
			// 
			this.btColorReset.Location = new System.Drawing.Point(4, 332);
			this.btColorReset.Name = "btColorReset";
			this.btColorReset.Size = new System.Drawing.Size(104, 24);
			this.btColorReset.TabIndex = 33;
			this.btColorReset.Text = "リセット";
			this.btColorReset.Click += new System.EventHandler(this.btColorReset_Click);
			// 
			// pnlGazou
			// 
			this.pnlGazou.AutoScroll = true;
			this.pnlGazou.BackColor = System.Drawing.Color.White;
			this.pnlGazou.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlGazou.Controls.AddRange(new System.Windows.Forms.Control[] {
																																					 this.pnlKeifuzu});
			this.pnlGazou.Location = new System.Drawing.Point(112, 4);
			this.pnlGazou.Name = "pnlGazou";
			this.pnlGazou.Size = new System.Drawing.Size(476, 404);
			this.pnlGazou.TabIndex = 34;
			// 
			// pnlKeifuzu
			// 
			this.pnlKeifuzu.BackColor = System.Drawing.Color.White;
			this.pnlKeifuzu.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.pnlKeifuzu.Name = "pnlKeifuzu";
			this.pnlKeifuzu.Size = new System.Drawing.Size(276, 196);
			this.pnlKeifuzu.TabIndex = 0;
			// 
			// PedigreeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(592, 450);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.pnlGazou,
																																	this.btColorReset,
																																	this.chkMochi,
																																	this.lblMochi,
																																	this.chkUruchi,
																																	this.lblUrichi,
																																	this.chkRikuto,
																																	this.lblRikuto,
																																	this.chkSuito,
																																	this.lblSuito,
																																	this.chkFlash3,
																																	this.lblFlash3,
																																	this.btFlash3,
																																	this.chkFlash2,
																																	this.lblFlash2,
																																	this.btFlash2,
																																	this.chkFlash1,
																																	this.lblFlash1,
																																	this.btFlash1,
																																	this.label2,
																																	this.btMoji,
																																	this.btClose,
																																	this.btHaikei,
																																	this.lblMoji,
																																	this.btImage,
																																	this.lblMessage1,
																																	this.cboSedai,
																																	this.grpLine,
																																	this.chkFont,
																																	this.chkCyoufuku,
																																	this.btUruchi,
																																	this.btMochi,
																																	this.btSuito,
																																	this.btRikuto});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.Name = "PedigreeForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.PedigreeForm_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PedigreeForm_Closing);
			this.Load += new System.EventHandler(this.PedigreeForm_Load);
			this.grpLine.ResumeLayout(false);
			this.pnlGazou.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The connection and the highlight-change event are attached first because the later steps
		/// ask pnlKeifuzu for names and data.
		/// </summary>
		private void PedigreeForm_Load(object sender, System.EventArgs e)
		{
			//oraCnのセット
			pnlKeifuzu.OracleConn=oraCn;
			pnlKeifuzu.changeFlashIneCode+=new winIneDB.ChangeFlashIneCode(pnlKeifuzu_changeFlashIneCode);
			
			//フォントの設定
			string fonttype;
			try
			{
				// CreateSubKey creates the key when it is missing; an absent value makes GetValue
				// return null, so ToString throws and the catch falls back to "1".
				fonttype=Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKey).GetValue("FontType").ToString();
			}
			catch
			{
				fonttype="1";
			}
			// "1" means normal text (FontType 1); any other stored value gives the small font
			// (FontType 2) and ticks chkFont.
			if(fonttype.Equals("1"))
			{
				chkFont.Checked=false;
				pnlKeifuzu.FontType=1;
			}
			else
			{
				chkFont.Checked=true;
				pnlKeifuzu.FontType=2;
			}
			
			//線の長さの設定
			string linetype;
			try
			{
				linetype=Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKey).GetValue("LineType").ToString();
			}
			catch
			{
				linetype="1";
			}
			// "1" is long, "2" middle and any other value short, giving LineType 1, 2 or 3.
			if(linetype.Equals("1"))
			{
				rbCyou.Checked=true;
				pnlKeifuzu.LineType=1;
			}
			else if(linetype.Equals("2"))
			{
				rbCyu.Checked=true;
				pnlKeifuzu.LineType=2;
			}
			else
			{
				rbTan.Checked=true;
				pnlKeifuzu.LineType=3;
			}

			//世代数の設定
			string kaisou;
			try
			{
				kaisou=Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKey).GetValue("kaisou").ToString();
				// A missing or non-numeric value throws and leaves the default of 3 generations.
				l_kaisou=System.Convert.ToInt32(kaisou);
			}
			catch
			{
				l_kaisou=3;
			}

			//重複品種の設定
			string cyoufukuCat;
			try
			{
				cyoufukuCat=Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKey).GetValue("cyoufukuCat").ToString();
			}
			catch
			{
				cyoufukuCat="1";
			}
			// Stored as "1" or "0" by PedigreeForm_Closing; "1" ticks chkCyoufuku.
			if(cyoufukuCat.Equals("1"))
			{
				chkCyoufuku.Checked=true;
			}
			else
			{
				chkCyoufuku.Checked=false;
			}
			pnlKeifuzu.CyoufukuCat=chkCyoufuku.Checked;

			// With l_kaisou 3 the combo index becomes 2, which shows "3".
			cboSedai.SelectedIndex=l_kaisou-1;
			pnlKeifuzu.kaisou=l_kaisou;
			// The title reads meisyo only after ineCode has been given to the control.
			pnlKeifuzu.ineCode=l_ineCode;
			this.Text=pnlKeifuzu.meisyo + "の系譜図";
			// Colours are loaded into the control before resetColor copies them onto the sample
			// labels and checkboxes.
			pnlKeifuzu.getColorRegistry();
			resetColor();
			setGazouSize();
			this.Refresh();
			// Set last, so the guarded handlers start redrawing only for user changes.
			loadFlg=true;
		}

		private void PedigreeForm_Resize(object sender, System.EventArgs e)
		{
			setGazouSize();
		}

		//画像の大きさを変更
		private void setGazouSize()
		{
			// The chart control sits at the top-left of the scrolling pnlGazou, which grows with
			// the window.
			pnlKeifuzu.Left=0;
			pnlKeifuzu.Top=0;
			int xpos;
			int ypos;
			// IndexOf must be above 0, so "XP" at the very start of the caption does not match. XP
			// and unmatched systems use 124/76 offsets; 98, 2000, ME and NT use 120/72. For an
			// 800-wide window on XP, btImage.Left becomes 574 and pnlGazou.Width 676.
			if(usFrmBase.winOS.Caption.ToUpper().IndexOf("XP")>0)
			{
				xpos=124;ypos=76;
				btImage.Left=this.Width-226;
				btImage.Top=this.Height-64;
			}
			else if(usFrmBase.winOS.Caption.ToUpper().IndexOf("98")>0 || usFrmBase.winOS.Caption.ToUpper().IndexOf("2000")>0 || usFrmBase.winOS.Caption.ToUpper().IndexOf("ME")>0 || usFrmBase.winOS.Caption.ToUpper().IndexOf("NT")>0)
			{
				xpos=120;ypos=72;
				btImage.Left=this.Width-222;
				btImage.Top=this.Height-57;
			}
			else
			{
				xpos=124;ypos=76;
				btImage.Left=this.Width-226;
				btImage.Top=this.Height-64;
			}
			// The bottom-row controls follow btImage vertically: grpLine 8 above it, the others 4
			// or 8 below.
			chkFont.Top=btImage.Top+4;
			grpLine.Top=btImage.Top-8;
			cboSedai.Top=btImage.Top+4;
			lblMessage1.Top=btImage.Top+8;
			chkCyoufuku.Top=btImage.Top+4;

			pnlGazou.Width=this.Width-xpos;
			pnlGazou.Height=this.Height-ypos;
		}

		//画像保存
		private void btImage_Click(object sender, System.EventArgs e)
		{
			pnlKeifuzu.Save();
		}

		//フォントサイズの小文字化
		private void chkFont_CheckedChanged(object sender, System.EventArgs e)
		{
			// Skips the redraw while Load sets chkFont from the registry.
			if(!loadFlg)return;
			
			if(chkFont.Checked)
				pnlKeifuzu.FontType=2;
			else
				pnlKeifuzu.FontType=1;

			pnlKeifuzu.keifuzuRefresh();
		}

		//世代数が変更された
		private void cboSedai_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!loadFlg)return;

			// Index 0 means 1 generation, so index 4 draws 5 generations.
			pnlKeifuzu.kaisou=cboSedai.SelectedIndex+1;
			pnlKeifuzu.keifuzuRefresh();
		}

		//線の長さ変更
		private void rbCyou_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!loadFlg)return;

			// 1 long, 2 middle, 3 short, the same codes that are stored under LineType.
			pnlKeifuzu.LineType=1;
			pnlKeifuzu.keifuzuRefresh();
		}

		private void rbCyu_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!loadFlg)return;

			pnlKeifuzu.LineType=2;
			pnlKeifuzu.keifuzuRefresh();
		}

		private void rbTan_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!loadFlg)return;

			pnlKeifuzu.LineType=3;
			pnlKeifuzu.keifuzuRefresh();
		}

		private void chkCyoufuku_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!loadFlg)return;

			// Checked means duplicated varieties stay visible, matching the checkbox text.
			pnlKeifuzu.CyoufukuCat=chkCyoufuku.Checked;
			pnlKeifuzu.keifuzuRefresh();
		}

		private void PedigreeForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string fKey = "Software\\winIneDB\\keifuzu";
			// FontType, LineType and kaisou are saved as integers; on the next load ToString turns
			// them into "1", "2" and so on for the string comparisons.
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(fKey).SetValue("FontType",pnlKeifuzu.FontType);
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(fKey).SetValue("LineType",pnlKeifuzu.LineType);
			// The generation count is taken from the combo, not from pnlKeifuzu.
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(fKey).SetValue("kaisou",(cboSedai.SelectedIndex+1));
			if(pnlKeifuzu.CyoufukuCat)
				Microsoft.Win32.Registry.CurrentUser.CreateSubKey(fKey).SetValue("cyoufukuCat","1");
			else
				Microsoft.Win32.Registry.CurrentUser.CreateSubKey(fKey).SetValue("cyoufukuCat","0");
			
		}
		#region 色処理関連(背景色・品種名・強調)
		private void btHaikei_Click(object sender, System.EventArgs e)
		{
			// After the control takes the new background, every sample label and checkbox and
			// pnlGazou get the same colour so the panel matches the chart.
			pnlKeifuzu.setBackColor();
			pnlKeifuzu.keifuzuRefresh();

			lblMoji.BackColor=pnlKeifuzu.getBackColor();
			lblUrichi.BackColor=pnlKeifuzu.getBackColor();
			lblMochi.BackColor=pnlKeifuzu.getBackColor();
			lblSuito.BackColor=pnlKeifuzu.getBackColor();
			lblRikuto.BackColor=pnlKeifuzu.getBackColor();
			lblFlash1.BackColor=pnlKeifuzu.getBackColor();
			lblFlash2.BackColor=pnlKeifuzu.getBackColor();
			lblFlash3.BackColor=pnlKeifuzu.getBackColor();

			chkUruchi.BackColor=pnlKeifuzu.getBackColor();
			chkMochi.BackColor=pnlKeifuzu.getBackColor();
			chkSuito.BackColor=pnlKeifuzu.getBackColor();
			chkRikuto.BackColor=pnlKeifuzu.getBackColor();
			
			pnlGazou.BackColor=pnlKeifuzu.getBackColor();
		}

		private void btMoji_Click(object sender, System.EventArgs e)
		{
			// Same pattern for each colour button: change the control, redraw, then show the new
			// colour on its sample label.
			pnlKeifuzu.setForeColor();
			pnlKeifuzu.keifuzuRefresh();
			lblMoji.ForeColor=pnlKeifuzu.getForeColor();
		}

		private void btUruchi_Click(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setUruchiColor();
			pnlKeifuzu.keifuzuRefresh();
			lblUrichi.ForeColor=pnlKeifuzu.getUruchiColor();
		}

		private void btMochi_Click(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setMochiColor();
			pnlKeifuzu.keifuzuRefresh();
			lblMochi.ForeColor=pnlKeifuzu.getMochiColor();
		}

		private void chkUruchi_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turns display of this category on or off in the chart; it redraws even during Load,
			// when resetColor sets the box.
			pnlKeifuzu.setUruchiFlag(chkUruchi.Checked);
			pnlKeifuzu.keifuzuRefresh();
		}

		private void chkMochi_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setMochiFlag(chkMochi.Checked);
			pnlKeifuzu.keifuzuRefresh();
		}

		private void btSuito_Click(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setSuitoColor();
			pnlKeifuzu.keifuzuRefresh();
			lblSuito.ForeColor=pnlKeifuzu.getSuitoColor();
		}

		private void btRikuto_Click(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setRikutoColor();
			pnlKeifuzu.keifuzuRefresh();
			lblRikuto.ForeColor=pnlKeifuzu.getRikutoColor();
		}

		private void chkSuito_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setSuitoFlag(chkSuito.Checked);
			pnlKeifuzu.keifuzuRefresh();
		}

		private void chkRikuto_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setRikutoFlag(chkRikuto.Checked);
			pnlKeifuzu.keifuzuRefresh();
		}
		private void btFlash1_Click(object sender, System.EventArgs e)
		{
			// Highlight slots 0, 1 and 2 belong to Flash1, Flash2 and Flash3.
			pnlKeifuzu.setFlashColor(0);
			pnlKeifuzu.keifuzuRefresh();
			lblFlash1.ForeColor=pnlKeifuzu.getflashColor(0);
		}

		private void btFlash2_Click(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setFlashColor(1);
			pnlKeifuzu.keifuzuRefresh();
			lblFlash2.ForeColor=pnlKeifuzu.getflashColor(1);
		}

		private void btFlash3_Click(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setFlashColor(2);
			pnlKeifuzu.keifuzuRefresh();
			lblFlash3.ForeColor=pnlKeifuzu.getflashColor(2);
		}

		private void chkFlash1_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setFlashFlag(0,chkFlash1.Checked);
			pnlKeifuzu.keifuzuRefresh();
		}

		private void chkFlash2_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setFlashFlag(1,chkFlash2.Checked);
			pnlKeifuzu.keifuzuRefresh();
		}

		private void chkFlash3_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlKeifuzu.setFlashFlag(2,chkFlash3.Checked);
			pnlKeifuzu.keifuzuRefresh();
		}

		private void lblFlash1_DoubleClick(object sender, System.EventArgs e)
		{
			// Opens the search dialog; an empty codeItem means nothing was chosen and the slot is
			// left as it was. The label shows hinsyumei, or chihouCode when the name is empty.
			frmSearchi wCho = new frmSearchi(oraCn);
			wCho.ShowDialog(this.ParentForm);
			if(wCho.codeItem.Equals(""))return;
			pnlKeifuzu.setFlashIneCode(0,wCho.codeItem);
			if(!wCho.hinsyumei.Equals(""))
				lblFlash1.Text=wCho.hinsyumei;
			else
				lblFlash1.Text=wCho.chihouCode;
		}

		private void lblFlash2_DoubleClick(object sender, System.EventArgs e)
		{
			frmSearchi wCho = new frmSearchi(oraCn);
			wCho.ShowDialog(this.ParentForm);
			if(wCho.codeItem.Equals(""))return;
			pnlKeifuzu.setFlashIneCode(1,wCho.codeItem);
			if(!wCho.hinsyumei.Equals(""))
				lblFlash2.Text=wCho.hinsyumei;
			else
				lblFlash2.Text=wCho.chihouCode;
		}

		private void lblFlash3_DoubleClick(object sender, System.EventArgs e)
		{
			frmSearchi wCho = new frmSearchi(oraCn);
			wCho.ShowDialog(this.ParentForm);
			if(wCho.codeItem.Equals(""))return;
			pnlKeifuzu.setFlashIneCode(2,wCho.codeItem);
			if(!wCho.hinsyumei.Equals(""))
				lblFlash3.Text=wCho.hinsyumei;
			else
				lblFlash3.Text=wCho.chihouCode;
		}
		private void btClose_Click(object sender, System.EventArgs e)
		{
			// Writes the current colours and highlight settings to the registry.
			pnlKeifuzu.setColorRegistry();
		}
		
		//リセットボタン
		private void btColorReset_Click(object sender, System.EventArgs e)
		{
			// The control goes back to its default colours first, then resetColor copies them onto
			// this form.
			pnlKeifuzu.resetColor();
			resetColor();
		}

		/// <summary>
		/// Brings every sample label and checkbox into line with pnlKeifuzu; used after loading
		/// colours and after a reset.
		/// </summary>
		private void resetColor()
		{
			//リセット時の色変更
			// 背景色
			lblMoji.BackColor=pnlKeifuzu.getBackColor();
			lblUrichi.BackColor=pnlKeifuzu.getBackColor();
			lblMochi.BackColor=pnlKeifuzu.getBackColor();
			lblSuito.BackColor=pnlKeifuzu.getBackColor();
			lblRikuto.BackColor=pnlKeifuzu.getBackColor();
			lblFlash1.BackColor=pnlKeifuzu.getBackColor();
			lblFlash2.BackColor=pnlKeifuzu.getBackColor();
			lblFlash3.BackColor=pnlKeifuzu.getBackColor();
			chkUruchi.BackColor=pnlKeifuzu.getBackColor();
			chkMochi.BackColor=pnlKeifuzu.getBackColor();
			chkSuito.BackColor=pnlKeifuzu.getBackColor();
			chkRikuto.BackColor=pnlKeifuzu.getBackColor();
			pnlGazou.BackColor=pnlKeifuzu.getBackColor();
			// 文字色
			lblMoji.ForeColor=pnlKeifuzu.getForeColor();
			lblUrichi.ForeColor=pnlKeifuzu.getUruchiColor();
			lblMochi.ForeColor=pnlKeifuzu.getMochiColor();
			lblSuito.ForeColor=pnlKeifuzu.getSuitoColor();
			lblRikuto.ForeColor=pnlKeifuzu.getRikutoColor();
			lblFlash1.ForeColor=pnlKeifuzu.getflashColor(0);
			lblFlash2.ForeColor=pnlKeifuzu.getflashColor(1);
			lblFlash3.ForeColor=pnlKeifuzu.getflashColor(2);
			//チェックボックスの設定
			chkUruchi.Checked=pnlKeifuzu.getUruchiFlag();
			chkMochi.Checked=pnlKeifuzu.getMochiFlag();
			chkSuito.Checked=pnlKeifuzu.getSuitoFlag();
			chkRikuto.Checked=pnlKeifuzu.getRikutoFlag();
			chkFlash1.Checked=pnlKeifuzu.getFlashFlag(0);
			chkFlash2.Checked=pnlKeifuzu.getFlashFlag(1);
			chkFlash3.Checked=pnlKeifuzu.getFlashFlag(2);

			//ラベルに品種名をセット
			ineHinsyuData ineData = new ineHinsyuData(oraCn);
			// An empty code shows the placeholder text; otherwise the variety name is looked up,
			// with chihouCode as the fallback when the name is empty.
			if(!pnlKeifuzu.getFlashIneCode(0).Equals(""))
			{
				lblFlash1.Text=ineData.getHinmei(pnlKeifuzu.getFlashIneCode(0),"hinsyumei");
				if(lblFlash1.Text.Equals(""))
					lblFlash1.Text=ineData.getHinmei(pnlKeifuzu.getFlashIneCode(0),"chihouCode");
			}
			else
			{
				lblFlash1.Text="品　種　名";
			}
			if(!pnlKeifuzu.getFlashIneCode(1).Equals(""))
			{
				lblFlash2.Text=ineData.getHinmei(pnlKeifuzu.getFlashIneCode(1),"hinsyumei");
				if(lblFlash2.Text.Equals(""))
					lblFlash2.Text=ineData.getHinmei(pnlKeifuzu.getFlashIneCode(1),"chihouCode");
			}
			else
			{
				lblFlash2.Text="品　種　名";
			}
			if(!pnlKeifuzu.getFlashIneCode(2).Equals(""))
			{
				lblFlash3.Text=ineData.getHinmei(pnlKeifuzu.getFlashIneCode(2),"hinsyumei");
				if(lblFlash3.Text.Equals(""))
					lblFlash3.Text=ineData.getHinmei(pnlKeifuzu.getFlashIneCode(2),"chihouCode");
			}
			else
			{
				lblFlash3.Text="品　種　名";
			}
		}
		#endregion

		/// <summary>
		/// Called when pnlKeifuzu changes a highlight itself; the label text is rebuilt from the
		/// control's stored code, not from the ineCode argument.
		/// </summary>
		private void pnlKeifuzu_changeFlashIneCode(int index,string ineCode)
		{
			ineHinsyuData ineData = new ineHinsyuData(oraCn);
			string hinsyumei="";
			if(!pnlKeifuzu.getFlashIneCode(index).Equals(""))
			{
				hinsyumei=ineData.getHinmei(pnlKeifuzu.getFlashIneCode(index),"hinsyumei");
				if(hinsyumei.Equals(""))
					hinsyumei=ineData.getHinmei(pnlKeifuzu.getFlashIneCode(index),"chihouCode");
			}
			else
			{
				hinsyumei="品　種　名";
			}
			// Any index outside 0 to 2 changes no label.
			switch(index)
			{
				case 0:
					lblFlash1.Text=hinsyumei;
					break;
				case 1:
					lblFlash2.Text=hinsyumei;
					break;
				case 2:
					lblFlash3.Text=hinsyumei;
					break;
			}
		}
	}
}

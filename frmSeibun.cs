/*
 * Maintains rows of the seibun table for the configured ineCode and the current hyoGroup: it lists
 * them in a grid, loads one row into the input controls, and inserts, updates or deletes it.
 * frmSeibun_Load and every reload call setTani before setIchiran, because setTani rebuilds the
 * grid columns and the yobiCel map that setIchiran writes through. A row is keyed by ineCode,
 * hyoGroup, cyousachi, ikuseiNen and hikakuCode. setData puts that key into the disabled combo
 * boxes and lblHeikin, and btInsert_Click and btDelete_Click read it back from there. setDataClear
 * re-enables the key controls, which switches btInsert_Click back to new-row mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using winIneDB;

namespace winIneDB
{
	/// <summary>
	/// frmSeibun の概要の説明です。
	/// </summary>
	public class frmSeibun : winIneDB.usFrmSubBase
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.Label lblSubTitle;
		private System.Windows.Forms.Button btChgHyo;
		private System.Windows.Forms.Button btTani;
		private winIneDB.usCboHinsyu cboHinsyu;
		private winIneDB.usComboBox cboCyousa;
		private System.Windows.Forms.CheckBox chkHeikin;
		private winIneDB.usTextYYYY txtShiken;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblHeikin;
		private System.Windows.Forms.Label lblCyusyaku;
		private System.Windows.Forms.Button btCyusyaku;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		private winIneDB.usTextJpn txtBikou;
		private System.Windows.Forms.Label label19;
		private winIneDB.usTextJpn txtYobi10;
		private System.Windows.Forms.Label lblYobi10;
		private winIneDB.usTextJpn txtYobi9;
		private winIneDB.usTextJpn txtYobi8;
		private winIneDB.usTextJpn txtYobi7;
		private winIneDB.usTextJpn txtYobi6;
		private winIneDB.usTextJpn txtYobi5;
		private winIneDB.usTextJpn txtYobi4;
		private winIneDB.usTextJpn txtYobi3;
		private winIneDB.usTextJpn txtYobi2;
		private winIneDB.usTextJpn txtYobi1;
		private System.Windows.Forms.Label lblYobi9;
		private System.Windows.Forms.Label lblYobi8;
		private System.Windows.Forms.Label lblYobi7;
		private System.Windows.Forms.Label lblYobi6;
		private System.Windows.Forms.Label lblYobi5;
		private System.Windows.Forms.Label lblYobi4;
		private System.Windows.Forms.Label lblYobi3;
		private System.Windows.Forms.Label lblYobi2;
		private System.Windows.Forms.Label lblYobi1;
		private System.Windows.Forms.Button btNew;
		private System.Windows.Forms.Label label56;
		private winIneDB.usTextNumber txtAmirosu;
		private System.Windows.Forms.Label label55;
		private winIneDB.usTextNumber txtTanpaku;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		private winIneDB.usTextNumber txtTanpakuHensa;
		private winIneDB.usTextNumber txtAmirosuHensa;
		private System.Windows.Forms.Button btExcelOut;
		private System.Windows.Forms.Button btExcelIn;
		private System.Windows.Forms.Button btWebPreview;
		private System.Windows.Forms.Button btKakudai;
		private System.Windows.Forms.CheckBox chkKakusu;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Hands the connection and configuration to usFrmSubBase; the queries in this form all run
		/// through oraCn and filter on ineConfig.ineCode.
		/// </summary>
		public frmSeibun(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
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
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.lblSubTitle = new System.Windows.Forms.Label();
			this.btChgHyo = new System.Windows.Forms.Button();
			this.btTani = new System.Windows.Forms.Button();
			this.cboHinsyu = new winIneDB.usCboHinsyu();
			this.cboCyousa = new usComboBox();
			this.chkHeikin = new System.Windows.Forms.CheckBox();
			this.txtShiken = new winIneDB.usTextYYYY();
			this.label2 = new System.Windows.Forms.Label();
			this.lblHeikin = new System.Windows.Forms.Label();
			this.lblCyusyaku = new System.Windows.Forms.Label();
			this.btCyusyaku = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.txtBikou = new usTextJpn();
			this.label19 = new System.Windows.Forms.Label();
			this.txtYobi10 = new usTextJpn();
			this.lblYobi10 = new System.Windows.Forms.Label();
			this.txtYobi9 = new usTextJpn();
			this.txtYobi8 = new usTextJpn();
			this.txtYobi7 = new usTextJpn();
			this.txtYobi6 = new usTextJpn();
			this.txtYobi5 = new usTextJpn();
			this.txtYobi4 = new usTextJpn();
			this.txtYobi3 = new usTextJpn();
			this.txtYobi2 = new usTextJpn();
			this.txtYobi1 = new usTextJpn();
			this.lblYobi9 = new System.Windows.Forms.Label();
			this.lblYobi8 = new System.Windows.Forms.Label();
			this.lblYobi7 = new System.Windows.Forms.Label();
			this.lblYobi6 = new System.Windows.Forms.Label();
			this.lblYobi5 = new System.Windows.Forms.Label();
			this.lblYobi4 = new System.Windows.Forms.Label();
			this.lblYobi3 = new System.Windows.Forms.Label();
			this.lblYobi2 = new System.Windows.Forms.Label();
			this.lblYobi1 = new System.Windows.Forms.Label();
			this.btNew = new System.Windows.Forms.Button();
			this.label56 = new System.Windows.Forms.Label();
			this.txtAmirosu = new usTextNumber();
			this.label55 = new System.Windows.Forms.Label();
			this.txtTanpaku = new usTextNumber();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.txtTanpakuHensa = new usTextNumber();
			this.txtAmirosuHensa = new usTextNumber();
			this.btExcelOut = new System.Windows.Forms.Button();
			this.btExcelIn = new System.Windows.Forms.Button();
			this.btWebPreview = new System.Windows.Forms.Button();
			this.btKakudai = new System.Windows.Forms.Button();
			this.chkKakusu = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(816, 440);
			this.btClose.TabIndex = 24;
			this.btClose.Visible = true;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 204);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 26;
			this.label1.Text = "調 査 地";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(4, 232);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 24);
			this.label3.TabIndex = 27;
			this.label3.Text = "品種名";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
			this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.ColumnInfo = "11,6,0,0,0,85,Columns:0{Width:4;}\t1{Width:4;TextAlignFixed:CenterCenter;}\t2{Width"+
				":3;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Width:160;Caption:\"調" +
				"査地\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t4{Wi" +
				"dth:180;Caption:\"品種名\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:C" +
				"enterCenter;}\t5{Width:65;Caption:\"試験年次\";TextAlign:CenterCenter;TextAlignFixed" +
				":CenterCenter;}\t6{Width:93;Caption:\"蛋白質含有量\";TextAlign:CenterCenter;TextAlig" +
				"nFixed:CenterCenter;}\t7{Width:60;Caption:\"標準偏差\";TextAlign:CenterCenter;TextA" +
				"lignFixed:CenterCenter;}\t8{Width:86;Caption:\"ｱﾐﾛｰｽ含有量\";TextAlign:CenterCenter" +
				";TextAlignFixed:CenterCenter;}\t9{Width:57;Caption:\"標準偏差\";TextAlign:CenterCen" +
				"ter;TextAlignFixed:CenterCenter;}\t10{TextAlign:CenterCenter;TextAlignFixed:Cente" +
				"rCenter;}\t";
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 64);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 2;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(896, 136);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Control;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.flxIchiran.TabIndex = 0;
			this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
			this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
			// 
			// lblSubTitle
			// 
			this.lblSubTitle.BackColor = System.Drawing.Color.White;
			this.lblSubTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSubTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblSubTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblSubTitle.Location = new System.Drawing.Point(304, 4);
			this.lblSubTitle.Name = "lblSubTitle";
			this.lblSubTitle.Size = new System.Drawing.Size(392, 24);
			this.lblSubTitle.TabIndex = 25;
			this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btChgHyo
			// 
			this.btChgHyo.Location = new System.Drawing.Point(700, 4);
			this.btChgHyo.Name = "btChgHyo";
			this.btChgHyo.Size = new System.Drawing.Size(96, 28);
			this.btChgHyo.TabIndex = 26;
			this.btChgHyo.TabStop = false;
			this.btChgHyo.Text = "表の切替(&H)";
			this.btChgHyo.Click += new System.EventHandler(this.btChgHyo_Click);
			// 
			// btTani
			// 
			this.btTani.Location = new System.Drawing.Point(804, 4);
			this.btTani.Name = "btTani";
			this.btTani.Size = new System.Drawing.Size(96, 28);
			this.btTani.TabIndex = 25;
			this.btTani.TabStop = false;
			this.btTani.Text = "単位登録(&T)";
			this.btTani.Click += new System.EventHandler(this.btTani_Click);
			// 
			// cboHinsyu
			// 
			this.cboHinsyu.hinsyu = "";
			this.cboHinsyu.ImeMode = System.Windows.Forms.ImeMode.On;
			this.cboHinsyu.ineCode = "";
			this.cboHinsyu.Location = new System.Drawing.Point(80, 232);
			this.cboHinsyu.Name = "cboHinsyu";
			this.cboHinsyu.Size = new System.Drawing.Size(512, 24);
			this.cboHinsyu.TabIndex = 2;
			this.cboHinsyu.Tag = "";
			// 
			// cboCyousa
			// 
			this.cboCyousa.LeaveCheck = true;
			this.cboCyousa.Location = new System.Drawing.Point(120, 204);
			this.cboCyousa.Name = "cboCyousa";
			this.cboCyousa.Size = new System.Drawing.Size(372, 24);
			this.cboCyousa.SQL = null;
			this.cboCyousa.TabIndex = 1;
			// 
			// chkHeikin
			// 
			this.chkHeikin.Location = new System.Drawing.Point(780, 208);
			this.chkHeikin.Name = "chkHeikin";
			this.chkHeikin.Size = new System.Drawing.Size(120, 20);
			this.chkHeikin.TabIndex = 4;
			this.chkHeikin.Text = "平均を入力する";
			this.chkHeikin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkHeikin_KeyDown);
			this.chkHeikin.CheckedChanged += new System.EventHandler(this.chkHeikin_CheckedChanged);
			// 
			// txtShiken
			// 
			this.txtShiken.Location = new System.Drawing.Point(680, 232);
			this.txtShiken.MaxLength = 4;
			this.txtShiken.Name = "txtShiken";
			this.txtShiken.Size = new System.Drawing.Size(100, 24);
			this.txtShiken.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(600, 232);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 24);
			this.label2.TabIndex = 32;
			this.label2.Text = "試験年次";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeikin
			// 
			this.lblHeikin.Location = new System.Drawing.Point(820, 204);
			this.lblHeikin.Name = "lblHeikin";
			this.lblHeikin.Size = new System.Drawing.Size(40, 20);
			this.lblHeikin.TabIndex = 33;
			this.lblHeikin.Visible = false;
			// 
			// lblCyusyaku
			// 
			this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCyusyaku.Location = new System.Drawing.Point(0, 404);
			this.lblCyusyaku.Name = "lblCyusyaku";
			this.lblCyusyaku.Size = new System.Drawing.Size(620, 60);
			this.lblCyusyaku.TabIndex = 45;
			// 
			// btCyusyaku
			// 
			this.btCyusyaku.Location = new System.Drawing.Point(628, 440);
			this.btCyusyaku.Name = "btCyusyaku";
			this.btCyusyaku.Size = new System.Drawing.Size(96, 24);
			this.btCyusyaku.TabIndex = 23;
			this.btCyusyaku.TabStop = false;
			this.btCyusyaku.Text = "注釈登録(&T)";
			this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(628, 404);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 20;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(720, 404);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 21;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(120, 376);
			this.txtBikou.MaxLength = 200;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(780, 24);
			this.txtBikou.TabIndex = 19;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label19.ForeColor = System.Drawing.Color.Yellow;
			this.label19.Location = new System.Drawing.Point(4, 376);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 24);
			this.label19.TabIndex = 44;
			this.label19.Text = "備　　考";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtYobi10
			// 
			this.txtYobi10.Location = new System.Drawing.Point(332, 348);
			this.txtYobi10.MaxLength = 40;
			this.txtYobi10.Name = "txtYobi10";
			this.txtYobi10.Size = new System.Drawing.Size(92, 24);
			this.txtYobi10.TabIndex = 18;
			this.txtYobi10.Visible = false;
			// 
			// lblYobi10
			// 
			this.lblYobi10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi10.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi10.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi10.Location = new System.Drawing.Point(216, 348);
			this.lblYobi10.Name = "lblYobi10";
			this.lblYobi10.Size = new System.Drawing.Size(112, 24);
			this.lblYobi10.TabIndex = 40;
			this.lblYobi10.Text = "予備項目10";
			this.lblYobi10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi10.Visible = false;
			// 
			// txtYobi9
			// 
			this.txtYobi9.Location = new System.Drawing.Point(120, 348);
			this.txtYobi9.MaxLength = 40;
			this.txtYobi9.Name = "txtYobi9";
			this.txtYobi9.Size = new System.Drawing.Size(92, 24);
			this.txtYobi9.TabIndex = 17;
			this.txtYobi9.Visible = false;
			// 
			// txtYobi8
			// 
			this.txtYobi8.Location = new System.Drawing.Point(756, 320);
			this.txtYobi8.MaxLength = 40;
			this.txtYobi8.Name = "txtYobi8";
			this.txtYobi8.Size = new System.Drawing.Size(92, 24);
			this.txtYobi8.TabIndex = 16;
			this.txtYobi8.Visible = false;
			// 
			// txtYobi7
			// 
			this.txtYobi7.Location = new System.Drawing.Point(544, 320);
			this.txtYobi7.MaxLength = 40;
			this.txtYobi7.Name = "txtYobi7";
			this.txtYobi7.Size = new System.Drawing.Size(92, 24);
			this.txtYobi7.TabIndex = 15;
			this.txtYobi7.Visible = false;
			// 
			// txtYobi6
			// 
			this.txtYobi6.Location = new System.Drawing.Point(332, 320);
			this.txtYobi6.MaxLength = 40;
			this.txtYobi6.Name = "txtYobi6";
			this.txtYobi6.Size = new System.Drawing.Size(92, 24);
			this.txtYobi6.TabIndex = 14;
			this.txtYobi6.Visible = false;
			// 
			// txtYobi5
			// 
			this.txtYobi5.Location = new System.Drawing.Point(120, 320);
			this.txtYobi5.MaxLength = 40;
			this.txtYobi5.Name = "txtYobi5";
			this.txtYobi5.Size = new System.Drawing.Size(92, 24);
			this.txtYobi5.TabIndex = 13;
			this.txtYobi5.Visible = false;
			// 
			// txtYobi4
			// 
			this.txtYobi4.Location = new System.Drawing.Point(756, 292);
			this.txtYobi4.MaxLength = 40;
			this.txtYobi4.Name = "txtYobi4";
			this.txtYobi4.Size = new System.Drawing.Size(92, 24);
			this.txtYobi4.TabIndex = 12;
			this.txtYobi4.Visible = false;
			// 
			// txtYobi3
			// 
			this.txtYobi3.Location = new System.Drawing.Point(544, 292);
			this.txtYobi3.MaxLength = 40;
			this.txtYobi3.Name = "txtYobi3";
			this.txtYobi3.Size = new System.Drawing.Size(92, 24);
			this.txtYobi3.TabIndex = 11;
			this.txtYobi3.Visible = false;
			// 
			// txtYobi2
			// 
			this.txtYobi2.Location = new System.Drawing.Point(332, 292);
			this.txtYobi2.MaxLength = 40;
			this.txtYobi2.Name = "txtYobi2";
			this.txtYobi2.Size = new System.Drawing.Size(92, 24);
			this.txtYobi2.TabIndex = 10;
			this.txtYobi2.Visible = false;
			// 
			// txtYobi1
			// 
			this.txtYobi1.Location = new System.Drawing.Point(120, 292);
			this.txtYobi1.MaxLength = 40;
			this.txtYobi1.Name = "txtYobi1";
			this.txtYobi1.Size = new System.Drawing.Size(92, 24);
			this.txtYobi1.TabIndex = 9;
			this.txtYobi1.Visible = false;
			// 
			// lblYobi9
			// 
			this.lblYobi9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi9.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi9.Location = new System.Drawing.Point(4, 348);
			this.lblYobi9.Name = "lblYobi9";
			this.lblYobi9.Size = new System.Drawing.Size(112, 24);
			this.lblYobi9.TabIndex = 39;
			this.lblYobi9.Text = "予備項目９";
			this.lblYobi9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi9.Visible = false;
			// 
			// lblYobi8
			// 
			this.lblYobi8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi8.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi8.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi8.Location = new System.Drawing.Point(640, 320);
			this.lblYobi8.Name = "lblYobi8";
			this.lblYobi8.Size = new System.Drawing.Size(112, 24);
			this.lblYobi8.TabIndex = 43;
			this.lblYobi8.Text = "予備項目８";
			this.lblYobi8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi8.Visible = false;
			// 
			// lblYobi7
			// 
			this.lblYobi7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi7.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi7.Location = new System.Drawing.Point(428, 320);
			this.lblYobi7.Name = "lblYobi7";
			this.lblYobi7.Size = new System.Drawing.Size(112, 24);
			this.lblYobi7.TabIndex = 42;
			this.lblYobi7.Text = "予備項目７";
			this.lblYobi7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi7.Visible = false;
			// 
			// lblYobi6
			// 
			this.lblYobi6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi6.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi6.Location = new System.Drawing.Point(216, 320);
			this.lblYobi6.Name = "lblYobi6";
			this.lblYobi6.Size = new System.Drawing.Size(112, 24);
			this.lblYobi6.TabIndex = 41;
			this.lblYobi6.Text = "予備項目６";
			this.lblYobi6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi6.Visible = false;
			// 
			// lblYobi5
			// 
			this.lblYobi5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi5.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi5.Location = new System.Drawing.Point(4, 320);
			this.lblYobi5.Name = "lblYobi5";
			this.lblYobi5.Size = new System.Drawing.Size(112, 24);
			this.lblYobi5.TabIndex = 38;
			this.lblYobi5.Text = "予備項目５";
			this.lblYobi5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi5.Visible = false;
			// 
			// lblYobi4
			// 
			this.lblYobi4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi4.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi4.Location = new System.Drawing.Point(640, 292);
			this.lblYobi4.Name = "lblYobi4";
			this.lblYobi4.Size = new System.Drawing.Size(112, 24);
			this.lblYobi4.TabIndex = 34;
			this.lblYobi4.Text = "予備項目４";
			this.lblYobi4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi4.Visible = false;
			// 
			// lblYobi3
			// 
			this.lblYobi3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi3.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi3.Location = new System.Drawing.Point(428, 292);
			this.lblYobi3.Name = "lblYobi3";
			this.lblYobi3.Size = new System.Drawing.Size(112, 24);
			this.lblYobi3.TabIndex = 35;
			this.lblYobi3.Text = "予備項目３";
			this.lblYobi3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi3.Visible = false;
			// 
			// lblYobi2
			// 
			this.lblYobi2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi2.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi2.Location = new System.Drawing.Point(216, 292);
			this.lblYobi2.Name = "lblYobi2";
			this.lblYobi2.Size = new System.Drawing.Size(112, 24);
			this.lblYobi2.TabIndex = 36;
			this.lblYobi2.Text = "予備項目２";
			this.lblYobi2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi2.Visible = false;
			// 
			// lblYobi1
			// 
			this.lblYobi1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblYobi1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblYobi1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblYobi1.ForeColor = System.Drawing.Color.Yellow;
			this.lblYobi1.Location = new System.Drawing.Point(4, 292);
			this.lblYobi1.Name = "lblYobi1";
			this.lblYobi1.Size = new System.Drawing.Size(112, 24);
			this.lblYobi1.TabIndex = 37;
			this.lblYobi1.Text = "予備項目１";
			this.lblYobi1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblYobi1.Visible = false;
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(812, 376);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 22;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(452, 264);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(32, 20);
			this.label56.TabIndex = 31;
			this.label56.Text = "% ±";
			this.label56.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtAmirosu
			// 
			this.txtAmirosu.Location = new System.Drawing.Point(388, 260);
			this.txtAmirosu.MaxLength = 5;
			this.txtAmirosu.Name = "txtAmirosu";
			this.txtAmirosu.Size = new System.Drawing.Size(64, 24);
			this.txtAmirosu.TabIndex = 7;
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(184, 264);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(32, 20);
			this.label55.TabIndex = 29;
			this.label55.Text = "% ±";
			this.label55.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtTanpaku
			// 
			this.txtTanpaku.Location = new System.Drawing.Point(120, 260);
			this.txtTanpaku.MaxLength = 5;
			this.txtTanpaku.Name = "txtTanpaku";
			this.txtTanpaku.Size = new System.Drawing.Size(64, 24);
			this.txtTanpaku.TabIndex = 5;
			// 
			// label35
			// 
			this.label35.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label35.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label35.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label35.ForeColor = System.Drawing.Color.Yellow;
			this.label35.Location = new System.Drawing.Point(272, 260);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(112, 24);
			this.label35.TabIndex = 30;
			this.label35.Text = "ｱﾐﾛｰｽ含有率";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label34
			// 
			this.label34.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label34.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label34.ForeColor = System.Drawing.Color.Yellow;
			this.label34.Location = new System.Drawing.Point(4, 260);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(112, 24);
			this.label34.TabIndex = 28;
			this.label34.Text = "蛋白含有率";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtTanpakuHensa
			// 
			this.txtTanpakuHensa.Location = new System.Drawing.Point(216, 260);
			this.txtTanpakuHensa.MaxLength = 5;
			this.txtTanpakuHensa.Name = "txtTanpakuHensa";
			this.txtTanpakuHensa.Size = new System.Drawing.Size(44, 24);
			this.txtTanpakuHensa.TabIndex = 6;
			// 
			// txtAmirosuHensa
			// 
			this.txtAmirosuHensa.Location = new System.Drawing.Point(484, 260);
			this.txtAmirosuHensa.MaxLength = 5;
			this.txtAmirosuHensa.Name = "txtAmirosuHensa";
			this.txtAmirosuHensa.Size = new System.Drawing.Size(44, 24);
			this.txtAmirosuHensa.TabIndex = 8;
			// 
			// btExcelOut
			// 
			this.btExcelOut.Location = new System.Drawing.Point(4, 36);
			this.btExcelOut.Name = "btExcelOut";
			this.btExcelOut.Size = new System.Drawing.Size(116, 24);
			this.btExcelOut.TabIndex = 189;
			this.btExcelOut.TabStop = false;
			this.btExcelOut.Text = "Excelに出力";
			this.btExcelOut.Click += new System.EventHandler(this.btExcelOut_Click);
			// 
			// btExcelIn
			// 
			this.btExcelIn.Location = new System.Drawing.Point(128, 36);
			this.btExcelIn.Name = "btExcelIn";
			this.btExcelIn.Size = new System.Drawing.Size(116, 24);
			this.btExcelIn.TabIndex = 188;
			this.btExcelIn.TabStop = false;
			this.btExcelIn.Text = "Excelから取込";
			this.btExcelIn.Click += new System.EventHandler(this.btExcelIn_Click);
			// 
			// btWebPreview
			// 
			this.btWebPreview.Location = new System.Drawing.Point(616, 36);
			this.btWebPreview.Name = "btWebPreview";
			this.btWebPreview.Size = new System.Drawing.Size(140, 24);
			this.btWebPreview.TabIndex = 192;
			this.btWebPreview.TabStop = false;
			this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
			this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
			// 
			// btKakudai
			// 
			this.btKakudai.Location = new System.Drawing.Point(760, 36);
			this.btKakudai.Name = "btKakudai";
			this.btKakudai.Size = new System.Drawing.Size(140, 24);
			this.btKakudai.TabIndex = 191;
			this.btKakudai.TabStop = false;
			this.btKakudai.Text = "一覧を拡大表示";
			this.btKakudai.Click += new System.EventHandler(this.btKakudai_Click);
			// 
			// chkKakusu
			// 
			this.chkKakusu.Location = new System.Drawing.Point(404, 40);
			this.chkKakusu.Name = "chkKakusu";
			this.chkKakusu.Size = new System.Drawing.Size(204, 20);
			this.chkKakusu.TabIndex = 190;
			this.chkKakusu.TabStop = false;
			this.chkKakusu.Text = "入力されていない項目を隠す";
			this.chkKakusu.CheckedChanged += new System.EventHandler(this.chkKakusu_CheckedChanged);
			// 
			// frmSeibun
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(906, 472);
			this.Controls.Add(this.btWebPreview);
			this.Controls.Add(this.btKakudai);
			this.Controls.Add(this.chkKakusu);
			this.Controls.Add(this.btExcelOut);
			this.Controls.Add(this.btExcelIn);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.flxIchiran);
			this.Controls.Add(this.txtAmirosuHensa);
			this.Controls.Add(this.txtTanpakuHensa);
			this.Controls.Add(this.label56);
			this.Controls.Add(this.txtAmirosu);
			this.Controls.Add(this.label55);
			this.Controls.Add(this.txtTanpaku);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.btNew);
			this.Controls.Add(this.lblCyusyaku);
			this.Controls.Add(this.btCyusyaku);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.txtBikou);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.txtYobi10);
			this.Controls.Add(this.lblYobi10);
			this.Controls.Add(this.txtYobi9);
			this.Controls.Add(this.txtYobi8);
			this.Controls.Add(this.txtYobi7);
			this.Controls.Add(this.txtYobi6);
			this.Controls.Add(this.txtYobi5);
			this.Controls.Add(this.txtYobi4);
			this.Controls.Add(this.txtYobi3);
			this.Controls.Add(this.txtYobi2);
			this.Controls.Add(this.txtYobi1);
			this.Controls.Add(this.lblYobi9);
			this.Controls.Add(this.lblYobi8);
			this.Controls.Add(this.lblYobi7);
			this.Controls.Add(this.lblYobi6);
			this.Controls.Add(this.lblYobi5);
			this.Controls.Add(this.lblYobi4);
			this.Controls.Add(this.lblYobi3);
			this.Controls.Add(this.lblYobi2);
			this.Controls.Add(this.lblYobi1);
			this.Controls.Add(this.chkHeikin);
			this.Controls.Add(this.txtShiken);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblHeikin);
			this.Controls.Add(this.cboCyousa);
			this.Controls.Add(this.cboHinsyu);
			this.Controls.Add(this.lblSubTitle);
			this.Controls.Add(this.btChgHyo);
			this.Controls.Add(this.btTani);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Name = "frmSeibun";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "成分調査";
			this.Load += new System.EventHandler(this.frmSeibun_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/* ------------------------------------------------
				初期処理
		 * ------------------------------------------------ */
		const string hyoCode  = "0015";				//	成分調査
		/// <summary>
		/// Changed by btChgHyo_Click and pushed into cboHinsyu, so the combo box and the queries
		/// always filter on the same group.
		/// </summary>
		string hyoGroup = "01";						//	コントロールとのデータ保持要
		/// <summary>
		/// Maps each of the ten yobi slots to its grid column; 0 means the slot has no name and no
		/// column, which is unambiguous because yobi columns start at index 10.
		/// </summary>
		int[] yobiCel;

		private void frmSeibun_Load(object sender, System.EventArgs e)
		{
			// Only kanriCode "0" or "1" keeps the editing buttons enabled; any other value leaves
			// the form read-only apart from listing, Excel and preview.
			switch(ineConfig.kanriCode) {
				case "0":
				case "1":
					break;
				default:
					btTani.Enabled		= false;
					btDelete.Enabled	= false;
					btInsert.Enabled	= false;
					btNew.Enabled		= false;
					btCyusyaku.Enabled	= false;
					break;
			}
			//	ｺﾝﾎﾞでの表示条件ｾｯﾄ
			cboHinsyu.setOraCn(oraCn);
			// cboHinsyu needs the table code, group and ineCode before it can list varieties for
			// this table.
			cboHinsyu.hyoCode	= hyoCode;
			cboHinsyu.hyoGroup	= hyoGroup;
			cboHinsyu.ineCode	= ineConfig.ineCode;
			//	調査地ﾎﾟｲﾝﾀを設定者のものにｾｯﾄ
			cboCyousa.setItem(oraCn, ineConfig.shikenchi, ineConfig.ikuseichi);

			//	項目の表示制御
			if(setTani() == true) {
				//	一覧をｾｯﾄする
				setIchiran();
				//	注釈
				setCyusyaku();
				//	タイトル
				setTitle();
			}
		}

		/// <summary>
		/// 単位ボタンのonClick
		/// </summary>
		private void btTani_Click(object sender, System.EventArgs e)
		{
			// The dialog edits the SeibunTani row, so setTani runs again afterwards to pick up
			// renamed or removed yobi items.
			frmSeibunTani fst = new frmSeibunTani(oraCn, ineConfig, hyoGroup);
			fst.ShowDialog();
			//	項目の表示制御
			if(setTani() == true) {
				setIchiran();
			}
		}


		/// <summary>
		/// 項目の表示制御
		/// </summary>
		bool setTani()
		{
			ineKubun ik = new ineKubun(oraCn);
			// A fresh array on each call discards mappings from the previous column layout.
			int[] yobiCel = new int[10];
			this.yobiCel = yobiCel;
			//	フレックスグリッドのカラム数を予備項目無しで初期化
			flxIchiran.Cols.Count	= 6 + 5;
			//	予備項目データの取得
			SQL  = "SELECT ineCode";
			// This first query only tests whether a SeibunTani row exists for this ineCode and
			// group.
			SQL += "  FROM SeibunTani";
			SQL += " WHERE ineCode  = '"	+ sqlEsc(ineConfig.ineCode) + "'";
			SQL += "   AND hyoGroup = '"	+ sqlEsc(hyoGroup) + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			if(sqlRet == false) {
				return false;
			}
			// With no row yet, the form is dimmed to half opacity while frmSeibunTani is shown so
			// the user can register one.
			if(!oraCn.DR.HasRows) {
				this.Opacity = 0.5;
				frmSeibunTani fst = new frmSeibunTani(oraCn, ineConfig, hyoGroup);
				fst.ShowDialog();
				this.Opacity = 1;
			}

			SQL  = "SELECT ineCode,";
			SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			SQL += "  FROM seibunTani";
			SQL += " WHERE ineCode  = '"	+ sqlEsc(ineConfig.ineCode) + "'";
			SQL += "   AND hyoGroup = '"	+ sqlEsc(hyoGroup) + "'";
			SQL += "   AND del_flag = false";
			// Re-queried after the dialog; if there is still no row, the form closes itself and
			// returns false so callers skip setIchiran.
			sqlRet = oraCn.Select(SQL);
			System.Data.Odbc.OdbcDataReader OdrTani = oraCn.DR;
			if(sqlRet == false || !OdrTani.HasRows) {
				Close();
				return false;
			}
			OdrTani.Read();
			//	予備項目名を取得
			setYobiMei(OdrTani["yobimei01"].ToString(),	lblYobi1, txtYobi1);
			setYobiMei(OdrTani["yobimei02"].ToString(),	lblYobi2, txtYobi2);
			setYobiMei(OdrTani["yobimei03"].ToString(),	lblYobi3, txtYobi3);
			setYobiMei(OdrTani["yobimei04"].ToString(),	lblYobi4, txtYobi4);
			setYobiMei(OdrTani["yobimei05"].ToString(),	lblYobi5, txtYobi5);
			setYobiMei(OdrTani["yobimei06"].ToString(),	lblYobi6, txtYobi6);
			setYobiMei(OdrTani["yobimei07"].ToString(),	lblYobi7, txtYobi7);
			setYobiMei(OdrTani["yobimei08"].ToString(),	lblYobi8, txtYobi8);
			setYobiMei(OdrTani["yobimei09"].ToString(),	lblYobi9, txtYobi9);
			setYobiMei(OdrTani["yobimei10"].ToString(),	lblYobi10, txtYobi10);
			// The last column always ends up as 備考, whatever number of yobi columns was added.
			flxIchiran[0, flxIchiran.Cols.Count - 1] = "備考";
			// Columns 0–2 hold the hidden key values (cyousachi, ikuseiNen, hikakuCode) that
			// setData reads back.
			flxIchiran.Cols[0].Width	= 0;
			flxIchiran.Cols[1].Width	= 0;
			flxIchiran.Cols[2].Width	= 0;
			flxIchiran.Cols[3].AllowMerging = true;
			flxIchiran.Cols[4].AllowMerging = true;

			return true;
		}
		/// <summary>
		/// 予備項目名を取得
		/// </summary>
		/// <param name="yobiMei"></param>
		/// <param name="lblYobi"></param>
		/// <param name="txtYobi"></param>
		void setYobiMei(string yobiMei, System.Windows.Forms.Label lblYobi, usTextJpn txtYobi)
		{
			// An empty name hides both the label and its text box and leaves the slot's yobiCel
			// entry at 0.
			if(yobiMei.Equals("")) {
				lblYobi.Visible	= false;
				txtYobi.Visible	= false;
			} else {
				lblYobi.Text	= yobiMei;
				// Adding a column shifts the previous last column's position into use for this
				// item, and 備考 moves one to the right. With yobimei01 and yobimei03 set, the grid
				// goes from 11 to 12 columns with yobiCel[0] = 10, then to 13 with yobiCel[2] =
				// 11, and 備考 lands in column 12.
				flxIchiran.Cols.Add();
				flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlign		= C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlignFixed	= C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				flxIchiran[0, flxIchiran.Cols.Count - 2] = lblYobi.Text;
				// The slot number comes from the label's name through isCheck.getNumber and is
				// used 1-based.
				int index = System.Convert.ToInt32(isCheck.getNumber(lblYobi.Name));
				yobiCel[index - 1] = flxIchiran.Cols.Count - 2;
				lblYobi.Visible	= true;
				txtYobi.Visible	= true;
			}
		}

		private void chkHeikin_CheckedChanged(object sender, System.EventArgs e)
		{
			// Averages are not tied to a year, so the year box is disabled while the checkbox is
			// ticked.
			if(chkHeikin.Checked) {
				txtShiken.Enabled	= false;
			} else {
				txtShiken.Enabled	= true;
			}
		}

		/// <summary>
		/// SQL文字列リテラル用に単一引用符をエスケープする
		/// </summary>
		string sqlEsc(string value)
		{
			// Null becomes an empty literal; otherwise each single quote is doubled, so O'Hara
			// becomes O''Hara inside '...'.
			if(value == null) {
				return "";
			}
			return value.Replace("'", "''");
		}

		/// <summary>
		/// 登録ボタンのonClick
		/// </summary>
		private void btInsert_Click(object sender, System.EventArgs e)
		{
			//	調査地未入力
			if(cboCyousa.getCode().Equals("")) {
				errMsg("調査地を入力してください。", "未入力");
				cboCyousa.Focus();
				return;
			}
			//	試験年が空なら
			if(txtShiken.Text.Equals("") && chkHeikin.Checked == false && chkHeikin.Enabled == true) {
				errMsg("試験年次を入力してください。", "未入力");
				txtShiken.Focus();
				return;
			}
			//	品種名が空
			if(cboHinsyu.ineCode.Equals("")) {
				errMsg("品種を入力してください。", "未入力");
				cboHinsyu.Focus();
				return;
			}
			//	試験年が平均にﾁｪｯｸされているとき
			string ikuseinen;
			// For a new average row, lblHeikin is empty and the next free A-number for this
			// variety is computed; in edit mode lblHeikin already holds the loaded key.
			if(chkHeikin.Checked) {
				if(lblHeikin.Text.Equals("")) {
					// COALESCE makes MAX return 'A000' when no average exists, so the first
					// average becomes A001.
					SQL = "SELECT COALESCE(MAX(ikuseiNen), 'A000') ikuseiNen";
					SQL += "  FROM seibun";
					SQL += " WHERE ineCode    = '" + sqlEsc(ineConfig.ineCode) + "'";
					SQL += "   AND hyoGroup   = '" + sqlEsc(hyoGroup) + "'";
					SQL += "   AND ikuseiNen  LIKE 'A%'";
					SQL += "   AND hikakuCode = '" + sqlEsc(cboHinsyu.ineCode) + "'";
					SQL += "   AND del_flag = false";
					sqlRet = oraCn.Select(SQL);
					if(sqlRet == false) {
						return;
					}
					if(oraCn.DR.HasRows) {
						oraCn.DR.Read();
						// Takes the three digits after "A", adds one, left-pads with zeros and
						// keeps the last three. "A007" gives 7, then 8, then "008", then "A008".
						// After "A999" the result is 1000, and the last three digits give "A000".
						ikuseinen = oraCn.DR["ikuseiNen"].ToString().Substring(1, 3);
						ikuseinen = "" + (System.Convert.ToInt32(ikuseinen) + 1);
						ikuseinen = "00" + ikuseinen;
						ikuseinen = ikuseinen.Substring(ikuseinen.Length - 3, 3);
						ikuseinen = "A" + ikuseinen;
					} else {
						ikuseinen = "A001";
					}
				} else {
					ikuseinen = lblHeikin.Text;
				}
			} else {
				// An empty year here means the key comes from lblHeikin.
				if(txtShiken.Text.Equals("")) {
					ikuseinen = lblHeikin.Text;
				} else {
					ikuseinen = txtShiken.Text;
				}
			}
			//	新規調査地のとき、調査地/試験年次/品種での重複を調べる
			if(cboCyousa.Enabled == true) {
				SQL  = "SELECT ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode";
				SQL += "  FROM seibun";
				SQL += " WHERE ineCode    = '" + sqlEsc(ineConfig.ineCode) + "'";
				SQL += "   AND hyoGroup   = '" + sqlEsc(hyoGroup) + "'";
				SQL += "   AND cyousachi  = '" + sqlEsc(cboCyousa.getCode()) + "'";
				SQL += "   AND ikuseiNen  = '" + sqlEsc(ikuseinen) + "'";
				SQL += "   AND hikakuCode = '" + sqlEsc(cboHinsyu.ineCode) + "'";
				SQL += "   AND del_flag = false";
				sqlRet = oraCn.Select(SQL);
				if(sqlRet == false) {
					return;
				}
				if(oraCn.DR.HasRows) {
					errMsg("調査地・試験年次・品種名でデータが重複しています。\nデータの入力をやり直すか、表の追加をしてください。", "重複");
					cboCyousa.Focus();
					return;
				}
			}
			DialogResult ret;
			// cboHinsyu.Enabled tells the two modes apart: enabled means a new row, disabled means
			// a row loaded by setData.
			if(cboHinsyu.Enabled) {
				ret = MessageBox.Show("新規登録します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(ret == DialogResult.No) {
					return;
				}
			} else {
				ret = MessageBox.Show("データの更新をします。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(ret == DialogResult.No) {
					return;
				}
				// An update removes the row with this key and inserts it again. PgConnect.Execute
				// only marks the live row with del_flag.
				SQL  = "DELETE FROM seibun";
				SQL += " WHERE ineCode    = '" + sqlEsc(ineConfig.ineCode) + "'";
				SQL += "   AND hyoGroup   = '" + sqlEsc(hyoGroup) + "'";
				SQL += "   AND cyousachi  = '" + sqlEsc(cboCyousa.getCode()) + "'";
				SQL += "   AND ikuseiNen  = '" + sqlEsc(ikuseinen) + "'";
				SQL += "   AND hikakuCode = '" + sqlEsc(cboHinsyu.ineCode) + "'";
				// The second argument to Execute differs from the plain call used for the insert
				// and in btDelete_Click; a negative count stops before the insert.
				sqlCount = oraCn.Execute(SQL, true);
				if(sqlCount < 0) {
					return;
				}
			}

			//	登録値の取得
			SQL  = "INSERT INTO seibun (ineCode, hyoGroup,     cyousachi, ikuseiNen, hikakuCode,";
			SQL += "                    tanpaku, tanpakuHensa, amirosu,   amirosuHensa,";
			SQL += "                    yobi01,  yobi02, yobi03, yobi04, yobi05,";
			SQL += "                    yobi06,  yobi07, yobi08, yobi09, yobi10, bikou)";
			SQL += "              VALUES ('" + sqlEsc(ineConfig.ineCode) + "',";
			SQL += "                      '" + sqlEsc(hyoGroup) + "',";
			SQL += "                      '" + sqlEsc(cboCyousa.getCode()) + "',";
			SQL += "                      '" + sqlEsc(ikuseinen) + "',";
			SQL += "                      '" + sqlEsc(cboHinsyu.ineCode) + "',";
			SQL += "                      " + isCheck.COALESCE_NULL(txtTanpaku.Text) + ",";
			SQL += "                      " + isCheck.COALESCE_NULL(txtTanpakuHensa.Text) + ",";
			SQL += "                      " + isCheck.COALESCE_NULL(txtAmirosu.Text) + ",";
			SQL += "                      " + isCheck.COALESCE_NULL(txtAmirosuHensa.Text) + ",";
			SQL += "                      '" + sqlEsc(txtYobi1.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi2.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi3.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi4.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi5.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi6.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi7.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi8.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi9.Text) + "',";
			SQL += "                      '" + sqlEsc(txtYobi10.Text) + "',";
			SQL += "                      '"   + sqlEsc(txtBikou.Text) + "')";
			// A count below 1 returns without refreshing, so the inputs keep their values for
			// another attempt.
			sqlCount = oraCn.Execute(SQL);
			if(sqlCount < 1) {			//	失敗の時は－１（oracleCnﾌﾗｸﾞ）どちらかのDBでエラー発生時
				return;
			}
			//	画面を更新する
			setIchiran();
			// The survey site and variety keep their values after saving, and the year advances by
			// one (for example 2020 to 2021), ready for the next year's entry.
			cboCyousa.Enabled			= true;
			txtShiken.Enabled			= true;
			chkHeikin.Enabled			= true;
			cboHinsyu.Enabled			= true;
			if(!txtShiken.Text.Equals("")) {
				txtShiken.Text			= "" + (System.Convert.ToInt32(txtShiken.Text) + 1);
			}
			chkHeikin.Checked			= false;
			lblHeikin.Text				= "";
			txtTanpaku.Text				= "";
			txtTanpakuHensa.Text		= "";
			txtAmirosu.Text				= "";
			txtAmirosuHensa.Text		= "";
			txtYobi1.Text				= "";
			txtYobi2.Text				= "";
			txtYobi3.Text				= "";
			txtYobi4.Text				= "";
			txtYobi5.Text				= "";
			txtYobi6.Text				= "";
			txtYobi7.Text				= "";
			txtYobi8.Text				= "";
			txtYobi9.Text				= "";
			txtYobi10.Text				= "";
			txtBikou.Text				= "";
			cboCyousa.Focus();
		}
		/// <summary>
		/// 一覧をｾｯﾄするﾒｿｯﾄﾞ
		/// </summary>
		void setIchiran()
		{
			ineKubun			ik = new ineKubun(oraCn);
			ineHinsyuData		ihd = new ineHinsyuData(oraCn);

			//	一覧の初期化（行）
			flxIchiran.Rows.Count	= 1;
			//	登録のあるデータを一覧に表示する
			SQL  = "SELECT ineCode, hyoGroup,     ikuseiNen,  sortNo,     cyousachi,";
			SQL += "       kenmei,  cyousachimei, hikakuCode, hinsyumei,";
			SQL += "       tanpaku, tanpakuHensa, amirosu,    amirosuHensa,";
			SQL += "       yobi01,  yobi02, yobi03, yobi04, yobi05,";
			SQL += "       yobi06,  yobi07, yobi08, yobi09, yobi10, bikou";
			SQL += "  FROM v_seibun";
			SQL += " WHERE ineCode    = '" + sqlEsc(ineConfig.ineCode) + "'";
			SQL += "   AND hyoGroup   = '" + sqlEsc(hyoGroup) + "'";
			// Unlike setData, this query reads the view v_seibun and does not filter on del_flag.
			SQL += " ORDER BY sortNo, cyousachi, hikakuCode, ikuseiNen";
			sqlRet = oraCn.Select(SQL);
			if(sqlRet == false) {
				return;
			}
			int i = 0;
			while(oraCn.DR.Read() == true) {
				flxIchiran.Rows.Add();
				i++;
				// Columns 0–2 are the zero-width key columns that setData uses to fetch the full
				// row.
				flxIchiran[i, 0] = oraCn.DR["cyousachi"].ToString();
				flxIchiran[i, 1] = oraCn.DR["ikuseiNen"].ToString();
				flxIchiran[i, 2] = oraCn.DR["hikakuCode"].ToString();
				flxIchiran[i, 3] = oraCn.DR["kenmei"].ToString()			+ " " + oraCn.DR["cyousachimei"].ToString();
				flxIchiran[i, 4] = oraCn.DR["hinsyumei"].ToString();
				flxIchiran[i, 5] = checkDate.setDateAvg(oraCn.DR["ikuseiNen"].ToString());
				flxIchiran[i, 6] = oraCn.DR["tanpaku"].ToString();
				flxIchiran[i, 7] = oraCn.DR["tanpakuHensa"].ToString();
				flxIchiran[i, 8] = oraCn.DR["amirosu"].ToString();
				flxIchiran[i, 9] = oraCn.DR["amirosuHensa"].ToString();
				// A yobiCel entry of 0 means the slot has no column, so its value is not shown.
				if(yobiCel[0] != 0) {
					flxIchiran[i, yobiCel[0]] = oraCn.DR["yobi01"].ToString();
				}
				if(yobiCel[1] != 0) {
					flxIchiran[i, yobiCel[1]] = oraCn.DR["yobi02"].ToString();
				}
				if(yobiCel[2] != 0) {
					flxIchiran[i, yobiCel[2]] = oraCn.DR["yobi03"].ToString();
				}
				if(yobiCel[3] != 0) {
					flxIchiran[i, yobiCel[3]] = oraCn.DR["yobi04"].ToString();
				}
				if(yobiCel[4] != 0) {
					flxIchiran[i, yobiCel[4]] = oraCn.DR["yobi05"].ToString();
				}
				if(yobiCel[5] != 0) {
					flxIchiran[i, yobiCel[5]] = oraCn.DR["yobi06"].ToString();
				}
				if(yobiCel[6] != 0) {
					flxIchiran[i, yobiCel[6]] = oraCn.DR["yobi07"].ToString();
				}
				if(yobiCel[7] != 0) {
					flxIchiran[i, yobiCel[7]] = oraCn.DR["yobi08"].ToString();
				}
				if(yobiCel[8] != 0) {
					flxIchiran[i, yobiCel[8]] = oraCn.DR["yobi09"].ToString();
				}
				if(yobiCel[9] != 0) {
					flxIchiran[i, yobiCel[9]] = oraCn.DR["yobi10"].ToString();
				}
				// The last column is 備考, as fixed by setTani.
				flxIchiran[i, flxIchiran.Cols.Count - 1] = oraCn.DR["bikou"].ToString();
			}
			// Moves the cursor to the header cell, so setData does nothing until the user picks a
			// data row.
			flxIchiran.Select(0, 0);
			// The hide-empty-columns setting is applied again because the set of non-empty columns
			// depends on the rows just loaded.
			flxKakusu();
		}

		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			setDataClear();
			setData();
		}


		/// <summary>
		/// 一覧のEnter押下時
		/// </summary>
		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return) {
				setDataClear();
				setData();
			}
		}

		void setData()
		{
			// Row 0 is the header, so Row < 1 means no data row is selected.
			if(flxIchiran.Row < 1) {
				//	フレックスグリッドに行がないとき
				return;
			}
			//	登録のあるデータを表示する
			SQL  = "SELECT ineCode, hyoGroup,     cyousachi, ikuseiNen, hikakuCode,";
			SQL += "       tanpaku, tanpakuHensa, amirosu,   amirosuHensa,";
			SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05,";
			SQL += "       yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
			SQL += "  FROM seibun";
			SQL += " WHERE ineCode    = '" + sqlEsc(ineConfig.ineCode) + "'";
			SQL += "   AND hyoGroup   = '" + sqlEsc(hyoGroup) + "'";
			SQL += "   AND cyousachi  = '" + sqlEsc(flxIchiran[flxIchiran.Row, 0].ToString()) + "'";
			SQL += "   AND ikuseiNen  = '" + sqlEsc(flxIchiran[flxIchiran.Row, 1].ToString()) + "'";
			SQL += "   AND hikakuCode = '" + sqlEsc(flxIchiran[flxIchiran.Row, 2].ToString()) + "'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			if(sqlRet == false) {
				return;
			}
			if(!oraCn.DR.HasRows) {
				return;
			}
			oraCn.DR.Read();
			cboCyousa.setCode(			oraCn.DR["cyousachi"].ToString());
			// An ikuseiNen that starts with "A" is an average row, so the average box is ticked
			// instead of filling the year. In both branches lblHeikin keeps the key, which
			// btInsert_Click and btDelete_Click use.
			if(oraCn.DR["ikuseiNen"].ToString().Substring(0, 1).Equals("A")) {
				chkHeikin.Checked		= true;
				lblHeikin.Text			= oraCn.DR["ikuseiNen"].ToString();
			} else {
				txtShiken.Text			= oraCn.DR["ikuseiNen"].ToString();
				lblHeikin.Text			= oraCn.DR["ikuseiNen"].ToString();
			}
			txtTanpaku.Text				= oraCn.DR["tanpaku"].ToString();
			txtTanpakuHensa.Text		= oraCn.DR["tanpakuHensa"].ToString();
			txtAmirosu.Text				= oraCn.DR["amirosu"].ToString();
			txtAmirosuHensa.Text		= oraCn.DR["amirosuHensa"].ToString();
			txtYobi1.Text				= oraCn.DR["yobi01"].ToString();
			txtYobi2.Text				= oraCn.DR["yobi02"].ToString();
			txtYobi3.Text				= oraCn.DR["yobi03"].ToString();
			txtYobi4.Text				= oraCn.DR["yobi04"].ToString();
			txtYobi5.Text				= oraCn.DR["yobi05"].ToString();
			txtYobi6.Text				= oraCn.DR["yobi06"].ToString();
			txtYobi7.Text				= oraCn.DR["yobi07"].ToString();
			txtYobi8.Text				= oraCn.DR["yobi08"].ToString();
			txtYobi9.Text				= oraCn.DR["yobi09"].ToString();
			txtYobi10.Text				= oraCn.DR["yobi10"].ToString();
			txtBikou.Text				= oraCn.DR["bikou"].ToString();
			cboHinsyu.hinsyu			= oraCn.DR["hikakuCode"].ToString();

			//	次のテキストに移動する
			cboCyousa.Enabled			= false;
			txtShiken.Enabled			= false;
			chkHeikin.Enabled			= false;
			cboHinsyu.Enabled			= false;
			txtTanpaku.Focus();
		}

		void setDataClear()
		{
			cboCyousa.Enabled			= true;
			txtShiken.Enabled			= true;
			chkHeikin.Enabled			= true;
			cboHinsyu.Enabled			= true;
			cboCyousa.Text				= "";
			// The survey site falls back to the user's ikuseichi rather than staying blank.
			cboCyousa.setCode(			ineConfig.ikuseichi);
			txtShiken.Text				= "";
			chkHeikin.Checked			= false;
			lblHeikin.Text				= "";
			txtTanpaku.Text				= "";
			txtTanpakuHensa.Text		= "";
			txtAmirosu.Text				= "";
			txtAmirosuHensa.Text		= "";
			txtYobi1.Text				= "";
			txtYobi2.Text				= "";
			txtYobi3.Text				= "";
			txtYobi4.Text				= "";
			txtYobi5.Text				= "";
			txtYobi6.Text				= "";
			txtYobi7.Text				= "";
			txtYobi8.Text				= "";
			txtYobi9.Text				= "";
			txtYobi10.Text				= "";
			txtBikou.Text				= "";
		}

		/// <summary>
		/// クリアボタンのonClick
		/// </summary>
		private void btNew_Click(object sender, System.EventArgs e)
		{
			setDataClear();
		}


		/// <summary>
		/// 削除ボタンのonClick
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			msgRet = MessageBox.Show("データの削除をします。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(msgRet == DialogResult.No) {
				return;
			}
			//	登録を削除する
			SQL  = "DELETE FROM seibun";
			SQL += " WHERE ineCode    = '"	+ sqlEsc(ineConfig.ineCode) + "'";
			SQL += "   AND hyoGroup   = '"	+ sqlEsc(hyoGroup) + "'";
			SQL += "   AND cyousachi  = '"	+ sqlEsc(cboCyousa.getCode()) + "'";
			// The year key comes from lblHeikin, which only setData fills. After setDataClear it
			// is empty, and no row with an empty ikuseiNen can match.
			SQL += "   AND ikuseiNen  = '"	+ sqlEsc(lblHeikin.Text) + "'";
			SQL += "   AND hikakuCode = '"	+ sqlEsc(cboHinsyu.ineCode) + "'";
			sqlCount = oraCn.Execute(SQL);
			// The list and inputs are refreshed whatever count Execute returns.
			setIchiran();
			setDataClear();
		}

		private void btCyusyaku_Click(object sender, System.EventArgs e)
		{
			// After the notes dialog closes, setCyusyaku reloads the label text.
			frmCyusyaku fc = new frmCyusyaku(oraCn, ineConfig, hyoCode, hyoGroup);
			fc.ShowDialog();
			setCyusyaku();
		}

		void setCyusyaku()
		{
			lblCyusyaku.Text	= "";
			SQL  = "SELECT k.item, b.bunsyo";
			SQL += "  FROM bunsyo b,";
			SQL += "       kubun  k";
			SQL += " WHERE b.ineCode    =    '" + sqlEsc(ineConfig.ineCode) + "'";
			SQL += "   AND b.hyoCode    =    '0015'";
			SQL += "   AND b.hyoGroup   =    '" + sqlEsc(hyoGroup) + "'";
			SQL += "   AND b.bunSyocode LIKE 'B1%'";
			SQL += "   AND k.kubun      =    'C002'";
			SQL += "   AND b.bunSyocode =    k.code";
			SQL += "   AND b.del_flag = false";
			SQL += "   AND k.del_flag = false";
			SQL += " ORDER BY bunSyono";
			sqlRet = oraCn.Select(SQL);
			// Each note adds two lines, the kubun item and then its text, in bunSyono order. On
			// failure or no rows the label stays empty.
			if(sqlRet == true && oraCn.DR.HasRows) {
				while(oraCn.DR.Read()) {
					this.lblCyusyaku.Text		+= oraCn.DR["item"].ToString() + "\n";
					this.lblCyusyaku.Text		+= oraCn.DR["bunsyo"].ToString() + "\n";
				}
			} else {
				return;
			}
		}

		private void btChgHyo_Click(object sender, System.EventArgs e)
		{
			frmTitle ft = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			ft.ShowDialog();
			// The group picked in frmTitle becomes the form's current group. Title, columns, list,
			// inputs and notes are then all rebuilt for it.
			hyoGroup = ft.getHyoGroup();
			cboHinsyu.hyoGroup	= hyoGroup;
			cboHinsyu.ineCode	= ineConfig.ineCode;
			setTitle();
			if(setTani() == true) {
				setIchiran();
				setDataClear();
				setCyusyaku();
			}
		}

		void setTitle()
		{
			lblSubTitle.Text			= "成分調査　";
			frmTitle ft = new frmTitle(oraCn, ineConfig, hyoCode, hyoGroup);
			// The title is the fixed 成分調査 prefix followed by whatever frmTitle.setTitle returns
			// for the current group.
			lblSubTitle.Text += ft.setTitle();
		}

		private void chkHeikin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shift+Enter moves focus to the previous control and Enter to the next one. Handled
			// stops the key from also toggling or beeping.
			if(e.Shift && e.KeyCode == Keys.Return) {
				SelectNextControl(chkHeikin, false, true, true, true);
				e.Handled = true;
				return;
			} else if(e.KeyCode == Keys.Return) {
				SelectNextControl(chkHeikin, true, true, true, true);
				e.Handled = true;
			}
		}

		void flxKakusu()
		{
			if(chkKakusu.Checked == false) {
				// Unchecked shows every column from 6 on; columns 0–5 keep their widths from
				// setTani.
				for(int i = 6; i < flxIchiran.Cols.Count; i++) {
					flxIchiran.Cols[i].Visible		= true;
				}
				return;
			}
			// With the option checked, a column from 6 on stays visible only if at least one data
			// row has a non-empty cell in it. If the list has no rows, all of these columns are
			// hidden.
			for(int col = 6; col < flxIchiran.Cols.Count; col++) {
				//	列ごと繰り返す
				bool nyuryoku = false;
				for(int row = 1; row < flxIchiran.Rows.Count; row++) {
					//	行ごと入力を調べる
					if(flxIchiran[row, col] != null && !flxIchiran[row, col].ToString().Equals("")) {
						nyuryoku = true;
						break;			//	1件でもあれば、その列は表示する
					}
				}
				flxIchiran.Cols[col].Visible		=  nyuryoku;
			}
			return;
		}

		private void chkKakusu_CheckedChanged(object sender, System.EventArgs e)
		{
			flxKakusu();
		}

		private void btWebPreview_Click(object sender, System.EventArgs e)
		{
			//	Webブラウザーで開く処理
			ineConfig.OpenURL("seibun");
		}

		/// <summary>
		/// 拡大表示ボタンのonClick
		/// </summary>
		private void btKakudai_Click(object sender, System.EventArgs e)
		{
			frmIchiran fi	= new frmIchiran();
			fi.barTitle		= this.Text;
			fi.subTitle		= lblSubTitle.Text;
			// The grid object itself is handed to frmIchiran.
			fi.ichiran		= flxIchiran;
			fi.cyusyaku		= lblCyusyaku.Text;
			fi.ShowDialog();
		}

		private void btExcelOut_Click(object sender, System.EventArgs e)
		{
			ExcelSeibun xls = new ExcelSeibun(oraCn, ineConfig, hyoCode);
			// The reference is dropped and a collection forced right after the export returns.
			xls.researchDataSave();
			xls = null;
			GC.Collect();
		}

		private void btExcelIn_Click(object sender, System.EventArgs e)
		{
			ExcelSeibun xls = new ExcelSeibun(oraCn, ineConfig, hyoCode);
			// After the import, title, columns, list, inputs and notes are reloaded so the form
			// shows whatever the import wrote.
			xls.researchDataLoad();
			xls = null;
			GC.Collect();
			setTitle();
			if(setTani() == true) {
				setIchiran();
				setDataClear();
				setCyusyaku();
			}
		}
	}
}

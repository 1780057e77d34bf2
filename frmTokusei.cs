/*
 * Shows and edits the characteristics of the line selected by ineConfig.ineCode: strengths and
 * weaknesses, adopting regions, notes, and a table with one column per trial record, all read
 * through the shared oraCn connection. Load first makes sure a unit row exists in tokuseiTani,
 * opening frmTokuseiTani if none does and closing the form if there is still none, and then fills
 * every panel through the set* methods. Each edit button opens a modal editor and, when it closes,
 * calls the set* method for the panel it touched, so the screen is always rebuilt from the
 * database. Queries go through the inherited SQL and sqlRet fields, so each query overwrites the
 * previous one, and readers are taken from oraCn.DR or oraCn.DR1 right after their Select call.
 * Editing is disabled unless ineConfig.kanriCode is "0" or "1".
 */
using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace winIneDB
{
    /// <summary>
    /// Modal screen built on usFrmBase, which supplies oraCn, ineConfig, btClose and the SQL,
    /// sqlRet and sqlCount fields used by every method here.
    /// </summary>
    public class frmTokusei : usFrmBase
    {
        private System.Windows.Forms.Label lblSaiyoKen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblKumiawase;
        private System.Windows.Forms.Label lblKeito;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Strength grid: one row per tokuseiJyohou record whose tokuseiCode is "0", with its
        /// number in column 0 and its text in column 1.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flxcyousyo;
        private System.Windows.Forms.Button btCyousyo;
        private System.Windows.Forms.Button btTansyo;
        /// <summary>
        /// Weakness grid: filled by setCyousyo with every tokuseiJyohou record whose tokuseiCode is
        /// not "0".
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flxTansyo;
        private System.Windows.Forms.Button btSaiyou;
        private System.Windows.Forms.Button btTani;
        /// <summary>
        /// Main table: column 0 holds the attribute labels, and each further column holds one
        /// tokusei record; rows 1 to 3 carry that record's hidden keys.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
        private System.Windows.Forms.Button btInsert;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Label lblCyusyaku;
        private System.Windows.Forms.Button btCyusyaku;
        private System.Windows.Forms.Button btWebPreview;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Column of flxIchiran to reselect after setTokusei rebuilds the grid. setUpdate and
        /// btInsert_Click store the current column before opening their editor, and btDelete_Click
        /// stores the column to its left.
        /// </summary>
        private int flxIchiranColSelected = 1;
        /// <summary>
        /// Both arguments are passed straight to usFrmBase, which holds them for the queries and
        /// editor forms used here.
        /// </summary>
        public frmTokusei(PgConnect oraCn, ineConfigData ineConfig)
            : base(oraCn, ineConfig)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires their handlers. The inherited btClose is repositioned
        /// and made visible here. Every grid is read-only (AllowEditing false), so all changes go
        /// through the editor forms.
        /// </summary>
        private void InitializeComponent()
        {
            this.btSaiyou = new System.Windows.Forms.Button();
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblSaiyoKen = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblKumiawase = new System.Windows.Forms.Label();
            this.lblKeito = new System.Windows.Forms.Label();
            this.flxcyousyo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.flxTansyo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btCyousyo = new System.Windows.Forms.Button();
            this.btTansyo = new System.Windows.Forms.Button();
            this.btTani = new System.Windows.Forms.Button();
            this.btInsert = new System.Windows.Forms.Button();
            this.btUpdate = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.lblCyusyaku = new System.Windows.Forms.Label();
            this.btCyusyaku = new System.Windows.Forms.Button();
            this.btWebPreview = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxcyousyo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxTansyo)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(624, 632);
            this.btClose.Visible = true;
            // 
            // btSaiyou
            // 
            this.btSaiyou.Location = new System.Drawing.Point(4, 152);
            this.btSaiyou.Name = "btSaiyou";
            this.btSaiyou.Size = new System.Drawing.Size(112, 24);
            this.btSaiyou.TabIndex = 55;
            this.btSaiyou.Text = "採用県　登録";
            this.btSaiyou.Click += new System.EventHandler(this.btSaiyou_Click);
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
            this.flxIchiran.ColumnInfo = "2,1,0,0,0,85,Columns:1{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this.flxIchiran.ForeColor = System.Drawing.SystemColors.WindowText;
            this.flxIchiran.Location = new System.Drawing.Point(4, 184);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 10;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Column;
            this.flxIchiran.Size = new System.Drawing.Size(704, 364);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:Cont" +
"rolText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColo" +
"r:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{" +
"BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDar" +
"k,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Cont" +
"rolDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:Whi" +
"te;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor" +
":ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColo" +
"r:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxIchiran.TabIndex = 54;
            this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
            // 
            // lblSaiyoKen
            // 
            this.lblSaiyoKen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaiyoKen.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSaiyoKen.Location = new System.Drawing.Point(120, 124);
            this.lblSaiyoKen.Name = "lblSaiyoKen";
            this.lblSaiyoKen.Size = new System.Drawing.Size(588, 56);
            this.lblSaiyoKen.TabIndex = 53;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(4, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 24);
            this.label4.TabIndex = 50;
            this.label4.Text = "採 用 県";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKumiawase
            // 
            this.lblKumiawase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKumiawase.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKumiawase.Location = new System.Drawing.Point(392, 4);
            this.lblKumiawase.Name = "lblKumiawase";
            this.lblKumiawase.Size = new System.Drawing.Size(316, 24);
            this.lblKumiawase.TabIndex = 49;
            this.lblKumiawase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeito
            // 
            this.lblKeito.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKeito.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKeito.Location = new System.Drawing.Point(120, 4);
            this.lblKeito.Name = "lblKeito";
            this.lblKeito.Size = new System.Drawing.Size(152, 24);
            this.lblKeito.TabIndex = 48;
            this.lblKeito.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flxcyousyo
            // 
            this.flxcyousyo.AllowEditing = false;
            this.flxcyousyo.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxcyousyo.BackColor = System.Drawing.SystemColors.Window;
            this.flxcyousyo.ColumnInfo = "2,0,0,0,0,85,Columns:0{Width:25;Caption:\"No.\";}\t1{Caption:\"長所\";TextAlignFixed:CenterCe" +
"nter;}\t";
            this.flxcyousyo.ExtendLastCol = true;
            this.flxcyousyo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.flxcyousyo.Location = new System.Drawing.Point(120, 32);
            this.flxcyousyo.Name = "flxcyousyo";
            this.flxcyousyo.Rows.Count = 2;
            this.flxcyousyo.Size = new System.Drawing.Size(292, 88);
            this.flxcyousyo.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:Cont" +
"rolText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColo" +
"r:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{" +
"BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDar" +
"k,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Cont" +
"rolDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:Whi" +
"te;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor" +
":ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColo" +
"r:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxcyousyo.TabIndex = 46;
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
            this.label3.TabIndex = 45;
            this.label3.Text = "特　　性";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(276, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 44;
            this.label2.Text = "組 合 せ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 43;
            this.label1.Text = "系 統 名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flxTansyo
            // 
            this.flxTansyo.AllowEditing = false;
            this.flxTansyo.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxTansyo.BackColor = System.Drawing.SystemColors.Window;
            this.flxTansyo.ColumnInfo = "2,0,0,0,0,85,Columns:0{Width:25;Caption:\"No.\";}\t1{Caption:\"短所\";TextAlignFixed:CenterCe" +
"nter;}\t";
            this.flxTansyo.ExtendLastCol = true;
            this.flxTansyo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.flxTansyo.Location = new System.Drawing.Point(416, 32);
            this.flxTansyo.Name = "flxTansyo";
            this.flxTansyo.Rows.Count = 2;
            this.flxTansyo.Size = new System.Drawing.Size(292, 88);
            this.flxTansyo.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:Cont" +
"rolText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColo" +
"r:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{" +
"BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDar" +
"k,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Cont" +
"rolDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:Whi" +
"te;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor" +
":ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColo" +
"r:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxTansyo.TabIndex = 56;
            // 
            // btCyousyo
            // 
            this.btCyousyo.Location = new System.Drawing.Point(4, 60);
            this.btCyousyo.Name = "btCyousyo";
            this.btCyousyo.Size = new System.Drawing.Size(112, 24);
            this.btCyousyo.TabIndex = 57;
            this.btCyousyo.Text = "長所　登録";
            this.btCyousyo.Click += new System.EventHandler(this.btCyousyo_Click);
            // 
            // btTansyo
            // 
            this.btTansyo.Location = new System.Drawing.Point(4, 88);
            this.btTansyo.Name = "btTansyo";
            this.btTansyo.Size = new System.Drawing.Size(112, 24);
            this.btTansyo.TabIndex = 58;
            this.btTansyo.Text = "短所　登録";
            this.btTansyo.Click += new System.EventHandler(this.btTansyo_Click);
            // 
            // btTani
            // 
            this.btTani.Location = new System.Drawing.Point(8, 552);
            this.btTani.Name = "btTani";
            this.btTani.Size = new System.Drawing.Size(96, 28);
            this.btTani.TabIndex = 59;
            this.btTani.Text = "単位登録(&T)";
            this.btTani.Click += new System.EventHandler(this.btTani_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(608, 552);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(96, 28);
            this.btInsert.TabIndex = 60;
            this.btInsert.Text = "新規登録(&A)";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(508, 552);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(92, 28);
            this.btUpdate.TabIndex = 61;
            this.btUpdate.TabStop = false;
            this.btUpdate.Text = "更 新(&U)";
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(416, 552);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(84, 28);
            this.btDelete.TabIndex = 141;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lblCyusyaku
            // 
            this.lblCyusyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCyusyaku.Location = new System.Drawing.Point(4, 584);
            this.lblCyusyaku.Name = "lblCyusyaku";
            this.lblCyusyaku.Size = new System.Drawing.Size(704, 40);
            this.lblCyusyaku.TabIndex = 142;
            // 
            // btCyusyaku
            // 
            this.btCyusyaku.Location = new System.Drawing.Point(8, 628);
            this.btCyusyaku.Name = "btCyusyaku";
            this.btCyusyaku.Size = new System.Drawing.Size(96, 28);
            this.btCyusyaku.TabIndex = 143;
            this.btCyusyaku.Text = "注釈登録(&T)";
            this.btCyusyaku.Click += new System.EventHandler(this.btCyusyaku_Click);
            // 
            // btWebPreview
            // 
            this.btWebPreview.Location = new System.Drawing.Point(112, 552);
            this.btWebPreview.Name = "btWebPreview";
            this.btWebPreview.Size = new System.Drawing.Size(140, 24);
            this.btWebPreview.TabIndex = 189;
            this.btWebPreview.TabStop = false;
            this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
            this.btWebPreview.Click += new System.EventHandler(this.btWebPreview_Click);
            // 
            // frmTokusei
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(714, 664);
            this.Controls.Add(this.btWebPreview);
            this.Controls.Add(this.flxTansyo);
            this.Controls.Add(this.flxIchiran);
            this.Controls.Add(this.flxcyousyo);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btCyusyaku);
            this.Controls.Add(this.lblCyusyaku);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.btInsert);
            this.Controls.Add(this.btTani);
            this.Controls.Add(this.btTansyo);
            this.Controls.Add(this.btCyousyo);
            this.Controls.Add(this.btSaiyou);
            this.Controls.Add(this.lblSaiyoKen);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblKumiawase);
            this.Controls.Add(this.lblKeito);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmTokusei";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "特性一覧表";
            this.Load += new System.EventHandler(this.frmTokusei_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxcyousyo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxTansyo)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Runs once when the form opens. It sets the permissions, makes sure a tokuseiTani row
        /// exists for the line, and then fills the header, strengths and weaknesses, adopting
        /// regions, table and notes, in that order.
        /// </summary>
        private void frmTokusei_Load(object sender, EventArgs e)
        {
            string kind = ineConfig.kanriCode;
            // Only management codes "0" and "1" keep the edit buttons. Any other value, including
            // an empty one, leaves the screen read-only, although btWebPreview, btClose and
            // double-click on the table stay active.
            if (kind == "0" || kind == "1")
            {
            }
            else
            {
                btCyousyo.Enabled = false;
                btTansyo.Enabled  = false;
                btSaiyou.Enabled  = false;
                btTani.Enabled    = false;
                btDelete.Enabled  = false;
                btUpdate.Enabled  = false;
                btInsert.Enabled  = false;
                btCyusyaku.Enabled= false;
            }
            //特性単位データの存在チェック
            SQL  = "SELECT ineCode";
            // Checks whether this line already has a non-deleted unit row, because setTokusei
            // needs one to choose how each attribute is displayed.
            SQL += "  FROM tokuseiTani";
            SQL += " WHERE ineCode = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            // If the query fails, Load stops here and the panels are left unfilled.
            if (!sqlRet)
                return;
            // With no unit row, the user must register one first. The form is dimmed to half
            // opacity while the unit editor is open, then restored.
            if (!oraCn.DR.HasRows)
            {
                Opacity = 0.5;
                frmTokuseiTani frm1 = new frmTokuseiTani(oraCn, ineConfig);
                frm1.ShowDialog();
                Opacity = 1;
            }
            //特性単位データ取得
            sqlRet = oraCn.Select(SQL);
            // The same unit query has just been run again to see whether the editor created a row.
            // If it failed or still finds nothing, the form closes without filling anything.
            if (( !sqlRet ) || !oraCn.DR.HasRows)
            {
                Close();
                return;
            }
            setHedar();
            // Cuts both grids down to their header row so the design-time blank data row is not
            // shown. setCyousyo does the same again itself.
            flxcyousyo.Rows.Count = 1;
            flxTansyo.Rows.Count  = 1;
            setCyousyo();
            setSaiyou();
            setTokusei();
            setCyusyaku();
        }
        /// <summary>
        /// Opens the strength/weakness editor with 0 as its third argument; btTansyo_Click passes
        /// 1. Afterwards setCyousyo reloads both grids.
        /// </summary>
        private void btCyousyo_Click(object sender, EventArgs e)
        {
            frmTokuseiCyosyo frm1 = new frmTokuseiCyosyo(oraCn, ineConfig, 0);
            frm1.ShowDialog();
            setCyousyo();
        }
        /// <summary>
        /// Same flow as btCyousyo_Click but passes 1. Because setCyousyo refills the strength and
        /// weakness grids together, reloading both here is harmless.
        /// </summary>
        private void btTansyo_Click(object sender, EventArgs e)
        {
            frmTokuseiCyosyo frm1 = new frmTokuseiCyosyo(oraCn, ineConfig, 1);
            frm1.ShowDialog();
            setCyousyo();
        }
        /// <summary>
        /// Opens the adopting-region editor and then rebuilds lblSaiyoKen from the database.
        /// </summary>
        private void btSaiyou_Click(object sender, EventArgs e)
        {
            frmSaiyoken frm1 = new frmSaiyoken(oraCn, ineConfig);
            frm1.ShowDialog();
            setSaiyou();
        }
        /// <summary>
        /// 系統名、組合せを表示する。
        /// </summary>
        private void setHedar()
        {
            // The header shows ineConfig.chihouCode unchanged in lblKeito, and shows the text
            // ineHinsyuData.getKouhai returns for the line code in lblKumiawase.
            ineHinsyuData ineHinsyu = new ineHinsyuData(oraCn);
            //系統名
            lblKeito.Text = ineConfig.chihouCode;
            //組合せ
            lblKumiawase.Text = ineHinsyu.getKouhai(ineConfig.ineCode);
        }
        /// <summary>
        /// 長所、短所データを表示する。
        /// </summary>
        private void setCyousyo()
        {
            // Resets both grids to the header row first, so repeated calls replace the rows
            // instead of adding to them.
            flxcyousyo.Rows.Count = 1;
            flxTansyo.Rows.Count = 1;
            //特性条項の取得
            SQL  = "SELECT ineCode, tokuseiCode, tokuseiNo, tokuseiJyohou";
            SQL += "  FROM tokuseiJyohou";
            SQL += " WHERE ineCode     = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND del_flag = false";
            SQL += "  ORDER BY tokuseiCode, tokuseiNo";
            // On a failed query both grids stay empty, because the reset above has already run.
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet) return;
            // r1 and r2 are the next data row in each grid. They start at 1 below the fixed
            // header, and each Rows.Add appends exactly the row they point to.
            int r1 = 1;
            int r2 = 1;
            while (oraCn.DR.Read())
            {
                // Records come sorted by tokuseiCode, then tokuseiNo. Code "0" goes to the
                // strength grid, and every other code, including a null one (which reads as ""),
                // goes to the weakness grid. For example, records (0,1), (0,2), (1,1) fill
                // strength rows 1 and 2 and weakness row 1.
                if (oraCn.DR["tokuseiCode"].ToString().Equals("0"))
                {                   //長所
                    flxcyousyo.Rows.Add();
                    flxcyousyo[r1, 0] = oraCn.DR["tokuseiNo"].ToString();
                    flxcyousyo[r1, 1] = oraCn.DR["tokuseiJyohou"].ToString();
                    r1 ++;
                }
                else
                {
                    flxTansyo.Rows.Add();
                    flxTansyo[r2, 0] = oraCn.DR["tokuseiNo"].ToString();
                    flxTansyo[r2, 1] = oraCn.DR["tokuseiJyohou"].ToString();
                    r2++;
                }
            }
        }
        /// <summary>
        /// 採用県を表示する。
        /// </summary>
        private void setSaiyou()
        {
            // The CTE merges prefecture rows and jyukuki rows into one list of code and display
            // name. A jyukuki name is shown as chiiki(chihou), and UNION drops exact duplicate
            // pairs.
            SQL  = "WITH saiyoChiiki AS (";
            SQL += "         SELECT todoufuken.kencode AS saiyocode, todoufuken.kenmei AS meisyo";
            SQL += "           FROM todoufuken";
            SQL += "          WHERE del_flag = false";
            SQL += "       UNION";
            SQL += "         SELECT jyukuki.jyukukicode AS saiyocode,";
            SQL += "            ((jyukuki.chiiki || '(') || jyukuki.chihou) || ')' AS meisyo";
            SQL += "           FROM jyukuki";
            SQL += "          WHERE del_flag = false";
            SQL += ")";
            SQL += "SELECT S.kenCode, S.fukyumenseki, S.mensekiCode, C.meisyo, K.item";
            // The inner join drops adopting rows whose kenCode matches neither list. The left join
            // to kubun keeps rows with no matching mensekiCode, and their item then reads as an
            // empty string.
            SQL += "  FROM tokuseiSaiyouken S INNER JOIN saiyoChiiki C";
            SQL += "    ON S.kenCode = C.saiyoCode";
            SQL += "  LEFT JOIN kubun K";
            SQL += "    ON S.mensekiCode = K.code AND K.kubun = '" + sqlText(ineKubun.mensekiCode) + "' AND K.del_flag = false";
            SQL += " WHERE S.ineCode  = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND S.del_flag = false";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet) return;
            // Builds one line of text: each region is shown as its name, two spaces, its
            // fukyumenseki value and its item text, and regions are separated by ", ". For
            // example, ("X","120","U") and ("Y","80","U") give "X  120U, Y  80U".
            string saiyoKen = "";
            while (oraCn.DR.Read())
            {
                if (!saiyoKen.Equals("")) saiyoKen += ", ";
                saiyoKen += oraCn.DR["meisyo"].ToString() + "  ";
                saiyoKen += oraCn.DR["fukyumenseki"].ToString();
                saiyoKen += oraCn.DR["item"].ToString();
            }
            // Extra text is read from bunsyo under fixed keys (table "0001", group "01", code
            // "B901", number 1). When it is non-empty, it is appended in parentheses after the
            // region list.
            SQL  = "SELECT bunsyo";
            SQL += "  FROM bunsyo";
            SQL += " WHERE ineCode    = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND hyoCode    = '0001'";
            SQL += "   AND hyoGroup   = '01'";
            SQL += "   AND bunsyoCode = 'B901'";
            SQL += "   AND bunsyoNo   = 1";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            // A failed or empty lookup only skips the parenthesised text; the label is still set
            // below.
            if (sqlRet && oraCn.DR.HasRows)
            {
                oraCn.DR.Read();
                if (!oraCn.DR["bunsyo"].ToString().Equals(""))
                    saiyoKen += "(" + oraCn.DR["bunsyo"].ToString() + ")";
            }
            lblSaiyoKen.Text = saiyoKen;
        }
        /// <summary>
        /// Opens the unit editor and then rebuilds the table, because the unit row decides the
        /// display categories and the spare-item labels.
        /// </summary>
        private void btTani_Click(object sender, EventArgs e)
        {
            frmTokuseiTani frm1 = new frmTokuseiTani(oraCn, ineConfig);
            frm1.ShowDialog();
            setTokusei();
        }
        /// <summary>
        /// Rebuilds flxIchiran from scratch. It first resolves one kubun category per attribute
        /// from this line's unit row, falling back to the standard row. It then writes the label
        /// column and appends one column per tokusei record, formatting each value through
        /// ineKubun, checkDate or isCheck.
        /// </summary>
        private void setTokusei()
        {
            int row;
            string yobimei;
            int col;
            // One flag per spare item 01 to 10. Index i stands for yobimei(i+1) and yobi(i+1).
            bool[] yobimeiFlg = new bool[10];
            ineKubun ineKubun = new ineKubun(oraCn);
            ineHinsyuData ineHinsyu = new ineHinsyuData(oraCn);

            //標準との比較用
            string soubansei    = "";
            string kusagata     = "";
            string kancyou      = "";
            string hocyou       = "";
            string hosu         = "";
            string bouTasyou    = "";
            string bouCyoutan   = "";
            string eisyoku      = "";
            string fusensyoku   = "";
            string goeisyoku    = "";
            string datsuryusei  = "";
            string taitoufukusei= "";
            string taireisei    = "";
            string taikansei    = "";
            string hohatsugasei = "";
            string haimochi     = "";
            string hoimochi     = "";
            string shirahagare  = "";
            string shimahagare  = "";
            string inewaika     = "";
            string mongare      = "";
            string gomahagare   = "";
            string genmaiSyuryo = "";
            string genmaiSenryujyu  = "";
            string genmaiHinshitsu  = "";
            string genmaitoukyu     = "";
            string syokumi          = "";

            //標準 タイトル
            SQL  = "SELECT ineCode,      soubansei,   kusagata,      kancyou,      hocyou,";
            SQL += "       hosu,         bouTasyou,   bouCyoutan,    eisyoku,      fusensyoku,";
            SQL += "       goeisyoku,    datsuryusei, taitoufukusei, taireisei,    taikansei,";
            SQL += "       hohatsugasei, haimochi,    hoimochi,      shirahagare,  shimahagare,";
            SQL += "       inewaika,     mongare,     gomahagare,    genmaiSyuryo, genmaiSenryujyu,";
            SQL += "       genmaiHinshitsu, genmaitoukyu, syokumi";
            SQL += "  FROM tokuseiTani";
            SQL += " WHERE ineCode = '00000000'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select1(SQL);
            // Standard row for ineCode '00000000'. Its columns are the default kubun categories
            // used where this line's own unit row leaves one empty. The fallbacks further down
            // read from this reader after the next query, so it is read through DR1, which that
            // query (through DR) leaves open.
            OdbcDataReader drHyoujun = oraCn.DR1;
            drHyoujun.Read();
            if (!sqlRet) return;

            //特性単位 タイトル
            SQL = "SELECT ineCode,      soubansei,   kusagata,      kancyou,      hocyou,";
            SQL += "       hosu,         bouTasyou,   bouCyoutan,    eisyoku,      fusensyoku,";
            SQL += "       goeisyoku,    datsuryusei, taitoufukusei, taireisei,    taikansei,";
            SQL += "       hohatsugasei, haimochi,    hoimochi,      shirahagare,  shimahagare,";
            SQL += "       inewaika,     mongare,     gomahagare,    genmaiSyuryo, genmaiSenryujyu,";
            SQL += "       genmaiHinshitsu, genmaitoukyu, syokumi,";
            SQL += "       yobimei01,yobi01,yobimei02,yobi02,yobimei03,yobi03,";
            SQL += "       yobimei04,yobi04,yobimei05,yobi05,yobimei06,yobi06,";
            SQL += "       yobimei07,yobi07,yobimei08,yobi08,yobimei09,yobi09,";
            SQL += "       yobimei10,yobi10";
            SQL += "  FROM tokuseiTani";
            SQL += " WHERE ineCode = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            // The reader for this line's unit row. Its attribute columns replace the standard
            // categories wherever they are non-empty.
            OdbcDataReader drTitle = oraCn.DR;
            if (!sqlRet)
                return;
            // When the line has no unit row, every category stays "" and all of them come from the
            // standard row below.
            if (drTitle.HasRows)
            {
                drTitle.Read();
                soubansei = drTitle["soubansei"].ToString();
                kusagata = drTitle["kusagata"].ToString();
                kancyou = drTitle["kancyou"].ToString();
                hocyou = drTitle["hocyou"].ToString();
                hosu = drTitle["hosu"].ToString();
                bouTasyou = drTitle["bouTasyou"].ToString();
                bouCyoutan = drTitle["bouCyoutan"].ToString();
                eisyoku = drTitle["eisyoku"].ToString();
                fusensyoku = drTitle["fusensyoku"].ToString();
                goeisyoku = drTitle["goeisyoku"].ToString();
                datsuryusei = drTitle["datsuryusei"].ToString();
                taitoufukusei = drTitle["taitoufukusei"].ToString();
                taireisei = drTitle["taireisei"].ToString();
                taikansei = drTitle["taikansei"].ToString();
                hohatsugasei = drTitle["hohatsugasei"].ToString();
                haimochi = drTitle["haimochi"].ToString();
                hoimochi = drTitle["hoimochi"].ToString();
                shirahagare = drTitle["shirahagare"].ToString();
                shimahagare = drTitle["shimahagare"].ToString();
                inewaika = drTitle["inewaika"].ToString();
                mongare = drTitle["mongare"].ToString();
                gomahagare = drTitle["gomahagare"].ToString();
                genmaiSyuryo = drTitle["genmaiSyuryo"].ToString();
                genmaiSenryujyu = drTitle["genmaiSenryujyu"].ToString();
                genmaiHinshitsu = drTitle["genmaiHinshitsu"].ToString();
                genmaitoukyu = drTitle["genmaitoukyu"].ToString();
                syokumi = drTitle["syokumi"].ToString();
            }
            // Fallback per attribute: an empty category here takes the standard row's value. For
            // example, if kusagata is "" here and "K01" in the standard row, getCode is later
            // called with "K01".
            if (soubansei.Equals("")) soubansei = drHyoujun["soubansei"].ToString();
            if (kusagata.Equals("")) kusagata = drHyoujun["kusagata"].ToString();
            if (kancyou.Equals("")) kancyou = drHyoujun["kancyou"].ToString();
            if (hocyou.Equals("")) hocyou = drHyoujun["hocyou"].ToString();
            if (hosu.Equals("")) hosu = drHyoujun["hosu"].ToString();
            if (bouTasyou.Equals("")) bouTasyou = drHyoujun["bouTasyou"].ToString();
            if (bouCyoutan.Equals("")) bouCyoutan = drHyoujun["bouCyoutan"].ToString();
            if (eisyoku.Equals("")) eisyoku = drHyoujun["eisyoku"].ToString();
            if (fusensyoku.Equals("")) fusensyoku = drHyoujun["fusensyoku"].ToString();
            if (fusensyoku.Equals("")) fusensyoku = drHyoujun["fusensyoku"].ToString();
            if (goeisyoku.Equals("")) goeisyoku = drHyoujun["goeisyoku"].ToString();
            if (datsuryusei.Equals("")) datsuryusei = drHyoujun["datsuryusei"].ToString();
            if (taitoufukusei.Equals("")) taitoufukusei = drHyoujun["taitoufukusei"].ToString();
            if (taireisei.Equals("")) taireisei = drHyoujun["taireisei"].ToString();
            if (taikansei.Equals("")) taikansei = drHyoujun["taikansei"].ToString();
            if (hohatsugasei.Equals("")) hohatsugasei = drHyoujun["hohatsugasei"].ToString();
            if (haimochi.Equals("")) haimochi = drHyoujun["haimochi"].ToString();
            if (hoimochi.Equals("")) hoimochi = drHyoujun["hoimochi"].ToString();
            if (shirahagare.Equals("")) shirahagare = drHyoujun["shirahagare"].ToString();
            if (shimahagare.Equals("")) shimahagare = drHyoujun["shimahagare"].ToString();
            if (inewaika.Equals("")) inewaika = drHyoujun["inewaika"].ToString();
            if (mongare.Equals("")) mongare = drHyoujun["mongare"].ToString();
            if (gomahagare.Equals("")) gomahagare = drHyoujun["gomahagare"].ToString();
            if (genmaiSyuryo.Equals("")) genmaiSyuryo = drHyoujun["genmaiSyuryo"].ToString();
            if (genmaiSenryujyu.Equals("")) genmaiSenryujyu = drHyoujun["genmaiSenryujyu"].ToString();
            if (genmaiHinshitsu.Equals("")) genmaiHinshitsu = drHyoujun["genmaiHinshitsu"].ToString();
            if (genmaitoukyu.Equals("")) genmaitoukyu = drHyoujun["genmaitoukyu"].ToString();
            if (syokumi.Equals("")) syokumi = drHyoujun["syokumi"].ToString();

            //フレックスグリットの設定
            flxIchiran.Cols[0].Width = 100;
            flxIchiran.Cols.Count = 1;
            flxIchiran.Rows.Count = 41;
            row = 1;
            flxIchiran[row++, 0] = "表コード";
            // Rows 1 to 3 hold each column's hyoGroup, cyousachi and hikakuCode. They are hidden
            // with height 0 but read back by setUpdate, btInsert_Click, btDelete_Click and the
            // imochi lookup.
            flxIchiran.Rows[1].Height = 0;              //表示しない
            flxIchiran[row++, 0] = "調査地";
            flxIchiran.Rows[2].Height = 0;              //表示しない
            flxIchiran[row++, 0] = "品種名";
            flxIchiran.Rows[3].Height = 0;              //表示しない
            flxIchiran[row++, 0] = "調査地";
            // The grid merges only rows that allow it, so equal site and year texts in
            // neighbouring columns show as one cell.
            flxIchiran.Rows[4].AllowMerging = true;     //繰返しを見えないようにする。
            flxIchiran[row++, 0] = "調査年次";
            flxIchiran.Rows[5].AllowMerging = true;     //繰返しを見えないようにする。
            flxIchiran[row++, 0] = "品種名";
            // Row 7 has no label; it shows the text kubun C004 gives for each record's
            // hyoujyunCode.
            flxIchiran[row++, 0] = "";
            flxIchiran[row++, 0] = "早晩性";
            flxIchiran[row++, 0] = "草型";
            flxIchiran[row++, 0] = "出穂期";
            flxIchiran[row++, 0] = "成熟期";
            flxIchiran[row++, 0] = "稈長";
            flxIchiran[row++, 0] = "穂長";
            flxIchiran[row++, 0] = "穂数";
            flxIchiran[row++, 0] = "芒の多少";
            flxIchiran[row++, 0] = "芒の長短";
            flxIchiran[row++, 0] = "穎色";
            flxIchiran[row++, 0] = "ふ先色";
            flxIchiran[row++, 0] = "護穎色";
            flxIchiran[row++, 0] = "脱粒性";
            flxIchiran[row++, 0] = "耐倒伏性";
            flxIchiran[row++, 0] = "耐冷性";
            flxIchiran[row++, 0] = "耐干性";
            flxIchiran[row++, 0] = "穂発芽性";
            flxIchiran[row++, 0] = "いもち病抵抗性推定遺伝子型";
            flxIchiran[row++, 0] = "葉いもち耐病性";
            flxIchiran[row++, 0] = "穂いもち耐病性";
            flxIchiran[row++, 0] = "白葉枯耐病性";
            flxIchiran[row++, 0] = "縞葉枯耐病性";
            flxIchiran[row++, 0] = "イネワイカ耐病性";
            flxIchiran[row++, 0] = "紋枯耐病性";
            flxIchiran[row++, 0] = "ごま葉枯耐病性";
            flxIchiran[row++, 0] = "玄米収量";
            flxIchiran[row++, 0] = "収量対標準比";
            flxIchiran[row++, 0] = "玄米千粒重";
            flxIchiran[row++, 0] = "玄米品質";
            flxIchiran[row++, 0] = "玄米等級";
            flxIchiran[row++, 0] = "食味";
            flxIchiran[row++, 0] = "蛋白含有率";
            flxIchiran[row++, 0] = "アミロース含有率";
            
            //特性単位のタイトル項目の抽出
            SQL = "SELECT ineCode,       soubansei,   kusagata,      kancyou,      hocyou,";
            SQL += "       hosu,         bouTasyou,   bouCyoutan,    eisyoku,      fusensyoku,";
            SQL += "       goeisyoku,    datsuryusei, taitoufukusei, taireisei,    taikansei,";
            SQL += "       hohatsugasei, haimochi,    hoimochi,      shirahagare,  shimahagare,";
            SQL += "       inewaika,     mongare,     gomahagare,    genmaiSyuryo, genmaiSenryujyu,";
            SQL += "       genmaiHinshitsu, genmaitoukyu, syokumi,";
            SQL += "       yobimei01,yobi01,yobimei02,yobi02,yobimei03,yobi03,";
            SQL += "       yobimei04,yobi04,yobimei05,yobi05,yobimei06,yobi06,";
            SQL += "       yobimei07,yobi07,yobimei08,yobi08,yobimei09,yobi09,";
            SQL += "       yobimei10,yobi10";
            SQL += "  FROM tokuseiTani";
            SQL += " WHERE ineCode = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet) return;
            if (oraCn.DR.HasRows)
            {
                oraCn.DR.Read();
                // row is one past the last label row (41). Stepping back to 40 makes each ++row
                // below land on the row Rows.Add just appended. For example, if only labels 01 and
                // 03 are set, they go to rows 41 and 42, and flags 0 and 2 are set.
                row--;
                yobimei = oraCn.DR["yobimei01"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    // yobimeiFlg[i] marks that slot i got a label row. The column loop writes data
                    // only for marked slots, each into the next of these rows.
                    yobimeiFlg[0] = true;
                }
                yobimei = oraCn.DR["yobimei02"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[1] = true;
                }
                yobimei = oraCn.DR["yobimei03"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[2] = true;
                }
                yobimei = oraCn.DR["yobimei04"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[3] = true;
                }
                yobimei = oraCn.DR["yobimei05"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[4] = true;
                }
                yobimei = oraCn.DR["yobimei06"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[5] = true;
                }
                yobimei = oraCn.DR["yobimei07"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[6] = true;
                }
                yobimei = oraCn.DR["yobimei08"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[7] = true;
                }
                yobimei = oraCn.DR["yobimei09"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[8] = true;
                }
                yobimei = oraCn.DR["yobimei10"].ToString();
                if (!yobimei.Equals(""))
                {
                    flxIchiran.Rows.Add();
                    flxIchiran[++row, 0] = yobimei;
                    yobimeiFlg[9] = true;
                }
            }

            //特性データの抽出
            col = 1;
            SQL  = "SELECT ineCode,         hyoGroup,        cyousachi,    cyousaBikou,   kaishiNen,";
            SQL += "       syuryoNen,       shikenBikou,     hikakuCode,   hikakuBikou,   hyoujyunCode,";
            SQL += "       soubansei,       kusagata,        syusuiki,     seijyukuki,    kancyou,";
            SQL += "       hocyou,          hosu,            bouTasyou,    bouCyoutan,    eisyoku,";
            SQL += "       fusensyoku,      goeisyoku,       datsuryusei,  taitoufukusei, taireisei,";
            SQL += "       taikansei,       hohatsugasei,    haimochi,     hoimochi,      shirahagare,";
            SQL += "       shimahagare,     inewaika,        mongare,      gomahagare,    genmaiSyuryo,";
            SQL += "       genmaiSenryujyu, genmaiHinshitsu, genmaitoukyu, syokumi,       tanpaku     ,";
            SQL += "       amirosu,";
            SQL += "       yobi01,          yobi02,       yobi03,        yobi04,       yobi05,";
            SQL += "       yobi06,          yobi07,       yobi08,        yobi09,       yobi10,";
            SQL += "       CASE  cyousachi WHEN '" + sqlText(ineConfig.ikuseichi) + "' THEN 0 ELSE 1 END AS sortIkuseichi";
            SQL += "  FROM tokusei";
            SQL += " WHERE ineCode = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND del_flag = false";
            SQL += " ORDER BY  hyoGroup, sortIkuseichi, cyousachi, hyoujyunCode, hikakuCode";
            sqlRet = oraCn.Select(SQL);
            // Outer reader for the record loop. The per-column lookups below use Select1 and DR1,
            // so dr stays on DR.
            OdbcDataReader dr = oraCn.DR;
            while (dr.Read())
            {
                // Each record restarts at row 1. The row++ writes below must follow the label
                // order exactly, one per label row, or every value after a skipped write would sit
                // under the wrong label.
                row = 1;
                // The new column's index equals col, because the grid started with only column 0
                // and col starts at 1.
                flxIchiran.Cols.Add();
                flxIchiran.Cols[flxIchiran.Cols.Count - 1].Width = 100;
                flxIchiran.Cols[flxIchiran.Cols.Count -1].AllowResizing = true;
                flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlign      = TextAlignEnum.CenterCenter;
                flxIchiran.Cols[flxIchiran.Cols.Count - 1].TextAlignFixed = TextAlignEnum.CenterCenter;
                flxIchiran[row++, col] = dr["hyoGroup"].ToString();
                flxIchiran[row++, col] = dr["cyousachi"].ToString();
                flxIchiran[row++, col] = dr["hikakuCode"].ToString();
                // Visible site row: the name getIkuseichi returns for this site, followed directly
                // by cyousaBikou.
                flxIchiran[row++, col] = ineHinsyu.getIkuseichi(ineConfig.ineCode, dr["cyousachi"].ToString())
                                       + dr["cyousaBikou"].ToString();
                // Year row: kaishiNen and syuryoNen joined with 年 ～ 年. A non-blank shikenBikou is
                // then appended in "( )" to that same cell, which is at row - 1 after the
                // increment.
                flxIchiran[row++, col] = dr["kaishiNen"] + "年 ～ " + dr["syuryoNen"] + "年";
                if (!dr["shikenBikou"].ToString().Trim().Equals(""))
                    flxIchiran[row - 1, col] = flxIchiran[row - 1, col] + "( " + dr["shikenBikou"] + " )";
                // Variety row: the name of the comparison code, with a non-blank hikakuBikou
                // appended in "( )".
                flxIchiran[row++, col] = ineHinsyu.getHinmei(dr["hikakuCode"].ToString());
                if (!dr["hikakuBikou"].ToString().Trim().Equals(""))
                    flxIchiran[row - 1, col] = flxIchiran[row - 1, col] + "( " + dr["hikakuBikou"] + " )";
                flxIchiran[row++, col] = ineKubun.getCode("C004", dr["hyoujyunCode"].ToString());
                // Coded attributes are shown by looking up the trimmed stored value in the
                // category chosen earlier, either this line's own or the standard one.
                flxIchiran[row++, col] = ineKubun.getCode(soubansei, dr["soubansei"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(kusagata, dr["kusagata"].ToString().Trim());
                // Heading and maturity dates go through checkDate.getMMDD. Lengths are formatted
                // with "0.0" and counts with "###0".
                flxIchiran[row++, col] = checkDate.getMMDD(dr["syusuiki"].ToString());
                flxIchiran[row++, col] = checkDate.getMMDD(dr["seijyukuki"].ToString());
                flxIchiran[row++, col] = isCheck.getFormatNumber(dr["kancyou"].ToString(),"0.0");
                flxIchiran[row++, col] = isCheck.getFormatNumber(dr["hocyou"].ToString(), "0.0");
                flxIchiran[row++, col] = isCheck.getFormatNumber(dr["hosu"].ToString(), "###0");
                flxIchiran[row++, col] = ineKubun.getCode(bouTasyou, dr["bouTasyou"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(bouCyoutan, dr["bouCyoutan"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(eisyoku, dr["eisyoku"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(fusensyoku, dr["fusensyoku"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(goeisyoku, dr["goeisyoku"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(datsuryusei, dr["datsuryusei"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(taitoufukusei, dr["taitoufukusei"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(taireisei, dr["taireisei"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(taikansei, dr["taikansei"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(hohatsugasei, dr["hohatsugasei"].ToString().Trim());

                //いもち病抵抗性推定遺伝子型
                SQL  = "SELECT i.idenshimei";
                // Lists the blast-resistance gene names for this column's comparison code, read
                // from hidden row 3, in idenshiCode order and joined with ", ". Codes without a
                // live imochi row add an empty name, and a failed or empty query leaves the cell
                // "".
                SQL += "  FROM tokuseiImochi t LEFT JOIN imochi i";
                SQL += "    ON t.idenshiCode = i.idenshiCode AND i.del_flag = false";
                SQL += " WHERE t.ineCode   = '" + sqlText(ineConfig.ineCode) + "'";
                SQL += "   AND t.hikakuCode  = '" + sqlText(flxIchiran[3, col]) + "'";
                SQL += "   AND t.del_flag = false";
                SQL += " ORDER BY t.idenshiCode";
                sqlRet = oraCn.Select1(SQL);
                string imochi = "";
                if (sqlRet && oraCn.DR1.HasRows)
                {
                    while (oraCn.DR1.Read())
                    {
                        if (!imochi.Equals(""))
                        {
                            imochi += ", ";
                        }
                        imochi += oraCn.DR1["idenshimei"].ToString();
                    }
                }
                // The gene row is written even when the list is empty, which keeps the following
                // rows aligned.
                flxIchiran[row++, col] = imochi;

                flxIchiran[row++, col] = ineKubun.getCode(haimochi, dr["haimochi"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(hoimochi, dr["hoimochi"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(shirahagare, dr["shirahagare"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(shimahagare, dr["shimahagare"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(inewaika, dr["inewaika"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(mongare, dr["mongare"].ToString().Trim());
                flxIchiran[row++, col] = ineKubun.getCode(gomahagare, dr["gomahagare"].ToString().Trim());
                flxIchiran[row++, col] = isCheck.getFormatNumber(dr["genmaiSyuryo"].ToString(), "0.0");
                //収量標準比
                SQL = "SELECT genmaiSyuryo";
                // Looks for the standard record (hyoujyunCode '1') with the same hyoGroup and
                // site. This record's yield against the standard's yield goes through
                // isCheck.getSyuryoTaihi and is shown as "###0".
                SQL += "  FROM tokusei";
                SQL += " WHERE ineCode      = '" + sqlText(ineConfig.ineCode) + "'";
                SQL += "   AND hyoGroup     = '" + sqlText(dr["hyoGroup"].ToString()) + "'";
                SQL += "   AND cyousachi    = '" + sqlText(dr["cyousachi"].ToString()) + "'";
                SQL += "   AND hyoujyunCode = '1'";
                SQL += "   AND del_flag = false";
                sqlRet = oraCn.Select1(SQL);
                if (sqlRet && oraCn.DR1.HasRows)
                {
                    oraCn.DR1.Read();
                    flxIchiran[row++, col] = isCheck.getSyuryoTaihi(dr["genmaiSyuryo"].ToString(), oraCn.DR1["genmaiSyuryo"].ToString()).ToString("###0");
                }
                else
                {
                    // With no standard record, the ratio cell is left blank, but row still
                    // advances so the later values stay on their labels.
                    flxIchiran[row++, col] = "";
                }
                flxIchiran[row++, col] = isCheck.getFormatNumber(dr["genmaiSenryujyu"].ToString(), "0.0");
                // Grain quality and grade are shown exactly as stored, without kubun lookup or
                // formatting.
                flxIchiran[row++, col] = dr["genmaiHinshitsu"].ToString();
                flxIchiran[row++, col] = dr["genmaitoukyu"].ToString();
                flxIchiran[row++, col] = ineKubun.getCode(syokumi, dr["syokumi"].ToString().Trim());
                flxIchiran[row++, col] = isCheck.getFormatNumber(dr["tanpaku"].ToString(), "0.0");
                flxIchiran[row++, col] = isCheck.getFormatNumber(dr["amirosu"].ToString(), "0.0");
                // Spare values are written only for flagged slots and in slot order, the same
                // order the label rows were added, so each value lines up with its label.
                if (yobimeiFlg[0])
                    flxIchiran[row++, col] = dr["yobi01"].ToString();
                if (yobimeiFlg[1])
                    flxIchiran[row++, col] = dr["yobi02"].ToString();
                if (yobimeiFlg[2])
                    flxIchiran[row++, col] = dr["yobi03"].ToString();
                if (yobimeiFlg[3])
                    flxIchiran[row++, col] = dr["yobi04"].ToString();
                if (yobimeiFlg[4])
                    flxIchiran[row++, col] = dr["yobi05"].ToString();
                if (yobimeiFlg[5])
                    flxIchiran[row++, col] = dr["yobi06"].ToString();
                if (yobimeiFlg[6])
                    flxIchiran[row++, col] = dr["yobi07"].ToString();
                if (yobimeiFlg[7])
                    flxIchiran[row++, col] = dr["yobi08"].ToString();
                if (yobimeiFlg[8])
                    flxIchiran[row++, col] = dr["yobi09"].ToString();
                if (yobimeiFlg[9])
                    flxIchiran[row++, col] = dr["yobi10"].ToString();
                // Moves to the next column for the next record. If the query failed, the loop is
                // skipped and only the label column remains.
                col ++;
            }
            // Reselects the remembered column when any data column exists, and otherwise column 0.
            // setUpdate and btDelete_Click treat column 0 as "nothing selected".
            if ( flxIchiran.Cols.Count > 1)
                flxIchiran.Col = flxIchiranColSelected;
            else
                flxIchiran.Col = 0;
        }
        /// <summary>
        /// Opens the record editor for the selected column, using the keys from hidden rows 1 to 3
        /// with the site trimmed, and false as the last argument. The column is remembered before
        /// the dialog so that the rebuild afterwards keeps the same selection.
        /// </summary>
        public void setUpdate()
        {
            // Column 0 is the label column, so there is no record to edit.
            if (flxIchiran.Col < 1) return;
            frmTokuseiInput frm1 = new frmTokuseiInput(oraCn, ineConfig, (string)flxIchiran[1, flxIchiran.Col],
                                                        ((string)flxIchiran[2, flxIchiran.Col]).Trim(), (string)flxIchiran[3, flxIchiran.Col], false);
            flxIchiranColSelected = flxIchiran.Col; 
            frm1.ShowDialog();
            setTokusei();
        }
        private void btInsert_Click(object sender, EventArgs e)
        {
            frmTokuseiInput frm1;
            // With a data column selected the new entry starts from its keys. Otherwise (none,
            // or the label column) it starts from group "01" and an empty site and variety. The
            // call differs from setUpdate only in the last argument, true here and false there.
            if (flxIchiran.Col >= 1)
            {
                frm1 = new frmTokuseiInput(oraCn, ineConfig, (string)flxIchiran[1, flxIchiran.Col],
                                                            ((string)flxIchiran[2, flxIchiran.Col]).Trim(), (string)flxIchiran[3, flxIchiran.Col], true);
                flxIchiranColSelected = flxIchiran.Col;
            }
            else
            {
                frm1 = new frmTokuseiInput(oraCn, ineConfig, "01", "", "", true);
            }
            frm1.ShowDialog();
            setTokusei();
        }

        /// <summary>
        /// Same action as double-clicking the table.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            setUpdate();
        }
        private void flxIchiran_DoubleClick(object sender, EventArgs e)
        {
            setUpdate();
        }
        private void btDelete_Click(object sender, EventArgs e)
        {
            // As in setUpdate, nothing is deleted while the label column is selected.
            if (flxIchiran.Col < 1) return;
            // Asks for confirmation; only Yes continues.
            DialogResult result = MessageBox.Show("選択した列を削除しますか？", "確認",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No) return;
            SQL  = "DELETE FROM tokusei";
            // Physically deletes every tokusei row that matches the line code and the column's
            // three keys, read from hidden rows 1 to 3, whatever its del_flag.
            SQL += " WHERE ineCode = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup   = '" + sqlText((string)flxIchiran[1, flxIchiran.Col]) + "'";
            SQL += "   AND cyousachi  = '" + sqlText(((string)flxIchiran[2, flxIchiran.Col]).Trim()) + "'";
            SQL += "   AND hikakuCode = '" + sqlText((string)flxIchiran[3, flxIchiran.Col]) + "'";
            // Execute returns the affected count. A negative value is a failure, and the grid is
            // then left as it was.
            sqlCount = oraCn.Execute(SQL);
            if (sqlCount < 0)
                return;
            // Selects the column to the left after the rebuild. Deleting column 3 reselects 2, and
            // deleting column 1 gives 0, the label column.
            flxIchiranColSelected = flxIchiran.Col - 1;
            setTokusei();
        }
        /// <summary>
        /// 注釈入力画面を表示する。
        /// </summary>
        private void btCyusyaku_Click(object sender, EventArgs e)
        {
            // Opens the note editor under table "0002", group "01", the same keys setCyusyaku
            // reads, then refreshes the note label.
            frmCyusyaku frm1 = new frmCyusyaku(oraCn, ineConfig, "0002", "01");
            frm1.ShowDialog();
            setCyusyaku();
        }
        /// <summary>
        /// 注釈を表示する。
        /// </summary>
        private void setCyusyaku()
        {
            // Clears the label first, so a failed query leaves it empty instead of showing stale
            // notes.
            lblCyusyaku.Text = "";
            SQL  = "SELECT b.bunsyoNo, b.bunsyoCode, b.bunsyo";
            SQL += "  FROM bunsyo b";
            SQL += " WHERE b.ineCode  = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND b.hyoCode = '0002'";
            SQL += "   AND b.hyoGroup = '01'";
            SQL += "   AND b.del_flag = false";
            SQL += " ORDER BY b.bunsyoCode, b.bunsyoNo";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet)return;
            // Each note text is put on its own line, in bunsyoCode then bunsyoNo order.
            while (oraCn.DR.Read())
            {
                if (!lblCyusyaku.Text.Equals("")) lblCyusyaku.Text += "\n";
                lblCyusyaku.Text += oraCn.DR["bunsyo"].ToString();
            }
        }

        /// <summary>
        /// Hands the key "tokusei" to ineConfig.OpenURL to show this table on the web.
        /// </summary>
        private void btWebPreview_Click(object sender, EventArgs e)
        {
            ineConfig.OpenURL("tokusei");
        }

        /// <summary>
        /// SQL文字列リテラル用に引用符をエスケープする。
        /// </summary>
        private static string sqlText(object value)
        {
            // Doubles every single quote so the value can sit inside a '...' SQL literal, and
            // turns null into "". For example, a'b becomes a''b. Values are converted with
            // ToString, so grid cells and reader fields can be passed directly.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}

/*
 * Shows a read-only copy of a grid handed in by the caller, with a title label above it and a
 * multi-line note box below it, in a resizable form that opens maximized. Callers fill it through
 * four write-only properties: barTitle sets the window caption, subTitle sets the label, ichiran
 * copies the grid, and cyusyaku sets the note. The ichiran setter copies column layout, row
 * heights and cell values into this form's own grid. On every resize the label, grid and note box
 * are stretched to the form size, using pixel offsets chosen by text found in winOS.Caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
    /// <summary>
    /// 標準一覧フォーム
    /// </summary>
    public class frmIchiran : usFrmBase
    {
        private System.Windows.Forms.TextBox txtCyusyaku;
        private System.Windows.Forms.Label lblTitle;
        private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
        private System.ComponentModel.IContainer components;

        public frmIchiran()
        {
            InitializeComponent();
        }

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

        #region Windows Form デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtCyusyaku = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(584, 336);
            this.btClose.Visible = true;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTitle.Location = new System.Drawing.Point(4, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(664, 24);
            this.lblTitle.TabIndex = 45;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
            this.flxIchiran.Cols = new C1.Win.C1FlexGrid.ColumnCollection(10, 1, 0, 0, 0, 80, "");
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.Location = new System.Drawing.Point(4, 32);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxIchiran.Size = new System.Drawing.Size(664, 216);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:ControlText;" +
                "Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highli" +
                "ghtText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackCol" +
                "or:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;" +
                "}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDark" +
                "Dark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tS" +
                "ubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:Control" +
                "DarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;" +
                "}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxIchiran.TabIndex = 46;
            // 
            // txtCyusyaku
            // 
            this.txtCyusyaku.Location = new System.Drawing.Point(4, 252);
            this.txtCyusyaku.Multiline = true;
            this.txtCyusyaku.Name = "txtCyusyaku";
            this.txtCyusyaku.ReadOnly = true;
            this.txtCyusyaku.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCyusyaku.Size = new System.Drawing.Size(664, 80);
            this.txtCyusyaku.TabIndex = 47;
            this.txtCyusyaku.Text = "";
            // 
            // frmIchiran
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(672, 366);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.txtCyusyaku,
                                                                          this.flxIchiran,
                                                                          this.lblTitle,
                                                                          this.btClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "frmIchiran";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.frmIchiran_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each branch keeps the controls inside the frame. In the XP branch a form 400 pixels high
        /// gives a grid height of 400-184=216 and a note top of 400-148=252, which matches the
        /// designer layout. IndexOf(...) &gt; 0 means a match at the very start of the caption is
        /// not counted.
        /// </summary>
        private void frmIchiran_Resize(object sender, System.EventArgs e)
        {
            if (winOS.Caption.ToUpper().IndexOf("XP") > 0)
            {
                this.lblTitle.Width 				= this.Width - 16;
                this.flxIchiran.Width 		= this.Width - 16;
                this.flxIchiran.Height 		= this.Height - 184;
                this.txtCyusyaku.Top 		= this.Height - 148;
                this.txtCyusyaku.Width 		= this.Width - 16;
            }
            else if (winOS.Caption.ToUpper().IndexOf("98") > 0  ||
                winOS.Caption.ToUpper().IndexOf("2000") > 0 ||  
                winOS.Caption.ToUpper().IndexOf("ME") > 0   ||
                winOS.Caption.ToUpper().IndexOf("NT") > 0)
            {
                // This branch trims 4 pixels less than the others, using offsets 12, 180 and 144.
                this.lblTitle.Width 				= this.Width - 12;
                this.flxIchiran.Width 		= this.Width - 12;
                this.flxIchiran.Height 		= this.Height - 180;
                this.txtCyusyaku.Top 		= this.Height - 144;
                this.txtCyusyaku.Width 		= this.Width - 12;
            }
            else
            {
                //Windows Vista
                this.lblTitle.Width 				= this.Width - 16;
                // Any caption not matched above falls here and uses the same offsets as the XP
                // branch.
                this.flxIchiran.Width 		= this.Width - 16;
                this.flxIchiran.Height 		= this.Height - 184;
                this.txtCyusyaku.Top 		= this.Height - 148;
                this.txtCyusyaku.Width 		= this.Width - 16;
            }
        }

        #region プロパティ
        /// <summary>
        /// バータイトル設定
        /// </summary>
        public string barTitle
        {
            set { this.Text = value;}
        }

        /// <summary>
        /// サブタイトル設定
        /// </summary>
        public string subTitle
        {
            set { this.lblTitle.Text = value;}
        }

        /// <summary>
        /// 一覧を設定
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid ichiran
        {
            set
            {
                // The column and fixed counts are copied first so the loop below can index every
                // source column. Only the six properties listed are carried over per column.
                flxIchiran.Cols.Count 		= value.Cols.Count;
                flxIchiran.Cols.Fixed 		= value.Cols.Fixed;
                for(int i=0; i < flxIchiran.Cols.Count; i++)
                {
                    flxIchiran.Cols[i].AllowMerging 	= value.Cols[i].AllowMerging;
                    flxIchiran.Cols[i].Caption 		= value.Cols[i].Caption;
                    flxIchiran.Cols[i].TextAlign 		= value.Cols[i].TextAlign;
                    flxIchiran.Cols[i].TextAlignFixed 	= value.Cols[i].TextAlignFixed;
                    flxIchiran.Cols[i].Visible 		= value.Cols[i].Visible;
                    flxIchiran.Cols[i].Width 			= value.Cols[i].Width;
                }
                // Rows.Count must be set before the loop so every row index written below exists
                // in this grid.
                flxIchiran.Rows.Count = value.Rows.Count;
                flxIchiran.Rows.Fixed = value.Rows.Fixed;
                for(int ir=0; ir< value.Rows.Count; ir++)
                {
                    flxIchiran.Rows[ir].Height = value.Rows[ir].Height;
                    for(int ic=0; ic < value.Cols.Count; ic++)
                    {
                        // Both loops start at 0, so fixed header rows and columns are copied cell
                        // by cell together with the data.
                        flxIchiran[ir,ic] = value[ir,ic];
                    }
                }
            }
        }

        /// <summary>
        /// 注釈の設定
        /// </summary>
        public string cyusyaku
        {
            set { this.txtCyusyaku.Text = value; }
        }
        #endregion
    }
}

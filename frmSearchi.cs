/*
 * Search dialog for rice varieties. The user types text and starts a search with the Search button
 * or by leaving the text box. ineSearch builds a SELECT over ineMaster left-joined to nourin, runs
 * it through the PgConnect given to the constructor, and fills the grid one row per result.
 * Choosing a row with the Select button, a double-click or Enter calls setCode, which copies that
 * row into private fields and closes the form. The caller then reads the read-only properties. If
 * no row was chosen, codeItem stays "" and the other properties keep their default values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;

namespace winIneDB
{
    /// <summary>
    /// frmSearchi の概要の説明です。
    /// </summary>
    public class frmSearchi : System.Windows.Forms.Form
    {
        //変数宣言
        PgConnect oraCn;	// Connection クラスのインスタンス

        //返り値用
        private string sCode;	    // ｺｰﾄﾞ
        /// <summary>
        /// These fields are written only by setCode and stay null until a row is chosen.
        /// </summary>
        private string ineMei;  	// 稲品種
        private string hinmei;     // 品種名
        private string nourin;     // 農林
        private string chihou;     // 地方コード

        private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
        private System.Windows.Forms.Button btSearch;
        private usTextBox txtHinsyu;
        private System.Windows.Forms.Button btSelect;
        private System.ComponentModel.Container components = null;

        public frmSearchi(PgConnect oraCn)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // The connection belongs to the caller; Dispose in this form does not touch it.
            this.oraCn	 = oraCn;
            // Starting at "" lets codeItem report "no selection" when the dialog closes without a
            // choice.
            sCode = "";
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
            this.txtHinsyu = new usTextBox();
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btSearch = new System.Windows.Forms.Button();
            this.btSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // txtHinsyu
            // 
            this.txtHinsyu.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtHinsyu.Location = new System.Drawing.Point(8, 8);
            this.txtHinsyu.MaxLength = 32767;
            this.txtHinsyu.Name = "txtHinsyu";
            this.txtHinsyu.Size = new System.Drawing.Size(304, 24);
            this.txtHinsyu.TabIndex = 0;
            this.txtHinsyu.Leave += new System.EventHandler(this.txtHinsyu_Leave);
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
            this.flxIchiran.Cols = new C1.Win.C1FlexGrid.ColumnCollection(5, 0, 0, 0, 0, 75, "0{Width:7;Caption:\"稲品種番号\";AllowEditing:False;TextAlign:CenterCenter;}\t1{Width:75;Caption:\"　地方番号\";AllowEditing:False;TextAlign:LeftCenter;}\t2{Width:78;Caption:\"農林登録番号\";AllowEditing:False;}\t3{Width:105;Caption:\"　品種名\";AllowEditing:False;}\t4{Width:107;Caption:\"品種名かな\";AllowEditing:False;}\t");
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.Location = new System.Drawing.Point(8, 40);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxIchiran.Size = new System.Drawing.Size(396, 236);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9pt;}\tFixed{BackColor:Control;ForeColor:ControlText;" +
                "Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highli" +
                "ghtText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackCol" +
                "or:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;" +
                "}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDark" +
                "Dark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tS" +
                "ubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:Control" +
                "DarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;" +
                "}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxIchiran.TabIndex = 2;
            this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
            this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(320, 8);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(80, 28);
            this.btSearch.TabIndex = 1;
            this.btSearch.TabStop = false;
            this.btSearch.Text = "検　索(&S)";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btSelect
            // 
            this.btSelect.Location = new System.Drawing.Point(320, 280);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(80, 28);
            this.btSelect.TabIndex = 5;
            this.btSelect.Text = "選　択(&G)";
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // frmSearchi
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 12);
            this.ClientSize = new System.Drawing.Size(410, 312);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.btSelect,
                                                                          this.btSearch,
                                                                          this.flxIchiran,
                                                                          this.txtHinsyu});
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSearchi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "稲　品種検索";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// フォーム Load イベント
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            //flxIchiran 初期化
            flxIchiran.Rows.Count 	= 1;	// ヘッダー行
            // Column 0 holds ineCode. A width of 0 hides it, but setCode still reads it as the
            // returned code.
            flxIchiran.Cols[0].Width = 0;
        }

        /// <summary>
        /// btSearch_Click イベント
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            ineSearch();
        }

        /// <summary>
        /// btSelect_Click イベント
        /// </summary>
        private void btSelect_Click(object sender, System.EventArgs e)
        {
            setCode();
        }

        /// <summary>
        /// flxIchiran_DoubleClick イベント
        /// </summary>
        private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
        {
            setCode();
        }

        /// <summary>
        /// flxIchiran_KeyDown イベント
        /// </summary>
        private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                setCode();
            }
        }

        /// <summary>
        /// 検索を実行する
        /// </summary>
        private void ineSearch()
        {
            // Empty input shows a prompt and returns before any query is built.
            if (txtHinsyu.txt.Text == "")
            {
                MessageBox.Show("検索条件を入力して下さい。","未入力",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                txtHinsyu.Focus();
                return;
            }

            string stbSql;
            // Backslashes and single quotes are doubled so the text fits inside the E'...'
            // literals below, and null becomes "". Percent and underscore are left as typed, so
            // they act as LIKE wildcards.
            string stbTarget = (this.txtHinsyu.Text ?? "").Replace("\\", "\\\\").Replace("'", "''");	// 文字列

            stbSql  = "SELECT ine.ineCode, ine.chihouCode, ine.hinsyumei, ine.hinsyumeiKana,";
            stbSql += "       nou.nourinMei";
            stbSql += "  FROM ineMaster ine LEFT JOIN nourin nou";
            // The nourin del_flag test sits in ON rather than WHERE, so a variety with no active
            // nourin row still appears, with nourinMei null.
            stbSql += "    ON ine.ineCode = nou.ineCode AND nou.del_flag = false";
            // The text may match anywhere in any of the five columns. The parentheses group the
            // ORs so that ine.del_flag applies to all of them.
            stbSql = stbSql + " WHERE (ine.ineCode         LIKE E'%" + stbTarget + "%'";
            stbSql = stbSql + "    OR  ine.chihouCode      LIKE E'%" + stbTarget + "%'";
            stbSql = stbSql + "    OR  ine.hinsyumei       LIKE E'%" + stbTarget + "%'";
            stbSql = stbSql + "    OR  ine.hinsyumeiKana   LIKE E'%" + stbTarget + "%'";
            stbSql = stbSql + "    OR  nou.nourinMei       LIKE E'%" + stbTarget + "%')";
            stbSql += "   AND ine.del_flag = false";
            stbSql += " ORDER BY ine.ineCode";
            
            // Select reports failure by returning false. On success the rows are read through
            // oraCn.DR.
            Boolean bl = oraCn.Select(stbSql);
            if(bl == false) 
            {
                MessageBox.Show("稲品種の検索に失敗しました。","検索エラー",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
            OdbcDataReader myReader = oraCn.DR;
            
            //ｺﾝﾊﾟｲﾗ警告防止用
            String gr;
            int icnt = 0;
            // The grid is reset to the header row only. Each read then grows it by one: the first
            // record makes icnt=1 and Rows.Count=2 and is written to row 1.
            flxIchiran.Rows.Count = 1;
            //データをセット
            while(myReader.Read())
            {
                flxIchiran.Rows.Count = (++icnt) + 1;
                gr = myReader["ineCode"].ToString();
                flxIchiran[icnt,0] = gr;
                
                gr = myReader["chihouCode"].ToString();
                flxIchiran[icnt,1] = gr;

                // Grid columns follow the designer captions rather than the SELECT order: ineCode
                // goes to 0, chihouCode to 1, nourinMei to 2, hinsyumei to 3 and the kana name to
                // 4. A null nourinMei from the left join becomes "" through DBNull.ToString.
                gr = myReader["nourinMei"].ToString() ;
                flxIchiran[icnt,2] = gr;

                gr = myReader["hinsyumei"].ToString() ;
                flxIchiran[icnt,3] = gr;

                gr = myReader["hinsyumeiKana"].ToString() ;
                flxIchiran[icnt,4] = gr;
            }
            // With no matches the grid keeps only its header and focus returns to the inner text
            // box.
            if (icnt == 0)
            {
                MessageBox.Show("入力した品種名では検索されませんでした。","検索結果",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                this.txtHinsyu.txt.Focus();
                return;
            }
            flxIchiran.Focus();
        }

        /// <summary>
        /// txtHinsyu_Leave イベント
        /// </summary>
        private void txtHinsyu_Leave(object sender, System.EventArgs e)
        {
            // Leaving an empty box does nothing, so tabbing past it never shows the "enter a
            // condition" prompt.
            if(txtHinsyu.Text == "") return;
            ineSearch();
        }

        /// <summary>
        /// コードをセット
        /// </summary>
        private void setCode()
        {
            // A negative Row means no row is selected, so nothing is returned and the form stays
            // open.
            if (flxIchiran.Row < 0) return;

            sCode = flxIchiran[flxIchiran.Row,0].ToString();	//ｺｰﾄﾞ

            // ineMei takes the first non-empty value of variety name (column 3), nourin name
            // (column 2) and local code (column 1). For example, a row with columns 3 = "" and 2 =
            // "X" gives "X". If all three are empty, ineMei keeps its earlier value.
            if (!flxIchiran[flxIchiran.Row,3].ToString().Equals(""))
            {
                ineMei = flxIchiran[flxIchiran.Row,3].ToString();
            }
            else if (!flxIchiran[flxIchiran.Row,2].ToString().Equals(""))
            {
                ineMei = flxIchiran[flxIchiran.Row,2].ToString();
            }
            else if (!flxIchiran[flxIchiran.Row,1].ToString().Equals(""))
            {
                ineMei = flxIchiran[flxIchiran.Row,1].ToString();
            }

            // These three fields are copied as they are, even when empty, unlike the fallback
            // chosen for ineMei above.
            hinmei = flxIchiran[flxIchiran.Row,3].ToString();
            nourin = flxIchiran[flxIchiran.Row,2].ToString();
            chihou = flxIchiran[flxIchiran.Row,1].ToString();
            // Closing ends the dialog. The values set above stay readable through the properties
            // afterwards.
            this.Close();
        }

        #region プロパティ
        /// <summary>
        /// コードを取得
        /// </summary>
        public string codeItem
        {
            get {return sCode;}
        }
        /// <summary>
        /// 稲品種
        /// </summary>
        public string ineHinsyu
        {
            get {return ineMei;}
        }
        /// <summary>
        /// 品種名
        /// </summary>
        public string hinsyumei
        {
            // Unlike the other getters, this one turns a null field into "".
            get { if(hinmei == null)return "";return hinmei;}
        }
        /// <summary>
        /// 農林
        /// </summary>
        public string nourinCode
        {
            get {return nourin;}
        }
        /// <summary>
        /// 地方
        /// </summary>
        public string chihouCode
        {
            get {return chihou;}
        }
        #endregion
    }
}

/*
 * Lists the groups stored in the title table for one hyoCode and the current ineCode, and lets the
 * user pick one, add a group at the end, delete the last group, or edit a group's title. For the
 * codes named in setIsDispSort, the user can also set a group's display-order group. The
 * constructor only stores hyoCode and hyoGroup; frmHyou_Load then sets isDispSort, adds the extra
 * grid columns and calls setData, which fills the grid and inserts a first row when none exists.
 * Double-click or Enter copies a row into the editor, and btInsert_Click writes it back and
 * reloads. btChenge_Click replaces hyoGroup and closes, and the caller reads the result through
 * getHyoGroup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
    /// <summary>
    /// oraCn, ineConfig, SQL, sqlRet, sqlCount, msgRet and btClose are not declared in this class,
    /// so they come from usFrmBase; every query here reuses the shared SQL string and the
    /// connection's readers.
    /// </summary>
    public class frmTitle : usFrmBase
    {
        /// <summary>
        /// Two-character group number given by the caller, replaced only by btChenge_Click and
        /// returned by getHyoGroup.
        /// </summary>
        string hyoGroup;
        /// <summary>
        /// Code of the table whose groups are listed; it is not changed after construction.
        /// </summary>
        string hyoCode;
        /// <summary>
        /// Starts false and is only ever set to true, by setIsDispSort; it decides whether grid
        /// columns 3 and 4 and the display-order combo are used.
        /// </summary>
        bool isDispSort;

        /// <summary>
        /// Column 0 holds the hidden hyoGroup key, column 1 the "表n" label and column 2 the title;
        /// when isDispSort is true, column 3 shows the display-order title and column 4 holds the
        /// hidden sortGroup code.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btInsert;
        private System.Windows.Forms.Button btTsuika;
        private System.Windows.Forms.Button btChenge;
        private System.Windows.Forms.Label lblHyouNo;
        private usTextJpn txtTitle;
        private usComboBox cboSort;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components;

        public frmTitle(PgConnect oraCn, ineConfigData ineConfig, string hyoCode, string hyoGroup)
            : base(oraCn, ineConfig)
        {
            // Controls must exist before anything else touches them; the codes are only stored
            // here and first read in frmHyou_Load.
            InitializeComponent();

            this.hyoCode = hyoCode;
            this.hyoGroup = hyoGroup;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts with three columns from ColumnInfo, and txtTitle and cboSort start
        /// disabled until a row is picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btDelete = new System.Windows.Forms.Button();
            this.btInsert = new System.Windows.Forms.Button();
            this.btTsuika = new System.Windows.Forms.Button();
            this.btChenge = new System.Windows.Forms.Button();
            this.txtTitle = new winIneDB.usTextJpn();
            this.lblHyouNo = new System.Windows.Forms.Label();
            this.cboSort = new winIneDB.usComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(418, 263);
            this.btClose.TabIndex = 6;
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxIchiran.ColumnInfo = "3,0,0,0,0,85,Columns:0{Width:5;TextAlign:CenterCenter;}\t1{Width:58;Caption:\"No\";" +
                "TextAlign:LeftCenter;}\t2{Width:304;Caption:\"表のサブタイトル\";TextAlign:LeftCenter;}" +
                "\t";
            this.flxIchiran.ExtendLastCol = true;
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.Location = new System.Drawing.Point(4, 4);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.flxIchiran.Size = new System.Drawing.Size(497, 168);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("");
            this.flxIchiran.TabIndex = 0;
            this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
            this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(325, 230);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(84, 28);
            this.btDelete.TabIndex = 3;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(417, 230);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(84, 28);
            this.btInsert.TabIndex = 4;
            this.btInsert.Text = "登　録(&A)";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // btTsuika
            // 
            this.btTsuika.Location = new System.Drawing.Point(401, 174);
            this.btTsuika.Name = "btTsuika";
            this.btTsuika.Size = new System.Drawing.Size(100, 23);
            this.btTsuika.TabIndex = 1;
            this.btTsuika.Text = "表の追加(&I)";
            this.btTsuika.Click += new System.EventHandler(this.btTsuika_Click);
            // 
            // btChenge
            // 
            this.btChenge.Location = new System.Drawing.Point(325, 262);
            this.btChenge.Name = "btChenge";
            this.btChenge.Size = new System.Drawing.Size(84, 28);
            this.btChenge.TabIndex = 5;
            this.btChenge.Text = "表の切替";
            this.btChenge.Click += new System.EventHandler(this.btChenge_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Enabled = false;
            this.txtTitle.Location = new System.Drawing.Point(44, 200);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(457, 28);
            this.txtTitle.TabIndex = 2;
            // 
            // lblHyouNo
            // 
            this.lblHyouNo.Location = new System.Drawing.Point(8, 200);
            this.lblHyouNo.Name = "lblHyouNo";
            this.lblHyouNo.Size = new System.Drawing.Size(32, 24);
            this.lblHyouNo.TabIndex = 39;
            this.lblHyouNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboSort
            // 
            this.cboSort.Enabled = false;
            this.cboSort.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cboSort.LeaveCheck = true;
            this.cboSort.Location = new System.Drawing.Point(128, 235);
            this.cboSort.Name = "cboSort";
            this.cboSort.Size = new System.Drawing.Size(191, 21);
            this.cboSort.SQL = null;
            this.cboSort.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(4, 235);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 24);
            this.label1.TabIndex = 42;
            this.label1.Text = "表示順の指定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmTitle
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(508, 299);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboSort);
            this.Controls.Add(this.lblHyouNo);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.btChenge);
            this.Controls.Add(this.btTsuika);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btInsert);
            this.Controls.Add(this.flxIchiran);
            this.Name = "frmTitle";
            this.Text = "表の切り替え";
            this.Load += new System.EventHandler(this.frmHyou_Load);
            this.Controls.SetChildIndex(this.btClose, 0);
            this.Controls.SetChildIndex(this.flxIchiran, 0);
            this.Controls.SetChildIndex(this.btInsert, 0);
            this.Controls.SetChildIndex(this.btDelete, 0);
            this.Controls.SetChildIndex(this.btTsuika, 0);
            this.Controls.SetChildIndex(this.btChenge, 0);
            this.Controls.SetChildIndex(this.txtTitle, 0);
            this.Controls.SetChildIndex(this.lblHyouNo, 0);
            this.Controls.SetChildIndex(this.cboSort, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 表示順を設定できる表か判断する
        /// </summary>
        /// <remarks>
        /// 表0006・0007・0008・0009・0010・0011・0013・0015・0016・0017・
        ///         0018・0019・0020・0046・0021・0044・0022
        /// を変更する場合はここを修正すること
        /// </remarks>
        private void setIsDispSort()
        {

            // Matching is exact string comparison, so leading zeros count: "0006" matches but "6"
            // does not.
            string[] codes = { "0006", "0007", "0008", "0009", "0010", "0011", "0013",
                               "0015", "0016", "0017", "0018", "0019", "0020", "0046",
                               "0021", "0044", "0022" };
            // Stops at the first match; a code not in the list leaves isDispSort unchanged.
            foreach (string s in codes)
            {
                if (hyoCode == s)
                {
                    isDispSort = true;
                    break;
                }
            }

        }

        /// <summary>
        /// Column 3 and column 4 must be added before setData runs, because setData writes to them
        /// when isDispSort is true.
        /// </summary>
        private void frmHyou_Load(object sender, System.EventArgs e)
        {

            // 入力者の時は更新・削除不可
            switch (ineConfig.kanriCode)
            {
                // Only kanriCode "0" and "1" keep add, delete and register enabled; any other
                // value disables them, while picking a row and switching remain possible.
                case "0":
                case "1":                           //管理者・確認者
                    break;
                default:                            //入力者
                    this.btTsuika.Enabled = false;
                    this.btDelete.Enabled = false;
                    this.btInsert.Enabled = false;
                    break;
            }

            // グリッドクリア
            this.flxIchiran.Rows.Count = 1;
            // Width 0 hides the hyoGroup key that delete, edit and switch read back from column 0.
            this.flxIchiran.Cols[0].Width = 0;
            // Selects the header cell, so Row starts at 0 and the Row < 1 guards ignore switch and
            // edit until a data row is chosen.
            this.flxIchiran.Select(0, 0);

            setIsDispSort();

            // 表示順を設定できる表か判断する
            if (isDispSort)
            {
                // 表示順コンボボックスの値をセットする
                SQL = "SELECT hyoGroup, title";
                SQL += "  FROM title";
                // The combo is filled from the display-order table's own groups for this ineCode,
                // so the code chosen here is what btInsert_Click stores as sortGroup.
                SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
                SQL += "   AND hyoCode = '" + ineKubun.frmNarabikaeCode + "'";
                SQL += "   AND del_flag = false";
                SQL += " ORDER BY hyoGroup";
                this.cboSort.setItem(this.oraCn, this.SQL, 2);

                // Adds column 3, which shows the title of the display-order group a row points to.
                this.flxIchiran.Cols.Add();
                this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].TextAlign =
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].TextAlignFixed =
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                
                // 表示順の幅調整
                this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 2].Width -= 10;
                this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].Width = 10;
                
                this.flxIchiran[0, this.flxIchiran.Cols.Count - 1] = "表示順";

                // Adds column 4, hidden, to keep the sortGroup code used by cboSort.setCode when a
                // row is edited.
                this.flxIchiran.Cols.Add();
                this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].Width = 0;

            }
            else
            {
                // Tables without a display order keep only the three designer columns and hide the
                // combo.
                this.label1.Visible = false;
                this.cboSort.Visible = false;
            }

            setData();

        }

        /// <summary>
        /// Returns the title of this hyoCode and hyoGroup, or "" when the select fails; when no row
        /// exists it inserts one, so calling it also creates missing data. It calls setIsDispSort
        /// itself because it can be used without the form being loaded.
        /// </summary>
        public string setTitle()
        {
            string ret = "";

            // 表のタイトルを取得
            SQL = "SELECT title";
            SQL += "  FROM title";
            SQL += " WHERE ineCode    =    '" + ineConfig.ineCode + "'";
            SQL += "   AND hyoCode    =    '" + hyoCode + "'";
            SQL += "   AND hyoGroup   =    '" + hyoGroup + "'";
            SQL += "   AND del_flag = false";
            sqlRet = this.oraCn.Select(SQL);
            if (sqlRet == false)
            {
                return ret;
            }

            setIsDispSort();

            // Only the first matching row is read.
            if (this.oraCn.DR.HasRows)
            {
                if (this.oraCn.DR.Read())
                {
                    ret = this.oraCn.DR["title"].ToString();
                }
            }
            else
            {
                // A new group of the display-order table itself gets the title "表示順1" with an
                // empty sortGroup, and that title is returned.
                if (this.hyoCode == ineKubun.frmNarabikaeCode)
                {
                    ret = "表示順1";

                    // 表に表示順のレコードを作る
                    SQL = "INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup)";
                    SQL += "    VALUES ('" + ineConfig.ineCode + "',";
                    SQL += "            '" + this.hyoCode + "',";
                    SQL += "            '" + this.hyoGroup + "',";
                    SQL += "            '" + ret + "',";
                    SQL += "            '')";
                    sqlCount = this.oraCn.Execute(SQL);
                }
                else
                {
                    // Tables with a display order point new rows at sortGroup '01', so this first
                    // makes sure sortHinsyu has the '01' row with sortNo 0 for this ineCode. When
                    // that row is missing, the display-order group 01 is also added to title.
                    if (isDispSort)
                    {
                        SQL = "SELECT ineCode ";
                        SQL += "  FROM sortHinsyu";
                        SQL += " WHERE ineCode    = '" + ineConfig.ineCode + "'";
                        SQL += "   AND hyoGroup   = '01'";
                        SQL += "   AND hikakuCode = '" + ineConfig.ineCode + "'";
                        SQL += "   AND del_flag = false";
                        sqlRet = this.oraCn.Select(SQL);
                        if (sqlRet == false)
                        {
                            // Returns before the title row below is inserted.
                            return "";
                        }
                        if (!this.oraCn.DR.HasRows)
                        {
                            // 表示順０のレコードが作られていない時
                            SQL = "INSERT INTO sortHinsyu (ineCode, hyoGroup, sortNo, hikakuCode)";
                            SQL += "     VALUES ('" + ineConfig.ineCode + "',";
                            SQL += "             '01',";
                            SQL += "             '0',";
                            SQL += "             '" + ineConfig.ineCode + "')";
                            sqlCount = this.oraCn.Execute(SQL);

                            // 表示順１を表に追加
                            SQL = "INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup)";
                            SQL += "    VALUES ('" + ineConfig.ineCode + "',";
                            SQL += "            '" + ineKubun.frmNarabikaeCode + "',";
                            SQL += "            '01',";
                            SQL += "            '表示順1',";
                            SQL += "            '')";
                            sqlCount = this.oraCn.Execute(SQL);
                        }
                    }

                    // レコードが無い時
                    SQL = "INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup)";
                    SQL += "    VALUES ('" + ineConfig.ineCode + "',";
                    SQL += "            '" + this.hyoCode + "',";
                    SQL += "            '" + this.hyoGroup + "',";
                    SQL += "            '',";
                    SQL += "            '01')";
                    sqlCount = this.oraCn.Execute(SQL);
                }

            }

            return ret;

        }

        /// <summary>
        /// Rebuilds the grid from title; the left join looks up, for each row, the display-order
        /// group named by its sortGroup, and l_title reads as "" when there is no match.
        /// </summary>
        private void setData()
        {
            int i;
            string sortGroup = "";

            if (isDispSort)
            {
                // Only used for the row inserted when the table has no groups yet.
                sortGroup = "01";
            }

            // 表のタイトルを取得
            SQL = "SELECT a.hyoGroup, a.title, a.sortGroup, l.title AS l_title FROM (";
            SQL += "    SELECT hyoGroup, title, sortGroup  FROM title";
            SQL += "     WHERE ineCode = '" + ineConfig.ineCode + "'";
            SQL += "       AND hyoCode = '" + this.hyoCode + "'" ;
            SQL += "       AND del_flag = false";
            SQL += "  ) a";
            SQL += "  LEFT JOIN (SELECT title, hyoGroup FROM title";
            SQL += "              WHERE ineCode = '" + ineConfig.ineCode + "'";
            SQL += "                AND hyoCode = '" + ineKubun.frmNarabikaeCode + "' AND del_flag = false) l";
            SQL += "    ON a.sortGroup = l.hyoGroup";
            SQL += "  ORDER BY a.hyoGroup";
            sqlRet = this.oraCn.Select(SQL);
            if (sqlRet == false)
            {
                // On a failed select the grid is left as it was, since the row reset comes after
                // this check.
                return;
            }
            i = 1;
            // Keeps only the header row before refilling.
            this.flxIchiran.Rows.Count = 1;

            if (this.oraCn.DR.HasRows)
            {
                while (this.oraCn.DR.Read())
                {
                    this.flxIchiran.Rows.Add();
                    this.flxIchiran[i, 0] = this.oraCn.DR["hyoGroup"].ToString();
                    // hyoGroup must be digits; for example "03" gives 3 and the label "表3".
                    this.flxIchiran[i, 1] = "表" + Convert.ToInt32(this.oraCn.DR["hyoGroup"].ToString());
                    this.flxIchiran[i, 2] = this.oraCn.DR["title"].ToString();
                    if (isDispSort)
                    {
                        this.flxIchiran[i, 3] = this.oraCn.DR["l_title"].ToString();
                        this.flxIchiran[i, 4] = this.oraCn.DR["sortGroup"].ToString();
                    }
                    i++;
                }
            }
            else
            {
                // レコードが無い時
                SQL = "INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup)";
                SQL += "    VALUES ('" + ineConfig.ineCode + "',";
                SQL += "            '" + this.hyoCode + "',";
                SQL += "            '" + this.hyoGroup + "',";
                SQL += "            '',";
                SQL += "            '" + sortGroup + "')";
                sqlCount = this.oraCn.Execute(SQL);

                this.flxIchiran.Rows.Add();
                this.flxIchiran[i, 0] = "01";
                this.flxIchiran[i, 1] = "表1";
                this.flxIchiran[i, 2] = "";

                if (isDispSort)
                {
                    // Shows "表示順1" for sortGroup 01 without reading it from the database.
                    this.flxIchiran[i, 3] = "表示順1";
                    this.flxIchiran[i, 4] = sortGroup;
                }

            }

        }

        /// <summary>
        /// The new number is the last grid row's key plus one, kept to two digits: "09" gives 10,
        /// then "010", then "10"; an empty grid gives "01"; a last key of "99" gives 100, then
        /// "0100", then "00".
        /// </summary>
        private void btTsuika_Click(object sender, System.EventArgs e)
        {
            // グリッドの最終行のデータを取得
            // 番号
            int lastGroup = this.flxIchiran.Rows.Count > 1 ? Convert.ToInt32(this.flxIchiran[this.flxIchiran.Rows.Count - 1, 0].ToString()) : 0;
            string hyoGroup = Convert.ToString(lastGroup + 1);
            hyoGroup = "0" + hyoGroup;
            hyoGroup = hyoGroup.Substring(hyoGroup.Length - 2, 2);

            // 表示順
            string sortGroup = "";
            string sortTitle = "";
            // A new group points to display-order group 01, whose title is read only to show it in
            // column 3.
            if (isDispSort)
            {
                sortGroup = "01";
                
                SQL = "SELECT title";
                SQL += "  FROM title";
                SQL += " WHERE ineCode = ?";
                SQL += "   AND hyoCode = ?";
                SQL += "   AND hyoGroup = ?";
                SQL += "   AND del_flag = false";
                SQL += " ORDER BY hyoGroup";

                // The ODBC placeholders are positional, so the parameters must be passed in the
                // same order as the ? marks.
                PgParameter p1 = new PgParameter("ineCode",
                    OdbcType.VarChar, ineConfig.ineCode,
                    ParameterDirection.Input);
                PgParameter p2 = new PgParameter("hyoCode",
                    OdbcType.VarChar, ineKubun.frmNarabikaeCode,
                    ParameterDirection.Input);
                PgParameter p3 = new PgParameter("hyoGroup",
                    OdbcType.VarChar, sortGroup,
                    ParameterDirection.Input);
                // Uses DR3, a reader separate from DR.
                this.oraCn.Select3(SQL, p1, p2, p3);
                if (this.oraCn.DR3.HasRows)
                {
                    if (this.oraCn.DR3.Read())
                    {
                        sortTitle = this.oraCn.DR3["title"].ToString();
                    }
                }
            }

            // 表のタイトル
            string title = "";
            // In the display-order table a new group is named after its number, for example "05"
            // gives "表示順5"; other tables start with an empty title.
            if (this.hyoCode == ineKubun.frmNarabikaeCode)
            {
                title = "表示順" + Convert.ToInt32(hyoGroup).ToString();
            }

            // 表に表示順のレコードを作る
            SQL = "INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup)";
            SQL += "    VALUES ('" + ineConfig.ineCode + "',";
            SQL += "            '" + this.hyoCode + "',";
            SQL += "            '" + hyoGroup + "',";
            SQL += "            '" + title + "',";
            SQL += "            '" + sortGroup + "')";
            sqlCount = this.oraCn.Execute(SQL);

            // グリッドの最終行の下に行を追加して、前行のデータを再表示
            this.flxIchiran.Rows.Add();
            this.flxIchiran[this.flxIchiran.Rows.Count - 1, 0] = hyoGroup;
            this.flxIchiran[this.flxIchiran.Rows.Count - 1, 1] = "表" + Convert.ToInt32(hyoGroup);
            this.flxIchiran[this.flxIchiran.Rows.Count - 1, 2] = title;
            if (isDispSort)
            {
                this.flxIchiran[this.flxIchiran.Rows.Count - 1, 3] = sortTitle;
                this.flxIchiran[this.flxIchiran.Rows.Count - 1, 4] = sortGroup; 
            }

        }

        /// <summary>
        /// The parameter hides the field of the same name. Returns the kubun item for the given
        /// code under ineKubun.hyouCode, or "" when no row is read; btDelete_Click uses it to name
        /// the table that blocks a delete.
        /// </summary>
        public string getHyoName(string hyoCode)
        {
            string ret = "";
            SQL = "SELECT item";
            SQL += "  FROM kubun";
            SQL += " WHERE kubun = '" + ineKubun.hyouCode + "' ";
            SQL += "   AND code = ?";
            SQL += "   AND del_flag = false";
            PgParameter p1 = new PgParameter("code",
                OdbcType.VarChar, hyoCode,
                ParameterDirection.Input);
            this.oraCn.Select3(SQL, p1);
            if (this.oraCn.DR3.Read())
            {
                ret = this.oraCn.DR3["item"].ToString();
            }
            return ret;
        }

        /// <summary>
        /// Only the last grid row can be deleted. Rows holding data are removed first, then the
        /// title row, then the grid row, and finally the editor is cleared.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {

            if (this.flxIchiran.Rows.Count <= 1)
            {
                return;
            }

            DialogResult ret;
            ret = MessageBox.Show("最終行が削除されます。よろしいですか？", "確認",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (ret == DialogResult.No)
            {
                return;
            }

            // A display-order group cannot be deleted while any title row of any table for this
            // ineCode still has it as sortGroup.
            if (this.hyoCode == ineKubun.frmNarabikaeCode)
            {
                SQL = "SELECT hyoCode, hyoGroup";
                SQL += "  FROM title";
                SQL += " WHERE ineCode = '" + ineConfig.ineCode + "'";
                SQL += "   AND sortGroup = '" + this.flxIchiran[this.flxIchiran.Rows.Count - 1, 0].ToString() + "'";
                SQL += "   AND del_flag = false";
                SQL += " ORDER BY hyoCode, hyoGroup";
                if (this.oraCn.Select(SQL) == false)
                {
                    return;
                }

                if (oraCn.DR.Read())
                {
                    // The first blocking row is reported, for example the table name followed by "
                    // 表3".
                    MessageBox.Show("「 " + getHyoName(oraCn.DR["hyoCode"].ToString()) + " 表" + int.Parse(oraCn.DR["hyoGroup"].ToString()) + " 」で登録されているため削除できません。\n登録を解除してから再度削除をして下さい。"
                                        , "削除エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }

            // The kubun row for this hyoCode gives, in temp1 and temp2, the names of the tables
            // whose rows belong to the group.
            SQL = "SELECT temp1, temp2";
            SQL += "  FROM kubun";
            SQL += " WHERE kubun = '" + ineKubun.hyouCode + "'";
            SQL += "   AND code  = '" + this.hyoCode + "'";
            SQL += "   AND del_flag = false";
            if (this.oraCn.Select(SQL) == false)
            {
                return;
            }
            if (this.oraCn.DR.Read())
            {
                if (!this.oraCn.DR["temp2"].ToString().Equals(""))
                {
                    // For these two table names the delete uses ineCode only and is built only
                    // when the last group is "01".
                    if (this.oraCn.DR["temp2"].ToString() == "genmaiRyukouTani" ||
                                this.oraCn.DR["temp2"].ToString() == "koteidoTani")
                    {
                        // 2件ある場合は01のみ削除
                        if (this.flxIchiran[this.flxIchiran.Rows.Count - 1, 0].ToString() == "01")
                        {
                            SQL = "DELETE FROM " + this.oraCn.DR["temp2"].ToString();
                            SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
                        }
                    }
                    else
                    {
                        // Any other temp2 table is cleared for just the deleted group.
                        SQL = "DELETE FROM " + this.oraCn.DR["temp2"].ToString();
                        SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
                        SQL += "   AND hyoGroup = '" + this.flxIchiran[this.flxIchiran.Rows.Count - 1, 0].ToString() + "'";
                    }
                    sqlCount = this.oraCn.Execute(SQL);
                }

                SQL = "DELETE FROM " + this.oraCn.DR["temp1"].ToString();
                SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
                SQL += "   AND hyoGroup = '" + this.flxIchiran[this.flxIchiran.Rows.Count - 1, 0].ToString() + "'";
                sqlCount = this.oraCn.Execute(SQL);

                // bunsyo rows for this table and group are removed as well.
                SQL = "DELETE FROM bunsyo";
                SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
                SQL += "   AND hyoCode  = '" + this.hyoCode + "'";
                SQL += "   AND hyoGroup = '" + this.flxIchiran[this.flxIchiran.Rows.Count - 1, 0].ToString() + "'";
                sqlCount = this.oraCn.Execute(SQL);
            }

            // The title row is removed even when kubun has no row for this hyoCode.
            SQL = "DELETE FROM title";
            SQL += " WHERE ineCode  = '" + ineConfig.ineCode + "'";
            SQL += "   AND hyoCode  = '" + this.hyoCode + "'";
            SQL += "   AND hyoGroup = '" + this.flxIchiran[this.flxIchiran.Rows.Count - 1, 0].ToString() + "'";
            sqlCount = this.oraCn.Execute(SQL);

            this.flxIchiran.Rows.Remove(this.flxIchiran.Rows.Count - 1);

            // The editor may be showing the deleted row, so it is cleared and disabled.
            this.lblHyouNo.Text = "";
            this.lblHyouNo.Tag = "";
            this.txtTitle.Text = "";
            this.txtTitle.Enabled = false;
            if (isDispSort)
            {
                this.cboSort.Enabled = false;
            }

        }

        private void btInsert_Click(object sender, System.EventArgs e)
        {

            // An empty label means no row has been picked through double-click or Enter.
            if (lblHyouNo.Text.ToString().Equals(""))
            {
                return;
            }

            DialogResult ret;
            ret = MessageBox.Show("データを登録します。よろしいですか？", "確認",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (ret == DialogResult.No)
            {
                return;
            }

            SQL = "UPDATE title SET";
            // Single quotes are doubled so the text stays one SQL string literal, for example O'K
            // becomes O''K.
            SQL += "       title     = '" + this.txtTitle.Text.Replace("'", "''") + "',";
            SQL += "       sortGroup = '" + this.cboSort.getCode() + "'";
            SQL += " WHERE ineCode   = '" + ineConfig.ineCode + "'";
            SQL += "   AND hyoCode   = '" + this.hyoCode + "'";
            // The Tag holds the row's hyoGroup from hidden column 0, not the "表n" label text.
            SQL += "   AND hyoGroup  = '" + this.lblHyouNo.Tag + "'";
            sqlCount = this.oraCn.Execute(SQL);

            this.lblHyouNo.Text = "";
            this.lblHyouNo.Tag = "";
            this.txtTitle.Text = "";
            this.txtTitle.Enabled = false;
            if (isDispSort)
            {
                this.cboSort.Text = "";
                this.cboSort.Enabled = false;
            }
            // Reloads so column 3 shows the title of the newly chosen display-order group.
            setData();

        }

        /// <summary>
        /// Copies the current row into the editor; Row is below 1 on the header row or when nothing
        /// is selected.
        /// </summary>
        private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.flxIchiran.Row < 1)
            {
                return;
            }

            this.lblHyouNo.Text = this.flxIchiran[this.flxIchiran.Row, 1].ToString();
            this.lblHyouNo.Tag = this.flxIchiran[this.flxIchiran.Row, 0].ToString();
            this.txtTitle.Text = this.flxIchiran[this.flxIchiran.Row, 2].ToString();
            this.txtTitle.Enabled = true;
            if (isDispSort)
            {
                this.cboSort.Enabled = true;
                // Column 4 holds the sortGroup code that selects the matching combo entry.
                this.cboSort.setCode(this.flxIchiran[this.flxIchiran.Row, 4].ToString());
            }

            this.lblHyouNo.Focus();
        }

        private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Does the same as a double-click; KeyActionEnter is None, so Enter does not move the
            // cursor first.
            if (e.KeyCode == Keys.Return && this.flxIchiran.Row >= 1)
            {
                this.lblHyouNo.Text = this.flxIchiran[this.flxIchiran.Row, 1].ToString();
                this.lblHyouNo.Tag = this.flxIchiran[this.flxIchiran.Row, 0].ToString();
                this.txtTitle.Text = this.flxIchiran[this.flxIchiran.Row, 2].ToString();
                this.txtTitle.Enabled = true;
                if (isDispSort)
                {
                    this.cboSort.Enabled = true;
                    this.cboSort.setCode(this.flxIchiran[this.flxIchiran.Row, 4].ToString());
                }

                this.lblHyouNo.Focus();
            }
        }

        /// <summary>
        /// Requires a data row and a Yes answer; a No answer leaves hyoGroup unchanged.
        /// </summary>
        private void btChenge_Click(object sender, System.EventArgs e)
        {
            if (this.flxIchiran.Row < 1)
            {
                return;
            }

            msgRet = MessageBox.Show(this.flxIchiran[this.flxIchiran.Row, 1] + " "
                                   + this.flxIchiran[this.flxIchiran.Row, 2] + "に切り替えます。よろしいですか？", "確認",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (msgRet == DialogResult.No)
            {
                return;
            }

            // The hidden key becomes the result that the caller reads through getHyoGroup after
            // the form closes.
            this.hyoGroup = this.flxIchiran[this.flxIchiran.Row, 0].ToString();
            Close();

        }

        /// <summary>
        /// Returns the hyoGroup given to the constructor unless btChenge_Click replaced it.
        /// </summary>
        public string getHyoGroup()
        {
            return this.hyoGroup;
        }

    }
}

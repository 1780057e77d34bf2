/*
 * Edits the names and unit codes of ten spare items for one seibunTani key, made of the configured
 * ineCode and the hyoGrp given to the constructor. On load, a row under the fixed key
 * '00000000'/'00' supplies one value per item to each unit combo's setItemKbn. Then the row for
 * the form's own key fills the name boxes and selects each combo's code. The register button
 * replaces that key's row with a DELETE followed by an INSERT of every box and combo, and closes
 * the form only when the insert reports at least one row. Every value placed into SQL text goes
 * through Quote.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
    /// <summary>
    /// 成分調査　単位設定
    /// </summary>
    public partial class frmSeibunTani : usFrmBase
    {
        /// <summary>
        /// 表示グループ
        /// </summary>
        string hyoGrp;

        /// <summary>
        /// コンストラクター（コンポーネント初期化メソッド呼出）
        /// <param name="oraCn">共有クラスのデータベース接続インスタンス</param>
        /// <param name="ineConfig">個別設定クラスのインスタンス</param>
        /// </summary>
        public frmSeibunTani(PgConnect oraCn, ineConfigData ineConfig, string hyoGrp)
            : base(oraCn, ineConfig)
        {
            InitializeComponent();

            // hyoGrp becomes half of the row key used by the second SELECT in Load and by both
            // statements of the register click.
            this.hyoGrp = hyoGrp;
        }

        #region パブリックメソッド（フォームの初期化を行うメソッド）

        /// <summary>
        /// 使用しているリソースのクリーンアップを行います。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer code leaves components null, so unless a container is assigned only
            // base.Dispose does any work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region イベントハンドラ定義

        /// <summary>
        /// フォーム初期化時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSeibunTani_Load(object sender, EventArgs e)
        {
            // Only kanriCode "0" or "1" leaves registration possible. Any other value, null
            // included, disables btUpdate, while the fields still load and stay editable.
            switch (ineConfig.kanriCode)
            {
                case "0":
                case "1":
                    break;
                default:
                    //管理コードが0、1以外の場合、登録ボタン非活性
                    btUpdate.Enabled = false;
                    break;
            }

            // The first query reads the row under the fixed key ineCode '00000000', hyoGroup '00'.
            // Its yobi01 to yobi10 values are handed to the matching combos' setItemKbn together
            // with ineKubun.keishikiCode.
            SQL = "SELECT yobi01,    yobi02,       yobi03,       yobi04,          yobi05,";
            SQL += "       yobi06,    yobi07,       yobi08,       yobi09,          yobi10";
            SQL += "  FROM seibunTani";
            SQL += " WHERE ineCode  = '00000000'";
            SQL += "   AND hyoGroup = '00'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            OdbcDataReader dr = oraCn.DR;

            // If this query fails or finds no row, Load returns here. The second query then never
            // runs, and the name boxes and combos stay empty even when the form's own row exists.
            if (!sqlRet || !dr.HasRows)
                return;

            // Each row read calls setItemKbn again for all ten combos, so with several matching
            // rows the last call for each combo uses the last row's values.
            while (dr.Read())
            {
                cboTani1.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi01"].ToString());
                cboTani2.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi02"].ToString());
                cboTani3.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi03"].ToString());
                cboTani4.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi04"].ToString());
                cboTani5.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi05"].ToString());
                cboTani6.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi06"].ToString());
                cboTani7.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi07"].ToString());
                cboTani8.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi08"].ToString());
                cboTani9.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi09"].ToString());
                cboTani10.setItemKbn(oraCn, ineKubun.keishikiCode, dr["yobi10"].ToString());
            }

            // The second query reads the form's own row. Each yobimeiNN goes into the text box and
            // each yobiNN is passed to setCode on the combo with the same number.
            SQL = "SELECT yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM seibunTani";
            SQL += " WHERE ineCode  = '" + Quote(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup = '" + Quote(hyoGrp) + "'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);

            // sqlRet and HasRows are tested on each pass. A failed query or no row leaves the
            // controls as they are, and with several rows the last row's values remain.
            while ((sqlRet) && (oraCn.DR.HasRows) && (oraCn.DR.Read()))
            {
                txtYobi1.Text = oraCn.DR["yobimei01"].ToString();
                cboTani1.setCode(oraCn.DR["yobi01"].ToString());
                txtYobi2.Text = oraCn.DR["yobimei02"].ToString();
                cboTani2.setCode(oraCn.DR["yobi02"].ToString());
                txtYobi3.Text = oraCn.DR["yobimei03"].ToString();
                cboTani3.setCode(oraCn.DR["yobi03"].ToString());
                txtYobi4.Text = oraCn.DR["yobimei04"].ToString();
                cboTani4.setCode(oraCn.DR["yobi04"].ToString());
                txtYobi5.Text = oraCn.DR["yobimei05"].ToString();
                cboTani5.setCode(oraCn.DR["yobi05"].ToString());
                txtYobi6.Text = oraCn.DR["yobimei06"].ToString();
                cboTani6.setCode(oraCn.DR["yobi06"].ToString());
                txtYobi7.Text = oraCn.DR["yobimei07"].ToString();
                cboTani7.setCode(oraCn.DR["yobi07"].ToString());
                txtYobi8.Text = oraCn.DR["yobimei08"].ToString();
                cboTani8.setCode(oraCn.DR["yobi08"].ToString());
                txtYobi9.Text = oraCn.DR["yobimei09"].ToString();
                cboTani9.setCode(oraCn.DR["yobi09"].ToString());
                txtYobi10.Text = oraCn.DR["yobimei10"].ToString();
                cboTani10.setCode(oraCn.DR["yobi10"].ToString());
            }
        }

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            //テーブルを消去し新規登録
            SQL = "DELETE FROM seibunTani";
            // PgConnect.Execute marks the live row of this key with del_flag, so after the insert
            // below the key has one live row.
            SQL += " WHERE ineCode  = '" + Quote(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup = '" + Quote(hyoGrp) + "'";
            // A negative count stops the save and leaves the form open. Zero still goes on to the
            // insert, as happens for a key that has no row yet.
            sqlCount = oraCn.Execute(SQL, true);

            if (sqlCount < 0)
                return;

            // The INSERT writes the key and all twenty item columns. Each unit column gets
            // isCheck.getCode of the combo's displayed text, and each name column gets the box's
            // text as typed, so an empty box gives ''.
            SQL = "INSERT INTO seibunTani (ineCode, hyoGroup,";
            SQL += "                        yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "                        yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "                        yobimei09, yobi09, yobimei10, yobi10)";
            SQL += "                 VALUES ('" + Quote(ineConfig.ineCode) + "',";
            SQL += "                         '" + Quote(hyoGrp) + "',";
            SQL += "                         '" + Quote(txtYobi1.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani1.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi2.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani2.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi3.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani3.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi4.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani4.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi5.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani5.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi6.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani6.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi7.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani7.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi8.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani8.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi9.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani9.Text)) + "',";
            SQL += "                         '" + Quote(txtYobi10.Text) + "',";
            SQL += "                         '" + Quote(isCheck.getCode(cboTani10.Text)) + "')";
            sqlCount = oraCn.Execute(SQL);

            // Fewer than one inserted row returns with the form still open; otherwise the form
            // closes.
            if (sqlCount < 1)
                return;

            this.Close();
        }

        #endregion

        /// <summary>
        /// SQL文字列リテラル用に単一引用符をエスケープする
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>エスケープ後の値</returns>
        private static string Quote(string value)
        {
            // A null value becomes the empty string, and each single quote is doubled, so a'b
            // becomes a''b inside the quoted literal.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}

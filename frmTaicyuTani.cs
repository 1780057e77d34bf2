/*
 * Edits one taicyuseitani row for the current ineCode and the group passed to the constructor. On
 * load it fills the combo lists and selections from a master row keyed '00000000'/'00', then
 * overlays any existing row for this ineCode and group. Register checks the three required combos,
 * deletes the group's row, inserts a new row built from the controls, and closes the form on
 * success. Reset re-reads the master row and fills only the two blank judgement combos. Every
 * query is built by string concatenation, with each value passed through sqlText, and the shared
 * SQL, sqlRet and sqlCount fields are reused between steps.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;


namespace winIneDB {
    public partial class frmTaicyuTani : usFrmBase {
        /// <summary>
        /// Group key set once by the constructor; it is used in the WHERE clause of the
        /// existing-data query, in the DELETE and as the inserted hyoGroup value.
        /// </summary>
        private string hyoGrp;

        /// <summary>
        /// 耐虫性 単位設定
        /// </summary>
        /// <param name="ineConfig">ConfigData</param>
        /// <param name="hyoGrp">線虫名 区分</param>
        public frmTaicyuTani(PgConnect oraCn, ineConfigData ineConfig,
                string hyoGrp) :
            base(oraCn, ineConfig) {
            InitializeComponent();
            this.hyoGrp = hyoGrp;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. ab'c
        /// becomes ab''c; null becomes an empty string.
        /// </summary>
        private static string sqlText(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        // *****************************************************
        //                  フォーム起動時
        // *****************************************************
        private void frmTaicyuTani_Load(object sender, EventArgs e) {
            OdbcDataReader rd;
            // This call has no code argument; the master loop below calls it again for the same
            // box with the master row's taicyuCode.
            cboTaicyusei.setItemKbn(oraCn, ineKubun.taicyuCode);
            // kanriCode "0" or "1" leaves register enabled; any other value, null included since a
            // null string falls to default, disables it while Reset stays usable.
            switch (ineConfig.kanriCode) {
                case "0":
                case "1":
                    break;
                default:
                    btUpdate.Enabled = false;
                    break;
            }
            //マスタ
            SQL = "SELECT ineCode,   taicyuCode, teido,  hantei,";
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM taicyuseitani";
            SQL += " WHERE ineCode     = '00000000'";
            SQL += "   AND hyoGroup    = '00'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            // A failed Select returns before the existing-data query, so the form shows no saved
            // values either.
            if (!sqlRet) return;

            rd = oraCn.DR;
            // With no master row the method also returns here, so an existing row for this group
            // is never loaded.
            if (!rd.HasRows) return;
            while (rd.Read()) {
                // If several master rows match, each row repeats these calls in order, so the last
                // row's calls run last.
                cboTaicyusei.setItemKbn(oraCn, ineKubun.taicyuCode, rd["taicyuCode"].ToString());
                cboHatsubyo.setItemKbn(oraCn, ineKubun.tokuseiCode, rd["teido"].ToString());
                cboHantei.setItemKbn(oraCn, ineKubun.tokuseiCode, rd["hantei"].ToString());

                //予備
                cboTani1.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi01"].ToString());
                // Each unit combo n is filled from master column yobiNN using the keishikiCode
                // kubun; the name text boxes are not set from the master.
                cboTani2.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi02"].ToString());
                cboTani3.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi03"].ToString());
                cboTani4.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi04"].ToString());
                cboTani5.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi05"].ToString());
                cboTani6.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi06"].ToString());
                cboTani7.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi07"].ToString());
                cboTani8.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi08"].ToString());
                cboTani9.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi09"].ToString());
                cboTani10.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi10"].ToString());
            }

            //既存データ
            SQL = "SELECT ineCode,   taicyuCode, teido,  hantei,";
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM taicyuseitani";
            // The current record is looked up by the configured ineCode and this form's group,
            // both quoted through sqlText.
            SQL += " WHERE ineCode    = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup   = '" + sqlText(hyoGrp) + "'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet) return;

            // There is no HasRows check here: an empty result skips the loop and leaves the master
            // selections showing.
            rd = oraCn.DR;
            while (rd.Read()) {
                // setCode overrides the master's selection with the saved code; the required three
                // combos come first, then the ten name/unit pairs.
                cboTaicyusei.setCode(rd["taicyuCode"].ToString());
                cboHatsubyo.setCode(rd["teido"].ToString());
                cboHantei.setCode(rd["hantei"].ToString());

                //予備
                txtYobi1.Text = rd["yobimei01"].ToString();
                // Pair n maps text box txtYobin to column yobimeiNN and combo cboTanin to yobiNN,
                // e.g. pair 3 uses yobimei03 and yobi03.
                cboTani1.setCode(rd["yobi01"].ToString());
                txtYobi2.Text = rd["yobimei02"].ToString();
                cboTani2.setCode(rd["yobi02"].ToString());
                txtYobi3.Text = rd["yobimei03"].ToString();
                cboTani3.setCode(rd["yobi03"].ToString());
                txtYobi4.Text = rd["yobimei04"].ToString();
                cboTani4.setCode(rd["yobi04"].ToString());
                txtYobi5.Text = rd["yobimei05"].ToString();
                cboTani5.setCode(rd["yobi05"].ToString());
                txtYobi6.Text = rd["yobimei06"].ToString();
                cboTani6.setCode(rd["yobi06"].ToString());
                txtYobi7.Text = rd["yobimei07"].ToString();
                cboTani7.setCode(rd["yobi07"].ToString());
                txtYobi8.Text = rd["yobimei08"].ToString();
                cboTani8.setCode(rd["yobi08"].ToString());
                txtYobi9.Text = rd["yobimei09"].ToString();
                cboTani9.setCode(rd["yobi09"].ToString());
                txtYobi10.Text = rd["yobimei10"].ToString();
                cboTani10.setCode(rd["yobi10"].ToString());
            }
        }

        // *****************************************************
        //                  登録ボタンクリック
        // *****************************************************
        private void btUpdate_Click(object sender, EventArgs e) {
            // Checks run in screen order; the first blank combo shows a message, takes focus and
            // stops the method before any SQL runs.
            if (cboTaicyusei.Text.Equals("")) {
                base.errMsg("耐虫性区分が設定されていません。項目を選択してください。", "未入力");
                cboTaicyusei.Focus();
                return;
            }
            if (cboHatsubyo.Text.Equals("")) {
                base.errMsg("発病程度が設定されていません。項目を選択してください。", "未入力");
                cboHatsubyo.Focus();
                return;
            }
            if (cboHantei.Text.Equals("")) {
                base.errMsg("判定が設定されていません。項目を選択してください。", "未入力");
                cboHantei.Focus();
                return;
            }
            // The group's row is replaced rather than updated, so the delete must run before the
            // insert or the group ends up with two rows. The delete only flags the group's live row
            // (del_flag = true). Zero deleted rows is normal on a first save; only a negative count
            // stops here.
            SQL = "DELETE FROM taicyuseitani";
            SQL += " WHERE ineCode    = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup   = '" + sqlText(hyoGrp) + "'";
            sqlCount = oraCn.Execute(SQL, true);
            if (sqlCount < 0) return;

            // The 25 columns must stay in the same order as the 25 values below: five keys and
            // codes, then ten name/unit pairs.
            SQL = "INSERT INTO taicyuseitani (ineCode, hyoGroup, taicyuCode,   teido,  hantei,     ";
            SQL += "                        yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "                        yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "                        yobimei09, yobi09, yobimei10, yobi10)";
            SQL += "                 VALUES ('" + sqlText(ineConfig.ineCode) + "',";
            SQL += "                         '" + sqlText(hyoGrp) + "',";
            // The required combos are written with their own getCode, while unit combos are
            // written through isCheck.getCode applied to their displayed text.
            SQL += "                         '" + sqlText(cboTaicyusei.getCode()) + "',";
            SQL += "                         '" + sqlText(cboHatsubyo.getCode()) + "',";
            SQL += "                         '" + sqlText(cboHantei.getCode()) + "',";
            // A blank name is written as an empty literal '' rather than NULL, because sqlText and
            // Text both give strings.
            SQL += "                         '" + sqlText(txtYobi1.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani1.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi2.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani2.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi3.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani3.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi4.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani4.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi5.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani5.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi6.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani6.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi7.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani7.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi8.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani8.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi9.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani9.Text)) + "',";
            SQL += "                         '" + sqlText(txtYobi10.Text) + "',";
            SQL += "                         '" + sqlText(isCheck.getCode(cboTani10.Text)) + "')";
            sqlCount = oraCn.Execute(SQL);
            // When the insert reports fewer than one row the form stays open; the DELETE above has
            // already run, so the group has no row until a later register succeeds.
            if (sqlCount < 1) return;

            // The form closes only after both statements succeed.
            Close();
        }
        // *****************************************************
        //                  ﾘｾｯﾄﾎﾞﾀﾝｸﾘｯｸ
        // *****************************************************
        private void btReSet_Click(object sender, EventArgs e) {
            OdbcDataReader rd;
            // Choosing No returns before any query, leaving every control as it is.
            DialogResult ret = MessageBox.Show("空白の項目を初期表示にします。よろしいですか？", "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.No) return;

            //マスタ
            SQL = "SELECT ineCode,   taicyuCode, teido,  hantei,";
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM taicyuseitani";
            SQL += " WHERE ineCode     = '00000000'";
            SQL += "   AND hyoGroup    = '00'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet) return;

            rd = oraCn.DR;
            // Only the first master row is read, unlike the load loop, which walks every row.
            if (!rd.HasRows) return;
            rd.Read();
            // Only blank Hatsubyo and Hantei combos are filled; cboTaicyusei, the unit combos and
            // the name boxes are left alone, and nothing is saved until register is pressed.
            if (cboHatsubyo.Text.Equals("")) cboHatsubyo.setCode(rd["teido"].ToString());
            if (cboHantei.Text.Equals("")) cboHantei.setCode(rd["hantei"].ToString());
        }
    }
}

/*
 * Edits the one hohatsugaseiTani row kept for the current line's ineCode and a table group chosen
 * by the caller. Load first sets up the 程度, 判定 and ten unit combos and the five day counts from
 * the master row (ineCode '00000000', hyoGroup '00'). It then overlays any saved row of this line
 * and group. The update button checks the two required combos, deletes the line-and-group row and
 * inserts a new one built from the screen. The reset button fills only an empty 程度 or 判定 from the
 * master row, and every step reuses the shared SQL, sqlRet and sqlCount members with the oraCn
 * connection.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;


namespace winIneDB {
    public partial class frmHatsugaTani : usFrmBase {
        /// <summary>
        /// Table group passed to the constructor; together with ineConfig.ineCode it keys the saved
        /// row that Load reads and btUpdate_Click replaces.
        /// </summary>
        private string hyoGrp;

        /// <summary>
        /// 穂発芽性 単位設定
        /// </summary>
        /// <param name="ineConfig">ConfigData</param>
        /// <param name="hyoGrp">表グループ</param>
        public frmHatsugaTani(PgConnect oraCn, ineConfigData ineConfig,
                string hyoGrp) :
            base(oraCn, ineConfig) {
            InitializeComponent();
            this.hyoGrp = hyoGrp;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty literal.
        /// </summary>
        private static string sqlText(string value) {
            // Example: a'b becomes a''b, so wrapping it in quotes gives the literal 'a''b'; a null
            // value is written as ''.
            return value == null ? "" : value.Replace("'", "''");
        }

        // *****************************************************
        //                  フォーム起動時
        // *****************************************************
        private void frmHatsugaTani_Load(object sender, EventArgs e) {
            OdbcDataReader rd;
            // Only kanriCode "0" or "1" may save.
            switch (ineConfig.kanriCode) {
                case "0":
                case "1":
                    break;
                default:
                    btUpdate.Enabled = false;
                    break;
            }
            //マスタ
            SQL = "SELECT ineCode,   teido,  hantei,";
            SQL += "       seijyukugo1, seijyukugo2, seijyukugo3, seijyukugo4, seijyukugo5,";
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM hohatsugaseiTani";
            SQL += " WHERE ineCode     = '00000000'";
            SQL += "   AND hyoGroup    = '00'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            // A failed master query or a missing master row ends Load here, so the saved row of
            // this line is not read either.
            if (!sqlRet) return;

            rd = oraCn.DR;
            if (!rd.HasRows) return;
            // If several master rows match, each one overwrites the last, so the last row read
            // wins; the master's yobimei names are never read, so the txtYobi boxes start empty
            // unless a saved row fills them.
            while (rd.Read()) {
                // teido and hantei both use ineKubun.tokuseiCode, while the ten unit combos below
                // use keishikiCode.
                cboHatsubyo.setItemKbn(oraCn, ineKubun.tokuseiCode, rd["teido"].ToString());
                cboHantei.setItemKbn(oraCn, ineKubun.tokuseiCode, rd["hantei"].ToString());

                //成熟後日数
                txtSeijyuku1.Text = rd["seijyukugo1"].ToString();
                txtSeijyuku2.Text = rd["seijyukugo2"].ToString();
                txtSeijyuku3.Text = rd["seijyukugo3"].ToString();
                txtSeijyuku4.Text = rd["seijyukugo4"].ToString();
                txtSeijyuku5.Text = rd["seijyukugo5"].ToString();

                //予備
                cboTani1.setItemKbn(oraCn, ineKubun.keishikiCode, rd["yobi01"].ToString());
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
            SQL = "SELECT ineCode,   teido,  hantei,";
            SQL += "       seijyukugo1, seijyukugo2, seijyukugo3, seijyukugo4, seijyukugo5,";
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM hohatsugaseiTani";
            // The ? placeholders bind by position, so the PgParameters passed to Select3 must stay
            // in this order: ineCode first, then hyoGroup.
            SQL += " WHERE ineCode    = ?";
            SQL += "   AND hyoGroup   = ?";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                        new PgParameter("hyoGroup", OdbcType.VarChar, hyoGrp, ParameterDirection.Input));
            // If the query fails, Load ends with the master defaults still on screen.
            if (!sqlRet) return;

            // HasRows is not checked here; with no saved row the loop body never runs and the
            // master defaults stay.
            rd = oraCn.DR3;
            // Saved codes, days and names replace the defaults of the master row.
            while (rd.Read()) {
                cboHatsubyo.setCode(rd["teido"].ToString());
                cboHantei.setCode(rd["hantei"].ToString());

                txtSeijyuku1.Text = rd["seijyukugo1"].ToString();
                txtSeijyuku2.Text = rd["seijyukugo2"].ToString();
                txtSeijyuku3.Text = rd["seijyukugo3"].ToString();
                txtSeijyuku4.Text = rd["seijyukugo4"].ToString();
                txtSeijyuku5.Text = rd["seijyukugo5"].ToString();

                //予備
                txtYobi1.Text = rd["yobimei01"].ToString();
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
            // 程度 and 判定 are required; an empty day leaves its rate out of frmHatsuga.
            if (cboHatsubyo.Text.Equals("")) {
                // errMsg comes from the base form; focus moves to the empty combo and nothing is
                // written.
                base.errMsg("発芽程度が設定されていません。項目を選択してください。", "未入力");
                cboHatsubyo.Focus();
                return;
            }
            if (cboHantei.Text.Equals("")) {
                base.errMsg("判定が設定されていません。項目を選択してください。", "未入力");
                cboHantei.Focus();
                return;
            }
            // The group's row is replaced: the live row is flagged deleted, then the new one inserted.
            SQL = "DELETE FROM hohatsugaseiTani";
            SQL += " WHERE ineCode    = '" + sqlText(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup   = '" + sqlText(hyoGrp) + "'";
            sqlCount = oraCn.Execute(SQL, true);
            // Only a negative count stops the save. On a group's first save, zero rows are
            // deleted, 0 < 0 is false, and the insert still runs.
            if (sqlCount < 0) return;

            // The column list and the VALUES list must stay in step: ineCode, hyoGroup, teido,
            // hantei, the five day counts, then ten yobimei/yobi pairs.
            SQL = "INSERT INTO hohatsugaseiTani (ineCode, hyoGroup, teido,  hantei,";
            SQL += "                        seijyukugo1, seijyukugo2, seijyukugo3, seijyukugo4, seijyukugo5,";
            SQL += "                        yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "                        yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "                        yobimei09, yobi09, yobimei10, yobi10)";
            SQL += "                 VALUES ('" + sqlText(ineConfig.ineCode) + "',";
            SQL += "                         '" + sqlText(hyoGrp) + "',";
            // The two required combos are stored through the combo's own getCode.
            SQL += "                         '" + sqlText(cboHatsubyo.getCode()) + "',";
            SQL += "                         '" + sqlText(cboHantei.getCode()) + "',";
            // Day counts go in as quoted text exactly as typed; an empty box is stored as ''.
            SQL += "                         '" + sqlText(txtSeijyuku1.Text) + "',";
            SQL += "                         '" + sqlText(txtSeijyuku2.Text) + "',";
            SQL += "                         '" + sqlText(txtSeijyuku3.Text) + "',";
            SQL += "                         '" + sqlText(txtSeijyuku4.Text) + "',";
            SQL += "                         '" + sqlText(txtSeijyuku5.Text) + "',";
            SQL += "                         '" + sqlText(txtYobi1.Text) + "',";
            // Each unit combo's display text is passed to isCheck.getCode, instead of calling the
            // combo's getCode as teido and hantei do.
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
            // The form closes only when the insert wrote a row.
            if (sqlCount < 1) return;

            Close();
        }
        // *****************************************************
        //                  ﾘｾｯﾄﾎﾞﾀﾝｸﾘｯｸ
        // *****************************************************
        private void btReSet_Click(object sender, EventArgs e) {
            OdbcDataReader rd;
            DialogResult ret = MessageBox.Show("空白の項目を初期表示にします。よろしいですか？", "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer but No goes on; with YesNo that means Yes.
            if (ret == DialogResult.No) return;

            //マスタ
            SQL = "SELECT teido,  hantei";
            SQL += "  FROM hohatsugaseiTani";
            SQL += " WHERE ineCode     = '00000000'";
            SQL += "   AND hyoGroup    = '00'";
            SQL += "   AND del_flag = false";
            sqlRet = oraCn.Select(SQL);
            if (!sqlRet) return;

            rd = oraCn.DR;
            if (!rd.HasRows) return;
            // Only the first master row is read; the HasRows check above makes sure there is one.
            rd.Read();
            // Only an empty 程度 or 判定 is filled.
            if (cboHatsubyo.Text.Equals("")) cboHatsubyo.setCode(rd["teido"].ToString());
            if (cboHantei.Text.Equals("")) cboHantei.setCode(rd["hantei"].ToString());
        }
    }
}

/*
 * Event handlers for a form that saves one record in tourokuTokusei24 for each ineCode and
 * jyukukiCode pair. The record holds 95 keishitsu combo codes and a free-text bikou. Saving first
 * looks for a row for the pair that is not flagged deleted, then runs either an UPDATE or an
 * INSERT. Deleting removes the pair's rows after a confirmation and closes the form, and a
 * separate dialog picks genes whose names are then read back into a label. Each handler rebuilds
 * the shared SQL field from scratch and runs it through oraCn, where Select fills the DR reader
 * and Execute returns a number that counts as failure below 1.
 */
using System;
using System.Windows.Forms;

namespace winIneDB
{
    public partial class frmTourokuTokusei24 : usFrmSubBase
    {
        #region 「登録」ボタンを押したら
        /// <summary>
        /// Saves the current combo selections and bikou for the pair, choosing between UPDATE and
        /// INSERT from a single lookup.
        /// </summary>
        void btInsert_Click(object sender, EventArgs e)
        {
            //登録済みが無いかを確認
            SQL = "SELECT ineCode";
            SQL += "  FROM tourokuTokusei24";
            SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
            SQL += "   AND jyukukiCode = '" + jyukukiCode + "'";
            // Only rows with del_flag false count as existing, so a pair whose rows are all
            // flagged deleted goes to the INSERT branch.
            SQL += "   AND del_flag = false";
            // If the lookup query fails, the handler returns before any write and shows no message
            // of its own.
            if (!oraCn.Select(SQL))
                return;
            // One readable row is enough to choose UPDATE; the reader is not read any further.
            if (oraCn.DR.Read())
            {   //登録済みが存在したら、unpdateをする
                // Each getCode result goes between single quotes as it is, and only bikou passes
                // through escapeSql. The SET list goes from keishitsu72 straight to keishitsu74,
                // as both INSERT lists do, so a column added or removed here must be changed in
                // all three lists.
                SQL = "UPDATE tourokuTokusei24 SET";
                SQL += "       keishitsu01 = '" + cboKeishitsu01.getCode() + "',";
                SQL += "       keishitsu02 = '" + cboKeishitsu02.getCode() + "',";
                SQL += "       keishitsu03 = '" + cboKeishitsu03.getCode() + "',";
                SQL += "       keishitsu04 = '" + cboKeishitsu04.getCode() + "',";
                SQL += "       keishitsu05 = '" + cboKeishitsu05.getCode() + "',";
                SQL += "       keishitsu06 = '" + cboKeishitsu06.getCode() + "',";
                SQL += "       keishitsu07 = '" + cboKeishitsu07.getCode() + "',";
                SQL += "       keishitsu08 = '" + cboKeishitsu08.getCode() + "',";
                SQL += "       keishitsu09 = '" + cboKeishitsu09.getCode() + "',";
                SQL += "       keishitsu10 = '" + cboKeishitsu10.getCode() + "',";
                SQL += "       keishitsu11 = '" + cboKeishitsu11.getCode() + "',";
                SQL += "       keishitsu12 = '" + cboKeishitsu12.getCode() + "',";
                SQL += "       keishitsu13 = '" + cboKeishitsu13.getCode() + "',";
                SQL += "       keishitsu14 = '" + cboKeishitsu14.getCode() + "',";
                SQL += "       keishitsu15 = '" + cboKeishitsu15.getCode() + "',";
                SQL += "       keishitsu16 = '" + cboKeishitsu16.getCode() + "',";
                SQL += "       keishitsu17 = '" + cboKeishitsu17.getCode() + "',";
                SQL += "       keishitsu18 = '" + cboKeishitsu18.getCode() + "',";
                SQL += "       keishitsu19 = '" + cboKeishitsu19.getCode() + "',";
                SQL += "       keishitsu20 = '" + cboKeishitsu20.getCode() + "',";
                SQL += "       keishitsu21 = '" + cboKeishitsu21.getCode() + "',";
                SQL += "       keishitsu22 = '" + cboKeishitsu22.getCode() + "',";
                SQL += "       keishitsu23 = '" + cboKeishitsu23.getCode() + "',";
                SQL += "       keishitsu24 = '" + cboKeishitsu24.getCode() + "',";
                SQL += "       keishitsu25 = '" + cboKeishitsu25.getCode() + "',";
                SQL += "       keishitsu26 = '" + cboKeishitsu26.getCode() + "',";
                SQL += "       keishitsu27 = '" + cboKeishitsu27.getCode() + "',";
                SQL += "       keishitsu28 = '" + cboKeishitsu28.getCode() + "',";
                SQL += "       keishitsu29 = '" + cboKeishitsu29.getCode() + "',";
                SQL += "       keishitsu30 = '" + cboKeishitsu30.getCode() + "',";
                SQL += "       keishitsu31 = '" + cboKeishitsu31.getCode() + "',";
                SQL += "       keishitsu32 = '" + cboKeishitsu32.getCode() + "',";
                SQL += "       keishitsu33 = '" + cboKeishitsu33.getCode() + "',";
                SQL += "       keishitsu34 = '" + cboKeishitsu34.getCode() + "',";
                SQL += "       keishitsu35 = '" + cboKeishitsu35.getCode() + "',";
                SQL += "       keishitsu36 = '" + cboKeishitsu36.getCode() + "',";
                SQL += "       keishitsu37 = '" + cboKeishitsu37.getCode() + "',";
                SQL += "       keishitsu38 = '" + cboKeishitsu38.getCode() + "',";
                SQL += "       keishitsu39 = '" + cboKeishitsu39.getCode() + "',";
                SQL += "       keishitsu40 = '" + cboKeishitsu40.getCode() + "',";
                SQL += "       keishitsu41 = '" + cboKeishitsu41.getCode() + "',";
                SQL += "       keishitsu42 = '" + cboKeishitsu42.getCode() + "',";
                SQL += "       keishitsu43 = '" + cboKeishitsu43.getCode() + "',";
                SQL += "       keishitsu44 = '" + cboKeishitsu44.getCode() + "',";
                SQL += "       keishitsu45 = '" + cboKeishitsu45.getCode() + "',";
                SQL += "       keishitsu46 = '" + cboKeishitsu46.getCode() + "',";
                SQL += "       keishitsu47 = '" + cboKeishitsu47.getCode() + "',";
                SQL += "       keishitsu48 = '" + cboKeishitsu48.getCode() + "',";
                SQL += "       keishitsu49 = '" + cboKeishitsu49.getCode() + "',";
                SQL += "       keishitsu50 = '" + cboKeishitsu50.getCode() + "',";
                SQL += "       keishitsu51 = '" + cboKeishitsu51.getCode() + "',";
                SQL += "       keishitsu52 = '" + cboKeishitsu52.getCode() + "',";
                SQL += "       keishitsu53 = '" + cboKeishitsu53.getCode() + "',";
                SQL += "       keishitsu54 = '" + cboKeishitsu54.getCode() + "',";
                SQL += "       keishitsu55 = '" + cboKeishitsu55.getCode() + "',";
                SQL += "       keishitsu56 = '" + cboKeishitsu56.getCode() + "',";
                SQL += "       keishitsu57 = '" + cboKeishitsu57.getCode() + "',";
                SQL += "       keishitsu58 = '" + cboKeishitsu58.getCode() + "',";
                SQL += "       keishitsu59 = '" + cboKeishitsu59.getCode() + "',";
                SQL += "       keishitsu60 = '" + cboKeishitsu60.getCode() + "',";
                SQL += "       keishitsu61 = '" + cboKeishitsu61.getCode() + "',";
                SQL += "       keishitsu62 = '" + cboKeishitsu62.getCode() + "',";
                SQL += "       keishitsu63 = '" + cboKeishitsu63.getCode() + "',";
                SQL += "       keishitsu64 = '" + cboKeishitsu64.getCode() + "',";
                SQL += "       keishitsu65 = '" + cboKeishitsu65.getCode() + "',";
                SQL += "       keishitsu66 = '" + cboKeishitsu66.getCode() + "',";
                SQL += "       keishitsu67 = '" + cboKeishitsu67.getCode() + "',";
                SQL += "       keishitsu68 = '" + cboKeishitsu68.getCode() + "',";
                SQL += "       keishitsu69 = '" + cboKeishitsu69.getCode() + "',";
                SQL += "       keishitsu70 = '" + cboKeishitsu70.getCode() + "',";
                SQL += "       keishitsu71 = '" + cboKeishitsu71.getCode() + "',";
                SQL += "       keishitsu72 = '" + cboKeishitsu72.getCode() + "',";
                SQL += "       keishitsu74 = '" + cboKeishitsu74.getCode() + "',";
                SQL += "       keishitsu75 = '" + cboKeishitsu75.getCode() + "',";
                SQL += "       keishitsu76 = '" + cboKeishitsu76.getCode() + "',";
                SQL += "       keishitsu77 = '" + cboKeishitsu77.getCode() + "',";
                SQL += "       keishitsu78 = '" + cboKeishitsu78.getCode() + "',";
                SQL += "       keishitsu79 = '" + cboKeishitsu79.getCode() + "',";
                SQL += "       keishitsu80 = '" + cboKeishitsu80.getCode() + "',";
                SQL += "       keishitsu81 = '" + cboKeishitsu81.getCode() + "',";
                SQL += "       keishitsu82 = '" + cboKeishitsu82.getCode() + "',";
                SQL += "       keishitsu83 = '" + cboKeishitsu83.getCode() + "',";
                SQL += "       keishitsu84 = '" + cboKeishitsu84.getCode() + "',";
                SQL += "       keishitsu85 = '" + cboKeishitsu85.getCode() + "',";
                SQL += "       keishitsu86 = '" + cboKeishitsu86.getCode() + "',";
                SQL += "       keishitsu87 = '" + cboKeishitsu87.getCode() + "',";
                SQL += "       keishitsu88 = '" + cboKeishitsu88.getCode() + "',";
                SQL += "       keishitsu89 = '" + cboKeishitsu89.getCode() + "',";
                SQL += "       keishitsu90 = '" + cboKeishitsu90.getCode() + "',";
                SQL += "       keishitsu91 = '" + cboKeishitsu91.getCode() + "',";
                SQL += "       keishitsu92 = '" + cboKeishitsu92.getCode() + "',";
                SQL += "       keishitsu93 = '" + cboKeishitsu93.getCode() + "',";
                SQL += "       keishitsu94 = '" + cboKeishitsu94.getCode() + "',";
                SQL += "       keishitsu95 = '" + cboKeishitsu95.getCode() + "',";
                SQL += "       keishitsu96 = '" + cboKeishitsu96.getCode() + "',";
                // bikou comes last and has no trailing comma because the WHERE clause follows
                // directly.
                SQL += "       bikou       = '" + escapeSql(txtBikou.Text) + "'";
                // The WHERE clause matches on the pair alone, without del_flag, so every row for
                // the pair is updated, including any flagged deleted.
                SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
                SQL += "   AND jyukukiCode = '" + jyukukiCode + "'";
            }
            else
            {   //登録済みが存在しないかったら、insertをする
                // Columns and VALUES must line up one to one: ineCode, jyukukiCode, the 95
                // keishitsu codes in ascending number, then bikou, 98 in all. del_flag is not
                // supplied, so its value is left to the database.
                SQL = "INSERT INTO tourokuTokusei24";
                SQL += "           (ineCode, jyukukiCode,";
                SQL += "            keishitsu01, keishitsu02, keishitsu03, keishitsu04, keishitsu05,";
                SQL += "            keishitsu06, keishitsu07, keishitsu08, keishitsu09, keishitsu10,";
                SQL += "            keishitsu11, keishitsu12, keishitsu13, keishitsu14, keishitsu15,";
                SQL += "            keishitsu16, keishitsu17, keishitsu18, keishitsu19, keishitsu20,";
                SQL += "            keishitsu21, keishitsu22, keishitsu23, keishitsu24, keishitsu25,";
                SQL += "            keishitsu26, keishitsu27, keishitsu28, keishitsu29, keishitsu30,";
                SQL += "            keishitsu31, keishitsu32, keishitsu33, keishitsu34, keishitsu35,";
                SQL += "            keishitsu36, keishitsu37, keishitsu38, keishitsu39, keishitsu40,";
                SQL += "            keishitsu41, keishitsu42, keishitsu43, keishitsu44, keishitsu45,";
                SQL += "            keishitsu46, keishitsu47, keishitsu48, keishitsu49, keishitsu50,";
                SQL += "            keishitsu51, keishitsu52, keishitsu53, keishitsu54, keishitsu55,";
                SQL += "            keishitsu56, keishitsu57, keishitsu58, keishitsu59, keishitsu60,";
                SQL += "            keishitsu61, keishitsu62, keishitsu63, keishitsu64, keishitsu65,";
                SQL += "            keishitsu66, keishitsu67, keishitsu68, keishitsu69, keishitsu70,";
                SQL += "            keishitsu71, keishitsu72, keishitsu74, keishitsu75,";
                SQL += "            keishitsu76, keishitsu77, keishitsu78, keishitsu79, keishitsu80,";
                SQL += "            keishitsu81, keishitsu82, keishitsu83, keishitsu84, keishitsu85,";
                SQL += "            keishitsu86, keishitsu87, keishitsu88, keishitsu89, keishitsu90,";
                SQL += "            keishitsu91, keishitsu92, keishitsu93, keishitsu94, keishitsu95,";
                SQL += "            keishitsu96, bikou)";
                SQL += "     VALUES";
                // These are the same ineConfig.ineCode and jyukukiCode values the lookup used, so
                // a later save finds this row and updates it.
                SQL += "           ('" + ineConfig.ineCode + "',";
                SQL += "            '" + jyukukiCode + "',";
                SQL += "            '" + cboKeishitsu01.getCode() + "',";
                SQL += "            '" + cboKeishitsu02.getCode() + "',";
                SQL += "            '" + cboKeishitsu03.getCode() + "',";
                SQL += "            '" + cboKeishitsu04.getCode() + "',";
                SQL += "            '" + cboKeishitsu05.getCode() + "',";
                SQL += "            '" + cboKeishitsu06.getCode() + "',";
                SQL += "            '" + cboKeishitsu07.getCode() + "',";
                SQL += "            '" + cboKeishitsu08.getCode() + "',";
                SQL += "            '" + cboKeishitsu09.getCode() + "',";
                SQL += "            '" + cboKeishitsu10.getCode() + "',";
                SQL += "            '" + cboKeishitsu11.getCode() + "',";
                SQL += "            '" + cboKeishitsu12.getCode() + "',";
                SQL += "            '" + cboKeishitsu13.getCode() + "',";
                SQL += "            '" + cboKeishitsu14.getCode() + "',";
                SQL += "            '" + cboKeishitsu15.getCode() + "',";
                SQL += "            '" + cboKeishitsu16.getCode() + "',";
                SQL += "            '" + cboKeishitsu17.getCode() + "',";
                SQL += "            '" + cboKeishitsu18.getCode() + "',";
                SQL += "            '" + cboKeishitsu19.getCode() + "',";
                SQL += "            '" + cboKeishitsu20.getCode() + "',";
                SQL += "            '" + cboKeishitsu21.getCode() + "',";
                SQL += "            '" + cboKeishitsu22.getCode() + "',";
                SQL += "            '" + cboKeishitsu23.getCode() + "',";
                SQL += "            '" + cboKeishitsu24.getCode() + "',";
                SQL += "            '" + cboKeishitsu25.getCode() + "',";
                SQL += "            '" + cboKeishitsu26.getCode() + "',";
                SQL += "            '" + cboKeishitsu27.getCode() + "',";
                SQL += "            '" + cboKeishitsu28.getCode() + "',";
                SQL += "            '" + cboKeishitsu29.getCode() + "',";
                SQL += "            '" + cboKeishitsu30.getCode() + "',";
                SQL += "            '" + cboKeishitsu31.getCode() + "',";
                SQL += "            '" + cboKeishitsu32.getCode() + "',";
                SQL += "            '" + cboKeishitsu33.getCode() + "',";
                SQL += "            '" + cboKeishitsu34.getCode() + "',";
                SQL += "            '" + cboKeishitsu35.getCode() + "',";
                SQL += "            '" + cboKeishitsu36.getCode() + "',";
                SQL += "            '" + cboKeishitsu37.getCode() + "',";
                SQL += "            '" + cboKeishitsu38.getCode() + "',";
                SQL += "            '" + cboKeishitsu39.getCode() + "',";
                SQL += "            '" + cboKeishitsu40.getCode() + "',";
                SQL += "            '" + cboKeishitsu41.getCode() + "',";
                SQL += "            '" + cboKeishitsu42.getCode() + "',";
                SQL += "            '" + cboKeishitsu43.getCode() + "',";
                SQL += "            '" + cboKeishitsu44.getCode() + "',";
                SQL += "            '" + cboKeishitsu45.getCode() + "',";
                SQL += "            '" + cboKeishitsu46.getCode() + "',";
                SQL += "            '" + cboKeishitsu47.getCode() + "',";
                SQL += "            '" + cboKeishitsu48.getCode() + "',";
                SQL += "            '" + cboKeishitsu49.getCode() + "',";
                SQL += "            '" + cboKeishitsu50.getCode() + "',";
                SQL += "            '" + cboKeishitsu51.getCode() + "',";
                SQL += "            '" + cboKeishitsu52.getCode() + "',";
                SQL += "            '" + cboKeishitsu53.getCode() + "',";
                SQL += "            '" + cboKeishitsu54.getCode() + "',";
                SQL += "            '" + cboKeishitsu55.getCode() + "',";
                SQL += "            '" + cboKeishitsu56.getCode() + "',";
                SQL += "            '" + cboKeishitsu57.getCode() + "',";
                SQL += "            '" + cboKeishitsu58.getCode() + "',";
                SQL += "            '" + cboKeishitsu59.getCode() + "',";
                SQL += "            '" + cboKeishitsu60.getCode() + "',";
                SQL += "            '" + cboKeishitsu61.getCode() + "',";
                SQL += "            '" + cboKeishitsu62.getCode() + "',";
                SQL += "            '" + cboKeishitsu63.getCode() + "',";
                SQL += "            '" + cboKeishitsu64.getCode() + "',";
                SQL += "            '" + cboKeishitsu65.getCode() + "',";
                SQL += "            '" + cboKeishitsu66.getCode() + "',";
                SQL += "            '" + cboKeishitsu67.getCode() + "',";
                SQL += "            '" + cboKeishitsu68.getCode() + "',";
                SQL += "            '" + cboKeishitsu69.getCode() + "',";
                SQL += "            '" + cboKeishitsu70.getCode() + "',";
                SQL += "            '" + cboKeishitsu71.getCode() + "',";
                SQL += "            '" + cboKeishitsu72.getCode() + "',";
                SQL += "            '" + cboKeishitsu74.getCode() + "',";
                SQL += "            '" + cboKeishitsu75.getCode() + "',";
                SQL += "            '" + cboKeishitsu76.getCode() + "',";
                SQL += "            '" + cboKeishitsu77.getCode() + "',";
                SQL += "            '" + cboKeishitsu78.getCode() + "',";
                SQL += "            '" + cboKeishitsu79.getCode() + "',";
                SQL += "            '" + cboKeishitsu80.getCode() + "',";
                SQL += "            '" + cboKeishitsu81.getCode() + "',";
                SQL += "            '" + cboKeishitsu82.getCode() + "',";
                SQL += "            '" + cboKeishitsu83.getCode() + "',";
                SQL += "            '" + cboKeishitsu84.getCode() + "',";
                SQL += "            '" + cboKeishitsu85.getCode() + "',";
                SQL += "            '" + cboKeishitsu86.getCode() + "',";
                SQL += "            '" + cboKeishitsu87.getCode() + "',";
                SQL += "            '" + cboKeishitsu88.getCode() + "',";
                SQL += "            '" + cboKeishitsu89.getCode() + "',";
                SQL += "            '" + cboKeishitsu90.getCode() + "',";
                SQL += "            '" + cboKeishitsu91.getCode() + "',";
                SQL += "            '" + cboKeishitsu92.getCode() + "',";
                SQL += "            '" + cboKeishitsu93.getCode() + "',";
                SQL += "            '" + cboKeishitsu94.getCode() + "',";
                SQL += "            '" + cboKeishitsu95.getCode() + "',";
                SQL += "            '" + cboKeishitsu96.getCode() + "',";
                // Escaping turns typed text it's into the literal 'it''s', so the quote stays
                // inside the value. A null Text is stored as an empty string.
                SQL += "            '" + escapeSql(txtBikou.Text) + "')";
            }
            //ＳＱＬ実行
            if (oraCn.Execute(SQL) < 1)
            {
                // Both branches share this check: an UPDATE or INSERT that touches no row shows
                // the error and skips the completion message.
                errMsg("データの登録でエラーが発生しました。");
                return;
            }
            // Reached only when Execute reports at least one row; the form stays open, so further
            // edits can be saved again.
            MessageBox.Show("データの登録完了しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region 「削除」ボタンを押したら
        /// <summary>
        /// Deletes the record for the current pair after a Yes/No confirmation, then closes the
        /// form.
        /// </summary>
        void btDelete_Click(object sender, EventArgs e)
        {
            //データが存在したら、deleteを実行
            msgRet = MessageBox.Show("データの削除を行いますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only No aborts; the dialog offers just Yes and No, so every other result goes on to
            // the delete.
            if (msgRet == DialogResult.No)
                return;
            // The DELETE removes rows outright rather than setting del_flag. It matches on the
            // pair without checking del_flag, so flagged rows are removed too.
            SQL = "DELETE FROM tourokuTokusei24";
            SQL += " WHERE ineCode     = '" + ineConfig.ineCode + "'";
            SQL += "   AND jyukukiCode = '" + jyukukiCode + "'";
            // A result below 1 shows the error message, and that includes the case where no row
            // existed for the pair.
            if (oraCn.Execute(SQL) < 1)
                errMsg("データの削除でエラーが発生しました。");
            else
                MessageBox.Show("データの削除が完了しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Close runs after either outcome, so the form also closes when the delete reports an
            // error.
            this.Close();
        }
        #endregion

        #region 記録対象遺伝子 遺伝子名をセット
        //遺伝子検索画面で選択した遺伝子を表示する
        private void btSuitei_Click(object sender, EventArgs e)
        {
            // frmImochi receives the shared connection and config, an empty string and
            // "touroku24". Nothing is read back from the dialog object; the label is rebuilt from
            // the database afterwards.
            frmImochi frm = new frmImochi(oraCn, ineConfig, "","touroku24");
            frm.ShowDialog();
            // Runs once the modal dialog has closed, whatever its result, so the label reflects
            // the rows in tourokuTokusei24Imochi at that moment.
            setImochi();
        }

        //選択してきた遺伝子の、遺伝子名を表示
        private void setImochi()
        {
            //SQL作成
            SQL = "SELECT i.idenshimei";
            // Joins the chosen gene codes to imochi to get their names, filtered on ineCode only,
            // so the list is the same for every jyukukiCode. Rows flagged deleted in either table
            // are left out.
            SQL += "  FROM tourokuTokusei24Imochi t,";
            SQL += "       imochi         i";
            SQL += " WHERE t.idenshiCode = i.idenshiCode";
            SQL += "   AND t.ineCode     = '" + ineConfig.ineCode + "'";
            SQL += "   AND t.del_flag = false";
            SQL += "   AND i.del_flag = false";
            SQL += " ORDER BY t.idenshiCode";

            //初期化
            lblImochi.Text = "";

            //SQL実行
            sqlRet = oraCn.Select(SQL);
            // The label was cleared before the query, so a failed query or an empty result leaves
            // it blank rather than showing earlier names.
            if ((sqlRet == false) || (!oraCn.DR.HasRows))
                return;

            //表示
            while (oraCn.DR.Read())
            {
                // A separator is added only once the label already holds text, so names A and B
                // give "A, B" with no leading comma. An empty first name leaves the label empty,
                // so the next name also gets no separator.
                if (!lblImochi.Text.Equals(""))
                    lblImochi.Text += ", ";
                // Names appear in t.idenshiCode order from the ORDER BY, not in alphabetical order
                // by name.
                lblImochi.Text += oraCn.DR["idenshimei"].ToString();
            }
        }
        #endregion

        #region パネル画面　マウスホイール設定
        /// <summary>
        /// Scrolls panel2 in whole wheel notches of 120, moving SmallChange per notch and clamping
        /// to the reachable range.
        /// </summary>
        private void panel2_MouseWheel(object sender, MouseEventArgs e)
        {
            //マウス移動が指定未満の場合は動作しない
            int absDelta = Math.Abs(e.Delta);
            // Deltas under one notch are dropped rather than accumulated, so they never scroll.
            if (absDelta < 120) return;

            ScrollableControl control = (ScrollableControl)panel2;
            VScrollProperties vsp = control.VerticalScroll;
            // The highest Value reachable is Maximum - LargeChange + 1. With Maximum 500 and
            // LargeChange 100 that is 401, and clamping to it keeps the last page from scrolling
            // past the end.
            int max = 1 + vsp.Maximum - vsp.LargeChange;
            // Integer division truncates, so a Delta of 240 gives 2 notches and 200 gives 1. The
            // sign is flipped because a positive Delta means wheel up, which must lower Value;
            // with SmallChange 10, a Delta of 240 gives -20.
            int delta = -((int)(e.Delta / 120)) * vsp.SmallChange;
            // A Value of 50 plus -20 gives 30. The result is kept between Minimum and max, so a
            // Value of 10 plus -20 stops at Minimum.
            int value = Math.Min(Math.Max(vsp.Value + delta, vsp.Minimum), max);
            // Assigning VerticalScroll.Value moves the panel's content directly.
            vsp.Value = value;
        }
        #endregion

        #region パネル画面　マウスクリック時の挙動
        /// <summary>
        /// A click anywhere on panel2 that reaches this handler sends keyboard focus to panel1.
        /// </summary>
        private void panel2_MouseClick(object sender, MouseEventArgs e)
        {
            //Focusを移す
            panel1.Focus();
        }
        #endregion

        #region SQL文字列のエスケープ
        /// <summary>
        /// Prepares a string for a single-quoted SQL literal by doubling each single quote. Only
        /// the bikou text passes through it.
        /// </summary>
        private static string escapeSql(string value)
        {
            // A null value returns an empty string, so the caller stores '' instead of calling
            // Replace on null.
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }
        #endregion

    }
}

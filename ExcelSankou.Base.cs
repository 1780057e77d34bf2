/*
 * Base of the per-table Excel export and import. Export lists the table groups with titles for the
 * table code and creates one worksheet per group, named table name plus group, which the
 * subclass's setSheetData fills before saving. Import opens a workbook, starts one transaction,
 * passes each sheet whose name begins with the table name to getSheetData, and commits after all
 * of them. A failure in any sheet therefore rolls back every sheet. The static fileName is shared
 * by all instances and cleared after each run. The helpers turn display values back into stored
 * ones, match keyless sheet rows to database keys, and read back titles and the annotation block
 * setCyusyakuAdd writes.
 */
namespace winIneDB
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    //------------------------------------------------------------
    // 調査成績のExcel出力・取込の共通部分。表ごとのクラス（ExcelSeiiku など）はこれを継承し、
    // 表グループ１つ分のシートを書く setSheetData と読む getSheetData を持つ。
    //------------------------------------------------------------
    public abstract partial class ExcelSankou
    {
        // ＤＢ接続
        protected PgConnect oraCn;
        // 設定データ
        protected ineConfigData ineConfig;
        // ＳＱＬ
        protected String SQL;
        // 表コード
        protected String hyoCode;
        // 表名（シート名は 表名 + 表グループ）
        protected String hyoName;

        // 保存先・取込元のファイル名。空のときはダイアログで選ぶ（テストは先に入れておく）。
        // 使い終わると空に戻る。
        public static String fileName = "";

        /// <summary>
        /// hyoName is resolved once here; the sheet names on export and the sheet selection on
        /// import both depend on it.
        /// </summary>
        public ExcelSankou(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
        {
            this.oraCn = oraCn;
            this.ineConfig = ineConfig;
            this.hyoCode = hyoCode;
            // 表区分の名称
            hyoName = new ineKubun(oraCn).getCode(ineKubun.hyouCode, hyoCode);
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを書く
        //------------------------------------------------------------
        protected abstract void setSheetData(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title);

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを読んでＤＢに書く（トランザクションの中で呼ばれ、失敗は例外にする）
        //------------------------------------------------------------
        protected abstract void getSheetData(Excel.Worksheet ws, String hyoGroup);

        //------------------------------------------------------------
        // ●Excelに出力する（表グループごとに１シート）
        //------------------------------------------------------------
        public void researchDataSave()
        {
            // Stays null until Excel is started, so finally quits only an instance this call
            // created.
            Excel.Application xlApp = null;
            try
            {
                // 表グループとタイトルは先に読み切る（シートを書く間も oraCn を使うため）
                List<String[]> hyo = new List<String[]>();
                SQL = "SELECT hyoGroup, title";
                SQL += "  FROM title";
                SQL += " WHERE ineCode = ?";
                SQL += "   AND hyoCode = ?";
                SQL += "   AND del_flag = false";
                SQL += " ORDER BY hyoGroup";
                // A failed query returns without a message.
                if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                        new PgParameter("hyoCode", OdbcType.VarChar, hyoCode, ParameterDirection.Input))) return;
                while (oraCn.DR3.Read())
                {
                    hyo.Add(new String[] { oraCn.DR3["hyoGroup"].ToString(), oraCn.DR3["title"].ToString() });
                }
                // No title rows means no groups, so nothing is written and no file is asked for.
                if (hyo.Count == 0)
                {
                    MessageBox.Show("出力するデータがありません。", "Excel出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The save dialog appears only when fileName is empty, proposing hyoName.xlsx;
                // cancelling returns before Excel is started.
                if (fileName.Equals(""))
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "Excelファイル(*.xlsx)|*.xlsx";
                    dlg.FileName = hyoName + ".xlsx";
                    if (dlg.ShowDialog() != DialogResult.OK) return;
                    fileName = dlg.FileName;
                }

                xlApp = new Excel.Application();
                // The new workbook starts with one sheet, which takes the first group; each later
                // group gets a sheet added after the previous one, so sheets follow hyoGroup
                // order.
                Excel.Workbook wb = xlApp.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
                for (int i = 0; i < hyo.Count; i++)
                {
                    if (i > 0) ws = (Excel.Worksheet)wb.Worksheets.Add(System.Reflection.Missing.Value, ws);
                    ((Excel._Worksheet)ws).Name = hyoName + hyo[i][0];
                    setSheetData(ws, hyo[i][0], hyoCode, hyo[i][1]);
                }
                wb.SaveAs(fileName);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown.
                MessageBox.Show("Excelへの出力でエラーが発生しました。\n" + ex.Message, "Excel出力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (xlApp != null) xlApp.Quit();
                // Clearing fileName here, even after an error or cancel, makes the next run ask
                // for a file again unless it is set beforehand.
                fileName = "";
            }
        }

        //------------------------------------------------------------
        // ●Excelから取り込む（シート名が 表名 + 表グループ のシートを１つのトランザクションで）
        //------------------------------------------------------------
        public void researchDataLoad()
        {
            Excel.Application xlApp = null;
            // Records whether a transaction is open, so the catch rolls back only after
            // Transaction succeeded.
            bool tran = false;
            try
            {
                if (fileName.Equals(""))
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Filter = "Excelファイル(*.xlsx)|*.xlsx";
                    if (dlg.ShowDialog() != DialogResult.OK) return;
                    fileName = dlg.FileName;
                }

                xlApp = new Excel.Application();
                // The workbook is opened before the transaction starts, so an unreadable file
                // fails with nothing to roll back.
                Excel.Workbook wb = xlApp.Workbooks.Open(fileName);
                int count = 0;
                // If the transaction cannot start, the import returns without a message.
                if (!oraCn.Transaction()) return;
                tran = true;
                for (int i = 1; i <= wb.Worksheets.Count; i++)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[i];
                    String name = ((Excel._Worksheet)ws).Name;
                    // With hyoName T, a sheet named T01 is read as group 01; a sheet named just T,
                    // or any other name, is skipped.
                    if (name.StartsWith(hyoName) && name.Length > hyoName.Length)
                    {
                        getSheetData(ws, name.Substring(hyoName.Length));
                        count++;
                    }
                }
                // tran is cleared before Commit, so an exception from Commit itself does not lead
                // to Rollback.
                tran = false;
                oraCn.Commit();
                // A workbook with no matching sheet still commits the empty transaction and only
                // shows a notice.
                if (count == 0)
                {
                    MessageBox.Show("取り込むシート（" + hyoName + "）がありません。", "Excel取込", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                if (tran) oraCn.Rollback();
                MessageBox.Show("Excelからの取込でエラーが発生しました。\n" + ex.Message, "Excel取込エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (xlApp != null) xlApp.Quit();
                fileName = "";
            }
        }

        //------------------------------------------------------------
        // ●予備項目名を編集する
        //   予備項目名は「名称(単位)」。mode 0：名称、1：単位（見出し用）、2：名称と単位の２段
        //------------------------------------------------------------
        protected String yobiEdit(String yobimei, int mode)
        {
            // Splits at the first '(' and strips trailing ')'. For "W(g)" the name is W and the
            // unit g, so mode 0 returns W, mode 1 "(g)" and mode 2 "W\n(g)". With no '(' the unit
            // is empty, and mode 2 returns just the name.
            int i = yobimei.IndexOf('(');
            String meisyo = (i < 0) ? yobimei : yobimei.Substring(0, i);
            String tani = (i < 0) ? "" : yobimei.Substring(i + 1).TrimEnd(')');
            if (mode == 0) return meisyo;
            if (mode == 1) return editTani(tani);
            return tani.Equals("") ? meisyo : meisyo + "\n" + editTani(tani);
        }

        //------------------------------------------------------------
        // ●単位を見出し用に括弧で囲む（単位が無ければ空）
        //------------------------------------------------------------
        protected String editTani(String tani)
        {
            // An empty unit yields "" so headings without a unit get no empty parentheses.
            return tani.Equals("") ? "" : "(" + tani + ")";
        }

        //------------------------------------------------------------
        // ●年次を表示用にする（年はそのまま、平均は平均の表示）
        //------------------------------------------------------------
        protected String editIkuseiNen(String ikuseiNen)
        {
            return checkDate.setDateAvg(ikuseiNen);
        }

        //------------------------------------------------------------
        // ●同左比率（標準品種の同じ年次の値に対する百分率）。どちらかが数値でないか標準が０なら "-"
        //------------------------------------------------------------
        protected String calcDousaHiritsu(String atai, String hyoujyun)
        {
            double a, h;
            // A value of 45 against a standard of 60 gives 75; 1 against 3 gives 33.33…, formatted
            // with no decimals as 33. Parsing uses the current culture.
            if (!double.TryParse(atai, out a) || !double.TryParse(hyoujyun, out h) || h == 0) return "-";
            return (a / h * 100).ToString("0");
        }

        //------------------------------------------------------------
        // ●注釈（文章項目 B1）を表の下に１行空けて、見出しと文章を１行ずつ設定する
        //------------------------------------------------------------
        protected void setCyusyakuAdd(Excel.Worksheet ws, String hyoGroup, String hyoCode, int row, int col)
        {
            // Only sentence codes starting with B1 are taken, joined to kubun for the heading text
            // and ordered by bunSyono.
            SQL = "SELECT k.item, b.bunsyo";
            SQL += "  FROM bunsyo b,";
            SQL += "       kubun  k";
            SQL += " WHERE b.ineCode    = ?";
            SQL += "   AND b.hyoCode    = ?";
            SQL += "   AND b.hyoGroup   = ?";
            SQL += "   AND b.bunSyocode LIKE 'B1%'";
            SQL += "   AND k.kubun      = '" + ineKubun.bunsyoCode + "'";
            SQL += "   AND b.bunSyocode = k.code";
            SQL += "   AND b.del_flag = false";
            SQL += "   AND k.del_flag = false";
            SQL += " ORDER BY bunSyono";
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                    new PgParameter("hyoCode", OdbcType.VarChar, hyoCode, ParameterDirection.Input),
                                    new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");

            // One row is left empty after the table, and each pair takes two rows: after a table
            // ending on row 10, the first heading goes to row 12, its text to 13 and the next
            // heading to 14.
            row++;
            while (oraCn.DR3.Read())
            {
                ((Excel.Range)ws.Cells[++row, 1]).Value2 = oraCn.DR3["item"].ToString();
                ((Excel.Range)ws.Cells[++row, 1]).Value2 = oraCn.DR3["bunsyo"].ToString();
            }
        }

        //------------------------------------------------------------
        // ●セルの文字列（空は ""）
        //------------------------------------------------------------
        protected String getCellText(Excel.Worksheet ws, int row, int col)
        {
            // Null Value2 becomes "", then the text is trimmed, matching the subclasses' own cell
            // helpers.
            return Convert.ToString(((Excel.Range)ws.Cells[row, col]).Value2).Trim();
        }

        //------------------------------------------------------------
        // ●表示の年次を育成年次に戻す（editIkuseiNen の逆。"平均1"→"A001"、年はそのまま）
        //------------------------------------------------------------
        protected String getIkuseiNen(String nen)
        {
            // Reverses only 平均 followed by an integer, so 平均12 gives A012; anything else,
            // including a plain year, is returned unchanged.
            if (nen.StartsWith("平均") && isCheck.isInt(nen.Substring(2))) return "A" + Convert.ToInt32(nen.Substring(2)).ToString("000");
            return nen;
        }

        //------------------------------------------------------------
        // ●数値のセル（"" と "-" は ""）。数値でなければ例外
        //------------------------------------------------------------
        protected String getSuuchi(String atai, String meisyo)
        {
            decimal d;
            // Writes the number in invariant format, so the decimal point is "." whatever the
            // culture; parsing itself uses the current culture.
            if (atai.Equals("") || atai.Equals("-")) return "";
            if (!decimal.TryParse(atai, out d)) throw new Exception(meisyo + "「" + atai + "」が数値ではありません。");
            return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        //------------------------------------------------------------
        // ●区分の名称（"(g)" のような括弧付きも可）からコードを得る。名称が空なら ""、一覧に無ければ例外
        //------------------------------------------------------------
        protected String getKubunCode(String kubun, String item)
        {
            // One enclosing pair of parentheses is removed, so "(g)" looks up g and "()" gives "";
            // when several codes share the name, the first in sortNo order is returned.
            if (item.StartsWith("(") && item.EndsWith(")")) item = item.Substring(1, item.Length - 2);
            if (item.Equals("")) return "";
            SQL = "SELECT code FROM kubun WHERE kubun = ? AND item = ? AND del_flag = false ORDER BY sortNo";
            if (!oraCn.Select3(SQL, new PgParameter("kubun", OdbcType.VarChar, kubun, ParameterDirection.Input),
                                    new PgParameter("item", OdbcType.VarChar, item, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            if (!oraCn.DR3.Read()) throw new Exception("「" + item + "」は一覧にありません。");
            return oraCn.DR3["code"].ToString();
        }

        //------------------------------------------------------------
        // ●表グループのデータ行のキー（調査地、育成年次、品種コード、品種名）をビューから読む
        //------------------------------------------------------------
        protected List<String[]> getKeyList(String view, String hyoGroup)
        {
            List<String[]> keys = new List<String[]>();
            // This ORDER BY decides which database row each repeated name and year on the sheet is
            // matched to in getKeyWhere.
            SQL = "SELECT cyousachi, ikuseiNen, hikakuCode, hinsyumei FROM " + view;
            SQL += " WHERE ineCode = ? AND hyoGroup = ?";
            SQL += " ORDER BY sortNo, hinsyumei, ikuseiNen, cyousachi";
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                    new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            while (oraCn.DR3.Read())
            {
                keys.Add(new String[] { oraCn.DR3["cyousachi"].ToString(), oraCn.DR3["ikuseiNen"].ToString(),
                                        oraCn.DR3["hikakuCode"].ToString(), oraCn.DR3["hinsyumei"].ToString() });
            }
            return keys;
        }

        //------------------------------------------------------------
        // ●シートの１行（品種名と表示の年次）に当たるデータの WHERE 句。使ったキーは一覧から外す。
        //   シートにはキーが無いので、同じ品種名と年次の行を出力の順に当てる。無ければ例外
        //------------------------------------------------------------
        protected String getKeyWhere(List<String[]> keys, String hyoGroup, String hinsyumei, String nen, int row)
        {
            // The first unused key with the same name and stored year wins and is removed. If two
            // sites share a variety and year, the first such sheet row maps to the first site
            // listed and the second row to the other.
            String ikuseiNen = getIkuseiNen(nen);
            for (int i = 0; i < keys.Count; i++)
            {
                if (keys[i][3].Equals(hinsyumei) && keys[i][1].Equals(ikuseiNen))
                {
                    String where = " WHERE ineCode    = '" + escapeSqlValue(ineConfig.ineCode) + "'";
                    where += "   AND hyoGroup   = '" + escapeSqlValue(hyoGroup) + "'";
                    where += "   AND cyousachi  = '" + escapeSqlValue(keys[i][0]) + "'";
                    where += "   AND ikuseiNen  = '" + escapeSqlValue(keys[i][1]) + "'";
                    where += "   AND hikakuCode = '" + escapeSqlValue(keys[i][2]) + "'";
                    keys.RemoveAt(i);
                    return where;
                }
            }
            // Also thrown when the sheet has more rows for a name and year than the database.
            throw new Exception(row + "行目の「" + hinsyumei + "　" + nen + "」はデータベースにありません。");
        }

        //------------------------------------------------------------
        // ●タイトルの行（調査地　タイトル）からタイトルを登録する。調査地はデータ行があるときだけ付いている
        //   （タイトルが空なら、末尾の空白が切られて調査地だけが残る）
        //------------------------------------------------------------
        protected void setTitleLoad(String hyoGroup, String text, bool cyousachi)
        {
            if (cyousachi) text = text.IndexOf('　') >= 0 ? text.Substring(text.IndexOf('　') + 1) : "";
            String where = " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            where += "   AND hyoCode  = '" + escapeSqlValue(hyoCode) + "'";
            where += "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";
            // Updates first and inserts with sortGroup 01 only when no row matched; a count below
            // 1 after either step aborts.
            int count = oraCn.Execute("UPDATE title SET title = '" + escapeSqlValue(text) + "'" + where);
            if (count == 0)
            {
                count = oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup) VALUES ('"
                    + escapeSqlValue(ineConfig.ineCode) + "', '" + escapeSqlValue(hyoCode) + "', '" + escapeSqlValue(hyoGroup) + "', '" + escapeSqlValue(text) + "', '01')");
            }
            if (count < 1) throw new Exception("タイトルを登録できませんでした。");
        }

        //------------------------------------------------------------
        // ●表の下の注釈（見出しと文章の組、setCyusyakuAdd の形）を読んで、表グループの注釈を置き換える
        //   row：表の最後の行の次の行
        //------------------------------------------------------------
        protected void getCyusyakuLoad(Excel.Worksheet ws, String hyoGroup, int row)
        {
            // 表との間の空行を飛ばす
            for (int i = 0; i < 3 && getCellText(ws, row, 1).Equals(""); i++) row++;

            // The loop above skips up to three empty rows, so the block may start one to three
            // rows below the table; the group's B1 annotations are then deleted before the new
            // ones are inserted.
            SQL = "DELETE FROM bunsyo";
            SQL += " WHERE ineCode    = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL += "   AND hyoCode    = '" + escapeSqlValue(hyoCode) + "'";
            SQL += "   AND hyoGroup   = '" + escapeSqlValue(hyoGroup) + "'";
            SQL += "   AND bunSyocode LIKE 'B1%'";
            if (oraCn.Execute(SQL, true) < 0) throw new Exception("注釈を削除できませんでした。");
            // Headings and texts alternate down column A; numbering starts at 1 and reading stops
            // at the first empty heading cell, so an empty heading ends the block even if text
            // follows.
            for (int no = 1; !getCellText(ws, row, 1).Equals(""); no++, row += 2)
            {
                SQL = "INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo)";
                SQL += "    VALUES ('" + escapeSqlValue(ineConfig.ineCode) + "',";
                SQL += "            '" + escapeSqlValue(hyoCode) + "',";
                SQL += "            '" + escapeSqlValue(hyoGroup) + "',";
                // The heading text is turned into its sentence code; an unknown heading throws
                // and, inside researchDataLoad, rolls back the whole import.
                SQL += "            '" + escapeSqlValue(getKubunCode(ineKubun.bunsyoCode, getCellText(ws, row, 1))) + "',";
                SQL += "             " + no + ",";
                SQL += "            '" + escapeSqlValue(getCellText(ws, row + 1, 1)) + "')";
                if (oraCn.Execute(SQL) < 1) throw new Exception("注釈を登録できませんでした。");
            }
        }
    }
}

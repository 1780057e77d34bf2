/*
 * Exports and imports the koteido table, one sheet per table group with a fixed 22-column layout.
 * Export reads koteidoTani's unit row for the whole ineCode and the group's rows. The rows are
 * sorted by line number, then by each variety's place in the group-01 sort list, and stored values
 * are turned into display forms. Import upserts the group title, deletes the group's rows and
 * inserts each sheet row back, undoing those forms. The variety name and heading-day count are
 * computed on export only and are not read back.
 */
namespace winIneDB
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using Excel;

    //------------------------------------------------------------
    // 固定度（所属系統間の比較）のExcel出力・取込。表グループごとに１シート：
    //   １行目 表のサブタイトル、２行目 見出し、３行目から 品種ごとのデータ、その下に注釈。
    //   Ａ列の品種コードと系統番号で行を戻すので、取込はＡ列が空の行で終わる。
    //------------------------------------------------------------
    public class ExcelKoteido : ExcelSankou
    {
        // 列：品種コード、品種名、系統番号、選抜、出穂始、出穂期、出穂揃、穂揃日数、稈長、穂長、穂数、予備項目１～１０、備考
        private const int colYobi = 12;
        /// <summary>
        /// colBikou is colYobi plus ten: spare items fill columns 12 to 21 after the eleven heading
        /// columns.
        /// </summary>
        private const int colBikou = 22;

        public ExcelKoteido(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode)
        {
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを書く
        //------------------------------------------------------------
        protected override void setSheetData(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            // kubun turns the unit codes of koteidoTani into names for the headings.
            ineKubun kubun = new ineKubun(oraCn);
            ineHinsyuData hinsyu = new ineHinsyuData(oraCn);
            String[] head = { "品種コード", "品種名", "系統番号", "選抜", "出穂始", "出穂期", "出穂揃", "穂揃日数", "稈長", "穂長", "穂数" };
            int i;

            // 単位と予備項目名（系統の単位）
            SQL = "SELECT * FROM koteidoTani WHERE ineCode = ? AND del_flag = false";
            // The unit row is filtered by ineCode only, so every group sheet gets the same unit
            // headings.
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            DataTable tani = new DataTable();
            tani.Load(oraCn.DR3);

            // データ（一覧と同じ並び）
            SQL = "SELECT k.* FROM koteido k LEFT JOIN (SELECT ineCode, sortNo, hikakuCode, hyoGroup FROM sorthinsyu WHERE del_flag = false) t";
            // The sort list is joined for group 01 whatever group is exported; a variety not in it
            // gets sortNo 99 and follows the listed ones within its line number.
            SQL += "    ON k.ineCode = t.ineCode AND t.hyoGroup = '01' AND k.hikakuCode = t.hikakuCode";
            SQL += " WHERE k.ineCode = ? AND k.hyoGroup = ? AND k.del_flag = false";
            SQL += " ORDER BY k.keitouNo, COALESCE(t.sortNo, 99), k.hikakuCode";
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                    new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            DataTable data = new DataTable();
            data.Load(oraCn.DR3);

            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Name = "ＭＳ 明朝";
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Size = 9;
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).NumberFormatLocal = "@";
            ((Excel._Worksheet)ws).get_Range("B:B", System.Reflection.Missing.Value).ColumnWidth = 20;

            // タイトルと見出し
            ((Excel.Range)ws.Cells[1, 1]).Value2 = title;
            for (i = 0; i < head.Length; i++)
            {
                ((Excel.Range)ws.Cells[2, i + 1]).Value2 = head[i];
            }
            // Without a unit row, the length, ear and count headings stay bare and the spare
            // headings are left empty.
            if (tani.Rows.Count > 0)
            {
                // Each heading gets the unit name in parentheses, so a unit named X gives 稈長(X);
                // an empty unit name adds nothing.
                DataRow t = tani.Rows[0];
                ((Excel.Range)ws.Cells[2, 9]).Value2 = "稈長" + editTani(kubun.getCode(ineKubun.nagasaCode, t["kancyou"].ToString()));
                ((Excel.Range)ws.Cells[2, 10]).Value2 = "穂長" + editTani(kubun.getCode(ineKubun.nagasaCode, t["hocyou"].ToString()));
                ((Excel.Range)ws.Cells[2, 11]).Value2 = "穂数" + editTani(kubun.getCode(ineKubun.taniEtcCode, t["hosu"].ToString()));
                for (i = 1; i <= 10; i++)
                {
                    ((Excel.Range)ws.Cells[2, colYobi + i - 1]).Value2 = t["yobimei" + i.ToString("00")].ToString()
                        + editTani(kubun.getCode(ineKubun.keishikiCode, t["yobi" + i.ToString("00")].ToString()));
                }
            }
            ((Excel.Range)ws.Cells[2, colBikou]).Value2 = "備考";

            // データ
            int row = 2;
            // Per record, a line number of ZZZ is shown blank and selection code 1 is shown as ○.
            // The three dates are shown as month and day. Column 8 holds the day count
            // checkDate.setToujyuku derives from the start and full heading dates.
            foreach (DataRow dr in data.Rows)
            {
                row++;
                ((Excel.Range)ws.Cells[row, 1]).Value2 = dr["hikakuCode"].ToString();
                ((Excel.Range)ws.Cells[row, 2]).Value2 = hinsyu.getHinmei(dr["hikakuCode"].ToString());
                ((Excel.Range)ws.Cells[row, 3]).Value2 = dr["keitouNo"].ToString().Equals("ZZZ") ? "" : dr["keitouNo"].ToString();
                ((Excel.Range)ws.Cells[row, 4]).Value2 = dr["senbatsuCode"].ToString().Equals("1") ? "○" : "";
                ((Excel.Range)ws.Cells[row, 5]).Value2 = checkDate.getMMDD(dr["syusuiHajime"].ToString());
                ((Excel.Range)ws.Cells[row, 6]).Value2 = checkDate.getMMDD(dr["syusuiki"].ToString());
                ((Excel.Range)ws.Cells[row, 7]).Value2 = checkDate.getMMDD(dr["syusuiSoroi"].ToString());
                ((Excel.Range)ws.Cells[row, 8]).Value2 = checkDate.setToujyuku(dr["syusuiHajime"].ToString(), dr["syusuiSoroi"].ToString()).ToString();
                ((Excel.Range)ws.Cells[row, 9]).Value2 = dr["kancyou"].ToString();
                ((Excel.Range)ws.Cells[row, 10]).Value2 = dr["hocyou"].ToString();
                ((Excel.Range)ws.Cells[row, 11]).Value2 = dr["hosu"].ToString();
                // Spare values go to columns 12 to 21 in yobi01 to yobi10 order.
                for (i = 1; i <= 10; i++)
                {
                    ((Excel.Range)ws.Cells[row, colYobi + i - 1]).Value2 = dr["yobi" + i.ToString("00")].ToString();
                }
                ((Excel.Range)ws.Cells[row, colBikou]).Value2 = dr["bikou"].ToString();
            }

            // 注釈
            setCyusyakuAdd(ws, hyoGroup, hyoCode, row, 1);
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを読んで、その表のデータと入れ替える
        //------------------------------------------------------------
        protected override void getSheetData(Excel.Worksheet ws, String hyoGroup)
        {
            // Escaped once for the concatenated statements below.
            String ineCode = ineConfig.ineCode.Replace("'", "''");
            String group = hyoGroup.Replace("'", "''");

            // 表のサブタイトル（無い表は作る）
            String title = cell(ws, 1, 1);
            SQL = "SELECT title FROM title WHERE ineCode = ? AND hyoCode = ? AND hyoGroup = ? AND del_flag = false";
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                    new PgParameter("hyoCode", OdbcType.VarChar, hyoCode, ParameterDirection.Input),
                                    new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            // Same title handling as the test tables: insert with sortGroup 01 when missing,
            // update only when cell A1 differs.
            if (!oraCn.DR3.Read())
            {
                SQL = "INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup)";
                SQL += " VALUES ('" + ineCode + "', '" + hyoCode + "', '" + group + "', '" + title.Replace("'", "''") + "', '01')";
                if (oraCn.Execute(SQL) < 1) throw new Exception("表の登録でエラーが発生しました。");
            }
            else if (!oraCn.DR3["title"].ToString().Equals(title))
            {
                SQL = "UPDATE title SET title = '" + title.Replace("'", "''") + "'";
                SQL += " WHERE ineCode = '" + ineCode + "' AND hyoCode = '" + hyoCode + "' AND hyoGroup = '" + group + "'";
                if (oraCn.Execute(SQL) < 1) throw new Exception("表の登録でエラーが発生しました。");
            }

            // Replaces the whole group; zero deleted rows is accepted.
            SQL = "DELETE FROM koteido WHERE ineCode = '" + ineCode + "' AND hyoGroup = '" + group + "'";
            if (oraCn.Execute(SQL) < 0) throw new Exception("固定度の削除でエラーが発生しました。");

            // Reading starts at row 3 and stops at the first empty variety code in column A.
            for (int row = 3; !cell(ws, row, 1).Equals(""); row++)
            {
                // The values below follow this column order, not the sheet order: the selection
                // flag from column 4 is appended after the numbers from columns 9 to 11.
                SQL = "INSERT INTO koteido (ineCode, hyoGroup, hikakuCode, keitouNo, syusuiHajime, syusuiki, syusuiSoroi,";
                SQL += " kancyou, hocyou, hosu, senbatsuCode, yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
                SQL += " VALUES ('" + ineCode + "', '" + group + "', " + text(ws, row, 1) + ",";
                // A blank line number is stored as ZZZ, the value the export shows as blank.
                SQL += cell(ws, row, 3).Equals("") ? " 'ZZZ'," : " " + text(ws, row, 3) + ",";
                // Columns 5 to 7 hold the start, heading and full heading dates. An empty cell
                // passes; a non-empty one that toMMDD cannot convert stops the import, naming the
                // row-2 heading.
                for (int c = 5; c <= 7; c++)
                {
                    String mmdd = cell(ws, row, c);
                    if (!mmdd.Equals("") && checkDate.toMMDD(mmdd).Equals(""))
                        throw new Exception(row + "行目の" + cell(ws, 2, c) + "が月日ではありません。");
                    SQL += " '" + checkDate.toMMDD(mmdd) + "',";
                }
                // Column 8 is skipped because it is computed on export; columns 9 to 11 must be
                // blank or decimal and go in unquoted through isCheck.COALESCE_NULL.
                for (int c = 9; c <= 11; c++)
                {
                    if (!cell(ws, row, c).Equals("") && !isCheck.isDecimal(cell(ws, row, c)))
                        throw new Exception(row + "行目の" + cell(ws, 2, c) + "が数値ではありません。");
                    SQL += " " + isCheck.COALESCE_NULL(cell(ws, row, c)) + ",";
                }
                // Any non-empty text in column 4, not just ○, is stored as 1; empty is stored as
                // 0.
                SQL += cell(ws, row, 4).Equals("") ? " '0'," : " '1',";
                // Columns 12 to 22 give the eleven text values yobi01 to yobi10 and bikou, the
                // last closing the parenthesis.
                for (int c = colYobi; c <= colBikou; c++)
                {
                    SQL += " " + text(ws, row, c) + (c < colBikou ? "," : ")");
                }
                if (oraCn.Execute(SQL) < 1) throw new Exception(row + "行目の登録でエラーが発生しました。");
            }
        }

        // セルの文字（空は ""）
        private static String cell(Excel.Worksheet ws, int row, int col)
        {
            // Empty cells read as "" through Convert.ToString of a null Value2.
            return Convert.ToString(((Excel.Range)ws.Cells[row, col]).Value2).Trim();
        }

        // セルの文字をＳＱＬの文字列にする
        private static String text(Excel.Worksheet ws, int row, int col)
        {
            // Single quotes are doubled and the value is wrapped in quotes; empty becomes ''.
            return "'" + cell(ws, row, col).Replace("'", "''") + "'";
        }
    }
}

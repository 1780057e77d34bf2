/*
 * Moves one table group of teikouShirahakare data between the database and a worksheet, in both
 * directions, by overriding setSheetData and getSheetData from ExcelSankou. Export runs two
 * parameterised queries through oraCn.Select3. The first reads the spare item names from
 * teikouShirahakareTani for the heading row. The second reads the rows of v_teikouShirahakare, and
 * the last row it writes is handed to setCyusyakuAdd. Import replaces the group: it deletes the
 * group's rows, then inserts one row per sheet line as literal SQL built with escapeSql and cell.
 * Both directions share the inherited SQL string and the oraCn.DR3 reader, so each result is read
 * before the next query is issued.
 */
namespace winIneDB
{
    using System;
    using System.Data;
    using System.Data.Odbc;

    //------------------------------------------------------------
    // 白葉枯病抵抗性（teikouShirahakare）のExcel出力・取込。表グループごとに１シート：
    // １行目 表題、２行目 見出し、３行目から１行１データ（調査地・品種名・接種菌株・判定は「コード : 名称」、
    // 試験年次の平均は「平均n」）、データの下に１行空けて注釈。取込は空の調査地の行まで読む。
    //------------------------------------------------------------
    public class ExcelShirahakare : ExcelSankou
    {
        // 見出し（予備項目１～１０は７列目から、備考は１７列目）
        private static readonly String[] midashi = { "調査地", "試験年次", "品種名", "接種菌株", "発病程度", "判定" };

        public ExcelShirahakare(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode)
        {
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを書く
        //------------------------------------------------------------
        protected override void setSheetData(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            // i is shared by the heading loops below. The whole A:IV range is given text format
            // before any value is written, so codes and years keep exactly the characters put into
            // them.
            int i;
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).NumberFormatLocal = "@";
            ((Excel.Range)ws.Cells[1, 1]).Value2 = hyoName + "　" + title;
            // midashi fills columns 1 to 6 and the remark heading goes to column 17, leaving
            // columns 7 to 16 for the ten spare item names.
            for (i = 0; i < midashi.Length; i++)
            {
                ((Excel.Range)ws.Cells[2, i + 1]).Value2 = midashi[i];
            }
            ((Excel.Range)ws.Cells[2, 17]).Value2 = "備考";

            // 予備項目名
            SQL = "SELECT yobimei01, yobimei02, yobimei03, yobimei04, yobimei05, yobimei06, yobimei07, yobimei08, yobimei09, yobimei10";
            SQL += "  FROM teikouShirahakareTani";
            SQL += " WHERE ineCode  = ?";
            SQL += "   AND hyoGroup = ?";
            SQL += "   AND del_flag = false";
            // The two parameters are given in the same order as the two ? marks, ineCode first and
            // then hyoGroup.
            if (!oraCn.Select3(SQL, param("ineCode", ineConfig.ineCode), param("hyoGroup", hyoGroup))) throw new Exception("SQLでエラーが発生しました。");
            // Only the first row is used. DR3[0] to DR3[9] follow the SELECT order yobimei01 to
            // yobimei10. With no row, columns 7 to 16 of row 2 stay empty.
            if (oraCn.DR3.Read())
            {
                for (i = 0; i < 10; i++)
                {
                    ((Excel.Range)ws.Cells[2, 7 + i]).Value2 = oraCn.DR3[i].ToString();
                }
            }

            // データ
            SQL = "SELECT cyousachi, kenmei, cyousachimei, ikuseiNen, hikakuCode, hinsyumei, kinCode, teido, hanteiCode, hantei,";
            SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
            SQL += "  FROM v_teikouShirahakare";
            SQL += " WHERE ineCode  = ?";
            SQL += "   AND hyoGroup = ?";
            SQL += " ORDER BY cyousachi, sortNo, hikakuCode, ikuseiNen, kinCode";
            if (!oraCn.Select3(SQL, param("ineCode", ineConfig.ineCode), param("hyoGroup", hyoGroup))) throw new Exception("SQLでエラーが発生しました。");
            // row starts at 2 so the first increment writes the first record on row 3. After the
            // loop it holds the last written row, or 2 when the group has no data, and that value
            // goes to setCyusyakuAdd.
            int row = 2;
            while (oraCn.DR3.Read())
            {
                // Column 1 is written as code, " : ", then prefecture and site name. On import,
                // cell text from this column is passed to isCheck.getCode, so the two must stay in
                // step.
                row++;
                ((Excel.Range)ws.Cells[row, 1]).Value2 = oraCn.DR3["cyousachi"] + " : " + oraCn.DR3["kenmei"] + " " + oraCn.DR3["cyousachimei"];
                ((Excel.Range)ws.Cells[row, 2]).Value2 = editIkuseiNen(oraCn.DR3["ikuseiNen"].ToString());
                ((Excel.Range)ws.Cells[row, 3]).Value2 = oraCn.DR3["hikakuCode"] + " : " + oraCn.DR3["hinsyumei"];
                ((Excel.Range)ws.Cells[row, 4]).Value2 = oraCn.DR3["kinCode"].ToString();
                ((Excel.Range)ws.Cells[row, 5]).Value2 = oraCn.DR3["teido"].ToString();
                // The judgement cell is filled only when hanteiCode is non-empty. A blank code
                // leaves column 6 empty instead of writing a bare " : ".
                if (!oraCn.DR3["hanteiCode"].ToString().Equals(""))
                {
                    ((Excel.Range)ws.Cells[row, 6]).Value2 = oraCn.DR3["hanteiCode"] + " : " + oraCn.DR3["hantei"];
                }
                // The column name comes from ToString("00"): i = 0 gives "yobi01" in column 7, and
                // i = 9 gives "yobi10" in column 16.
                for (i = 0; i < 10; i++)
                {
                    ((Excel.Range)ws.Cells[row, 7 + i]).Value2 = oraCn.DR3["yobi" + (i + 1).ToString("00")].ToString();
                }
                ((Excel.Range)ws.Cells[row, 17]).Value2 = oraCn.DR3["bikou"].ToString();
            }

            // 注釈
            setCyusyakuAdd(ws, hyoGroup, hyoCode, row, 1);
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを読んで、その表のデータと置き換える
        //------------------------------------------------------------
        protected override void getSheetData(Excel.Worksheet ws, String hyoGroup)
        {
            // Every existing row for this ineCode and hyoGroup is deleted before the sheet is
            // read, so a row missing from the sheet is missing from the table afterwards.
            SQL = "DELETE FROM teikouShirahakare";
            SQL += " WHERE ineCode  = '" + escapeSql(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup = '" + escapeSql(hyoGroup) + "'";
            // Deleting zero rows is accepted for a group with no data; only a negative result
            // stops the import.
            if (oraCn.Execute(SQL) < 0) throw new Exception("データの削除でエラーが発生しました。");

            // Reading stops at the first row whose column 1 is empty after trimming. Any note
            // block placed below a blank line is therefore never read as data.
            for (int row = 3; !cell(ws, row, 1).Equals(""); row++)
            {
                // Columns 1, 3 and 4 go through isCheck.getCode. kinCode is exported as a plain
                // value but takes the same route on import.
                String cyousachi = isCheck.getCode(cell(ws, row, 1));
                String ikuseiNen = toIkuseiNen(cell(ws, row, 2));
                String hikakuCode = isCheck.getCode(cell(ws, row, 3));
                String kinCode = isCheck.getCode(cell(ws, row, 4));
                // cyousachi is not tested here, because the loop condition already requires column
                // 1 to be non-empty.
                if (ikuseiNen.Equals("") || hikakuCode.Equals("") || kinCode.Equals(""))
                {
                    // row is the sheet row number, so the message points at the line to correct.
                    throw new Exception(row + "行目：試験年次・品種名・接種菌株を入力してください。");
                }
                // The column list holds 19 names: eight fixed columns, yobi01 to yobi10, and
                // bikou. The VALUES part must supply them in the same order. hantei receives only
                // the code part of column 6.
                SQL = "INSERT INTO teikouShirahakare";
                SQL += "           (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, kinCode, teido, hantei,";
                SQL += "            yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
                SQL += "    VALUES ('" + escapeSql(ineConfig.ineCode) + "', '" + escapeSql(hyoGroup) + "',";
                SQL += "            '" + escapeSql(cyousachi) + "', '" + escapeSql(ikuseiNen) + "', '" + escapeSql(hikakuCode) + "',";
                SQL += "            '" + escapeSql(kinCode) + "', '" + escapeSql(cell(ws, row, 5)) + "', '" + escapeSql(isCheck.getCode(cell(ws, row, 6))) + "'";
                // Sheet columns 7 to 16 fill yobi01 to yobi10 in order.
                for (int i = 0; i < 10; i++)
                {
                    SQL += ", '" + escapeSql(cell(ws, row, 7 + i)) + "'";
                }
                SQL += ", '" + escapeSql(cell(ws, row, 17)) + "')";
                // Each sheet row must insert at least one row. Otherwise the import stops, naming
                // the row; the delete and the earlier inserts have already run.
                if (oraCn.Execute(SQL) < 1) throw new Exception(row + "行目の登録でエラーが発生しました。");
            }
        }

        //------------------------------------------------------------
        // ●セルの値（文字列）
        //------------------------------------------------------------
        private static String cell(Excel.Worksheet ws, int row, int col)
        {
            // An empty cell has a null Value2, which Convert.ToString turns into "" rather than
            // null, so Trim and the callers' Equals("") tests work on blank cells.
            return Convert.ToString(((Excel.Range)ws.Cells[row, col]).Value2).Trim();
        }

        //------------------------------------------------------------
        // ●表示の試験年次を登録の値にする（「平均n」は S + ３桁）
        //------------------------------------------------------------
        private static String toIkuseiNen(String nen)
        {
            // Values not starting with 平均 are stored as typed. For an average, the digits from
            // isCheck.getNumber are padded to three places, so "3" becomes "S003", which
            // checkDate.setDateAvg shows as 平均3.
            if (!nen.StartsWith("平均")) return nen;
            return "S" + isCheck.getNumber(nen).PadLeft(3, '0');
        }

        /// <summary>
        /// Every parameter in this class is an input VarChar.
        /// </summary>
        private static PgParameter param(String name, String value)
        {
            return new PgParameter(name, OdbcType.VarChar, value, ParameterDirection.Input);
        }

        //------------------------------------------------------------
        // ●SQLの文字列リテラル用のエスケープ
        //------------------------------------------------------------
        private static String escapeSql(String value)
        {
            // A null value is stored as an empty string, and each single quote is doubled, so O'k
            // becomes O''k inside the literal.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}

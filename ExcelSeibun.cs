/*
 * Exports and imports the 成分調査 table one sheet per table group, through the setSheetData and
 * getSheetData overrides inherited from ExcelSankou. Export reads the single seibunTani row for
 * the spare item names and units, then writes one row per v_seibun record with codes shown as
 * "code : name", and ends with the notes via setCyusyakuAdd. Import replaces, in order, the title,
 * the seibunTani row, every seibun row of the group and the B1 notes in bunsyo, building literal
 * SQL with esc. Both directions depend on the same column layout, and each step reuses the
 * inherited SQL field.
 */
namespace winIneDB
{
    using System;
    using System.Data;
    using System.Data.Odbc;

    //------------------------------------------------------------
    // 成分調査（表コード 0015）のExcel出力・取込。表グループごとに１シート、画面の一覧と同じ並び：
    // １行目 表名　タイトル、２行目 見出し（予備項目１～１０は名称、最後に備考）、３行目 予備項目の単位「コード : 名称」、
    // ４行目から 調査地・品種名は「コード : 名称」、試験年次（平均は「平均N」）、値。データの下に１行空けて注釈。
    // 取込はシートの内容で表グループのタイトル、単位（seibunTani）、データ（seibun）、注釈（bunsyo B1）を置き換える。
    //------------------------------------------------------------
    public class ExcelSeibun : ExcelSankou
    {
        // 列：1 調査地、2 品種名、3 試験年次、4～7 値、8～17 予備項目、18 備考
        private static readonly String[] midashi = { "調査地", "品種名", "試験年次", "蛋白質含有量", "標準偏差", "ｱﾐﾛｰｽ含有量", "標準偏差" };
        /// <summary>
        /// Column names for sheet columns 4 to 7. Index i lines up with midashi[3 + i], which the
        /// import error message uses to name the failing column.
        /// </summary>
        private static readonly String[] atai = { "tanpaku", "tanpakuHensa", "amirosu", "amirosuHensa" };
        /// <summary>
        /// Spare items take the ten columns 8 to 17, so bikouCol is 18 (8 + 10). Changing either
        /// constant moves the columns for both export and import.
        /// </summary>
        private const int yobiCol = 8;
        private const int bikouCol = 18;

        public ExcelSeibun(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode)
        {
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを書く
        //------------------------------------------------------------
        protected override void setSheetData(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).NumberFormatLocal = "@";
            // A1 holds hyoName, a full-width space, then the title. Import strips exactly this
            // prefix, so the separator must stay the same as the one used there.
            setCell(ws, 1, 1, hyoName + "　" + title);
            // Columns 1 to 7 of row 2 come from midashi. Columns 8 to 17 are filled with the spare
            // names below.
            for (int i = 0; i < midashi.Length; i++) setCell(ws, 2, i + 1, midashi[i]);
            setCell(ws, 2, bikouCol, "備考");
            setCell(ws, 3, 1, "単位");

            // 予備項目の名称と単位
            String[] yobimei = new String[10];
            String[] tani = new String[10];
            // Only the first seibunTani row for the group is read.
            SQL = "SELECT * FROM seibunTani WHERE ineCode = ? AND hyoGroup = ? AND del_flag = false";
            if (!oraCn.Select3(SQL, param("ineCode", ineConfig.ineCode), param("hyoGroup", hyoGroup))) throw new Exception("SQLでエラーが発生しました。");
            // When no unit row exists, every spare name and unit is written as an empty string.
            bool ari = oraCn.DR3.Read();
            for (int i = 0; i < 10; i++)
            {
                // Column names use the "00" format: i = 0 gives yobimei01 and yobi01, and i = 9
                // gives yobimei10 and yobi10.
                yobimei[i] = ari ? oraCn.DR3["yobimei" + (i + 1).ToString("00")].ToString() : "";
                tani[i] = ari ? oraCn.DR3["yobi" + (i + 1).ToString("00")].ToString() : "";
            }
            ineKubun ik = new ineKubun(oraCn);
            for (int i = 0; i < 10; i++)
            {
                setCell(ws, 2, yobiCol + i, yobimei[i]);
                // The stored unit code is written through ik.getCode2 under keishikiCode. Import
                // turns row 3 back into a code with isCheck.getCode, so these two formats must
                // agree.
                setCell(ws, 3, yobiCol + i, ik.getCode2(ineKubun.keishikiCode, tani[i]));
            }

            // データ（画面の一覧と同じ順）
            SQL = "SELECT * FROM v_seibun WHERE ineCode = ? AND hyoGroup = ?";
            SQL += " ORDER BY sortNo, cyousachi, hikakuCode, ikuseiNen";
            if (!oraCn.Select3(SQL, param("ineCode", ineConfig.ineCode), param("hyoGroup", hyoGroup))) throw new Exception("SQLでエラーが発生しました。");
            // row starts at 3 and is incremented before each write, so data begins on row 4. After
            // the loop it is the last data row, or 3 when there is none.
            int row = 3;
            while (oraCn.DR3.Read())
            {
                row++;
                // Column 1 holds "code : kenmei cyousachimei". Import recovers the stored value
                // with isCheck.getCode.
                setCell(ws, row, 1, oraCn.DR3["cyousachi"] + " : " + oraCn.DR3["kenmei"] + " " + oraCn.DR3["cyousachimei"]);
                setCell(ws, row, 2, oraCn.DR3["hikakuCode"] + " : " + oraCn.DR3["hinsyumei"]);
                // Import turns the 平均N form back into a stored code in getSheetData.
                setCell(ws, row, 3, editIkuseiNen(oraCn.DR3["ikuseiNen"].ToString()));
                for (int i = 0; i < atai.Length; i++) setCell(ws, row, 4 + i, oraCn.DR3[atai[i]].ToString());
                for (int i = 0; i < 10; i++) setCell(ws, row, yobiCol + i, oraCn.DR3["yobi" + (i + 1).ToString("00")].ToString());
                setCell(ws, row, bikouCol, oraCn.DR3["bikou"].ToString());
            }

            // The notes start below the last data row.
            setCyusyakuAdd(ws, hyoGroup, hyoCode, row, 1);
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを読んでＤＢに書く
        //------------------------------------------------------------
        protected override void getSheetData(Excel.Worksheet ws, String hyoGroup)
        {
            // This WHERE clause restricts the title update and the three deletes to this ineCode
            // and group.
            String where = " WHERE ineCode  = '" + esc(ineConfig.ineCode) + "'";
            where += "   AND hyoGroup = '" + esc(hyoGroup) + "'";

            // タイトル（無ければ作る）
            String title = getCell(ws, 1, 1);
            if (title.StartsWith(hyoName + "　")) title = title.Substring(hyoName.Length + 1);
            // The title is updated first. Only when no row matches is it inserted, with sortGroup
            // '01'.
            int count = oraCn.Execute("UPDATE title SET title = '" + esc(title) + "'" + where + "   AND hyoCode  = '" + esc(hyoCode) + "'");
            if (count == 0)
            {
                count = oraCn.Execute("INSERT INTO title (ineCode, hyoCode, hyoGroup, title, sortGroup) VALUES ('"
                    + esc(ineConfig.ineCode) + "', '" + esc(hyoCode) + "', '" + esc(hyoGroup) + "', '" + esc(title) + "', '01')");
            }
            // Reaching this check with fewer than one row means neither the update nor the insert
            // stored the title.
            if (count < 1) throw new Exception("タイトルを登録できませんでした。");

            // 予備項目の名称と単位
            if (oraCn.Execute("DELETE FROM seibunTani" + where, true) < 0) throw new Exception("単位を削除できませんでした。");
            // The delete above passes true and fails only below zero, so a group with no unit row
            // is accepted. A single insert then holds all twenty spare columns.
            SQL = "INSERT INTO seibunTani (ineCode, hyoGroup";
            String values = " VALUES ('" + esc(ineConfig.ineCode) + "', '" + esc(hyoGroup) + "'";
            // Column names and values are appended in the same loop so their order stays aligned.
            for (int i = 0; i < 10; i++)
            {
                SQL += ", yobimei" + (i + 1).ToString("00") + ", yobi" + (i + 1).ToString("00");
                // The name comes from row 2, and the unit from row 3 converted by isCheck.getCode.
                values += ", '" + esc(getCell(ws, 2, yobiCol + i)) + "', '" + esc(isCheck.getCode(getCell(ws, 3, yobiCol + i))) + "'";
            }
            if (oraCn.Execute(SQL + ")" + values + ")") < 1) throw new Exception("単位を登録できませんでした。");

            // データ：４行目から調査地が空の行まで
            if (oraCn.Execute("DELETE FROM seibun" + where, true) < 0) throw new Exception("成分調査のデータを削除できませんでした。");
            // row is declared outside the loop because its final value, the first row with an
            // empty column 1, is where the notes are read.
            int row;
            // Reading stops at the first empty column 1, so a blank row inside the data drops
            // every row below it.
            for (row = 4; !getCell(ws, row, 1).Equals(""); row++)
            {
                String nen = getCell(ws, row, 3);
                // An average year is stored as "A" plus three digits, for example "平均3" becomes
                // "A003". Text after 平均 that is not an integer is stored as it is.
                if (nen.StartsWith("平均") && isCheck.isInt(nen.Substring(2))) nen = "A" + Convert.ToInt32(nen.Substring(2)).ToString("000");
                SQL = "INSERT INTO seibun (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, tanpaku, tanpakuHensa, amirosu, amirosuHensa,";
                SQL += " yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
                SQL += " VALUES ('" + esc(ineConfig.ineCode) + "', '" + esc(hyoGroup) + "', '" + esc(isCheck.getCode(getCell(ws, row, 1))) + "',";
                SQL += " '" + esc(nen) + "', '" + esc(isCheck.getCode(getCell(ws, row, 2))) + "'";
                for (int i = 0; i < atai.Length; i++)
                {
                    String v = getCell(ws, row, 4 + i);
                    // An empty value is allowed. Any other value that fails isDecimal stops the
                    // import with the row number and the column heading.
                    if (!v.Equals("") && !isCheck.isDecimal(v)) throw new Exception(row + "行目の「" + midashi[3 + i] + "」の値「" + v + "」が数値ではありません。");
                    // The value goes into the SQL unquoted through COALESCE_NULL, so it is added
                    // only after the decimal check above.
                    SQL += ", " + isCheck.COALESCE_NULL(v);
                }
                for (int i = 0; i < 10; i++) SQL += ", '" + esc(getCell(ws, row, yobiCol + i)) + "'";
                SQL += ", '" + esc(getCell(ws, row, bikouCol)) + "')";
                // A failed insert stops the import at this row.
                if (oraCn.Execute(SQL) < 1) throw new Exception(row + "行目を登録できませんでした。");
            }

            // 注釈：空の１行の後に見出しと文章が１行ずつ
            if (oraCn.Execute("DELETE FROM bunsyo" + where + "   AND hyoCode  = '" + esc(hyoCode) + "'   AND bunsyoCode LIKE 'B1%'", true) < 0) throw new Exception("注釈を削除できませんでした。");
            // row is the blank row that ends the data, so one step moves to the first note
            // heading.
            row++;
            // Each note takes two rows: the heading in row and its text in row + 1. no counts 1,
            // 2, … as bunsyoNo, and reading stops at the first empty heading.
            for (int no = 1; !getCell(ws, row, 1).Equals(""); no++, row += 2)
            {
                String item = getCell(ws, row, 1);
                // The heading text is matched against kubun items under bunsyoCode with codes
                // starting B1. The first match by sortNo, then code, is used.
                SQL = "SELECT code FROM kubun WHERE kubun = ? AND code LIKE 'B1%' AND item = ? AND del_flag = false ORDER BY sortNo, code";
                if (!oraCn.Select3(SQL, param("kubun", ineKubun.bunsyoCode), param("item", item))) throw new Exception("SQLでエラーが発生しました。");
                // A heading with no matching item stops the import.
                if (!oraCn.DR3.Read()) throw new Exception(row + "行目の注釈の項目「" + item + "」は一覧にありません。");
                String code = oraCn.DR3["code"].ToString();
                SQL = "INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo)";
                SQL += " VALUES ('" + esc(ineConfig.ineCode) + "', '" + esc(hyoCode) + "', '" + esc(hyoGroup) + "', '" + esc(code) + "', " + no + ", '" + esc(getCell(ws, row + 1, 1)) + "')";
                if (oraCn.Execute(SQL) < 1) throw new Exception("注釈を登録できませんでした。");
            }
        }

        /// <summary>
        /// The value is written as text, and export sets every column to the text number format
        /// ("@") first.
        /// </summary>
        private static void setCell(Excel.Worksheet ws, int row, int col, String value)
        {
            ((Excel.Range)ws.Cells[row, col]).Value2 = value;
        }

        // セルの文字列（空は ""）
        private static String getCell(Excel.Worksheet ws, int row, int col)
        {
            // Convert.ToString turns a null cell value into "", so an empty cell reads as "" after
            // Trim.
            return Convert.ToString(((Excel.Range)ws.Cells[row, col]).Value2).Trim();
        }

        /// <summary>
        /// Builds a VarChar input parameter for the ? placeholders passed to Select3.
        /// </summary>
        private static PgParameter param(String name, String value)
        {
            return new PgParameter(name, OdbcType.VarChar, value, ParameterDirection.Input);
        }

        // SQLの文字列リテラル用（' を重ねる）
        private static String esc(String value)
        {
            // null becomes "", so a missing value goes into the SQL as an empty literal.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}

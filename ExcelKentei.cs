/*
 * Shared export and import for test tables whose shape differs only in the data table, unit table,
 * heading prefix and rate columns each subclass passes in. The first ten columns are fixed. The
 * rate, judgement, ten spare and remark columns follow, placed from the length of the rate list.
 * Export loads the group's unit row and data rows into DataTables, then writes headings, one sheet
 * row per record and the annotation. Import upserts the group title, deletes the group's rows and
 * inserts one row per sheet row.
 */
namespace winIneDB
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using Excel;

    //------------------------------------------------------------
    // 検定試験（耐虫性・耐病性・穂発芽性）のExcel出力・取込の共通部分。表グループごとに１シート：
    //   １行目 表のサブタイトル、２行目 見出し、３行目から 調査地・品種・年次ごとのデータ、その下に注釈。
    //   列：調査地、調査地名、品種コード、品種名、試験年次（総合は S001 など）、出穂期、程度、指数、
    //       指数比較品種コード、指数比較品種名、率（表ごとの列）、判定、予備項目１～１０、備考。
    //   名前の列は出力だけ。取込はＡ列（調査地）が空の行で終わり、その表グループのデータと入れ替える。
    //------------------------------------------------------------
    public abstract class ExcelKentei : ExcelSankou
    {
        // データの表と単位の表
        private String table, taniTable;
        // 見出しの頭（被害・発病・発芽）
        private String koumoku;
        // 率の列（kabuRitsu、hatsugaritsu1～5）
        private String[] ritsu;

        /// <summary>
        /// The table names are put straight into SQL text by the methods below, and ritsu sets both
        /// the rate column names and how many sheet columns they take.
        /// </summary>
        protected ExcelKentei(PgConnect oraCn, ineConfigData ineConfig, String hyoCode,
            String table, String taniTable, String koumoku, String[] ritsu)
            : base(oraCn, ineConfig, hyoCode)
        {
            this.table = table;
            this.taniTable = taniTable;
            this.koumoku = koumoku;
            this.ritsu = ritsu;
        }

        // 率の最初の列、判定の列、予備項目１の列、備考の列
        private int colRitsu { get { return 11; } }
        /// <summary>
        /// With five rate columns, judgement lands in 16, the spare items in 17 to 26 and remarks
        /// in 27; with one rate column they are 12, 13 to 22 and 23.
        /// </summary>
        private int colHantei { get { return colRitsu + ritsu.Length; } }
        private int colYobi { get { return colHantei + 1; } }
        private int colBikou { get { return colYobi + 10; } }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを書く
        //------------------------------------------------------------
        protected override void setSheetData(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            // These ten headings fill columns 1 to 10, matching the fixed data cells written per
            // record below.
            String[] head = { "調査地", "調査地名", "品種コード", "品種名", "試験年次", "出穂期",
                              koumoku + "程度", koumoku + "指数", "指数比較品種コード", "指数比較品種名" };
            // The same two parameters serve both queries.
            PgParameter pIne = new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input);
            PgParameter pGroup = new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input);
            int i;

            // 予備項目名と成熟後日数（表グループの単位）
            SQL = "SELECT * FROM " + taniTable + " WHERE ineCode = ? AND hyoGroup = ? AND del_flag = false";
            if (!oraCn.Select3(SQL, pIne, pGroup)) throw new Exception("SQLでエラーが発生しました。");
            DataTable tani = new DataTable();
            // Loading the reader into a DataTable frees it for the data query; only the first unit
            // row is used, and with none the spare headings stay blank.
            tani.Load(oraCn.DR3);

            // データ（調査地・品種・年次の順）
            SQL = "SELECT t.*, c.kenMei || ' ' || c.cyousachiMei AS cyousachimei,";
            // NULLIF turns an empty name into NULL so COALESCE falls back to chihouCode; a variety
            // missing from ineMaster leaves both NULL and the cell empty.
            SQL += "       COALESCE(NULLIF(i.hinsyumei, ''), i.chihouCode) AS hinsyumei,";
            SQL += "       COALESCE(NULLIF(s.hinsyumei, ''), s.chihouCode) AS shisuHinsyumei";
            SQL += "  FROM " + table + " t";
            SQL += "  LEFT JOIN cyousachi c ON c.ineCode = t.ineCode AND c.cyousachi = t.cyousachi AND c.del_flag = false";
            SQL += "  LEFT JOIN ineMaster i ON i.ineCode = t.hikakuCode AND i.del_flag = false";
            SQL += "  LEFT JOIN ineMaster s ON s.ineCode = t.shisuhikakuCode AND s.del_flag = false";
            SQL += " WHERE t.ineCode = ? AND t.hyoGroup = ? AND t.del_flag = false";
            SQL += " ORDER BY t.cyousachi, t.hikakuCode, t.ikuseiNen";
            if (!oraCn.Select3(SQL, pIne, pGroup)) throw new Exception("SQLでエラーが発生しました。");
            DataTable data = new DataTable();
            data.Load(oraCn.DR3);

            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Name = "ＭＳ 明朝";
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Size = 9;
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).NumberFormatLocal = "@";
            ((Excel._Worksheet)ws).get_Range("B:B", System.Reflection.Missing.Value).ColumnWidth = 20;
            ((Excel._Worksheet)ws).get_Range("D:D", System.Reflection.Missing.Value).ColumnWidth = 20;

            // タイトルと見出し
            ((Excel.Range)ws.Cells[1, 1]).Value2 = title;
            for (i = 0; i < head.Length; i++)
            {
                ((Excel.Range)ws.Cells[2, i + 1]).Value2 = head[i];
            }
            // A rate heading is the day count from seijyukugoN of the unit row when that column
            // exists and is non-empty, so 14 gives 14日目. Otherwise it is the prefix plus 率,
            // numbered only when there are several rates: one rate gives 被害率, and the second of
            // five gives 発芽率2.
            for (i = 0; i < ritsu.Length; i++)
            {
                // 穂発芽性の率は単位の成熟後日数を見出しにする
                String nichi = (tani.Rows.Count > 0 && tani.Columns.Contains("seijyukugo" + (i + 1)))
                    ? tani.Rows[0]["seijyukugo" + (i + 1)].ToString() : "";
                ((Excel.Range)ws.Cells[2, colRitsu + i]).Value2 = nichi.Equals("")
                    ? koumoku + "率" + (ritsu.Length > 1 ? (i + 1).ToString() : "") : nichi + "日目";
            }
            ((Excel.Range)ws.Cells[2, colHantei]).Value2 = "判定";
            // Spare headings come from yobimei01 to yobimei10 of the unit row.
            for (i = 1; i <= 10; i++)
            {
                ((Excel.Range)ws.Cells[2, colYobi + i - 1]).Value2 = tani.Rows.Count > 0
                    ? tani.Rows[0]["yobimei" + i.ToString("00")].ToString() : "";
            }
            ((Excel.Range)ws.Cells[2, colBikou]).Value2 = "備考";

            // データ
            int row = 2;
            // row starts at 2 and is raised first, so records start on row 3 in site, variety and
            // year order.
            foreach (DataRow dr in data.Rows)
            {
                row++;
                ((Excel.Range)ws.Cells[row, 1]).Value2 = dr["cyousachi"].ToString();
                ((Excel.Range)ws.Cells[row, 2]).Value2 = dr["cyousachimei"].ToString();
                ((Excel.Range)ws.Cells[row, 3]).Value2 = dr["hikakuCode"].ToString();
                ((Excel.Range)ws.Cells[row, 4]).Value2 = dr["hinsyumei"].ToString();
                ((Excel.Range)ws.Cells[row, 5]).Value2 = dr["ikuseiNen"].ToString();
                ((Excel.Range)ws.Cells[row, 6]).Value2 = checkDate.getMMDD(dr["syusuiki"].ToString());
                ((Excel.Range)ws.Cells[row, 7]).Value2 = dr["teido"].ToString();
                ((Excel.Range)ws.Cells[row, 8]).Value2 = dr["shisu"].ToString();
                ((Excel.Range)ws.Cells[row, 9]).Value2 = dr["shisuhikakuCode"].ToString();
                ((Excel.Range)ws.Cells[row, 10]).Value2 = dr["shisuHinsyumei"].ToString();
                for (i = 0; i < ritsu.Length; i++)
                {
                    ((Excel.Range)ws.Cells[row, colRitsu + i]).Value2 = dr[ritsu[i]].ToString();
                }
                ((Excel.Range)ws.Cells[row, colHantei]).Value2 = dr["hantei"].ToString();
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
            // Both keys are quote-escaped once here for the statements built by concatenation
            // below.
            String ineCode = ineConfig.ineCode.Replace("'", "''");
            String group = hyoGroup.Replace("'", "''");

            // 表のサブタイトル（無い表は作る）
            String title = cell(ws, 1, 1);
            SQL = "SELECT title FROM title WHERE ineCode = ? AND hyoCode = ? AND hyoGroup = ? AND del_flag = false";
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                    new PgParameter("hyoCode", OdbcType.VarChar, hyoCode, ParameterDirection.Input),
                                    new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            // With no title row yet, one is inserted with sortGroup 01; an existing row is updated
            // only when its text differs from cell A1.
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

            // Zero deleted rows is fine for a new group; only a negative count aborts.
            SQL = "DELETE FROM " + table + " WHERE ineCode = '" + ineCode + "' AND hyoGroup = '" + group + "'";
            if (oraCn.Execute(SQL) < 0) throw new Exception("データの削除でエラーが発生しました。");

            // The name columns 2, 4 and 10 are not read; each row needs a variety code and a year,
            // and reading stops at the first empty site cell.
            for (int row = 3; !cell(ws, row, 1).Equals(""); row++)
            {
                if (cell(ws, row, 3).Equals("") || cell(ws, row, 5).Equals(""))
                    throw new Exception(row + "行目の品種コードか試験年次がありません。");
                // An empty heading date is allowed; a non-empty one that checkDate.toMMDD cannot
                // convert stops the import.
                String mmdd = cell(ws, row, 6);
                if (!mmdd.Equals("") && checkDate.toMMDD(mmdd).Equals(""))
                    throw new Exception(row + "行目の出穂期が月日ではありません。");

                // Values must follow this column list. The rate columns take numbers from colRitsu
                // up to colHantei. Judgement, yobi01 to yobi10 and remarks take the twelve text
                // cells from colHantei to colBikou, the last closing the parenthesis.
                SQL = "INSERT INTO " + table + " (ineCode, hyoGroup, cyousachi, hikakuCode, ikuseiNen, syusuiki, teido, shisu, shisuhikakuCode, ";
                SQL += String.Join(", ", ritsu) + ", hantei, yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08, yobi09, yobi10, bikou)";
                SQL += " VALUES ('" + ineCode + "', '" + group + "', " + text(ws, row, 1) + ", " + text(ws, row, 3) + ", " + text(ws, row, 5) + ",";
                SQL += " '" + checkDate.toMMDD(mmdd) + "', " + text(ws, row, 7) + ", " + number(ws, row, 8) + ", " + text(ws, row, 9) + ",";
                for (int c = colRitsu; c < colHantei; c++)
                {
                    SQL += " " + number(ws, row, c) + ",";
                }
                for (int c = colHantei; c <= colBikou; c++)
                {
                    SQL += " " + text(ws, row, c) + (c < colBikou ? "," : ")");
                }
                if (oraCn.Execute(SQL) < 1) throw new Exception(row + "行目の登録でエラーが発生しました。");
            }
        }

        // セルの文字（空は ""）
        private static String cell(Excel.Worksheet ws, int row, int col)
        {
            // An empty cell gives a null Value2, which Convert.ToString turns into "".
            return Convert.ToString(((Excel.Range)ws.Cells[row, col]).Value2).Trim();
        }

        // セルの文字をＳＱＬの文字列にする
        private static String text(Excel.Worksheet ws, int row, int col)
        {
            // Quotes the trimmed text with single quotes doubled; an empty cell becomes '' rather
            // than NULL.
            return "'" + cell(ws, row, col).Replace("'", "''") + "'";
        }

        // セルの数値をＳＱＬの数値にする（空は NULL、数値でなければ取込をやめる）
        private static String number(Excel.Worksheet ws, int row, int col)
        {
            // The error names the column by its row-2 heading.
            if (!cell(ws, row, col).Equals("") && !isCheck.isDecimal(cell(ws, row, col)))
                throw new Exception(row + "行目の" + cell(ws, 2, col) + "が数値ではありません。");
            return isCheck.COALESCE_NULL(cell(ws, row, col));
        }
    }
}

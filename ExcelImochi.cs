/*
 * Writes and reads one worksheet per table group of teikouImochi reactions, laid out as a grid of
 * sheet rows by strain columns. Export first queries the group's distinct strains to fix each
 * strain's column from column 5. It then walks the reaction rows, starting a new sheet row
 * whenever site, year or variety changes, and drops each reaction into its strain's column. Import
 * turns the row-2 strain names back into codes through kinKabu before touching the table. It then
 * deletes the group's rows and inserts one row per sheet row and strain.
 */
namespace winIneDB
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;

    //------------------------------------------------------------
    // いもち病抵抗性推定遺伝子（teikouImochi）のExcel出力・取込。表グループごとに１シート、画面の一覧と同じ形：
    // １行目 表題、２行目 見出しと接種菌株名（５列目から）、３行目 菌株のレース、
    // ４行目から 調査地・品種名は「コード : 名称」、試験年次、推定遺伝子、菌株ごとの反応。データの下に１行空けて注釈。
    // 取込は空の調査地の行まで読み、菌株は名称で菌株マスタ（kinKabu）から探す。
    //------------------------------------------------------------
    public class ExcelImochi : ExcelSankou
    {
        public ExcelImochi(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode)
        {
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを書く
        //------------------------------------------------------------
        protected override void setSheetData(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            ineHinsyuData hData = new ineHinsyuData(oraCn);
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).NumberFormatLocal = "@";
            ((Excel.Range)ws.Cells[1, 1]).Value2 = hyoName + "　" + title;
            ((Excel.Range)ws.Cells[2, 1]).Value2 = "調査地";
            ((Excel.Range)ws.Cells[2, 2]).Value2 = "試験年次";
            ((Excel.Range)ws.Cells[2, 3]).Value2 = "品種名";
            ((Excel.Range)ws.Cells[2, 4]).Value2 = "推定遺伝子";
            ((Excel.Range)ws.Cells[3, 4]).Value2 = "レース";

            // 接種菌株（列）
            Dictionary<String, int> kinCol = new Dictionary<String, int>();
            // One row per distinct strain; this ORDER BY decides the column order, and the
            // reaction loop below finds the columns only through the kinCol map.
            SQL = "SELECT kincode, kinmeisyo, race, viewrace, hosoku";
            SQL += "  FROM v_teikouimochi";
            SQL += " WHERE ineCode  = ?";
            SQL += "   AND hyoGroup = ?";
            SQL += " GROUP BY kincode, kinmeisyo, race, viewrace, hosoku";
            SQL += " ORDER BY viewrace, kincode";
            if (!oraCn.Select3(SQL, param("ineCode", ineConfig.ineCode), param("hyoGroup", hyoGroup))) throw new Exception("SQLでエラーが発生しました。");
            while (oraCn.DR3.Read())
            {
                // Each new strain takes the next free column: the first gets 5 (column E), the
                // second 6, and so on, and kinCol keeps that column by strain code for the
                // reaction loop.
                int col = 5 + kinCol.Count;
                kinCol[oraCn.DR3["kincode"].ToString()] = col;
                ((Excel.Range)ws.Cells[2, col]).Value2 = oraCn.DR3["kinmeisyo"].ToString();
                String race = oraCn.DR3["viewrace"].ToString();
                if (race.Equals("") && !oraCn.DR3["race"].ToString().Equals(""))
                {
                    race = Convert.ToDouble(oraCn.DR3["race"].ToString()).ToString("000.0");
                }
                ((Excel.Range)ws.Cells[3, col]).Value2 = race + oraCn.DR3["hosoku"];
            }

            // 調査地・試験年次・品種（行）ごとの反応
            SQL = "SELECT cyousachi, ikuseiNen, hikakuCode, kincode, hannou";
            SQL += "  FROM v_teikouimochi";
            SQL += " WHERE ineCode  = '" + escapeSql(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup = '" + escapeSql(hyoGroup) + "'";
            SQL += " ORDER BY cyousachi, ikuseiNen, sortNo, sortIneCode, hikakuCode, viewrace, kincode";
            // These rows are read through Select and DR rather than DR3 because getSuiteiImochi
            // runs a Select3 query inside the loop below.
            if (!oraCn.Select(SQL)) throw new Exception("SQLでエラーが発生しました。");
            // row is raised before the first write, so data starts on row 4; with no reaction rows
            // it stays 3 and the annotation goes under the race row.
            int row = 3;
            String key = "";
            while (oraCn.DR.Read())
            {
                String hikakuCode = oraCn.DR["hikakuCode"].ToString();
                // A new sheet row and its four label cells are written only when site, year and
                // variety differ from the previous reaction row; otherwise the reaction joins the
                // current row in its strain column.
                if (!key.Equals(oraCn.DR["cyousachi"] + "\t" + oraCn.DR["ikuseiNen"] + "\t" + hikakuCode))
                {
                    key = oraCn.DR["cyousachi"] + "\t" + oraCn.DR["ikuseiNen"] + "\t" + hikakuCode;
                    row++;
                    ((Excel.Range)ws.Cells[row, 1]).Value2 = oraCn.DR["cyousachi"] + " : " + hData.getIkuseichi(ineConfig.ineCode, oraCn.DR["cyousachi"].ToString());
                    ((Excel.Range)ws.Cells[row, 2]).Value2 = editIkuseiNen(oraCn.DR["ikuseiNen"].ToString());
                    ((Excel.Range)ws.Cells[row, 3]).Value2 = hikakuCode + " : " + hData.getHinmei(hikakuCode);
                    ((Excel.Range)ws.Cells[row, 4]).Value2 = getSuiteiImochi(hikakuCode);
                }
                ((Excel.Range)ws.Cells[row, kinCol[oraCn.DR["kincode"].ToString()]]).Value2 = oraCn.DR["hannou"].ToString();
            }

            // 注釈
            setCyusyakuAdd(ws, hyoGroup, hyoCode, row, 1);
        }

        //------------------------------------------------------------
        // ●表グループ１つ分のシートを読んで、その表のデータと置き換える
        //------------------------------------------------------------
        protected override void getSheetData(Excel.Worksheet ws, String hyoGroup)
        {
            // 接種菌株の菌株コード
            List<String> kinCode = new List<String>();
            // Strain columns run from column 5 to the first empty heading cell, each matched to
            // kinKabu case-insensitively. An unknown name throws before the DELETE below, so the
            // table is left as it was.
            for (int col = 5; !cell(ws, 2, col).Equals(""); col++)
            {
                SQL = "SELECT kinCode FROM kinKabu WHERE UPPER(kinMeisyo) = UPPER(?) AND del_flag = false";
                if (!oraCn.Select3(SQL, param("kinMeisyo", cell(ws, 2, col)))) throw new Exception("SQLでエラーが発生しました。");
                if (!oraCn.DR3.Read()) throw new Exception("接種菌株「" + cell(ws, 2, col) + "」は登録されていません。");
                kinCode.Add(oraCn.DR3["kinCode"].ToString());
            }

            // The whole group is replaced; zero deleted rows is accepted, and only a negative
            // count is an error.
            SQL = "DELETE FROM teikouImochi";
            SQL += " WHERE ineCode  = '" + escapeSql(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup = '" + escapeSql(hyoGroup) + "'";
            if (oraCn.Execute(SQL) < 0) throw new Exception("データの削除でエラーが発生しました。");

            // Data rows start at row 4 and stop at the first row whose site cell is empty.
            for (int row = 4; !cell(ws, row, 1).Equals(""); row++)
            {
                String ikuseiNen = cell(ws, row, 2);
                // An average label is stored as S plus the number isCheck.getNumber takes from it,
                // padded to three digits, so a number 3 gives S003.
                if (ikuseiNen.StartsWith("平均")) ikuseiNen = "S" + isCheck.getNumber(ikuseiNen).PadLeft(3, '0');
                String hikakuCode = isCheck.getCode(cell(ws, row, 3));
                if (ikuseiNen.Equals("") || hikakuCode.Equals(""))
                {
                    throw new Exception(row + "行目：試験年次・品種名を入力してください。");
                }
                // One row is inserted per strain column, empty cells included, in heading order;
                // kinCode[i] goes in unquoted as a number.
                for (int i = 0; i < kinCode.Count; i++)
                {
                    SQL = "INSERT INTO teikouImochi (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, kinCode, hannou)";
                    SQL += "    VALUES ('" + escapeSql(ineConfig.ineCode) + "', '" + escapeSql(hyoGroup) + "',";
                    SQL += "            '" + escapeSql(isCheck.getCode(cell(ws, row, 1))) + "', '" + escapeSql(ikuseiNen) + "', '" + escapeSql(hikakuCode) + "',";
                    SQL += "             " + kinCode[i] + ", '" + escapeSql(isCheck.changeEng(cell(ws, row, 5 + i))) + "')";
                    if (oraCn.Execute(SQL) < 1) throw new Exception(row + "行目の登録でエラーが発生しました。");
                }
            }
        }

        //------------------------------------------------------------
        // ●品種の推定遺伝子型（カンマ区切り）
        //------------------------------------------------------------
        private String getSuiteiImochi(String hikakuCode)
        {
            // Joins the variety's gene names with ", " in idenshiCode order, so two genes give "a,
            // b"; with none the result is an empty string.
            String imochi = "";
            SQL = "SELECT i.idenshimei";
            SQL += "  FROM suiteiImochi s, imochi i";
            SQL += " WHERE s.idenshiCode = i.idenshiCode";
            SQL += "   AND s.ineCode     = ?";
            SQL += "   AND s.hikakuCode  = ?";
            SQL += "   AND s.del_flag = false";
            SQL += "   AND i.del_flag = false";
            SQL += " ORDER BY s.idenshiCode";
            if (!oraCn.Select3(SQL, param("ineCode", ineConfig.ineCode), param("hikakuCode", hikakuCode))) throw new Exception("SQLでエラーが発生しました。");
            while (oraCn.DR3.Read())
            {
                if (!imochi.Equals("")) imochi += ", ";
                imochi += oraCn.DR3["idenshimei"].ToString();
            }
            return imochi;
        }

        //------------------------------------------------------------
        // ●セルの値（文字列）
        //------------------------------------------------------------
        private static String cell(Excel.Worksheet ws, int row, int col)
        {
            // Convert.ToString turns the null Value2 of an empty cell into "", so Trim never meets
            // a null.
            return Convert.ToString(((Excel.Range)ws.Cells[row, col]).Value2).Trim();
        }

        private static PgParameter param(String name, String value)
        {
            return new PgParameter(name, OdbcType.VarChar, value, ParameterDirection.Input);
        }

        //------------------------------------------------------------
        // ●SQLの文字列リテラル用のエスケープ
        //------------------------------------------------------------
        private static String escapeSql(String value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, so a'b
            // becomes a''b; null gives an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}

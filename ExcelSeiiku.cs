/*
 * Exports and imports the 生育調査成績 sheet for one table group. getRetsu builds the column list: the
 * fixed koumoku items with their units, the spare items that have a name, then bikou. Both
 * setSheetData and getSheetData place entry c in sheet column c + 3, so import reads the right
 * columns only while seiikuTani has the same spare names as at export. Export writes headings on
 * rows 4 and 5 and one row per v_seiiku record from row 6, showing the variety name only when it
 * changes. Import updates seiiku and seiikuTani with UPDATE statements only, then passes the title
 * and the notes to setTitleLoad and getCyusyakuLoad.
 */
namespace winIneDB
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;

    //------------------------------------------------------------
    // 生育調査成績（表コード 0007）のExcel出力・取込。
    // シートは収穫物調査成績と同じ形：１行目 表名、３行目 調査地とタイトル、４行目 項目名、５行目 単位、
    // ６行目からデータ（品種名は品種の最初の行だけ）、その下に注釈。予備項目は名称のあるものだけ。
    //------------------------------------------------------------
    public class ExcelSeiiku : ExcelSankou
    {
        // 項目（列名、項目名、単位の区分）。登熟日数は計算値なので取り込まない
        private static readonly String[,] koumoku = {
            { "syusuiki", "出穂期", "" }, { "seijyukuki", "成熟期", "" }, { "toujyuku", "登熟\n日数", "" },
            { "kancyou", "稈長", ineKubun.nagasaCode }, { "hocyou", "穂長", ineKubun.nagasaCode }, { "hosu", "穂数", ineKubun.taniEtcCode },
            { "toufukuteido", "倒伏\n程度", ineKubun.tokuseiCode }, { "datsuryusei", "脱粒性", ineKubun.tokuseiCode },
            { "haimochi", "葉い\nもち", ineKubun.tokuseiCode }, { "hoimochi", "穂い\nもち", ineKubun.tokuseiCode },
            { "shirahagare", "白葉\n枯病", ineKubun.tokuseiCode }, { "shimahagare", "縞葉\n枯病", ineKubun.tokuseiCode },
            { "inewaika", "わい\n化病", ineKubun.tokuseiCode }, { "mongare", "紋枯\n病", ineKubun.tokuseiCode },
            { "gomahagare", "ごま葉\n枯病", ineKubun.tokuseiCode }, { "waremomiBuai", "割籾\n歩合", "" } };
        // 数値の項目
        private static readonly String[] suuchi = { "kancyou", "hocyou", "hosu", "waremomiBuai" };

        public ExcelSeiiku(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode)
        {
        }

        //------------------------------------------------------------
        // ●シートの列（列名、項目名、単位）：固定項目、名称のある予備項目、備考
        //------------------------------------------------------------
        private List<String[]> getRetsu(String hyoGroup)
        {
            // Each entry is { column name, heading, unit text }.
            List<String[]> retsu = new List<String[]>();
            // Unit columns come back passed through kubunItem with a fixed class per column,
            // together with the ten spare names.
            SQL = "SELECT kubunItem('T001', kancyou) kancyou, kubunItem('T001', hocyou) hocyou, kubunItem('T999', hosu) hosu,";
            SQL += "       kubunItem('C003', toufukuteido) toufukuteido, kubunItem('C003', datsuryusei) datsuryusei,";
            SQL += "       kubunItem('C003', haimochi) haimochi, kubunItem('C003', hoimochi) hoimochi,";
            SQL += "       kubunItem('C003', shirahagare) shirahagare, kubunItem('C003', shimahagare) shimahagare,";
            SQL += "       kubunItem('C003', inewaika) inewaika, kubunItem('C003', mongare) mongare,";
            SQL += "       kubunItem('C003', gomahagare) gomahagare,";
            SQL += "       yobimei01, yobimei02, yobimei03, yobimei04, yobimei05, yobimei06, yobimei07, yobimei08, yobimei09, yobimei10";
            SQL += "  FROM seiikuTani";
            SQL += " WHERE ineCode = ? AND hyoGroup = ? AND del_flag = false";
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                    new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            // With no seiikuTani row, every unit is empty and no spare column is added, because
            // the spare loop below also tests tani.
            bool tani = oraCn.DR3.Read();
            for (int i = 0; i < koumoku.GetLength(0); i++)
            {
                // A unit is read only for items that have a kubun class in koumoku[i, 2]. Items
                // without one start empty.
                String t = (koumoku[i, 2] != "" && tani) ? oraCn.DR3[koumoku[i, 0]].ToString() : "";
                // toujyuku and waremomiBuai always get fixed units, whatever the table holds.
                if (koumoku[i, 0] == "toujyuku") t = "日";
                if (koumoku[i, 0] == "waremomiBuai") t = "%";
                retsu.Add(new String[] { koumoku[i, 0], koumoku[i, 1], editTani(t) });
            }
            // 予備項目名は「名称(単位)」
            for (int i = 1; tani && i <= 10; i++)
            {
                String yobimei = oraCn.DR3["yobimei" + i.ToString("00")].ToString();
                // A spare item with an empty name gets no column. yobiEdit splits the name into a
                // heading (part 0) and a unit (part 1), and import rejoins rows 4 and 5 to rebuild
                // the name.
                if (yobimei != "") retsu.Add(new String[] { "yobi" + i.ToString("00"), yobiEdit(yobimei, 0), yobiEdit(yobimei, 1) });
            }
            // bikou is always the last column.
            retsu.Add(new String[] { "bikou", "備考", "" });
            return retsu;
        }

        //------------------------------------------------------------
        // ●生育調査成績のシートを書く
        //------------------------------------------------------------
        protected override void setSheetData(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            List<String[]> retsu = getRetsu(hyoGroup);
            // col is the last used column, since columns A and B come before the retsu entries.
            // For example, 16 fixed items, 2 named spares and bikou give 19 entries, so col is 21.
            int col = retsu.Count + 2;

            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Name = "ＭＳ 明朝";
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Size = 8;
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).NumberFormatLocal = "@";
            ((Excel._Worksheet)ws).get_Range("A:A", System.Reflection.Missing.Value).ColumnWidth = 12.5;
            ((Excel._Worksheet)ws).get_Range("B:IV", System.Reflection.Missing.Value).ColumnWidth = 5.5;

            // 項目名と単位
            ((Excel.Range)ws.Cells[4, 1]).Value2 = "系統名\nおよび\n品種名";
            ((Excel.Range)ws.Cells[4, 2]).Value2 = "試験\n\n年次";
            // Entry c goes to column c + 3: its heading on row 4 and its unit on row 5.
            for (int c = 0; c < retsu.Count; c++)
            {
                ((Excel.Range)ws.Cells[4, c + 3]).Value2 = retsu[c][1];
                ((Excel.Range)ws.Cells[5, c + 3]).Value2 = retsu[c][2];
            }
            // The heading block spans rows 4 to 5 from column A to col, with borders on its top
            // and bottom edges.
            Excel.Range range = ((Excel._Worksheet)ws).get_Range(ws.Cells[4, 1], ws.Cells[5, col]);
            range.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

            // データ（品種ごとにまとめ、品種名は最初の行だけ）
            SQL = "SELECT * FROM v_seiiku WHERE ineCode = ? AND hyoGroup = ? ORDER BY sortNo, hinsyumei, ikuseiNen, cyousachi";
            // Ordering by hinsyumei keeps each variety's rows together, which the name grouping
            // below needs.
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                    new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            // Each record overwrites this, so the row 3 title uses the survey site of the last
            // record.
            String cyousachiName = "";
            // Starting at null makes the first record always open a new group.
            String keyHinsyumei = null;
            // Incremented before each write, so data starts on row 6.
            int row = 5;
            while (oraCn.DR3.Read())
            {
                row++;
                String kenmei = oraCn.DR3["kenmei"].ToString().Trim();
                // An empty kenmei leaves only cyousachimei, with no leading space.
                cyousachiName = (kenmei == "" ? "" : kenmei + " ") + oraCn.DR3["cyousachimei"].ToString();
                // When the variety changes, the name is written once and a top border is drawn
                // across the whole row.
                if (oraCn.DR3["hinsyumei"].ToString() != keyHinsyumei)
                {
                    // Rows after the first in a group leave column 1 empty. Import carries the
                    // name forward to cover this.
                    keyHinsyumei = oraCn.DR3["hinsyumei"].ToString();
                    ((Excel.Range)ws.Cells[row, 1]).Value2 = keyHinsyumei;
                    ((Excel._Worksheet)ws).get_Range(ws.Cells[row, 1], ws.Cells[row, col]).Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                }
                ((Excel.Range)ws.Cells[row, 2]).Value2 = editIkuseiNen(oraCn.DR3["ikuseiNen"].ToString());
                for (int c = 0; c < retsu.Count; c++)
                {
                    // Values are chosen by column name, not by position, so spare and bikou
                    // columns fall to the last branch.
                    String k = retsu[c][0];
                    String atai;
                    if (k == "toujyuku")
                    {
                        // toujyuku is computed from syusuiki and seijyukuki, not read from the
                        // record. A result of 0 becomes empty, and so is shown as "-".
                        int nisu = checkDate.setToujyuku(oraCn.DR3["syusuiki"].ToString(), oraCn.DR3["seijyukuki"].ToString());
                        atai = nisu == 0 ? "" : nisu.ToString();
                    }
                    else if (k == "syusuiki" || k == "seijyukuki") atai = checkDate.getMMDD(oraCn.DR3[k].ToString());
                    else if (k == "hosu") atai = isCheck.getFormatNumber(oraCn.DR3[k].ToString(), "###0");
                    else if (Array.IndexOf(suuchi, k) >= 0) atai = isCheck.getFormatNumber(oraCn.DR3[k].ToString(), "0.0");
                    else atai = oraCn.DR3[k].ToString();
                    // 空の値は "-"（備考は空のまま）
                    ((Excel.Range)ws.Cells[row, c + 3]).Value2 = (atai == "" && k != "bikou") ? "-" : atai;
                }
            }
            // With no data row, row stays 5, and Math.Max keeps the range on row 6 so its bottom
            // border and alignment still apply.
            range = ((Excel._Worksheet)ws).get_Range(ws.Cells[6, 1], ws.Cells[Math.Max(row, 6), col]);
            range.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

            // 注釈、タイトル
            setCyusyakuAdd(ws, hyoGroup, hyoCode, Math.Max(row, 6), col);
            ((Excel.Range)ws.Cells[3, 1]).Value2 = cyousachiName.Equals("") ? title : cyousachiName + "　" + title;
            ((Excel.Range)ws.Cells[1, 1]).Value2 = "生育調査成績";
            ((Excel._Worksheet)ws).get_Range("1:1", System.Reflection.Missing.Value).Font.Size = 10;
        }

        //------------------------------------------------------------
        // ●生育調査成績のシートを読む
        //------------------------------------------------------------
        protected override void getSheetData(Excel.Worksheet ws, String hyoGroup)
        {
            // Rebuilds the same column list as export, so entry c is read from column c + 3.
            List<String[]> retsu = getRetsu(hyoGroup);

            // データ行：６行目から年次が空になるまで
            List<String[]> keys = getKeyList("v_seiiku", hyoGroup);
            // Only a group's first row names its variety, so the last non-empty column 1 value is
            // reused for the rows below it.
            String hinsyumei = "";
            int row;
            // Reading ends at the first empty year cell in column 2, not column 1.
            for (row = 6; !getCellText(ws, row, 2).Equals(""); row++)
            {
                if (!getCellText(ws, row, 1).Equals("")) hinsyumei = getCellText(ws, row, 1);
                // getKeyWhere turns the key list, the carried variety name and the year text into
                // the WHERE clause for this row.
                String where = getKeyWhere(keys, hyoGroup, hinsyumei, getCellText(ws, row, 2), row);
                String set = "";
                for (int c = 0; c < retsu.Count; c++)
                {
                    String k = retsu[c][0];
                    String atai = getCellText(ws, row, c + 3);
                    // toujyuku is computed on export and is never written back.
                    if (k == "toujyuku") continue;
                    // Turns the "-" written for empty values back into empty; a bikou of "-" is
                    // kept as text.
                    if (k != "bikou" && atai == "-") atai = "";
                    if (k == "syusuiki" || k == "seijyukuki")
                    {
                        // Non-empty text that toMMDD cannot read as a month and day stops the
                        // import. The result is stored quoted.
                        String mmdd = checkDate.toMMDD(atai);
                        if (atai != "" && mmdd == "") throw new Exception(row + "行目の" + retsu[c][1] + "「" + atai + "」が月日ではありません。");
                        atai = "'" + mmdd + "'";
                    }
                    else if (Array.IndexOf(suuchi, k) >= 0) atai = isCheck.COALESCE_NULL(getSuuchi(atai, row + "行目の値"));
                    else if (k.StartsWith("yobi") || k == "bikou") atai = "'" + escapeSqlValue(atai) + "'";
                    else atai = "'" + getSuuchi(atai, row + "行目の値") + "'";
                    // Builds "col = value" pairs joined by ", ".
                    set += (set == "" ? "" : ", ") + k + " = " + atai;
                }
                // The UPDATE must change at least one row. A sheet row with no matching seiiku
                // record stops the import.
                if (oraCn.Execute("UPDATE seiiku SET " + set + where) < 1) throw new Exception("生育調査成績を更新できませんでした。");
            }

            // 単位（５行目）と予備項目の名称（４行目）
            String tani = "";
            // Spare names are stored as row 4 plus row 5, the reverse of yobiEdit. Fixed items
            // with a kubun class get their code from getKubunCode on row 5. The c < koumoku length
            // test limits that branch to the fixed items, which come first in retsu.
            for (int c = 0; c < retsu.Count; c++)
            {
                String k = retsu[c][0];
                if (k.StartsWith("yobi"))
                    tani += ", yobimei" + k.Substring(4) + " = '" + escapeSqlValue(getCellText(ws, 4, c + 3) + getCellText(ws, 5, c + 3)) + "'";
                else if (c < koumoku.GetLength(0) && koumoku[c, 2] != "")
                    tani += ", " + k + " = '" + escapeSqlValue(getKubunCode(koumoku[c, 2], getCellText(ws, 5, c + 3))) + "'";
            }
            // Substring(2) drops the ", " in front of the first assignment.
            SQL = "UPDATE seiikuTani SET " + tani.Substring(2);
            SQL += " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";
            // Only a negative result fails, so a group with no seiikuTani row updates nothing and
            // the import goes on.
            if (oraCn.Execute(SQL) < 0) throw new Exception("単位を更新できませんでした。");

            // The title comes from A3. The third argument is true when at least one data row was
            // read.
            setTitleLoad(hyoGroup, getCellText(ws, 3, 1), row > 6);
            // row is the first row with an empty year, and the notes are read from there.
            getCyusyakuLoad(ws, hyoGroup, row);
        }
    }
}

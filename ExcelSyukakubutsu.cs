/*
 * Imports a harvest survey sheet by updating existing syukakubutsu rows in place; it never inserts
 * or deletes data rows. Export is handed whole to the base layout in setSheetDataSyukakubutsu.
 * Import first reads the syukakubutsuOutput flags to learn which koumoku items occupy columns 3
 * onward, in koumoku order. It then updates each data row found by getKeyWhere, writes units and
 * spare item names to syukakubutsuTani, and passes the title cell and the end row to setTitleLoad
 * and getCyusyakuLoad.
 */
namespace winIneDB
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;

    //------------------------------------------------------------
    // 収穫物調査成績（表コード 0008）のExcel出力・取込。
    // シートは setSheetDataSyukakubutsu の形：１行目 表名、３行目 調査地とタイトル、４行目 項目名、５行目 単位、
    // ６行目からデータ（品種名は品種の最初の行だけ）、その下に注釈。
    //------------------------------------------------------------
    public class ExcelSyukakubutsu : ExcelSankou
    {
        // シートの項目の順（syukakubutsuOutput の列）。同左比率は計算値なので取り込まない
        private static readonly String[] koumoku = { "zenjyu", "seigenmaijyu", "dousaHiritsu", "kuzumaijyu", "kuzumaiBuai",
            "warajyu", "waraBuai", "seimomijyu", "momisuriBuai", "genmaiSenryujyu", "nenjitsuBuai", "funenBuai",
            "yobi01", "yobi02", "yobi03", "yobi04", "yobi05", "yobi06", "yobi07", "yobi08", "yobi09", "yobi10", "bikou" };
        // 単位（重さ、区分 T002）のある項目
        private static readonly String[] omosa = { "zenjyu", "seigenmaijyu", "kuzumaijyu", "warajyu", "seimomijyu", "genmaiSenryujyu" };

        public ExcelSyukakubutsu(PgConnect oraCn, ineConfigData ineConfig, String hyoCode)
            : base(oraCn, ineConfig, hyoCode)
        {
        }

        protected override void setSheetData(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            setSheetDataSyukakubutsu(ws, hyoGroup, hyoCode, title);
        }

        protected override void getSheetData(Excel.Worksheet ws, String hyoGroup)
        {
            // シートに出ている項目（出力の印が '0' でないもの）を列の順に
            List<String> retsu = new List<String>();
            // Only the first matching row is read. With no row, retsu stays empty, so the data
            // rows are still walked but no item or unit is updated.
            SQL = "SELECT * FROM syukakubutsuOutput WHERE ineCode = ? AND hyoGroup = ? AND del_flag = false";
            if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                    new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input)))
                throw new Exception("SQLでエラーが発生しました。");
            if (oraCn.DR3.Read())
            {
                foreach (String k in koumoku)
                {
                    // Only the text "0" hides an item. A null flag gives "" and counts as shown.
                    if (!oraCn.DR3[k].ToString().Equals("0")) retsu.Add(k);
                }
            }

            // データ行：６行目から年次が空になるまで
            List<String[]> keys = getKeyList("v_syukakubutsu", hyoGroup);
            // The variety name appears only on the first row of each variety. A blank column 1
            // reuses the last name read, so rows 6 to 8 with a name only on row 6 all look up that
            // variety.
            String hinsyumei = "";
            int row;
            // The loop ends on the first row with an empty year in column 2; row is left there for
            // the title and note calls below.
            for (row = 6; !getCellText(ws, row, 2).Equals(""); row++)
            {
                if (!getCellText(ws, row, 1).Equals("")) hinsyumei = getCellText(ws, row, 1);
                String where = getKeyWhere(keys, hyoGroup, hinsyumei, getCellText(ws, row, 2), row);
                String set = "";
                for (int c = 0; c < retsu.Count; c++)
                {
                    // The cell is read before dousaHiritsu is skipped, and c still advances, so
                    // that computed column keeps its place and the items after it stay aligned
                    // with columns c + 3.
                    String atai = getCellText(ws, row, c + 3);
                    if (retsu[c].Equals("dousaHiritsu")) continue;
                    if (set != "") set += ", ";
                    // bikou and the spare items are stored as quoted text, and a "-" in a spare
                    // item is stored as empty. All other items go through getSuuchi and
                    // isCheck.COALESCE_NULL and are placed unquoted in the SQL.
                    if (retsu[c].Equals("bikou"))
                        set += "bikou = '" + escapeSqlValue(atai) + "'";
                    else if (retsu[c].StartsWith("yobi"))
                        set += retsu[c] + " = '" + escapeSqlValue(atai.Equals("-") ? "" : atai) + "'";
                    else
                        set += retsu[c] + " = " + isCheck.COALESCE_NULL(getSuuchi(atai, row + "行目の値"));
                }
                // The update runs only when at least one item is shown. It must touch a row, or
                // the import stops.
                if (set != "" && oraCn.Execute("UPDATE syukakubutsu SET " + set + where) < 1)
                    throw new Exception("収穫物調査成績を更新できませんでした。");
            }

            // 単位（５行目）と予備項目の名称（４行目）
            String tani = "";
            // A second pass over the same columns reads rows 4 and 5. Weight items store the code
            // that getKubunCode finds under ineKubun.omosaCode. A spare item such as yobi03 takes
            // its digits from Substring(4) and stores the name and unit joined into yobimei03.
            for (int c = 0; c < retsu.Count; c++)
            {
                if (Array.IndexOf(omosa, retsu[c]) >= 0)
                {
                    tani += ", " + retsu[c] + " = '" + escapeSqlValue(getKubunCode(ineKubun.omosaCode, getCellText(ws, 5, c + 3))) + "'";
                }
                else if (retsu[c].StartsWith("yobi"))
                {
                    // 予備項目名は「名称(単位)」
                    tani += ", yobimei" + retsu[c].Substring(4) + " = '" + escapeSqlValue(getCellText(ws, 4, c + 3) + getCellText(ws, 5, c + 3)) + "'";
                }
            }
            // Each piece starts with ", ", so Substring(2) drops the leading one.
            if (tani != "")
            {
                SQL = "UPDATE syukakubutsuTani SET " + tani.Substring(2);
                SQL += " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
                SQL += "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";
                if (oraCn.Execute(SQL) < 1) throw new Exception("単位を更新できませんでした。");
            }

            // The title comes from cell A3; row > 6 is true only when at least one data row was
            // read.
            setTitleLoad(hyoGroup, getCellText(ws, 3, 1), row > 6);
            getCyusyakuLoad(ws, hyoGroup, row);
        }
    }
}

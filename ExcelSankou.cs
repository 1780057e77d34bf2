/*
 * Builds two report worksheets for the current ineConfig.ineCode and a given hyoGroup: a harvest
 * measurement table and an appearance quality table. Each builder runs the same sequence. It reads
 * one row of optional item names, then one settings row whose column values decide which items
 * become sheet columns (a value of "0" hides one). It then writes the header, one sheet row per
 * data row with a border above each new variety, and a closing border. After the table it calls
 * setCyusyakuAdd with the last row and column, writes the location and title, inserts rows at the
 * top, and writes the report heading into row 1. Each query is built in the shared SQL field
 * through escapeSqlValue and read through oraCn.DR, and the needed values are copied into local
 * arrays before the next Select on the same oraCn.
 */
namespace winIneDB
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Excel;
    using System.Drawing;

    public partial class ExcelSankou
    {
        //------------------------------------------------------------
        // ●収穫物調査成績の設定をする
        //------------------------------------------------------------
        protected void setSheetDataSyukakubutsu(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            // ｉｎｄｅｘ
            int i;
            // ｒａｎｇｅ
            Excel.Range range;
            // 品種名のキー
            String hinsyumei;
            // 品種名のキーの初期化
            String keyHinsyumei = "";

            // 県名
            String kenNameGet;

            // 調査地
            String cyousachiName = "";

            // 項目名
            String[] yobiName = new String[23];

            // 項目コード
            String[] yobiCode = new String[23];

            // 項目データ有無
            String[] checkYobiHyouji = new String[23];

            // 項目データ値
            String[] dataValue = new String[23];

            // 項目の数
            int koumokusuu;
            // 調査年次の格納位置
            int cyousasuu2 = 0;
            // チェック用（玄米重がある行の列）
            int seigenmaijyuindex=0;
            // チェック用（同左比率の列）
            int dousaHiritsuindex =0;

            // 項目名のデータを取得する---------------------------------------
            SQL = "SELECT zenjyu, seigenmaijyu, kuzumaijyu, warajyu, seimomijyu, genmaiSenryujyu,";
            SQL += "       yobimei01, yobimei02, yobimei03, yobimei04, yobimei05, yobimei06, yobimei07, yobimei08, yobimei09, yobimei10";
            SQL += "  FROM v_syukakubutsuTani";
            // Both filter values pass through escapeSqlValue, so a quote inside the code or group
            // is doubled instead of closing the literal early.
            SQL = SQL + " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";

            // A false return from Select stops the sheet build with an exception before anything
            // has been written to ws.
            if (!oraCn.Select(SQL)) throw new Exception("SQLでエラーが発生しました。");

            // 項目名と項目の値の初期化
            for (i = 0; i < 23; i++)
            {
                // Every slot starts as "" so that slots the name row never fills (all of them when
                // it has no row) compare as empty later instead of being null.
                yobiName[i] = "";
                dataValue[i] = "";
                yobiCode[i] = "";
            }

            // Slot layout shared by all four arrays: 0–11 are the fixed measures, 12–21 the ten
            // spare items yobi01–yobi10, and 22 the remarks. With no row here, the spare names and
            // the weight units stay empty.
            if (oraCn.DR.HasRows)
            {
                oraCn.DR.Read();

                // Each spare name column feeds yobiEdit twice: mode 0 gives the row-2 header text
                // here, and mode 1 below gives the row-3 text under that header.
                yobiName[12] = yobiEdit(oraCn.DR["yobimei01"].ToString(), 0);
                yobiName[13] = yobiEdit(oraCn.DR["yobimei02"].ToString(), 0);
                yobiName[14] = yobiEdit(oraCn.DR["yobimei03"].ToString(), 0);
                yobiName[15] = yobiEdit(oraCn.DR["yobimei04"].ToString(), 0);
                yobiName[16] = yobiEdit(oraCn.DR["yobimei05"].ToString(), 0);
                yobiName[17] = yobiEdit(oraCn.DR["yobimei06"].ToString(), 0);
                yobiName[18] = yobiEdit(oraCn.DR["yobimei07"].ToString(), 0);
                yobiName[19] = yobiEdit(oraCn.DR["yobimei08"].ToString(), 0);
                yobiName[20] = yobiEdit(oraCn.DR["yobimei09"].ToString(), 0);
                yobiName[21] = yobiEdit(oraCn.DR["yobimei10"].ToString(), 0);

                yobiCode[12] = yobiEdit(oraCn.DR["yobimei01"].ToString(), 1);
                yobiCode[13] = yobiEdit(oraCn.DR["yobimei02"].ToString(), 1);
                yobiCode[14] = yobiEdit(oraCn.DR["yobimei03"].ToString(), 1);
                yobiCode[15] = yobiEdit(oraCn.DR["yobimei04"].ToString(), 1);
                yobiCode[16] = yobiEdit(oraCn.DR["yobimei05"].ToString(), 1);
                yobiCode[17] = yobiEdit(oraCn.DR["yobimei06"].ToString(), 1);
                yobiCode[18] = yobiEdit(oraCn.DR["yobimei07"].ToString(), 1);
                yobiCode[19] = yobiEdit(oraCn.DR["yobimei08"].ToString(), 1);
                yobiCode[20] = yobiEdit(oraCn.DR["yobimei09"].ToString(), 1);
                yobiCode[21] = yobiEdit(oraCn.DR["yobimei10"].ToString(), 1);

                // Only the weight measures (slots 0, 1, 3, 5, 7, 9) take their row-3 text from
                // this view; the percentage slots receive a fixed editTani("%") further down.
                yobiCode[0] = editTani(oraCn.DR["zenjyu"].ToString());
                yobiCode[1] = editTani(oraCn.DR["seigenmaijyu"].ToString());
                yobiCode[3] = editTani(oraCn.DR["kuzumaijyu"].ToString());
                yobiCode[5] = editTani(oraCn.DR["warajyu"].ToString());
                yobiCode[7] = editTani(oraCn.DR["seimomijyu"].ToString());
                yobiCode[9] = editTani(oraCn.DR["genmaiSenryujyu"].ToString());
            }

            // These fixed headers overwrite slots 0–11 and 22 regardless of what the view
            // returned, so only the spare slots 12–21 carry database names.
            yobiName[0] = "全重";
            yobiName[1] = "精玄\n米重";
            yobiName[2] = "同左\n比率";
            yobiName[3] = "屑米\n重";
            yobiName[4] = "屑米重\n歩合";
            yobiName[5] = "藁重";
            yobiName[6] = "玄米\n藁歩合";
            yobiName[7] = "精籾重";
            yobiName[8] = "籾摺歩合";
            yobiName[9] = "玄米\n千粒重";
            yobiName[10] = "稔実歩合";
            yobiName[11] = "不稔歩合";
            yobiName[22] = "備考";

            // Slots 2, 4, 6, 8, 10 and 11 are ratios, so their row-3 text is built from "%" with
            // the same editTani used for the weight units.
            yobiCode[2] = editTani("%");
            yobiCode[4] = editTani("%");
            yobiCode[6] = editTani("%");
            yobiCode[8] = editTani("%");
            yobiCode[10] = editTani("%");
            yobiCode[11] = editTani("%");

            // 項目データを取得する---------------------------------------
            SQL = "SELECT zenjyu, seigenmaijyu, dousaHiritsu, kuzumaijyu, kuzumaiBuai, warajyu, waraBuai, seimomijyu, momisuriBuai,";
            SQL += "       genmaiSenryujyu, nenjitsuBuai, funenBuai, yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08,";
            SQL += "       yobi09, yobi10, bikou";
            SQL += "  FROM syukakubutsuOutput";
            SQL = SQL + " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";
            SQL +="   AND del_flag = false";

            if (!oraCn.Select(SQL)) throw new Exception("SQLでエラーが発生しました。");
            if (oraCn.DR.HasRows)
            {
                oraCn.DR.Read();
                // Each settings column switches one slot on or off: any text other than "0" shows
                // the item. A NULL column reads as "" through ToString, so it also counts as
                // shown.
                checkYobiHyouji[0] = oraCn.DR["zenjyu"].ToString();
                checkYobiHyouji[1] = oraCn.DR["seigenmaijyu"].ToString();
                checkYobiHyouji[2] = oraCn.DR["dousaHiritsu"].ToString();
                checkYobiHyouji[3] = oraCn.DR["kuzumaijyu"].ToString();
                checkYobiHyouji[4] = oraCn.DR["kuzumaiBuai"].ToString();
                checkYobiHyouji[5] = oraCn.DR["warajyu"].ToString();
                checkYobiHyouji[6] = oraCn.DR["waraBuai"].ToString();
                checkYobiHyouji[7] = oraCn.DR["seimomijyu"].ToString();
                checkYobiHyouji[8] = oraCn.DR["momisuriBuai"].ToString();
                checkYobiHyouji[9] = oraCn.DR["genmaiSenryujyu"].ToString();
                checkYobiHyouji[10] = oraCn.DR["nenjitsuBuai"].ToString();
                checkYobiHyouji[11] = oraCn.DR["funenBuai"].ToString();
                checkYobiHyouji[12] = oraCn.DR["yobi01"].ToString();
                checkYobiHyouji[13] = oraCn.DR["yobi02"].ToString();
                checkYobiHyouji[14] = oraCn.DR["yobi03"].ToString();
                checkYobiHyouji[15] = oraCn.DR["yobi04"].ToString();
                checkYobiHyouji[16] = oraCn.DR["yobi05"].ToString();
                checkYobiHyouji[17] = oraCn.DR["yobi06"].ToString();
                checkYobiHyouji[18] = oraCn.DR["yobi07"].ToString();
                checkYobiHyouji[19] = oraCn.DR["yobi08"].ToString();
                checkYobiHyouji[20] = oraCn.DR["yobi09"].ToString();
                checkYobiHyouji[21] = oraCn.DR["yobi10"].ToString();
                checkYobiHyouji[22] = oraCn.DR["bikou"].ToString();
            }else
            {
                // With no settings row every slot is "0", so the sheet gets only the two label
                // columns (variety and year) and no item columns.
                for (i = 0; i < 23; i++)
                {
                    checkYobiHyouji[i] = "0";
                }
            }

            // シート名をセットする
            ((Excel._Worksheet)ws).Name = hyoName + hyoGroup;

            //NumberFormat
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Name = "ＭＳ 明朝";
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Size = 8;
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).NumberFormatLocal = "@";
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).WrapText = false;
            ((Excel._Worksheet)ws).get_Range("A:A", System.Reflection.Missing.Value).ColumnWidth = 12.5;
            ((Excel._Worksheet)ws).get_Range("B:IV", System.Reflection.Missing.Value).ColumnWidth = 5.5;

            ((Excel.Range)ws.Cells[2, 1]).Value2 = "系統名\nおよび\n品種名";
            ((Excel.Range)ws.Cells[2, 2]).Value2 = "試験\n\n年次";

            // 項目を設定（２項目分を開ける）
            koumokusuu = 2;
            // Columns go to visible items only, in slot order, starting at column 3. For example,
            // if only slots 0, 1 and 22 are visible they land in columns 3, 4 and 5 and koumokusuu
            // ends at 5. The data loop repeats this exact count per row, which is what keeps each
            // value under its header.
            for (i = 0; i < 23; i++)
            {
                if (!checkYobiHyouji[i].Equals("0"))
                {
                    koumokusuu = koumokusuu + 1;
                    ((Excel.Range)ws.Cells[2, koumokusuu]).Value2 = yobiName[i];
                    ((Excel.Range)ws.Cells[3, koumokusuu]).Value2 = yobiCode[i];
                }
            }
            // 罫線をセット
            range = ((Excel._Worksheet)ws).get_Range(ws.Cells[2, 1], ws.Cells[3, koumokusuu]);
            // Rows 2–3 form the two-line header block; its top and bottom borders run from column
            // A to the last visible item column.
            range.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

            // データを取得する単位の数を取得する
            SQL = "SELECT count(*) cnt";
            // Counts the rows with sortNo '1'. These reference rows are the ones whose
            // seigenmaijyu is later passed to calcDousaHiritsu for the ratio column.
            SQL += "  FROM v_syukakubutsu";
            SQL = SQL + " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";
            SQL += "   AND sortNo   = '1'";

            if (!oraCn.Select(SQL)) throw new Exception("SQLでエラーが発生しました。");
            oraCn.DR.Read();
            // int.Parse throws if the count column does not come back as plain integer text.
            int cyousasuu = int.Parse(oraCn.DR["cnt"].ToString());
            if (cyousasuu == 0) cyousasuu = 1; // 0なら1に戻しておく（配列なので）

            // 調査年次と玄米重格納用の配列をつくる
            String[] cyousaNensuges = new String[cyousasuu];
            // Parallel arrays filled in read order: slot k holds the displayed year label and the
            // raw seigenmaijyu text of the k-th reference row met in the data loop.
            String[] genmaiSenryujyugesAl = new String[cyousasuu];



            // データをセット---------------------------------------
            SQL = "SELECT ikuseiNen,cyousachimei,kenmei, sortNo, hinsyumei, zenjyu, seigenmaijyu, kuzumaijyu, kuzumaiBuai, warajyu, waraBuai,";
            SQL += "       seimomijyu, momisuriBuai, genmaiSenryujyu, nenjitsuBuai, funenBuai, yobi01, yobi02, yobi03, yobi04,";
            SQL += "       yobi05, yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
            SQL += "  FROM v_syukakubutsu";
            SQL = SQL + " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";
            // Sorting by sortNo and then variety name keeps the rows of one variety adjacent,
            // which the name-change check in the loop relies on to draw one border per group.
            SQL += " ORDER BY sortNo, hinsyumei, ikuseiNen";

            if (!oraCn.Select(SQL)) throw new Exception("SQLでエラーが発生しました。");
            // j is the sheet row being written. Starting at 3 puts the first data row in row 4
            // under the two header rows; after the loop, j is the last row used, or still 3 when
            // nothing was read.
            int j = 3;
            while (oraCn.DR.Read())
            {
                // Slots 0–11 below are filled only when their column is not blank, as one-decimal
                // text (e.g. 512.04 becomes "512.0"). The sheet's text number format "@" keeps
                // that string as written, trailing zero included.
                j++;
                // 空の値が前の行の値にならないように初期化
                for (i = 0; i < 12; i++) dataValue[i] = "";

                // The location text is rebuilt on every row, so after the loop it holds the last
                // row's prefecture and location, which end up in the sheet title.
                kenNameGet = oraCn.DR["kenmei"].ToString().Trim();
                if (kenNameGet == "")
                {
                    cyousachiName = oraCn.DR["cyousachimei"].ToString();
                }
                else
                {
                    cyousachiName = kenNameGet + " " + oraCn.DR["cyousachimei"].ToString();
                }
                
                hinsyumei = oraCn.DR["hinsyumei"].ToString();
                // The variety name is written only on its first row, and that row gets a top
                // border across the table. For example, rows for A, A, B put a name in the first
                // and third rows, with a border above each.
                if (hinsyumei != keyHinsyumei)
                {
                    ((Excel.Range)ws.Cells[j, 1]).Value2 = hinsyumei.ToString();
                    keyHinsyumei = hinsyumei;
                    // 罫線をセット
                    range = ((Excel._Worksheet)ws).get_Range(ws.Cells[j, 1], ws.Cells[j, koumokusuu]);
                    range.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                }
                ((Excel.Range)ws.Cells[j, 2]).Value2 = editIkuseiNen(oraCn.DR["ikuseiNen"].ToString());
                // （全重）
                if (!oraCn.DR["zenjyu"].ToString().Equals("")) dataValue[0] = string.Format("{0:f1}", Convert.ToDouble(oraCn.DR["zenjyu"]));
                // （玄米重）
                if (!oraCn.DR["seigenmaijyu"].ToString().Equals("")) dataValue[1] = string.Format("{0:f1}", Convert.ToDouble(oraCn.DR["seigenmaijyu"]));
                // 同左比率
                dataValue[2] = "";
                // (屑米重）
                if (!oraCn.DR["kuzumaijyu"].ToString().Equals("")) dataValue[3] = string.Format("{0:f1}", Convert.ToDouble(oraCn.DR["kuzumaijyu"]));
                // (屑米重歩合）
                if (!oraCn.DR["kuzumaiBuai"].ToString().Equals("")) dataValue[4] = string.Format("{0:f1}", Convert.ToDouble(oraCn.DR["kuzumaiBuai"]));
                // (藁重）
                if (!oraCn.DR["warajyu"].ToString().Equals("")) dataValue[5] = Convert.ToDouble(oraCn.DR["warajyu"]).ToString("0.0");
                // (玄米藁歩合）
                if (!oraCn.DR["waraBuai"].ToString().Equals("")) dataValue[6] = Convert.ToDouble(oraCn.DR["waraBuai"]).ToString("0.0");
                // (精籾重）
                if (!oraCn.DR["seimomijyu"].ToString().Equals("")) dataValue[7] = Convert.ToDouble(oraCn.DR["seimomijyu"]).ToString("0.0");
                // (籾摺歩合）
                if (!oraCn.DR["momisuriBuai"].ToString().Equals("")) dataValue[8] = Convert.ToDouble(oraCn.DR["momisuriBuai"]).ToString("0.0");
                // (玄米千粒重）
                if (!oraCn.DR["genmaiSenryujyu"].ToString().Equals("")) dataValue[9] = string.Format("{0:f1}", Convert.ToDouble(oraCn.DR["genmaiSenryujyu"]));
                // （稔実歩合）その他を設定
                if (!oraCn.DR["nenjitsuBuai"].ToString().Equals("")) dataValue[10] = Convert.ToDouble(oraCn.DR["nenjitsuBuai"]).ToString("0.0");
                // （不稔歩合）その他を設定
                if (!oraCn.DR["funenBuai"].ToString().Equals("")) dataValue[11] = Convert.ToDouble(oraCn.DR["funenBuai"]).ToString("0.0");
                // Spare items and remarks are copied as text without formatting. They are
                // reassigned on every row, which is why only slots 0–11 need the clearing at the
                // top of the loop.
                dataValue[12] = oraCn.DR["yobi01"].ToString();
                dataValue[13] = oraCn.DR["yobi02"].ToString();
                dataValue[14] = oraCn.DR["yobi03"].ToString();
                dataValue[15] = oraCn.DR["yobi04"].ToString();
                dataValue[16] = oraCn.DR["yobi05"].ToString();
                dataValue[17] = oraCn.DR["yobi06"].ToString();
                dataValue[18] = oraCn.DR["yobi07"].ToString();
                dataValue[19] = oraCn.DR["yobi08"].ToString();
                dataValue[20] = oraCn.DR["yobi09"].ToString();
                dataValue[21] = oraCn.DR["yobi10"].ToString();
                dataValue[22] = oraCn.DR["bikou"].ToString();

                // 玄米重のデータと名前をキープしておく
                if (oraCn.DR["sortNo"].ToString().Equals("1"))
                {
                    // Stores the displayed year rather than raw ikuseiNen, because the ratio pass
                    // compares it with the text already written in column 2 of each row.
                    cyousaNensuges[cyousasuu2] = editIkuseiNen(oraCn.DR["ikuseiNen"].ToString());
                    genmaiSenryujyugesAl[cyousasuu2] = oraCn.DR["seigenmaijyu"].ToString();
                    cyousasuu2++;
                }
                // Column numbering restarts per row with the same visibility test as the header
                // loop, so item i always lands under its own header.
                koumokusuu = 2;
                for (i = 0; i < 23; i++)
                {
                    // Slot 2 is always "" here, so the ratio cell first gets "-" and is
                    // overwritten only by the ratio pass after the loop. Blank items print "-"
                    // unless the item has no header name or is the remarks, which stay empty.
                    if (!checkYobiHyouji[i].Equals("0"))
                    {
                        // seigenmaijyuindex and dousaHiritsuindex record the sheet columns of
                        // slots 1 and 2. These columns are identical on every row, so the values
                        // left by the last row serve the whole ratio pass.
                        koumokusuu++;

                        // 同左比率の場合は準備（玄米重がある行の列）
                        if (i == 1) seigenmaijyuindex = koumokusuu;
                        // 同左比率の場合は準備（同左比率の行に格納）
                        if (i == 2) dousaHiritsuindex = koumokusuu;

                        //データが空白だったら
                        if (dataValue[i].Equals(""))
                        {
                            // 先に書いた名称が空だったり、備考だったら、空にしておく
                            if (yobiName[i].Equals("") || yobiName[i].Equals("備考"))
                            {
                                ((Excel.Range)ws.Cells[j, koumokusuu]).Value2 = "";
                            }
                            else
                            {
                                ((Excel.Range)ws.Cells[j, koumokusuu]).Value2 = "-";
                            }
                        }
                        else
                        {
                            ((Excel.Range)ws.Cells[j, koumokusuu]).Value2 = dataValue[i];
                        }
                    }
                }


            }

            // 同左比率にデータをいれる。
            if (!checkYobiHyouji[1].Equals("0") && !checkYobiHyouji[2].Equals("0")) {
                // The ratio pass runs only when both the brown rice weight and its ratio are
                // visible. Each sheet row from 4 to j, reference rows included, is matched by its
                // column-2 year text against the stored reference years. On a match the row gets
                // calcDousaHiritsu(text of its own weight cell, possibly "-", reference weight),
                // e.g. a row showing the same year as reference slot 0 uses
                // genmaiSenryujyugesAl[0].
                for (int g = 4; g <= j; g++)
                {
                    // cyousasuu2 held the number of reference rows read; that count is no longer
                    // needed, so the variable is reused as the search index and restarts at 0 for
                    // each sheet row.
                    cyousasuu2 = 0;
                    for (; cyousasuu2 < cyousasuu; cyousasuu2++)
                    {
                        if (((Excel.Range)ws.Cells[g, 2]).Value2.Equals(cyousaNensuges[cyousasuu2]))
                        {
                            String kokuryounhi
                                = ((Excel.Range)ws.Cells[g, seigenmaijyuindex]).Value2.ToString();

                            ((Excel.Range)ws.Cells[g, dousaHiritsuindex]).Value2 = (calcDousaHiritsu(kokuryounhi, genmaiSenryujyugesAl[cyousasuu2]));
                            
                            // The first reference with a matching year wins. Rows whose year
                            // matches no reference keep the "-" written during the data loop.
                            break;
                        }
                    }
                }

            }
            

            // データが無いときは罫線を１行下げる
            if (j == 3)
            {
                // With no data rows j is still 3. Moving it to 4 makes the closing border fall
                // under an empty row 4 instead of a range that reaches back into the header.
                j++;
            }

               

            // 罫線をセット
            range = ((Excel._Worksheet)ws).get_Range(ws.Cells[4, 1], ws.Cells[j, koumokusuu]);
            // One bottom border under the whole data block, and centred alignment for every data
            // cell, including the variety names in column A.
            range.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

            // 調査補助データがあれば設定---------------------------------------
            setCyusyakuAdd(ws, hyoGroup, hyoCode, j, koumokusuu);

            // cyousachiName is empty only when no data row was read or the last row had neither
            // prefecture nor location. The title then stands alone; otherwise a full-width space
            // joins location and title.
            if (cyousachiName.Equals(""))
            {
                cyousachiName = title;
            }
            else
            {
                cyousachiName = cyousachiName + "　" + title;
            }
            
            ((Excel.Range)ws.Cells[1, 1]).Value2 = cyousachiName;

            // 調査成績の行挿入
            range = ((Excel._Worksheet)ws).get_Range("2:1", System.Reflection.Missing.Value);
            // Inserting rows 1–2 pushes the location title, the table and any content added by
            // setCyusyakuAdd down. This frees row 1 for the fixed report heading, whose row is
            // then set to font size 10.
            range.Insert("2:1");

            ((Excel.Range)ws.Cells[1, 1]).Value2 = "収穫物調査成績";
            ((Excel._Worksheet)ws).get_Range("1:1", System.Reflection.Missing.Value).Font.Size = 10;
            
        }

        //------------------------------------------------------------
        // ●外観品質調査成績シートの設定をする
        //------------------------------------------------------------
        protected void setSheetDataHinshitsu(Excel.Worksheet ws, String hyoGroup, String hyoCode, String title)
        {
            // ｉｎｄｅｘ
            int i, j;
            // ｒａｎｇｅ
            Excel.Range rngXX;
            // 品種名のキー
            String hinsyumei;
            // 品種名のキーの初期化
            String keyHinsyumei = "";

            // 県名
            String kenNameGet;

            // 調査地
            String cyousachiName = "";

            // 備考の一番長い文字
            String bikougetsu = "";

            //列を最適化
            int polint = 0;
            // Column (polint) and row (polinta) of the longest qualifying remark. Both stay 0 when
            // no remark qualifies, which skips the column fit near the end.
            int polinta = 0;

            // 項目名
            String[] yobiName = new String[22];
            // 項目の値
            String[] dataValue = new String[22];
            // 項目の値2
            String[] dataValue2 = new String[22];

            // データの取得とセット---------------------------------------
            SQL = "SELECT yobimei01, yobimei02, yobimei03, yobimei04, yobimei05, yobimei06, yobimei07, yobimei08, yobimei09, yobimei10";
            SQL += "  FROM v_hinshitsuTani";
            SQL = SQL + " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";

            if (!oraCn.Select(SQL)) throw new Exception("SQLでエラーが発生しました。");

            // 値を初期化する
            for (i = 0; i < 22; i++)
            {
                // Spare slots left "" when the view has no row make their blank cells print
                // nothing instead of "-" in the data loop.
                yobiName[i] = "";
            }

            // Slot layout here is 22 wide: 0–10 are the fixed grades, 11–20 the spare items, and
            // 21 the remarks. Only the first spare name passes through yobiEdit (mode 2); the
            // other nine are used exactly as stored.
            if (oraCn.DR.HasRows)
            {
                oraCn.DR.Read();
                yobiName[11] = yobiEdit(oraCn.DR["yobimei01"].ToString(), 2);
                yobiName[12] = oraCn.DR["yobimei02"].ToString();
                yobiName[13] = oraCn.DR["yobimei03"].ToString();
                yobiName[14] = oraCn.DR["yobimei04"].ToString();
                yobiName[15] = oraCn.DR["yobimei05"].ToString();
                yobiName[16] = oraCn.DR["yobimei06"].ToString();
                yobiName[17] = oraCn.DR["yobimei07"].ToString();
                yobiName[18] = oraCn.DR["yobimei08"].ToString();
                yobiName[19] = oraCn.DR["yobimei09"].ToString();
                yobiName[20] = oraCn.DR["yobimei10"].ToString();
            }
            // Fixed headers overwrite slots 0–10 and 21 whatever the view held; only slots 11–20
            // carry database names.
            yobiName[0] = "光沢\n(2-8)";
            yobiName[1] = "色沢\n(2-8)";
            yobiName[2] = "心白\n(0-9)";
            yobiName[3] = "乳白\n(0-9)";
            yobiName[4] = "腹白\n(0-9)";
            yobiName[5] = "背基白\n(0-9)";
            yobiName[6] = "茶米\n(0-5)";
            yobiName[7] = "青米\n(0-5)";
            yobiName[8] = "胴割\n(0-5)";
            yobiName[9] = "品質\n(1-9)";
            yobiName[10] = "等級\n(1-3)";
            yobiName[21] = "備考";

            SQL = "SELECT koutaku, shikitaku, shinpaku, nyuhaku, harajiro, semotojiro, cyamai, aomai, douware, hinshitsu, toukyu,";
            SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
            SQL += "  FROM hinshitsuOutput";
            SQL = SQL + " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";
            SQL +="   AND del_flag = false";

            if (!oraCn.Select(SQL)) throw new Exception("SQLでエラーが発生しました。");
            if (oraCn.DR.HasRows)
            {
                oraCn.DR.Read();
                // Same visibility rule as the harvest sheet: "0" hides a slot and any other text,
                // including "" from NULL, shows it. dataValue2[21] is also compared with "1" later
                // to decide whether remarks take part in the column-width fit.
                dataValue2[0] = oraCn.DR["koutaku"].ToString();
                dataValue2[1] = oraCn.DR["shikitaku"].ToString();
                dataValue2[2] = oraCn.DR["shinpaku"].ToString();
                dataValue2[3] = oraCn.DR["nyuhaku"].ToString();
                dataValue2[4] = oraCn.DR["harajiro"].ToString();
                dataValue2[5] = oraCn.DR["semotojiro"].ToString();
                dataValue2[6] = oraCn.DR["cyamai"].ToString();
                dataValue2[7] = oraCn.DR["aomai"].ToString();
                dataValue2[8] = oraCn.DR["douware"].ToString();
                dataValue2[9] = oraCn.DR["hinshitsu"].ToString();
                dataValue2[10] = oraCn.DR["toukyu"].ToString();
                dataValue2[11] = oraCn.DR["yobi01"].ToString();
                dataValue2[12] = oraCn.DR["yobi02"].ToString();
                dataValue2[13] = oraCn.DR["yobi03"].ToString();
                dataValue2[14] = oraCn.DR["yobi04"].ToString();
                dataValue2[15] = oraCn.DR["yobi05"].ToString();
                dataValue2[16] = oraCn.DR["yobi06"].ToString();
                dataValue2[17] = oraCn.DR["yobi07"].ToString();
                dataValue2[18] = oraCn.DR["yobi08"].ToString();
                dataValue2[19] = oraCn.DR["yobi09"].ToString();
                dataValue2[20] = oraCn.DR["yobi10"].ToString();
                dataValue2[21] = oraCn.DR["bikou"].ToString();
            }
            else
            {
                // No settings row hides every item, leaving only the variety and year columns.
                for (i = 0; i < 22; i++)
                {
                    dataValue2[i] = "0";
                }
            }

            // シート名をセットする
            ((Excel._Worksheet)ws).Name = hyoName + hyoGroup;

            //NumberFormat
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Name = "ＭＳ 明朝";
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).Font.Size = 8;
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).NumberFormatLocal = "@";
            ((Excel._Worksheet)ws).get_Range("A:IV", System.Reflection.Missing.Value).WrapText = false;
            ((Excel._Worksheet)ws).get_Range("A:A", System.Reflection.Missing.Value).ColumnWidth = 12.5;
            ((Excel._Worksheet)ws).get_Range("B:IV", System.Reflection.Missing.Value).ColumnWidth = 5.5;

            ((Excel.Range)ws.Cells[2, 1]).Value2 = "系統名\nおよび\n品種名";
            ((Excel.Range)ws.Cells[2, 2]).Value2 = "試験\n\n年次";

            // 項目を設定
            int koumokusuu = 2;
            // This sheet has a single header row: item headers go in row 2 from column 3 onward,
            // and data starts in row 3.
            for (i = 0; i < 22; i++)
            {
                if (!dataValue2[i].Equals("0"))
                {
                    koumokusuu = koumokusuu + 1;
                    ((Excel.Range)ws.Cells[2, koumokusuu]).Value2 = yobiName[i];
                }
            }
            // 罫線をセット
            rngXX = ((Excel._Worksheet)ws).get_Range(ws.Cells[2, 1], ws.Cells[2, koumokusuu]);
            // The header border is both top and bottom of row 2, spanning column A to the last
            // visible item column.
            rngXX.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
            rngXX.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            rngXX.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            rngXX.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

            // データをセット---------------------------------------
            SQL = "SELECT ikuseiNen, cyousachimei, sortNo, hinsyumei, koutaku, shikitaku, shinpaku, nyuhaku, harajiro, semotojiro, cyamai, aomai, douware,kenmei,";
            SQL += "       hinshitsu, toukyu, yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08, yobi09, yobi10, bikou";
            SQL += "  FROM v_hinshitsu";
            SQL = SQL + " WHERE ineCode  = '" + escapeSqlValue(ineConfig.ineCode) + "'";
            SQL = SQL + "   AND hyoGroup = '" + escapeSqlValue(hyoGroup) + "'";
            // Ordering starts with cyousachi, so rows of one variety are adjacent only within a
            // location. A variety that appears again under another location gets its name and top
            // border again.
            SQL += " ORDER BY cyousachi, sortNo, hikakucode, ikuseiNen, tahataCode,";
            SQL += "          sakukicode, byousyucode, isyokucode, sehi";

            if (!oraCn.Select(SQL)) throw new Exception("SQLでエラーが発生しました。");
            // j starts at 2 so the first data row is row 3, directly under the one header row;
            // after the loop it is the last row written.
            j = 2;
            while (oraCn.DR.Read())
            {
                j++;

                // As on the harvest sheet, the location is overwritten per row, so the title later
                // reflects the last row read.
                kenNameGet = oraCn.DR["kenmei"].ToString().Trim();
                if (kenNameGet == "")
                {
                    cyousachiName = oraCn.DR["cyousachimei"].ToString();
                }
                else
                {
                    cyousachiName = kenNameGet + " " + oraCn.DR["cyousachimei"].ToString();
                }
                hinsyumei = oraCn.DR["hinsyumei"].ToString();
                // The variety name and a top border appear only on the first row of each
                // consecutive run of the same name.
                if (hinsyumei != keyHinsyumei)
                {
                    ((Excel.Range)ws.Cells[j, 1]).Value2 = hinsyumei;
                    keyHinsyumei = hinsyumei;

                    // 罫線をセット
                    rngXX = ((Excel._Worksheet)ws).get_Range(ws.Cells[j, 1], ws.Cells[j, koumokusuu]);
                    rngXX.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                }
                ((Excel.Range)ws.Cells[j, 2]).Value2 = editIkuseiNen(oraCn.DR["ikuseiNen"].ToString());
                // Each grade value goes through isCheck.getCode with ':' and part 0; only toukyu,
                // in slot 10, uses part 1.
                dataValue[0] = isCheck.getCode(oraCn.DR["koutaku"].ToString(), ':', 0);
                dataValue[1] = isCheck.getCode(oraCn.DR["shikitaku"].ToString(), ':', 0);
                dataValue[2] = isCheck.getCode(oraCn.DR["shinpaku"].ToString(), ':', 0);
                dataValue[3] = isCheck.getCode(oraCn.DR["nyuhaku"].ToString(), ':', 0);
                dataValue[4] = isCheck.getCode(oraCn.DR["harajiro"].ToString(), ':', 0);
                dataValue[5] = isCheck.getCode(oraCn.DR["semotojiro"].ToString(), ':', 0);
                dataValue[6] = isCheck.getCode(oraCn.DR["cyamai"].ToString(), ':', 0);
                dataValue[7] = isCheck.getCode(oraCn.DR["aomai"].ToString(), ':', 0);
                dataValue[8] = isCheck.getCode(oraCn.DR["douware"].ToString(), ':', 0);
                dataValue[9] = isCheck.getCode(oraCn.DR["hinshitsu"].ToString(), ':', 0);
                dataValue[10] = isCheck.getCode(oraCn.DR["toukyu"].ToString(), ':', 1);
                // Spare items and remarks are copied raw. Every slot 0–21 is reassigned on each
                // row, so nothing carries over from the previous row even though the array is
                // never cleared.
                dataValue[11] = oraCn.DR["yobi01"].ToString();
                dataValue[12] = oraCn.DR["yobi02"].ToString();
                dataValue[13] = oraCn.DR["yobi03"].ToString();
                dataValue[14] = oraCn.DR["yobi04"].ToString();
                dataValue[15] = oraCn.DR["yobi05"].ToString();
                dataValue[16] = oraCn.DR["yobi06"].ToString();
                dataValue[17] = oraCn.DR["yobi07"].ToString();
                dataValue[18] = oraCn.DR["yobi08"].ToString();
                dataValue[19] = oraCn.DR["yobi09"].ToString();
                dataValue[20] = oraCn.DR["yobi10"].ToString();
                dataValue[21] = oraCn.DR["bikou"].ToString();

                for (i = 0; i < 9; i++)
                {
                    //空白チェック
                    if (dataValue[i] != "")
                    {
                        dataValue[i] = string.Format("{0:f1}", Convert.ToDouble(dataValue[i]));
                    }
                }

                // Column numbering restarts per row with the same "0" test used for the header,
                // keeping values aligned with their headers.
                koumokusuu = 2;
                for (i = 0; i < 22; i++)
                {
                    // Unlike the harvest sheet, whitespace-only values also count as blank here
                    // and print "-", or nothing for unnamed items and remarks.
                    if (!dataValue2[i].Equals("0"))
                    {
                        koumokusuu++;

                        //データが空白だったら
                        if (dataValue[i].Equals("") || dataValue[i].Trim() == "")
                        {
                            // 先に書いた名称が空だったり、備考だったら、空にしておく
                            if (yobiName[i].Equals("") || yobiName[i].Equals("備考"))
                            {
                                ((Excel.Range)ws.Cells[j, koumokusuu]).Value2 = "";
                            }
                            else
                            {
                                ((Excel.Range)ws.Cells[j, koumokusuu]).Value2 = "-";
                            }
                        }
                        else
                        {
                            //一文字以上の備考があったらその時の列を保存する
                            if (i == 21 && dataValue2[21] == "1" && dataValue[21].Length >= bikougetsu.Length)
                            {
                                // Only the position is kept; the remark text serves just as the
                                // length to beat. The >= lets a later remark of equal length take
                                // over, and the first non-empty remark always qualifies because
                                // bikougetsu starts empty.
                                bikougetsu = dataValue[21];
                                polint = koumokusuu;
                                polinta = j;
                            }

                            ((Excel.Range)ws.Cells[j, koumokusuu]).Value2 = dataValue[i];
                            
                        }
                    }
                }

            }


            // データが無いときは罫線を１行下げる
            if (j == 2)
            {
                // With no data rows j is still 2; moving it to 3 puts the closing border under one
                // empty row rather than on the header row.
                j++;
            }

            // 罫線をセット
            rngXX = ((Excel._Worksheet)ws).get_Range(ws.Cells[3, 1], ws.Cells[j, koumokusuu]);
            // One bottom border under all data rows plus centred alignment for the data block,
            // matching the harvest sheet's layout.
            rngXX.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            rngXX.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            rngXX.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

            // 備考欄を一番大きいものに合わせる
            if (polint != 0 && polinta != 0)
            {
                ((Excel.Range)ws.Cells[polinta, polint]).EntireColumn.AutoFit();
            }

    

            // 調査補助データがあれば設定---------------------------------------
            setCyusyakuAdd(ws, hyoGroup, hyoCode, j,koumokusuu);

            // Empty only when no rows were read or the last row had no prefecture or location;
            // otherwise a full-width space separates location and title.
            if (cyousachiName.Equals(""))
            {
                cyousachiName = title;
            }
            else
            {
               cyousachiName = cyousachiName + "　" + title;
            }
            ((Excel.Range)ws.Cells[1, 1]).Value2 = cyousachiName;

            // 調査成績の行挿入
            rngXX = ((Excel._Worksheet)ws).get_Range("2:1", System.Reflection.Missing.Value);
            // Inserting two rows at the top moves the title and table down so the fixed heading
            // can take row 1 with a larger font.
            rngXX.Insert("2:1");

            ((Excel.Range)ws.Cells[1, 1]).Value2 = "外観品質調査成績";
            ((Excel._Worksheet)ws).get_Range("1:1", System.Reflection.Missing.Value).Font.Size = 10;


        }

        //------------------------------------------------------------
        // ●SQLの文字列リテラル用に値を変換する
        //------------------------------------------------------------
        protected static String escapeSqlValue(object value)
        {
            // Convert.ToString turns null into "" and any other object into its string form.
            // Doubling each single quote keeps it inside a quoted SQL literal, e.g. a'b becomes
            // a''b. No other character is changed.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}

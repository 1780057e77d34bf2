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
                if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
                                        new PgParameter("hyoCode", OdbcType.VarChar, hyoCode, ParameterDirection.Input))) return;
                while (oraCn.DR3.Read())
                {
                    hyo.Add(new String[] { oraCn.DR3["hyoGroup"].ToString(), oraCn.DR3["title"].ToString() });
                }
                if (hyo.Count == 0)
                {
                    MessageBox.Show("出力するデータがありません。", "Excel出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (fileName.Equals(""))
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "Excelファイル(*.xlsx)|*.xlsx";
                    dlg.FileName = hyoName + ".xlsx";
                    if (dlg.ShowDialog() != DialogResult.OK) return;
                    fileName = dlg.FileName;
                }

                xlApp = new Excel.Application();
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
                MessageBox.Show("Excelへの出力でエラーが発生しました。\n" + ex.Message, "Excel出力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (xlApp != null) xlApp.Quit();
                fileName = "";
            }
        }

        //------------------------------------------------------------
        // ●Excelから取り込む（シート名が 表名 + 表グループ のシートを１つのトランザクションで）
        //------------------------------------------------------------
        public void researchDataLoad()
        {
            Excel.Application xlApp = null;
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
                Excel.Workbook wb = xlApp.Workbooks.Open(fileName);
                int count = 0;
                if (!oraCn.Transaction()) return;
                tran = true;
                for (int i = 1; i <= wb.Worksheets.Count; i++)
                {
                    Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[i];
                    String name = ((Excel._Worksheet)ws).Name;
                    if (name.StartsWith(hyoName) && name.Length > hyoName.Length)
                    {
                        getSheetData(ws, name.Substring(hyoName.Length));
                        count++;
                    }
                }
                tran = false;
                oraCn.Commit();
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
            if (!double.TryParse(atai, out a) || !double.TryParse(hyoujyun, out h) || h == 0) return "-";
            return (a / h * 100).ToString("0");
        }

        //------------------------------------------------------------
        // ●注釈（文章項目 B1）を表の下に１行空けて、見出しと文章を１行ずつ設定する
        //------------------------------------------------------------
        protected void setCyusyakuAdd(Excel.Worksheet ws, String hyoGroup, String hyoCode, int row, int col)
        {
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

            row++;
            while (oraCn.DR3.Read())
            {
                ((Excel.Range)ws.Cells[++row, 1]).Value2 = oraCn.DR3["item"].ToString();
                ((Excel.Range)ws.Cells[++row, 1]).Value2 = oraCn.DR3["bunsyo"].ToString();
            }
        }
    }
}

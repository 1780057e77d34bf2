/*
 * Builds and draws an ancestry chart for the record chosen by ineCode. getKouhaiData reads the
 * root's titles through oraCn. setHinsyu has setOyaHinsyu collect a preorder array of tableKouhai
 * nodes down to l_kaisou generations, optionally collapses repeated codes, has setByouga give
 * every entry a Y position, and derives the image width and height. keifuzuByouga paints lines
 * first and names second onto any Graphics, and the hit tests, Link and the Save and
 * getMemoryStream methods reuse the same column and row formulas. Colours, highlight flags and the
 * last save folder persist under one current-user registry key. Setting ineCode must come before
 * any drawing, hit test or Link, because fonts, pen, brush and the node array are only created
 * during that load.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.Odbc;
using System.Drawing.Imaging;

namespace winIneDB
{
    public class PedigreeRenderer
    {
        /// <summary>
        /// Registry subkey under HKEY_CURRENT_USER that holds the save folder and every colour
        /// setting. Save, setColorRegistry and getColorRegistry open it with CreateSubKey, which
        /// creates the key when it is absent.
        /// </summary>
        const string regKey = @"Software\winIneDB\keifuzu";

        // 系譜作成
        private PgConnect oraCn;
        /// <summary>
        /// Code of the record at the root of the chart. It is empty until the ineCode property or a
        /// click loads one.
        /// </summary>
        private string l_ineCode = "";
        /// <summary>
        /// Title and optional second title of the root record, chosen in getKouhaiData. l_subMeisyo
        /// is emptied when it would repeat l_meisyo.
        /// </summary>
        private string l_meisyo;
        private string l_subMeisyo;
        private string l_suirikuCode;
        private string l_uruchiCode;
        /// <summary>
        /// Tooltip text for the root title. getToolTip turns each "~n" in it into a line break.
        /// </summary>
        private string l_popup;
        /// <summary>
        /// Number of generations to draw. setHinsyu may lower it to the deepest node that still has
        /// entries, so initKaisou keeps the requested value and getKouhaiData restores it before
        /// each rebuild.
        /// </summary>
        private int l_kaisou;
        private int initKaisou;

        // 描画用
        private float fontY = 26;
        /// <summary>
        /// Layout metrics in pixels. getKouhaiData overwrites all of them from fontType, so these
        /// starting values match fontType 1. fontY + fontSubY is the row pitch between leaf names,
        /// and halfFontY lowers a line to the middle of a name.
        /// </summary>
        private float fontSubY = 18;
        private float fontX = 17;
        private float halfFontY = 7;
        private float bikouY = 15;

        /// <summary>
        /// neLine is the width of one generation column and startLine is the gap before a column's
        /// lines begin. The image width is l_kaisou * neLine + 2 * startLine.
        /// </summary>
        private int neLine = 250;
        private int startLine = 100;

        /// <summary>
        /// These drawing objects are created by getKouhaiData, not by the constructor. mPoint and
        /// the liPoint pair are reused as scratch positions throughout keifuzuByouga.
        /// </summary>
        private Font mFont;
        private Font bikouFont;
        private SolidBrush mBrush;
        private PointF mPoint;
        private SolidBrush backBrush;

        /// <summary>
        /// Preorder list of nodes: each node is appended before the nodes for its own entries, so a
        /// node's subtree is the run of following nodes with a larger kaisou. setOyaHinsyu,
        /// setByouga and setHyouji walk it with the shared cursor arrKouhai, which must be reset to
        /// -1 before each walk.
        /// </summary>
        private tableKouhai[] tbKouhai;
        private int arrKouhai;
        /// <summary>
        /// Y of the root title, returned by setByouga as the midpoint it computes for the first
        /// node's entries.
        /// </summary>
        private float meisyoY;
        /// <summary>
        /// When true, setHinsyu expands a code that appears more than once only at one place in the
        /// tree.
        /// </summary>
        private bool cyofukuCat;

        private Pen liPen;
        private PointF liPoint1;
        private PointF liPoint2;

        /// <summary>
        /// Bitmap size in pixels computed by setHinsyu. Save and getMemoryStream allocate exactly
        /// this size.
        /// </summary>
        private int height;
        private int width;
        /// <summary>
        /// lineType 1 to 3 selects the column width and the note wrap length. fontType 1 or 2
        /// selects the 12/10 or 10/8 point fonts and their matching metrics.
        /// </summary>
        private int lineType;
        private int fontType;

        // 色設定
        private Color backColor;
        /// <summary>
        /// Default colour of lines and names. The other colours replace it name by name in
        /// hinsyuFlash while their flag is on.
        /// </summary>
        private Color foreColor;
        private Color uruchiColor;
        private Color mochiColor;
        private Color suitoColor;
        private Color rikutoColor;
        /// <summary>
        /// Five user slots: slot i recolours the name whose code equals flashIneCode[i] while
        /// flashFlag[i] is true.
        /// </summary>
        private Color[] flashColor;

        /// <summary>
        /// Highlight switches. hinsyuFlash uses the matching colour only while its flag is true.
        /// </summary>
        private bool uruchiFlag;
        private bool mochiFlag;
        private bool suitoFlag;
        private bool rikutoFlag;
        private bool[] flashFlag;
        private string[] flashIneCode;

        /// <summary>
        /// When false, every hit-test and click method returns false or an empty string, so the
        /// chart stops reacting to the mouse.
        /// </summary>
        private bool l_nextWindow = true;
        //--------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------
        public PedigreeRenderer(PgConnect oraCn)
        {
            // Only settings are initialised here. No data is read and no drawing objects exist
            // until ineCode is set.
            this.oraCn = oraCn;
            // Three generations by default. initKaisou must match so that the first load starts
            // from the same depth.
            l_kaisou = 3;
            initKaisou = l_kaisou;
            lineType = 1;
            fontType = 1;
            cyofukuCat = true;
            resetColor();
        }
        //--------------------------------------------------------------------------
        // 交配データ取得
        //--------------------------------------------------------------------------
        private void getKouhaiData(string ineCode)
        {
            // An empty code leaves every field, including the current tree, unchanged.
            if (ineCode.Equals(""))
            {
                return;
            }
            // Stored before the query runs. Restoring l_kaisou from initKaisou undoes any
            // narrowing done by the previous setHinsyu.
            l_ineCode = ineCode;
            l_kaisou = initKaisou;
            // The left joins keep the main row when no nourin or kouhaiHosoku row exists. Those
            // columns then read as empty strings, because DBNull converts to an empty string, and
            // the name fallback and popup rely on that.
            string sql = "SELECT i.chihouCode, i.hinsyumei,  i.suirikuCode, i.uruchiCode, n.nourinMei,";
            sql += "       h.popup ";
            sql += "  FROM inemaster i LEFT JOIN nourin n";
            sql += "    ON i.ineCode = n.ineCode AND n.del_flag = false";
            sql += "  LEFT JOIN kouhaiHosoku h";
            sql += "    ON i.ineCode = h.ineCode AND h.del_flag = false";
            sql += " WHERE i.ineCode = ?";
            sql += "   AND i.del_flag = false";

            // The code is bound to the ? placeholder as a parameter instead of being concatenated
            // into the SQL.
            PgParameter pIneCode = new PgParameter("ineCode", OdbcType.VarChar, l_ineCode, ParameterDirection.Input);
            if(!oraCn.Select3(sql, new PgParameter[] { pIneCode }))
            {
                return;
            }

            // Only the first row is read, and every field below is taken from it.
            oraCn.DR3.Read();
            l_suirikuCode = oraCn.DR3["suirikuCode"].ToString();
            l_uruchiCode = oraCn.DR3["uruchiCode"].ToString();
            l_popup = oraCn.DR3["popup"].ToString();
            // Title rule: a code starting with "Z" shows hinsyumei over chihouCode. Otherwise a
            // non-empty chihouCode becomes the title, with hinsyumei below it, or nourinMei when
            // hinsyumei is empty. Otherwise hinsyumei stands alone.
            if (l_ineCode.Substring(0, 1).Equals("Z"))
            {
                l_meisyo = oraCn.DR3["hinsyumei"].ToString();
                l_subMeisyo = oraCn.DR3["chihouCode"].ToString();
            }
            else if (!oraCn.DR3["chihouCode"].ToString().Equals(""))
            {
                l_meisyo = oraCn.DR3["chihouCode"].ToString();
                l_subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                if (l_subMeisyo.Equals(""))
                {
                    l_subMeisyo = oraCn.DR3["nourinMei"].ToString();
                }
            }
            else
            {
                l_meisyo = oraCn.DR3["hinsyumei"].ToString();
                l_subMeisyo = "";
            }
            // A second title equal to the first is dropped so it is not drawn twice.
            if (l_meisyo.Equals(l_subMeisyo))
            {
                l_subMeisyo = "";
            }

            // Cleared so that setOyaHinsyu starts a fresh array at index 0.
            tbKouhai = null;

            // フォント設定
            if (fontType == 1)
            {
                // Metrics for the larger font. With fontType 1 and lineType 1, rows are 26 + 18 =
                // 44 pixels apart and columns are 250 wide.
                mFont = new Font("ＭＳ ゴシック", 12);
                bikouFont = new Font("ＭＳ ゴシック", 10);

                fontY = 26;
                fontSubY = 18;
                fontX = 17;
                halfFontY = 7;
                bikouY = 15;

                startLine = 100;
                neLine = 250;
            }
            else
            {
                // Smaller font: rows are 20 + 16 = 36 pixels apart, and columns are 230 wide
                // before any line-type reduction.
                mFont = new Font("ＭＳ ゴシック", 10);
                bikouFont = new Font("ＭＳ ゴシック", 8);

                fontY = 20;
                fontSubY = 16;
                fontX = 14;
                halfFontY = 6;
                bikouY = 13;

                startLine = 80;
                neLine = 230;
            }
            // 線幅
            if (lineType == 2)
            {
                // For fontType 1, lineType 2 gives 250 - 60 = 190 pixel columns and lineType 3
                // gives 130.
                neLine -= 60;
            }
            else if (lineType == 3)
            {
                neLine -= 120;
            }

            // Created black. keifuzuByouga recolours them from foreColor and hinsyuFlash on every
            // draw.
            mBrush = new SolidBrush(Color.Black);
            mPoint = new PointF(0, 0);

            liPen = new Pen(Color.Black);
            liPoint1 = new PointF(0, 0);
            liPoint2 = new PointF(0, 0);


            // 画像領域計算
            arrKouhai = -1;
            // arrKouhai must be -1 here so that the first appended node lands at index 0.
            setHinsyu();
        }
        //--------------------------------------------------------------------------
        // 系譜作成用品種データセット
        //--------------------------------------------------------------------------
        void setHinsyu()
        {
            // Collects the tree starting from the root as generation 1.
            setOyaHinsyu(l_ineCode, 1);

            // 重複排除
            if (cyofukuCat)
            {
                // For each pair of visible nodes with the same code, the deeper one is collapsed.
                // The following nodes with a larger kaisou, which form its subtree, are hidden,
                // and its Length is set to 0 so it becomes a leaf. When both are at the same
                // depth, the later one is collapsed. The name still appears wherever it occurs,
                // but its ancestors are drawn only once.
                for (int i = 0; i < tbKouhai.Length - 1; i++)
                {
                    if (tbKouhai[i].Visible)
                    {
                        for (int m = i + 1; m < tbKouhai.Length; m++)
                        {
                            if (tbKouhai[m].Visible)
                            {
                                if (tbKouhai[i].ineCode.Equals(tbKouhai[m].ineCode))
                                {

                                    if (tbKouhai[i].kaisou > tbKouhai[m].kaisou)
                                    {
                                        int ii = i + 1;
                                        if (ii < tbKouhai.Length)
                                        {
                                            while (tbKouhai[i].kaisou < tbKouhai[ii].kaisou)
                                            {
                                                tbKouhai[ii].Visible = false;
                                                ii++;
                                                if (ii >= tbKouhai.Length)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        tbKouhai[i].Length = 0;
                                    }
                                    else
                                    {
                                        int mm = m + 1;
                                        if (mm < tbKouhai.Length)
                                        {
                                            while (tbKouhai[m].kaisou < tbKouhai[mm].kaisou)
                                            {
                                                tbKouhai[mm].Visible = false;
                                                mm++;
                                                if (mm >= tbKouhai.Length)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        tbKouhai[m].Length = 0;
                                    }
                                }
                            }
                        }
                    }
                }
                // hyouji counts hidden nodes. When there are any, the visible ones are copied in
                // order into a shorter array, for example 7 nodes with 2 hidden become 5. Preorder
                // is kept, and the collapsed nodes now have Length 0, so the next walk stays
                // aligned.
                int hyouji = 0;
                // カウント
                for (int i = 0; i < tbKouhai.Length; i++)
                {
                    if (!tbKouhai[i].Visible)
                    {
                        hyouji++;
                    }
                }
                if (hyouji > 0)
                {
                    tableKouhai[] k = new tableKouhai[tbKouhai.Length - hyouji];
                    int kk = 0;
                    for (int i = 0; i < tbKouhai.Length; i++)
                    {
                        if (tbKouhai[i].Visible)
                        {
                            k[kk++] = tbKouhai[i];
                        }
                    }
                    tbKouhai = new tableKouhai[k.Length];
                    Array.Copy(k, tbKouhai, k.Length);
                }
            }

            // 位置補正
            arrKouhai = -1;
            // Resets the cursor and walks the tree again in the same order as setOyaHinsyu,
            // starting 10 pixels from the top. The root title's Y comes back in meisyoY.
            setByouga(1, 10, ref meisyoY);

            // 高さ計算
            float mY = 0;
            // The image height is the lowest entry's Y plus 50 pixels of room for its name and
            // notes.
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                for (int m = 0; m < tbKouhai[i].Length; m++)
                {
                    if (tbKouhai[i][m].YPosition > mY)
                    {
                        mY = tbKouhai[i][m].YPosition;
                    }
                }
            }
            // 文字列の高さ
            height = (int)mY + 50;

            // 幅補正
            int maxKaisou = 0;
            // Trims empty generations. If the deepest node with entries is at kaisou 2 while
            // l_kaisou is 3, l_kaisou becomes 2 and the chart loses its empty leftmost column. If
            // the root has no entries, l_kaisou becomes 0 and only the 2 * startLine margin
            // remains.
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                if ((tbKouhai[i].kaisou > maxKaisou) && (tbKouhai[i].Length > 0))
                {
                    maxKaisou = tbKouhai[i].kaisou;
                }
            }
            // 自身の階層
            if (maxKaisou < l_kaisou)
            {
                l_kaisou = maxKaisou;
            }
            // Example: l_kaisou 3 with fontType 1 and lineType 1 gives 3 * 250 + 2 * 100 = 950
            // pixels.
            width = l_kaisou * neLine + startLine * 2;
        }
        //--------------------------------------------------------------------------
        // 親系コード取得
        //--------------------------------------------------------------------------
        void setOyaHinsyu(string koIneCode, int kaisou)
        {
            // Stops one generation past l_kaisou without appending, so nodes exist only for
            // generations 1 to l_kaisou.
            if (kaisou == (l_kaisou + 1))
            {
                return;
            }

            // Grows the array by one per node, copying the old contents, so nodes end up in
            // preorder. Each new tableKouhai is built from oraCn and the code.
            if((++arrKouhai) == 0)
            {
                tbKouhai = new tableKouhai[arrKouhai + 1];
                tbKouhai[arrKouhai] = new tableKouhai(oraCn, koIneCode);
            }
            else
            {
                tableKouhai[] w = new tableKouhai[tbKouhai.Length];
                Array.Copy(tbKouhai, w, tbKouhai.Length);
                tbKouhai = new tableKouhai[arrKouhai + 1];
                Array.Copy(w, tbKouhai, w.Length);
                tbKouhai[arrKouhai] = new tableKouhai(oraCn, koIneCode);
            }

            // hIndex keeps this node's slot, because the recursive calls below move arrKouhai on.
            int hIndex = arrKouhai;

            // 自品種の登録
            tbKouhai[hIndex].kaisou = kaisou;

            // A node with no entries is a leaf and adds nothing further.
            if (tbKouhai[hIndex].Length == 0)
            {
                return;
            }

            // Recurses once per entry with its ineOyaNo, one generation deeper. If any of those
            // calls throws, this node's Length is set to 0, so later walks treat it as a leaf.
            try
            {
                for (int i = 0; i < tbKouhai[hIndex].Length; i++)
                {
                    setOyaHinsyu(tbKouhai[hIndex][i].ineOyaNo, kaisou + 1);

                }
            }
            catch {
                tbKouhai[hIndex].Length = 0;
            }
        }
        //--------------------------------------------------------------------------
        // 描画用位置補正
        //--------------------------------------------------------------------------
        float setByouga(int kaisou, float gY, ref float cyukan)
        {
            // Assigns a Y to every entry of the node at the cursor and to its subtree, given the
            // first free row gY. It returns the next free row after the subtree, or 0 when the
            // node has no entries or lies past l_kaisou. It also sets cyukan to the Y where this
            // node's own name should sit. Its stop rules match setOyaHinsyu, which keeps arrKouhai
            // aligned with tbKouhai.
            int hIndex;
            float mY = 0;

            float mGY;

            mGY = gY;

            // Past the last generation the name simply takes row gY, and no node is consumed,
            // because setOyaHinsyu appended nothing here either.
            if (kaisou == (l_kaisou + 1))
            {
                cyukan = mGY;
                return 0;
            }

            hIndex = ++arrKouhai;

            // A leaf node's name also takes row gY.
            if (tbKouhai[hIndex].Length == 0)
            {
                cyukan = mGY;
                return 0;
            }
            float ret;
            // Each entry takes the Y its own subtree chose. A subtree returns its next free row,
            // while a leaf returns 0, so the row then advances by fontY + fontSubY. Example with
            // fontType 1 and two leaf entries from gY 10: they get Y 10 and 54, and the call
            // returns 98.
            for (int i = 0; i < tbKouhai[hIndex].Length; i++)
            {
                mY = 0;
                if (i == 0)
                {
                    // 一個目
                    ret = setByouga(kaisou + 1, gY, ref mY);
                }
                else
                {
                    ret = setByouga(kaisou + 1, mGY, ref mY);
                }


                if (ret > 0)
                {
                    mGY = ret;
                }
                else
                {
                    mGY += ret;
                }

                // The entry's name sits at the Y its own subtree reported through mY.
                tbKouhai[hIndex][i].YPosition = mY;
                if (ret == 0)
                {
                    mGY += fontY + fontSubY;
                }
            }

            // 中間
            if (tbKouhai[hIndex].Length == 1)
            {
                // With a single entry, the node's name lines up with that entry.
                cyukan = mY;
            }
            else
            {
                // With several entries, a running average walks them in order, each step halving
                // between the previous result and the next entry. With Y 10 and 54 cyukan is 32,
                // and a third entry at 98 gives (32 + 98) / 2 = 65. An entry whose sedai is "//"
                // is first averaged with the one after it, and the pair counts as one step. These
                // reads use the string keys "1" to Length.
                float z = 0;
                for (int i = 1; i <= tbKouhai[hIndex].Length; i++)
                {
                    string ii = i.ToString();

                    float x1 = tbKouhai[hIndex][ii].YPosition;
                    if (i != 1)
                    {
                        if (tbKouhai[hIndex][ii].sedai.Equals("//"))
                        {
                            float x2 = tbKouhai[hIndex][ii].YPosition;
                            i++;
                            ii = i.ToString();
                            float x3 = tbKouhai[hIndex][ii].YPosition;
                            float hankan = (x2 + x3) / 2;
                            x1 = hankan;
                        }

                        x1 = (x1 + z) / 2;
                        cyukan = x1;
                    }
                    z = x1;
                }
            }

            // The caller continues placing rows from this Y.
            return mGY;
        }
        //--------------------------------------------------------------------------
        // 表示用ブール
        //--------------------------------------------------------------------------
        void setHyouji(int kaisou, bool hyouji)
        {
            // Walks the subtree from the cursor with the same stop rules as setByouga and sets
            // Visible to hyouji on each node that has entries. arrKouhai must sit just before the
            // first node to change.
            if (kaisou == l_kaisou + 1)
            {
                return;
            }

            int hIndex;
            hIndex = ++arrKouhai;
            if (tbKouhai[hIndex].Length == 0)
            {
                return;
            }

            tbKouhai[hIndex].Visible = hyouji;
            for (int i = 0; i < tbKouhai[hIndex].Length; i++)
            {
                setHyouji(kaisou + 1, hyouji);
            }
        }

        //--------------------------------------------------------------------------
        // 階層描画
        //--------------------------------------------------------------------------
        public void keifuzuByouga(Graphics g)
        {

            // dUe keeps the X where a joining stub was left undrawn, so that the next "00" entry
            // can connect to it. It carries over between nodes and stays 0 until it is first set.
            float dUe = 0;

            // Recreated on each draw from backColor. It paints the full background and the boxes
            // cleared behind every name and label.
            backBrush = new SolidBrush(backColor);

            // 色設定
            liPen.Color = foreColor;
            mBrush.Color = foreColor;

            // Paints the whole width by height area first.
            g.FillRegion(backBrush, new Region(new RectangleF(new PointF(0, 0), new Size(width, height))));

            mPoint.X = 2;
            mPoint.Y = meisyoY;
            // 系譜図タイトル
            mPoint.X = l_kaisou * neLine;

            // The root title goes at the right-hand column l_kaisou * neLine, 12 pixels in, at
            // meisyoY. Its colour follows the same rules as the entries.
            mBrush.Color = hinsyuFlash(l_ineCode, l_uruchiCode, l_suirikuCode);
            g.DrawString(l_meisyo, mFont, mBrush, new PointF(mPoint.X + 12, mPoint.Y));
            if (!l_subMeisyo.Equals(""))
            {
                // The second title goes one row lower and fontX further left, inside full-width
                // parentheses. X is restored afterwards.
                mPoint.X -= fontX;
                mPoint.Y += fontSubY;
                g.DrawString("（" + l_subMeisyo + "）", mFont, mBrush, new PointF(mPoint.X + 12, mPoint.Y));
                mPoint.X += fontX;
            }

            string ii;
            // First pass: connecting lines for every visible node. A node's lines start at
            // (l_kaisou - kaisou) * neLine + startLine. With l_kaisou 3 and fontType 1, a kaisou 1
            // node starts at 2 * 250 + 100 = 600.
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                // wPoint holds the end of the previous combined line. It starts as whatever end
                // was last left in liPoint2.
                PointF wPoint = liPoint2;
                mPoint.X = (l_kaisou - tbKouhai[i].kaisou) * neLine + startLine;

                // マーカー
                float nAzz;
                // Nodes with no entries draw no lines.
                if (tbKouhai[i].Length != 0)
                {
                    // 奇数補正
                    if (tbKouhai[i].ABCD)
                    {
                        // nAzz is one horizontal step, computed in integers before conversion to
                        // float. With neLine 250 and startLine 100, two entries give 150 / 2 = 75
                        // and four give 150 / 4 = 37. When ABCD is set, the divisor is Length - 1.
                        nAzz = (neLine - startLine) / (tbKouhai[i].Length - 1);
                    }
                    else
                    {
                        nAzz = (neLine - startLine) / (tbKouhai[i].Length);
                    }

                    // Hidden nodes are skipped here, though the second pass still writes their
                    // names.
                    if (tbKouhai[i].Visible)
                    {
                        // A single entry gets one dashed line of length nAzz at the middle of its
                        // name. The dash lengths follow fontType, and the pen goes back to solid
                        // afterwards.
                        if (tbKouhai[i].Length == 1)
                        {
                            liPoint1.X = mPoint.X;
                            liPoint1.Y = tbKouhai[i]["1"].YPosition;
                            liPoint1.Y += halfFontY;
                            liPoint2.X = liPoint1.X + nAzz;
                            liPoint2.Y = liPoint1.Y;
                            if (fontType == 1)
                            {
                                liPen.DashPattern = new float[] { 8, 6 };
                            }
                            else
                            {
                                liPen.DashPattern = new float[] { 6, 4 };
                            }
                            liPen.DashStyle = DashStyle.Custom;
                            g.DrawLine(liPen, liPoint1, liPoint2);
                            liPen.DashStyle = DashStyle.Solid;
                        }
                        else
                        {
                            // Entries are joined one after another. Entry n gets a line from the
                            // column start reaching nAzz * (n - 1), and entry 1 reaches nAzz. The
                            // joining step then links its end to the previous end and sends a stub
                            // one step right from their midpoint. With nAzz 75, entries 1 and 2
                            // end at 75, their stub reaches 150, and entry 3 also ends at 150.
                            // With ABCD set, entries after the fourth are one step shorter.
                            for (int ii2 = 1; ii2 <= tbKouhai[i].Length; ii2++)
                            {
                                ii = ii2.ToString();
                                float nAz;
                                if (ii2 == 1)
                                {
                                    nAz = nAzz;
                                }
                                else
                                {
                                    nAz = nAzz * (ii2 - 1);
                                    if (tbKouhai[i].ABCD)
                                    {
                                        if (ii2 > 4)
                                        {
                                            nAz -= nAzz;
                                        }
                                    }
                                }
                                liPoint1.X = mPoint.X;
                                liPoint1.Y = tbKouhai[i][ii].YPosition;
                                liPoint1.Y += halfFontY;
                                liPoint2.X = liPoint1.X + nAz;
                                liPoint2.Y = liPoint1.Y;
                                // A "//" entry is drawn together with the next entry. Both get
                                // lines of length nAzz, their ends are joined by a vertical, a
                                // further nAzz stub leaves from its middle, and that stub is
                                // linked to the previous end. ii2 is advanced so the loop skips
                                // the partner.
                                if (tbKouhai[i][ii].sedai.Equals("//"))
                                {
                                    PointF qq;
                                    PointF qqq;
                                    qq = new PointF(0, 0);
                                    qqq = new PointF(0, 0);
                                    qq.X = mPoint.X;
                                    qq.Y = tbKouhai[i][ii].YPosition;
                                    qq.Y += halfFontY;
                                    qqq.X = qq.X + nAzz;
                                    qqq.Y = qq.Y;
                                    g.DrawLine(liPen, qq, qqq);

                                    ii2++;
                                    ii = ii2.ToString();

                                    PointF ee;
                                    PointF eee;
                                    ee = new PointF(0, 0);
                                    eee = new PointF(0, 0);
                                    ee.X = mPoint.X;
                                    ee.Y = tbKouhai[i][ii].YPosition;
                                    ee.Y += halfFontY;
                                    eee.X = ee.X + nAzz;
                                    eee.Y = ee.Y;
                                    g.DrawLine(liPen, ee, eee);
                                    g.DrawLine(liPen, qqq, eee);

                                    PointF ss;
                                    PointF sss;
                                    ss = new PointF(0, 0);
                                    sss = new PointF(0, 0);
                                    ss.X = eee.X;
                                    ss.Y = (qqq.Y + eee.Y) / 2;
                                    sss.X = ss.X + nAzz;
                                    sss.Y = ss.Y;
                                    g.DrawLine(liPen, ss, sss);

                                    liPoint1 = ss;
                                    liPoint2 = sss;
                                    g.DrawLine(liPen, liPoint2, wPoint);
                                }
                                else if ((tbKouhai[i][ii].kaisu != 0) && tbKouhai[i][ii].kouhaiCode.Equals("00"))
                                {
                                    // 戻し(00)
                                    PointF sPoint;
                                    PointF sPoint2;
                                    sPoint = liPoint1;
                                    sPoint2 = liPoint2;

                                    // A "00" entry with kaisu n is drawn as n nested steps, each d
                                    // = nAzz / n wide and yy = fontY / n high. For kaisu 3 and
                                    // nAzz 75 that is 25 by about 8.67 pixels. Its lines start
                                    // fontY below the name rather than through its middle.
                                    float d = nAzz / tbKouhai[i][ii].kaisu;
                                    float yy = fontY / (float)tbKouhai[i][ii].kaisu;
                                    // As the first entry, it builds a bracket down to the second
                                    // entry: out d from below its own name, down to fontY below
                                    // the second name, and back to the column start. Each further
                                    // step moves the top corner d right and yy up, with a line
                                    // back to the column start, and moves the bottom corner d
                                    // right and yy up, then joins the two corners. The last top
                                    // corner becomes the end point.
                                    if (ii2 == 1)
                                    {
                                        sPoint.Y = sPoint.Y + fontY;
                                        sPoint2.X = sPoint.X + d;
                                        sPoint2.Y = sPoint.Y;
                                        g.DrawLine(liPen, sPoint, sPoint2);

                                        PointF ue = sPoint2;
                                        sPoint.X = sPoint2.X;
                                        sPoint.Y = tbKouhai[i][(ii2 + 1).ToString()].YPosition + fontY;
                                        g.DrawLine(liPen, sPoint2, sPoint);

                                        PointF shita = sPoint;
                                        sPoint2.X = mPoint.X;
                                        sPoint2.Y = sPoint.Y;
                                        g.DrawLine(liPen, sPoint, sPoint2);

                                        for (int k = 2; k <= (int)(tbKouhai[i][ii].kaisu); k++)
                                        {
                                            sPoint = ue;
                                            sPoint.X += d;
                                            sPoint.Y -= yy;
                                            g.DrawLine(liPen, sPoint, new PointF(liPoint1.X, sPoint.Y));

                                            ue = sPoint;

                                            sPoint = shita;
                                            sPoint.Y -= yy;
                                            sPoint2 = shita;
                                            sPoint2.X += d;
                                            sPoint2.Y -= yy;
                                            g.DrawLine(liPen, sPoint, sPoint2);

                                            shita = sPoint2;

                                            g.DrawLine(liPen, ue, shita);
                                        }
                                        liPoint2 = (PointF)ue;
                                    }
                                    else
                                    {
                                        // For later entries, the bracket runs from below this name
                                        // across to the previous end's X and up to its Y. When
                                        // kaisu is above 2, the bottom line extends back to dUe if
                                        // a stub was held there. Otherwise it reaches one step d
                                        // to the left. The remaining steps are drawn as for the
                                        // first entry.
                                        sPoint.Y = sPoint.Y + fontY;
                                        sPoint2.X = wPoint.X;
                                        sPoint2.Y = sPoint.Y;
                                        g.DrawLine(liPen, sPoint, sPoint2);

                                        PointF ue = sPoint2;
                                        sPoint.X = sPoint2.X;
                                        sPoint.Y = wPoint.Y;
                                        g.DrawLine(liPen, sPoint2, sPoint);

                                        PointF shita = sPoint;
                                        if ((int)(tbKouhai[i][ii].kaisu) > 2)
                                        {
                                            if (dUe > 0)
                                            {
                                                g.DrawLine(liPen, sPoint, new PointF(dUe, sPoint.Y));
                                            }
                                        }
                                        else
                                        {
                                            g.DrawLine(liPen, sPoint, new PointF(sPoint.X - d, sPoint.Y));
                                        }

                                        for (int k = 2; k <= (int)(tbKouhai[i][ii].kaisu); k++)
                                        {
                                            sPoint = ue;
                                            sPoint.X += d;
                                            sPoint.Y -= yy;
                                            g.DrawLine(liPen, sPoint, new PointF(liPoint1.X, sPoint.Y));

                                            ue = sPoint;

                                            sPoint = shita;
                                            sPoint.Y -= yy;
                                            sPoint2 = shita;
                                            sPoint2.X += d;
                                            sPoint2.Y -= yy;
                                            g.DrawLine(liPen, sPoint, sPoint2);

                                            shita = sPoint2;

                                            g.DrawLine(liPen, ue, shita);
                                        }
                                        liPoint2 = (PointF)ue;
                                    }

                                }
                                else
                                {
                                    // A plain entry's line is drawn and, after the first entry,
                                    // joined to the previous end. For the second entry this is
                                    // skipped when the first entry's kaisu is above 1.
                                    if ((ii2 != 2) || (tbKouhai[i]["1"].kaisu <= 1))
                                    {
                                        g.DrawLine(liPen, liPoint1, liPoint2);
                                        if (ii2 != 1)
                                        {
                                            g.DrawLine(liPen, liPoint2, wPoint);
                                        }
                                    }
                                }
                                // 縦線
                                if (ii2 != 1)
                                {
                                    PointF qq;
                                    PointF qqq;
                                    // Joining step for every entry after the first. qq and qqq
                                    // keep the previous and current ends, liPoint1 becomes the
                                    // midpoint between them, and liPoint2 becomes a stub from it,
                                    // nAzz long, or nAzz / kaisu for a "00" entry.
                                    qq = wPoint;
                                    qqq = liPoint2;


                                    ii = ii2.ToString();
                                    liPoint1.X = liPoint2.X;
                                    liPoint1.Y = (liPoint2.Y + wPoint.Y) / 2;

                                    if ((int)tbKouhai[i][ii].kaisu >= 1 && tbKouhai[i][ii].kouhaiCode.Equals("00"))
                                    {
                                        liPoint2.X += (nAzz / tbKouhai[i][ii].kaisu);
                                    }
                                    else
                                    {
                                        liPoint2.X += nAzz;
                                    }
                                    liPoint2.Y = liPoint1.Y;

                                    // The stub is drawn unless the next entry is a "00" with kaisu
                                    // above 0. In that case its start X is kept in dUe, and that
                                    // entry's bracket draws the connection instead.
                                    if ((tbKouhai[i][ii].kaisu == 0) || !tbKouhai[i][ii].kouhaiCode.Equals("11"))
                                    {
                                        if ((tbKouhai[i].Length == ii2) || !tbKouhai[i][(ii2 + 1).ToString()].kouhaiCode.Equals("00") || (tbKouhai[i][(ii2 + 1).ToString()].kaisu <= 0))
                                        {
                                            g.DrawLine(liPen, liPoint1, liPoint2);
                                        }
                                        else
                                        {
                                            dUe = liPoint1.X;
                                        }
                                    }
                                    else
                                    {
                                        // A "11" entry with kaisu n splits the join into n stages.
                                        // The previous end moves down by 1/n of its drop to the
                                        // midpoint and right by 1/n of the stub's span. The
                                        // current end moves right by the same amount and down by
                                        // (fontSubY + halfFontY) / n, and each stage runs a line
                                        // back to the column start. The final segment meets the
                                        // stub end.
                                        float zzz = (liPoint2.X - wPoint.X) / tbKouhai[i][ii].kaisu;
                                        float zz1 = (liPoint2.Y - wPoint.Y) / tbKouhai[i][ii].kaisu;
                                        float zz2 = (fontSubY + halfFontY) / tbKouhai[i][ii].kaisu;
                                        for (int k = 2; k <= (int)tbKouhai[i][ii].kaisu; k++)
                                        {
                                            qq.Y += zz1;
                                            qqq.X += zzz;
                                            qqq.Y += zz2;

                                            g.DrawLine(liPen, qq, new PointF(qq.X + zzz, qq.Y));
                                            g.DrawLine(liPen, new PointF(qq.X + zzz, qq.Y), qqq);
                                            g.DrawLine(liPen, qqq, new PointF(mPoint.X, qqq.Y));

                                            qq.X += zzz;
                                        }
                                        qq.Y += zz1;
                                        g.DrawLine(liPen, qq, liPoint2);
                                    }

                                    // 世代
                                    if (!(tbKouhai[i][ii].sedai.Equals("") || tbKouhai[i][ii].sedai.Equals("//")))
                                    {
                                        // A sedai label other than empty or "//" is printed in the
                                        // note font just right of the midpoint, over a cleared box
                                        // fontX + 1 wide and fontY - 10 high.
                                        g.FillRegion(backBrush, new Region(new RectangleF(new PointF(liPoint1.X + 4, liPoint1.Y - halfFontY), new SizeF(fontX + 1, fontY - 10))));
                                        g.DrawString(tbKouhai[i][ii].sedai, bikouFont, mBrush, new PointF(liPoint1.X + 6, liPoint1.Y - 6));
                                    }
                                }
                                // This entry's stub end is what the next entry joins to.
                                wPoint = (PointF)liPoint2;
                            }
                        }
                    }
                }
            }

            // 地
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                // Second pass, run after all lines so the cleared boxes hide line ends behind
                // text. Each entry's name goes fontX into its node's column, at the entry's own Y.
                mPoint.X = (l_kaisou - tbKouhai[i].kaisou) * neLine + fontX;
                for (int m = 0; m < tbKouhai[i].Length; m++)
                {
                    mPoint.Y = tbKouhai[i][m].YPosition;

                    // The box width estimates the text from its Shift_JIS byte count at fontX / 2
                    // pixels per byte, so a full-width character counts double. With fontX 17,
                    // three full-width characters clear 6 * 8.5 + 2 = 53 pixels.
                    g.FillRegion(backBrush, new Region(new RectangleF(mPoint, new SizeF(Encoding.GetEncoding("Shift_JIS").GetByteCount(tbKouhai[i][m].meisyo) * (fontX / 2) + 2, fontSubY))));

                    // Each name's colour is chosen by hinsyuFlash from its code and type codes.
                    mBrush.Color = hinsyuFlash(tbKouhai[i][m]);

                    g.DrawString(tbKouhai[i][m].meisyo, mFont, mBrush, mPoint);
                    // A note takes precedence over the second title. It is prefixed with ※,
                    // wrapped by arrString and printed one bikouY step per line below the name.
                    if (!tbKouhai[i][m].bikou.Equals(""))
                    {
                        string[] bikouArr;
                        float bikouPoint = 0;
                        // The wrap length in Shift_JIS bytes depends on lineType and is shorter
                        // when bikouFlg is set, which also indents the note. For lineType 1 and
                        // fontType 1, the indent is 12 * (14 / 2) + 2 = 86 pixels.
                        if (lineType == 1)
                        {
                            if (tbKouhai[i][m].bikouFlg)
                            {
                                bikouArr = arrString("※" + tbKouhai[i][m].bikou, 28);
                                bikouPoint = 12 * ((fontX - 3) / 2f) + 2;
                            }
                            else
                            {
                                bikouArr = arrString("※" + tbKouhai[i][m].bikou, 40);
                            }
                        }
                        else if (lineType == 2)
                        {
                            if (tbKouhai[i][m].bikouFlg)
                            {
                                bikouArr = arrString("※" + tbKouhai[i][m].bikou, 16);
                                bikouPoint = 10 * ((fontX - 3) / 2f) + 2;
                            }
                            else
                            {
                                bikouArr = arrString("※" + tbKouhai[i][m].bikou, 28);
                            }
                        }
                        else
                        {
                            if (tbKouhai[i][m].bikouFlg)
                            {
                                bikouArr = arrString("※" + tbKouhai[i][m].bikou, 12);
                                bikouPoint = 6 * ((fontX - 3) / 2f) + 2;
                            }
                            else
                            {
                                bikouArr = arrString("※" + tbKouhai[i][m].bikou, 20);
                            }
                            
                        }
                        mPoint.X += bikouPoint;
                        for (int k = 0; k < bikouArr.Length; k++)
                        {
                            mPoint.Y += bikouY;
                            // Note lines clear (fontX - 3) / 2 pixels per byte, matching the
                            // smaller note font.
                            g.FillRegion(backBrush, new Region(new RectangleF(mPoint, new SizeF(Encoding.GetEncoding("Shift_JIS").GetByteCount(bikouArr[k]) * ((fontX - 3) / 2f) + 2, fontSubY))));
                            g.DrawString(bikouArr[k], bikouFont, mBrush, mPoint);
                        }
                        // The indent is undone so the next entry starts from the column's X.
                        mPoint.X -= bikouPoint;
                    }
                    else if (!tbKouhai[i][m].subMeisyo.Equals(""))
                    {
                        // Without a note, the second title goes one row lower and fontX to the
                        // left, inside full-width parentheses.
                        mPoint.X -= fontX;
                        mPoint.Y += fontSubY;
                        g.FillRegion(backBrush, new Region(new RectangleF(mPoint, new SizeF(Encoding.GetEncoding("Shift_JIS").GetByteCount("（" + tbKouhai[i][m].subMeisyo + "）") * (fontX / 2) + 2, fontY))));
                        g.DrawString("（" + tbKouhai[i][m].subMeisyo + "）", mFont, mBrush, mPoint);
                        mPoint.X += fontX;
                    }
                }
            }
        }

        //--------------------------------------------------------------------------
        // 文字列を配列に格納
        //--------------------------------------------------------------------------
        string[] arrString(string moji, int nagasa)
        {
            // Splits moji into pieces of about nagasa Shift_JIS bytes and always returns at least
            // one element, which is an empty string when moji is empty. A piece is closed before a
            // character is added once it holds nagasa bytes or more, so a two-byte character can
            // push it to nagasa + 1. With nagasa 28 and 27 bytes collected, the next full-width
            // character makes 29.
            string[] strArr = new string[1];
            string str = "";
            int length1 = 0;

            for (int i = 0; i < moji.Length; i++)
            {
                if (length1 >= nagasa)
                {
                    // The finished piece fills the last slot, and the array grows by one for the
                    // next piece.
                    strArr[strArr.Length - 1] = str;
                    string[] w = new string[strArr.Length];
                    Array.Copy(strArr, w, strArr.Length);
                    strArr = new string[w.Length + 1];
                    Array.Copy(w, strArr, w.Length);
                    str = "";
                    length1 = 0;
                }
                str += moji.Substring(i, 1);
                length1 += Encoding.GetEncoding("Shift_JIS").GetByteCount(moji.Substring(i, 1));

            }
            strArr[strArr.Length - 1] = str;

            return strArr;
        }

        //--------------------------------------------------------------------------
        // マウス位置が品種名の上にあるか判定
        //--------------------------------------------------------------------------
        public bool MouseMove(int X, int Y)
        {
            // Hit test shared with the three methods below. The title box starts at (l_kaisou *
            // neLine, meisyoY), and each entry box starts fontX into its node's column at the
            // entry's Y. Each box is fontX * 7 wide and fontY * 2 high with exclusive edges, which
            // is 119 by 52 pixels for fontType 1. The title is tested first, then entries in array
            // order, and the first hit wins.
            if (!l_nextWindow)
            {
                return false;
            }
            int x1, y1;
            int xx = X;
            int yy = Y;

            // 表示階層
            x1 = l_kaisou * neLine;
            y1 = (int)meisyoY;
            if (x1 < xx && (x1 + (fontX * 7)) > xx &&
                y1 < yy && (y1 + (fontY * 2)) > yy)
            {
                return true;
            }

            // 一個前
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                // 地のX
                x1 = (int)((l_kaisou - tbKouhai[i].kaisou) * neLine + fontX);

                for (int m = 0; m < tbKouhai[i].Length; m++)
                {
                    y1 = (int)tbKouhai[i][m].YPosition;
                    if (x1 < xx && (x1 + (fontX * 7)) > xx &&
                        y1 < yy && (y1 + (fontY * 2)) > yy)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        //--------------------------------------------------------------------------
        // マウスムーブ時ツールチップ表示用文字列取得
        //--------------------------------------------------------------------------
        public string getToolTip(int X, int Y)
        {
            if (!l_nextWindow)
            {
                return "";
            }
            int x1, y1;
            int xx = X;
            int yy = Y;

            // 表示階層
            x1 = l_kaisou * neLine;
            y1 = (int)meisyoY;
            if (x1 < xx && (x1 + (fontX * 7)) > xx &&
                y1 < yy && (y1 + (fontY * 2)) > yy)
            {
                // The root title returns the stored popup with each "~n" turned into a newline.
                // Entries return their popup unchanged.
                return l_popup.Replace("~n", "\n");
            }

            // 一個前
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                // 地のX
                x1 = (int)((l_kaisou - tbKouhai[i].kaisou) * neLine + fontX);

                for (int m = 0; m < tbKouhai[i].Length; m++)
                {
                    y1 = (int)tbKouhai[i][m].YPosition;
                    if (x1 < xx && (x1 + (fontX * 7)) > xx &&
                        y1 < yy && (y1 + (fontY * 2)) > yy)
                    {
                        return tbKouhai[i][m].popup;
                    }
                }
            }

            return "";
        }
        //--------------------------------------------------------------------------
        // マウスムーブ時ツールチップのineCode取得
        //--------------------------------------------------------------------------
        public string getIneCode(int X, int Y)
        {
            if (!l_nextWindow)
            {
                return "";
            }
            int x1, y1;
            int xx = X;
            int yy = Y;

            // 表示階層
            x1 = l_kaisou * neLine;
            y1 = (int)meisyoY;
            if (x1 < xx && (x1 + (fontX * 7)) > xx &&
                y1 < yy && (y1 + (fontY * 2)) > yy)
            {
                return l_ineCode;
            }
            

            // 一個前
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                // 地のX
                x1 = (int)((l_kaisou - tbKouhai[i].kaisou) * neLine + fontX);

                for (int m = 0; m < tbKouhai[i].Length; m++)
                {
                    y1 = (int)tbKouhai[i][m].YPosition;
                    if (x1 < xx && (x1 + (fontX * 7)) > xx &&
                        y1 < yy && (y1 + (fontY * 2)) > yy)
                    {
                        // An entry answers with its ineOyaNo, the same code setOyaHinsyu followed
                        // to expand it.
                        return tbKouhai[i][m].ineOyaNo;
                    }
                }
            }

            return "";
        }

        //--------------------------------------------------------------------------
        // 画像クリック時飛び先
        //--------------------------------------------------------------------------
        public bool MouseDown(int X, int Y)
        {
            if (!l_nextWindow)
            {
                return false;
            }
            int x1, y1;
            int xx = X;
            int yy = Y;


            // 表示階層
            x1 = l_kaisou * neLine;
            y1 = (int)meisyoY;
            if (x1 < xx && (x1 + (fontX * 7)) > xx &&
                y1 < yy && (y1 + (fontY * 2)) > yy)
            {
                // Clicking the title opens frmOyaHinsyu for the root code. An empty ineCode from
                // the dialog means nothing was chosen, and the tree stays as it is. Otherwise the
                // chosen code is loaded, and true signals that Width, Height and every position
                // may have changed.
                frmOyaHinsyu fOyaHinsyu = new frmOyaHinsyu(oraCn, l_ineCode);
                fOyaHinsyu.ShowDialog();
                if (fOyaHinsyu.ineCode.Equals(""))
                {
                    return false;
                }

                getKouhaiData(fOyaHinsyu.ineCode);
                return true;
            }


            // 系譜表示
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                // 地のX
                x1 = (int)((l_kaisou - tbKouhai[i].kaisou) * neLine + fontX);

                for (int m = 0; m < tbKouhai[i].Length; m++)
                {
                    y1 = (int)tbKouhai[i][m].YPosition;
                    // Entry boxes here are fontX * 6 wide, one fontX narrower than in the other
                    // hit tests. A hit reloads the chart with that entry as the root, without a
                    // dialog.
                    if (x1 < xx && (x1 + (fontX * 6)) > xx &&
                        y1 < yy && (y1 + (fontY * 2)) > yy)
                    {
                        getKouhaiData(tbKouhai[i][m].ineOyaNo);

                        return true;
                    }
                }
            }

            return false;
        }
        //--------------------------------------------------------------------------
        // 画像クリック時飛び先
        //--------------------------------------------------------------------------
        public bool MouseDownBozai(int X, int Y)
        {
            if (!l_nextWindow)
            {
                return false;
            }
            int x1, y1;
            int xx = X;
            int yy = Y;


            // 表示階層
            x1 = l_kaisou * neLine;
            y1 = (int)meisyoY;
            if (x1 < xx && (x1 + (fontX * 7)) > xx &&
                y1 < yy && (y1 + (fontY * 2)) > yy)
            {
                frmOyaHinsyu fOyaHinsyu = new frmOyaHinsyu(oraCn, l_ineCode);
                fOyaHinsyu.ShowDialog();
                if (fOyaHinsyu.ineCode.Equals(""))
                {
                    return false;
                }

                getKouhaiData(fOyaHinsyu.ineCode);
                return true;
            }

            // 系譜表示
            for (int i = 0; i < tbKouhai.Length; i++)
            {
                // 地のX
                x1 = (int)((l_kaisou - tbKouhai[i].kaisou) * neLine + fontX);

                for (int m = 0; m < tbKouhai[i].Length; m++)
                {
                    y1 = (int)tbKouhai[i][m].YPosition;
                    if (x1 < xx && (x1 + (fontX * 6)) > xx &&
                        y1 < yy && (y1 + (fontY * 2)) > yy)
                    {
                        // Unlike MouseDown, an entry click also goes through frmOyaHinsyu, opened
                        // on the entry's code, and loads whatever code it returns.
                        frmOyaHinsyu fOyaHinsyu = new frmOyaHinsyu(oraCn, tbKouhai[i][m].ineOyaNo);
                        fOyaHinsyu.ShowDialog();
                        if (fOyaHinsyu.ineCode.Equals(""))
                        {
                            return false;
                        }

                        getKouhaiData(fOyaHinsyu.ineCode);
                        return true;
                    }
                }
            }

            return false;
        }

        public MemoryStream getMemoryStream(ImageFormat iFormat)
        {
            // Renders into a new bitmap of width by height and writes it to the stream in iFormat.
            // Any exception is swallowed, so the stream can come back empty. After a successful
            // write its Position is at the end, so a reader must seek back to 0 first.
            MemoryStream st = new MemoryStream();
            Bitmap canvas2 = new Bitmap(width, height);
            try
            {
                Graphics g = Graphics.FromImage(canvas2);
                keifuzuByouga(g);

                // 画像ファイル保存
                canvas2.Save(st, iFormat);
            }
            catch (Exception ex)
            {
                string e = ex.Message;
            }

            return st;
        }

        public MemoryStream getMemoryStream()
        {
            // The parameterless forms default to PNG.
            return getMemoryStream(ImageFormat.Png);
        }

        public bool Save(string FileName, ImageFormat iFormat)
        {
            // Renders the same way as getMemoryStream but writes to a file. It returns true only
            // if rendering and writing both finish without an exception.
            try
            {
                Bitmap canvas2 = new Bitmap(width, height);
                Graphics g = Graphics.FromImage(canvas2);
                keifuzuByouga(g);

                // 画像ファイル保存
                canvas2.Save(FileName, iFormat);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Save(string FileName)
        {
            return Save(FileName, ImageFormat.Png);

        }
        public bool Save()
        {
            //保存ファイルダイアログ生成
            SaveFileDialog sfd = new SaveFileDialog();
            // ファイル選択
            ImageFormat iFormat;

            // 格納パス取得
            string savePath;
            try
            {
                // Folder from the last save. A missing value or a folder that no longer exists
                // both fall back to an empty path.
                savePath = Registry.CurrentUser.CreateSubKey(regKey).GetValue("savePath").ToString();
                if (!Directory.Exists(savePath))
                {
                    savePath = "";
                }
            }
            catch
            {
                savePath = "";
            }

            sfd.DefaultExt = "";

            // The suggested file name is that folder plus the root title.
            sfd.FileName = savePath + l_meisyo;
            sfd.Filter ="PNGファイル(*.png)|*.png|BMPファイル(*.bmp)|*.bmp|JPEGファイル(*.jpg,*.jpeg)|*.jpg,*.jpeg|GIFファイル(*.gif)|*.gif|TIFFファイル(*.tif)|*.tif|WMFファイル(*.wmf)|*.wmf";
            sfd.Title = "画像ファイルの保存";

            if (sfd.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            // FilterIndex is 1-based and follows the order of entries in Filter. Any other value
            // saves as TIFF.
            switch(sfd.FilterIndex)
            {
                case 1:
                    iFormat = ImageFormat.Png;
                    break;
                case 2:
                    iFormat = ImageFormat.Bmp;
                    break;
                case 3:
                    iFormat = ImageFormat.Jpeg;
                    break;
                case 4:
                    iFormat = ImageFormat.Gif;
                    break;
                case 5:
                    iFormat = ImageFormat.Tiff;
                    break;
                case 6:
                    iFormat = ImageFormat.Wmf;
                    break;
                default:
                    iFormat = ImageFormat.Tiff;
                    break;
            }


            // 格納パス登録
            try
            {
                // Keeps the folder part of the chosen name, including its trailing backslash, for
                // the next dialog. A failure here does not stop the save.
                savePath = sfd.FileName.Substring(0, sfd.FileName.LastIndexOf('\\') + 1);
                Registry.CurrentUser.CreateSubKey(regKey).SetValue("savePath", savePath);
            }
            catch
            {
                savePath = "";
            }

            return Save(sfd.FileName, iFormat);
        }

        //--------------------------------------------------------------------------
        // プロパティ
        //--------------------------------------------------------------------------
        public string ineCode
        {
            get { return l_ineCode; }
            set
            {
                // Setting this reloads the whole tree. An empty value still overwrites l_ineCode,
                // but getKouhaiData then returns early and the old tree stays.
                l_ineCode = value;
                getKouhaiData(value);
            }
        }
        public string meisyo
        {
            get
            {
                // Title as a single string, with any second title appended in full-width
                // parentheses.
                string m;
                m = l_meisyo;
                if (!l_subMeisyo.Equals(""))
                {
                    m += "（" + l_subMeisyo + "）";
                }
                return m;
            }
        }
        public bool CyofukuCat
        {
            get { return cyofukuCat; }
            set { cyofukuCat = value; }
        }
        public bool NextWindow
        {
            get { return l_nextWindow; }
            set { l_nextWindow = value; }
        }
        public int LineType
        {
            get { return lineType; }
            set
            {
                // Out-of-range values become 1. The new column width applies at the next load, and
                // the note wrap length at the next draw.
                if (value < 1 || value > 3)
                {
                    value = 1;
                }
                lineType = value;
            }
        }
        public int FontType
        {
            get { return fontType; }
            set
            {
                // Out-of-range values become 1. Fonts and metrics change at the next load, and the
                // dash pattern at the next draw.
                if (value < 1 || value > 2)
                {
                    value = 1;
                }
                fontType = value;
            }
        }
        public int kaisou
        {
            get { return l_kaisou; }
            set
            {
                // Values outside 1 to 10 become 3. initKaisou is updated too, so that
                // getKouhaiData starts from this depth. The tree is not rebuilt until ineCode is
                // set or keifuzuReset is called.
                if (value < 1 || value > 10)
                {
                    value = 3;
                }
                l_kaisou = value;
                initKaisou = l_kaisou;
            }
        }
        public void keifuzuReset()
        {
            // Rebuilds the tree for the current root, picking up any changed depth, fonts, line
            // type and duplicate setting.
            getKouhaiData(l_ineCode);
        }
        public int Height
        {
            get { return height; }
        }
        public int Width
        {
            get { return width; }
        }
        //--------------------------------------------------------------------------
        // リンク情報を返す
        //--------------------------------------------------------------------------
        public string Link
        {
            // Returns one record per name, joined by commas, each in the form "code/x/y/name". The
            // first record is the root title at (l_kaisou * neLine, meisyoY), followed by every
            // entry at the same top-left corner the hit tests use. Coordinates are truncated to
            // integers, and names are written as they are.
            get
            {
                // 表示階層
                int x1 = l_kaisou * neLine;
                int y1 = (int)meisyoY;
                string rString = l_ineCode + "/" + x1 + "/" + y1+ "/" + l_meisyo;
                for (int i = 0; i < tbKouhai.Length; i++)
                {
                    // 地のX
                    x1 = (int)((l_kaisou - tbKouhai[i].kaisou) * neLine + fontX);

                    for (int m = 0; m < tbKouhai[i].Length; m++)
                    {
                        y1 = (int)tbKouhai[i][m].YPosition;
                        rString += "," + tbKouhai[i][m].ineOyaNo + "/" + x1 + "/" + y1 + "/" + tbKouhai[i][m].meisyo;
                    }
                }
                return rString;
            }
        }
        //--------------------------------------------------------------------------
        // 色のデフォルト値
        //--------------------------------------------------------------------------
        public void resetColor()
        {
            // Resets everything to black on white, with all highlighting off and all five slots
            // empty. The constructor relies on this to create the slot arrays.
            backColor = Color.White;
            foreColor = Color.Black;
            uruchiColor = Color.Black;
            mochiColor = Color.Black;
            suitoColor = Color.Black;
            rikutoColor = Color.Black;
            flashColor = new Color[5];
            flashColor[0] = Color.Black;
            flashColor[1] = Color.Black;
            flashColor[2] = Color.Black;
            flashColor[3] = Color.Black;
            flashColor[4] = Color.Black;

            uruchiFlag = false;
            mochiFlag = false;
            suitoFlag = false;
            rikutoFlag = false;
            flashFlag = new bool[5];
            flashFlag[0] = false;
            flashFlag[1] = false;
            flashFlag[2] = false;
            flashFlag[3] = false;
            flashFlag[4] = false;

            flashIneCode = new string[5];
            flashIneCode[0] = "";
            flashIneCode[1] = "";
            flashIneCode[2] = "";
            flashIneCode[3] = "";
            flashIneCode[4] = "";
        }
        //--------------------------------------------------------------------------
        // 品種の表示色判定
        //--------------------------------------------------------------------------
        Color hinsyuFlash(colKouhai tbKouhai)
        {
            // An entry is matched by its ineOyaNo, the same code the hit tests return.
            return hinsyuFlash(tbKouhai.ineOyaNo, tbKouhai.uruchiCode, tbKouhai.suirikuCode);
        }
        Color hinsyuFlash(string hIneCode, string uCode, string sCode)
        {
            // Later checks override earlier ones. From lowest to highest precedence: uruchiColor
            // for uCode "2", mochiColor for uCode "8", suitoColor for sCode "2", rikutoColor for
            // sCode "8", then the five slots, where the highest matching slot index wins. With
            // nothing matching, foreColor is used.
            Color ret;
            ret = foreColor;
            if (uruchiFlag && uCode.Equals("2"))
            {
                ret = uruchiColor;
            }
            if (mochiFlag && uCode.Equals("8"))
            {
                ret = mochiColor;
            }
            if (suitoFlag && sCode.Equals("2"))
            {
                ret = suitoColor;
            }
            if (rikutoFlag && sCode.Equals("8"))
            {
                ret = rikutoColor;
            }

            for (int i = 0; i < 5; i++)
            {
                if (flashFlag[i] && flashIneCode[i].Equals(hIneCode))
                {
                    ret = flashColor[i];
                }
            }

            return ret;
        }

        // 背景色
        public void setBackColor()
        {
            backColor = setColor(backColor);
        }
        public void setBackColor(Color setColor)
        {
            backColor = setColor;
        }
        // 文字色
        public void setForeColor()
        {
            foreColor = setColor(foreColor);
        }
        public void setForeColor(Color setColor)
        {
            foreColor = setColor;
        }
        // 粳
        public void setUruchiColor()
        {
            uruchiColor = setColor(uruchiColor);
        }
        public void setUruchiColor(Color setColor)
        {
            uruchiColor = setColor;
        }
        // 糯
        public void setMochiColor()
        {
            mochiColor = setColor(mochiColor);
        }
        public void setMochiColor(Color setColor)
        {
            mochiColor = setColor;
        }
        // 水稲
        public void setSuitoColor()
        {
            suitoColor = setColor(suitoColor);
        }
        public void setSuitoColor(Color setColor)
        {
            suitoColor = setColor;
        }
        // 陸稲
        public void setRikutoColor()
        {
            rikutoColor = setColor(rikutoColor);
        }
        public void setRikutoColor(Color setColor)
        {
            rikutoColor = setColor;
        }
        // ユーザー指定
        public void setFlashColor(int index)
        {
            // index must be 0 to 4, because each slot array has five elements.
            flashColor[index] = setColor(flashColor[index]);
        }
        public void setFlashColor(int index, Color setColor)
        {
            flashColor[index] = setColor;
        }
        // 色設定
        Color setColor(Color setColor)
        {
            // Opens a colour dialog preset to the current colour. Any result other than OK keeps
            // the current colour. Every parameterless colour setter goes through here.
            ColorDialog cDialog = new ColorDialog();
            cDialog.Color = setColor;

            if (cDialog.ShowDialog() != DialogResult.OK)
            {
                return setColor;
            }
            return cDialog.Color;
        }
        // 背景色設定返し
        public Color getBackColor()
        {
            return backColor;
        }
        // 文字色設定返し
        public Color getForeColor()
        {
            return foreColor;
        }
        // 粳設定返し
        public Color getUruchiColor()
        {
            return uruchiColor;
        }
        // 糯設定返し
        public Color getMochiColor()
        {
            return mochiColor;
        }
        // 水稲設定返し
        public Color getSuitoColor()
        {
            return suitoColor;
        }
        // 陸稲設定返し
        public Color getRikutoColor()
        {
            return rikutoColor;
        }
        // ユーザー指定
        public Color getflashColor(int index)
        {
            return flashColor[index];
        }

        // 粳色判定
        public void setUruchiFlag(bool flg)
        {
            uruchiFlag = flg;
        }
        public bool getUruchiFlag()
        {
            return uruchiFlag;
        }

        // 糯色判定
        public void setMochiFlag(bool flg)
        {
            mochiFlag = flg;
        }
        public bool getMochiFla()
        {
            return mochiFlag;
        }

        // 水稲色判定
        public void setSuitoFlag(bool flg)
        {
            suitoFlag = flg;
        }
        public bool getSuitoFlag()
        {
            return suitoFlag;
        }

        // 陸稲色判定
        public void setRikutoFlag(bool flg)
        {
            rikutoFlag = flg;
        }
        public bool getRikutoFlag()
        {
            return rikutoFlag;
        }
        // ユーザー指定判定
        public void setFlashFlag(int index, bool flg)
        {
            flashFlag[index] = flg;
        }
        public bool getFlashFlag(int index)
        {
            return flashFlag[index];
        }
        public void setFlashIneCode(int index, string fineCode)
        {
            flashIneCode[index] = fineCode;
        }
        public string getFlashIneCode(int index)
        {
            return flashIneCode[index];
        }

        //--------------------------------------------------------------------------
        // 設定をレジストリに格納
        //--------------------------------------------------------------------------
        public void setColorRegistry()
        {
            // Colours are stored as ARGB integers and flags as the text of bool.ToString, which
            // getColorRegistry compares without case. Each line reopens the key.
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("backColor", backColor.ToArgb());
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("foreColor", foreColor.ToArgb());
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("uruchiColor", uruchiColor.ToArgb());
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("mochiColor", mochiColor.ToArgb());
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("suitoColor", suitoColor.ToArgb());
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("rikutoColor", rikutoColor.ToArgb());

            Registry.CurrentUser.CreateSubKey(regKey).SetValue("uruchiFlag", uruchiFlag.ToString());
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("mochiFlag", mochiFlag.ToString());
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("suitoFlag", suitoFlag.ToString());
            Registry.CurrentUser.CreateSubKey(regKey).SetValue("rikutoFlag", rikutoFlag.ToString());
            for (int i = 0; i < 5; i++)
            {
                Registry.CurrentUser.CreateSubKey(regKey).SetValue("flashColor" + (i), flashColor[i].ToArgb());
                Registry.CurrentUser.CreateSubKey(regKey).SetValue("flashFlag" + (i), flashFlag[i].ToString());
                Registry.CurrentUser.CreateSubKey(regKey).SetValue("flashIneCode" + (i), flashIneCode[i]);
            }
        }
        //--------------------------------------------------------------------------
        // レジストリから設定を取り出してセット
        //--------------------------------------------------------------------------
        public void getColorRegistry()
        {
            try
            {
                // Any missing or unreadable value throws, and the catch below stops the load at
                // that point. Values read before the failure are kept, and the rest keep their
                // previous settings.
                backColor = Color.FromArgb(Convert.ToInt32(Registry.CurrentUser.CreateSubKey(regKey).GetValue("backColor").ToString()));
                foreColor = Color.FromArgb(Convert.ToInt32(Registry.CurrentUser.CreateSubKey(regKey).GetValue("foreColor").ToString()));
                uruchiColor = Color.FromArgb(Convert.ToInt32(Registry.CurrentUser.CreateSubKey(regKey).GetValue("uruchiColor").ToString()));
                mochiColor = Color.FromArgb(Convert.ToInt32(Registry.CurrentUser.CreateSubKey(regKey).GetValue("mochiColor").ToString()));
                suitoColor = Color.FromArgb(Convert.ToInt32(Registry.CurrentUser.CreateSubKey(regKey).GetValue("suitoColor").ToString()));
                rikutoColor = Color.FromArgb(Convert.ToInt32(Registry.CurrentUser.CreateSubKey(regKey).GetValue("rikutoColor").ToString()));

                string st = Registry.CurrentUser.CreateSubKey(regKey).GetValue("uruchiFlag").ToString();
                if (st.ToLower().Equals("true"))
                {
                    uruchiFlag = true;
                }
                else
                {
                    uruchiFlag = false;
                }

                st = Registry.CurrentUser.CreateSubKey(regKey).GetValue("mochiFlag").ToString();
                if (st.ToLower().Equals("true"))
                {
                    mochiFlag = true;
                }
                else
                {
                    mochiFlag = false;
                }

                st = Registry.CurrentUser.CreateSubKey(regKey).GetValue("suitoFlag").ToString();
                if (st.ToLower().Equals("true"))
                {
                    suitoFlag = true;
                }
                else
                {
                    suitoFlag = false;
                }

                st = Registry.CurrentUser.CreateSubKey(regKey).GetValue("rikutoFlag").ToString();
                if (st.ToLower().Equals("true"))
                {
                    rikutoFlag = true;
                }
                else
                {
                    rikutoFlag = false;
                }

                for (int i = 0; i < 5; i++)
                {
                    flashColor[i] = Color.FromArgb(Convert.ToInt32(Registry.CurrentUser.CreateSubKey(regKey).GetValue("flashColor" + (i)).ToString()));

                    st = Registry.CurrentUser.CreateSubKey(regKey).GetValue("flashFlag" + (i)).ToString();
                    if (st.ToLower().Equals("true"))
                    {
                        flashFlag[i] = true;
                    }
                    else
                    {
                        flashFlag[i] = false;
                    }

                    flashIneCode[i] = Registry.CurrentUser.CreateSubKey(regKey).GetValue("flashIneCode" + (i)).ToString();
                }
            }
            catch { }
        }
    }
}

/*
 * Loads the cross records for one variety code into an array of colKouhai and exposes them by
 * position or by kouhaiNo. The constructor first counts non-deleted kouhai rows to size the array,
 * then getKouhai fills it from queries joining the parent's master, nourin and kouhaiHosoku rows,
 * all sharing the one parameter built in the constructor. With one or two rows everything is read
 * in kouhaiCode order; otherwise only rows coded '00' (newest kouhaiNo first) and then '11'
 * (ascending) are read, and a '//' generation on any of them sets the ABCD flag.
 */
using System;

using System.Data.SqlClient;
using System.Data;
using System.Data.Odbc;

namespace winIneDB
{
    // コンストラクタとプロパティの作成
    public class tableKouhai
    {
        /// <summary>
        /// Each query here is read through its DR3 reader straight after Select3 succeeds.
        /// </summary>
        private PgConnect   oraCn;
        private String      SQL;
        private String      l_ineCode;
        /// <summary>
        /// Set from the count query, not from the rows actually loaded, so it can exceed the number
        /// of filled slots.
        /// </summary>
        private int         l_Length;                           // 系統数
        /// <summary>
        /// Only set through the kaisou property; nothing in this class computes it.
        /// </summary>
        private int         l_kaisou;
        /// <summary>
        /// Sized to l_Length; stays null when the count is 0, and slots with no matching loaded row
        /// stay null.
        /// </summary>
        private colKouhai[] cKouhai;                            // 系統
        /// <summary>
        /// Defaults to true; only the Visible property changes it.
        /// </summary>
        private Boolean     l_visible;
        /// <summary>
        /// Set only in the root branch of getKouhai when a loaded row's sedai is exactly "//"; read
        /// through ABCD.
        /// </summary>
        private Boolean     l_ACBD;
        /// <summary>
        /// Built once from the constructor's ineCode and reused by the count query and every data
        /// query, each of which takes a single ? placeholder.
        /// </summary>
        private PgParameter pgParameter;

        /// <summary>
        /// Order matters: the parameter must exist before getLenght runs, and the array must be
        /// allocated before getKouhai writes into it. A count of 0 returns early, so the array
        /// stays null and no data query runs.
        /// </summary>
        public tableKouhai(PgConnect oraCn, String ineCode)
        {
            this.oraCn      = oraCn;
            this.l_ineCode  = ineCode;
            this.l_visible  = true;
            this.l_ACBD     = false;

            pgParameter = new PgParameter("ineCode", OdbcType.VarChar, ineCode, ParameterDirection.Input);

            this.l_Length = getLenght(ineCode);   // 系統数
            if (this.l_Length == 0)
            {
                return;
            }

            cKouhai = new colKouhai[this.l_Length];

            getKouhai(ineCode);
        }

        #region "メソッド"

        // 該当データ数
        private int getLenght(String ineCode)
        {
            // Returns 0 when the query fails or yields no row; otherwise the count of non-deleted
            // kouhai rows for the code, whether or not their parent exists in ineMaster.
            int iLength = 0;

            // 交配表との兼ね合いでDell_Flag＝falseを追加
            SQL  = "SELECT COUNT(*) kCount";
            SQL += "  FROM kouhai";
            SQL += " WHERE ineCode = ?";
            SQL += "   AND del_flag = false";
            if (oraCn.Select3(SQL, pgParameter))
            {
                if (oraCn.DR3.Read())
                {
                    iLength = Convert.ToInt32(oraCn.DR3["kCount"].ToString());
                }
            }

            return iLength;
        }

        // SQLを発行して情報を取得、プロパティにセットする
        private void getKouhai(String ineCode)
        {

            // Write position shared across the '00' and '11' loops in the root branch, so '11'
            // rows are appended after the '00' rows.
            int iCount;

            // One or two rows are loaded together in kouhaiCode order; for any other count only
            // the '00' and '11' rows are loaded, in two passes.
            if (1 == l_Length || 2 == l_Length)
            {
                SQL  = "SELECT k.kouhaiNo,   k.ineOyaNo, k.kouhaiCode,";
                // COALESCE makes a null kaisu read as 0, which keeps Convert.ToInt32 below from
                // receiving an empty string.
                SQL += "       COALESCE(k.hyoujiCode, 'H4') AS hyoujiCode, k.sedai, COALESCE(k.kaisu, 0) AS kaisu, k.bikou, k.bikouFlg,";
                SQL += "       k.hyoujiCode, i.kouhaiCode   i_kouhaiCode, i.keitouCode, i.chihouCode,";
                SQL += "       i.hinsyumei,  i.suirikuCode, i.uruchiCode, i.bikou hinsyuBikou,";
                SQL += "       n.nourinMei,  h.popup";
                // The inner join drops rows whose parent has no live ineMaster entry, while the
                // left joins leave nourinMei and popup empty when no row matches.
                SQL += "  FROM kouhai k INNER JOIN ineMaster i";
                SQL += "    ON k.ineOyaNo = i.ineCode AND i.del_flag = false";
                SQL += "  LEFT JOIN nourin n";
                SQL += "    ON k.ineOyaNo  = n.ineCode AND n.del_flag = false";
                SQL += "  LEFT JOIN kouhaiHosoku h";
                SQL += "    ON k.ineOyaNo  = h.ineCode AND h.del_flag = false";
                SQL += " WHERE k.ineCode   = ?";
                SQL += "   AND k.del_flag = false";
                SQL += " ORDER BY k.kouhaiCode";
                // On failure the array keeps the nulls it was created with.
                if (!oraCn.Select3(SQL, pgParameter))
                {
                    return;
                }

                iCount = 0;

                while (oraCn.DR3.Read())
                {
                    cKouhai[iCount]         = new colKouhai();
                    cKouhai[iCount].kouhaiNo =  Convert.ToInt32(oraCn.DR3["kouhaiNo"].ToString());
                    cKouhai[iCount].ineOyaNo = oraCn.DR3["ineOyaNo"].ToString();        

                    //表示名の選択
                    if (oraCn.DR3["hyoujiCode"].ToString().Equals("H1"))
                    {
                        // H1 shows the parent's own kouhaiCode from ineMaster as the main name;
                        // the variety name, or chihouCode when that is empty, becomes the
                        // sub-name.
                        cKouhai[iCount].meisyo    = oraCn.DR3["i_kouhaiCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H2"))
                    {
                        // H2 uses keitouCode as the main name, with the same sub-name fallback as
                        // H1.
                        cKouhai[iCount].meisyo    = oraCn.DR3["keitouCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H3"))
                    {
                        // H3 puts chihouCode first and takes hinsyumei as the sub-name with no
                        // fallback, so the sub-name may be empty.
                        cKouhai[iCount].meisyo    = oraCn.DR3["chihouCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H4") || oraCn.DR3["hyoujiCode"].ToString().Equals(""))
                    {
                        // H4 and an empty code show the variety name first and chihouCode second.
                        cKouhai[iCount].meisyo    = oraCn.DR3["hinsyumei"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString();
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H5") || oraCn.DR3["hyoujiCode"].ToString().Equals(""))
                    {
                        // H5 shows the nourin name, empty when the left join found no nourin row,
                        // with the H1 sub-name fallback.
                        cKouhai[iCount].meisyo    = oraCn.DR3["nourinMei"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }

                    // Drops a sub-name that only repeats the main name; for example hinsyumei "A"
                    // and chihouCode "A" under H4 leave meisyo "A" and subMeisyo "".
                    if (cKouhai[iCount].meisyo.Equals(cKouhai[iCount].subMeisyo)) { cKouhai[iCount].subMeisyo = ""; }

                    cKouhai[iCount].kouhaiCode  = oraCn.DR3["kouhaiCode"].ToString();
                    // The query has already turned a null kaisu into 0 before this conversion.
                    cKouhai[iCount].kaisu       = Convert.ToInt32(oraCn.DR3["kaisu"].ToString());
                    cKouhai[iCount].sedai       = oraCn.DR3["sedai"].ToString();
                    cKouhai[iCount].bikou       = oraCn.DR3["bikou"].ToString();

                    // Only the exact text "1" counts as set; any other value, including the empty
                    // text from a null column, gives false.
                    if (oraCn.DR3["bikouFlg"].ToString().Equals("1"))
                    { 
                        cKouhai[iCount].bikouFlg = true;
                    }
                    else
                    {
                        cKouhai[iCount].bikouFlg = false;
                    }

                    cKouhai[iCount].suirikuCode = (oraCn.DR3["suirikuCode"].ToString());
                    cKouhai[iCount].uruchiCode  = (oraCn.DR3["uruchiCode"].ToString());
                    // The query reads no columns for these two, so they are set to empty strings
                    // rather than left null.
                    cKouhai[iCount].idenshi     = "";
                    cKouhai[iCount].youto       = "";
                    cKouhai[iCount].hinsyuBikou = oraCn.DR3["hinsyuBikou"].ToString();
                    // Stored raw; colKouhai turns ~n into newlines when popup is read.
                    cKouhai[iCount].popup       = oraCn.DR3["popup"].ToString();

                    iCount++;
                }
            }
            else
            {
                // 根の部分
                SQL  = "SELECT k.kouhaiNo,   k.ineOyaNo, k.kouhaiCode,";
                SQL += "       COALESCE(k.hyoujiCode, 'H4') AS hyoujiCode, k.sedai, COALESCE(k.kaisu, 0) AS kaisu, k.bikou, k.bikouFlg,";
                SQL += "       k.hyoujiCode, i.kouhaiCode i_kouhaiCode, i.keitouCode, i.chihouCode,";
                SQL += "       i.hinsyumei,  i.suirikuCode, i.uruchiCode, i.bikou hinsyuBikou,";
                SQL += "       n.nourinMei,  h.popup";
                SQL += "  FROM kouhai k INNER JOIN ineMaster i";
                SQL += "    ON k.ineOyaNo   = i.ineCode AND i.del_flag = false";
                SQL += "  LEFT JOIN nourin n";
                SQL += "    ON k.ineOyaNo = n.ineCode AND n.del_flag = false";
                SQL += "  LEFT JOIN kouhaiHosoku h ";
                SQL += "    ON k.ineOyaNo = h.ineCode AND h.del_flag = false";
                SQL += " WHERE k.ineCode = ?";
                // The first pass takes only '00' rows, newest kouhaiNo first; other kouhaiCode
                // values are counted in l_Length but not loaded here, leaving their slots null.
                SQL += "   AND k.kouhaiCode = '00'";
                SQL += "   AND k.del_flag = false";
                SQL += " ORDER BY k.kouhaiNo DESC";
                if (!oraCn.Select3(SQL, pgParameter))
                {
                    return;
                }

                // Starts the shared write position at 0; the '11' pass continues from wherever
                // this pass stopped.
                iCount = 0;

                while (oraCn.DR3.Read())
                {
                    cKouhai[iCount]         = new colKouhai();
                    cKouhai[iCount].kouhaiNo =  Convert.ToInt32(oraCn.DR3["kouhaiNo"].ToString());
                    cKouhai[iCount].ineOyaNo = oraCn.DR3["ineOyaNo"].ToString();        

                    //表示名の選択
                    if (oraCn.DR3["hyoujiCode"].ToString().Equals("H1"))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["i_kouhaiCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H2"))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["keitouCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H3"))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["chihouCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H4") || oraCn.DR3["hyoujiCode"].ToString().Equals(""))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["hinsyumei"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString();
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H5") || oraCn.DR3["hyoujiCode"].ToString().Equals(""))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["nourinMei"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }

                    if (cKouhai[iCount].meisyo.Equals(cKouhai[iCount].subMeisyo)) { cKouhai[iCount].subMeisyo = ""; }

                    cKouhai[iCount].kouhaiCode  = oraCn.DR3["kouhaiCode"].ToString();
                    cKouhai[iCount].kaisu       = Convert.ToInt32(oraCn.DR3["kaisu"].ToString());
                    cKouhai[iCount].sedai       = oraCn.DR3["sedai"].ToString();
                    cKouhai[iCount].bikou       = oraCn.DR3["bikou"].ToString();

                    if (oraCn.DR3["bikouFlg"].ToString().Equals("1"))
                    { 
                        cKouhai[iCount].bikouFlg = true;
                    }
                    else
                    {
                        cKouhai[iCount].bikouFlg = false;
                    }

                    cKouhai[iCount].suirikuCode = (oraCn.DR3["suirikuCode"].ToString());
                    cKouhai[iCount].uruchiCode  = (oraCn.DR3["uruchiCode"].ToString());
                    cKouhai[iCount].idenshi     = "";
                    cKouhai[iCount].youto       = "";
                    cKouhai[iCount].hinsyuBikou = oraCn.DR3["hinsyuBikou"].ToString();
                    cKouhai[iCount].popup       = oraCn.DR3["popup"].ToString();
                    // Any loaded root row with sedai exactly "//" sets the table-wide flag, and
                    // nothing here clears it back to false.
                    if (cKouhai[iCount].sedai.Equals("//")) { l_ACBD = true; }
                    iCount++;
                }

                SQL  = "SELECT k.kouhaiNo,   k.ineOyaNo, k.kouhaiCode,";
                SQL += "       COALESCE(k.hyoujiCode, 'H4') AS hyoujiCode, k.sedai, COALESCE(k.kaisu, 0) AS kaisu, k.bikou, k.bikouFlg,";
                SQL += "       k.hyoujiCode, i.kouhaiCode i_kouhaiCode, i.keitouCode, i.chihouCode,";
                SQL += "       i.hinsyumei,  i.suirikuCode, i.uruchiCode, i.bikou hinsyuBikou,";
                SQL += "       n.nourinMei,  h.popup";
                SQL += "  FROM kouhai k INNER JOIN ineMaster i";
                SQL += "    ON k.ineOyaNo = i.ineCode AND i.del_flag = false";
                SQL += "  LEFT JOIN nourin n";
                SQL += "    ON k.ineOyaNo = n.ineCode AND n.del_flag = false";
                SQL += "  LEFT JOIN kouhaiHosoku h";
                SQL += "    ON k.ineOyaNo = h.ineCode AND h.del_flag = false";
                SQL += " WHERE k.ineCode = ?";
                SQL += "   AND k.kouhaiCode = '11'";
                SQL += "   AND k.del_flag = false";
                // The second pass reads '11' rows in ascending kouhaiNo after the '00' rows, so
                // '00' rows numbered 3 and 1 followed by '11' rows 2 and 4 fill the array as 3, 1,
                // 2, 4.
                SQL += " ORDER BY k.kouhaiNo ";
                if (!oraCn.Select3(SQL, pgParameter))
                {
                    // If this query fails, the '00' rows already loaded stay in the array.
                    return;
                }

                while (oraCn.DR3.Read())
                {
                    cKouhai[iCount]         = new colKouhai();
                    cKouhai[iCount].kouhaiNo =  Convert.ToInt32(oraCn.DR3["kouhaiNo"].ToString());
                    cKouhai[iCount].ineOyaNo = oraCn.DR3["ineOyaNo"].ToString();        

                    //表示名の選択
                    if (oraCn.DR3["hyoujiCode"].ToString().Equals("H1"))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["i_kouhaiCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H2"))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["keitouCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H3"))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["chihouCode"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H4") || oraCn.DR3["hyoujiCode"].ToString().Equals(""))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["hinsyumei"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString();
                    }
                    else if (oraCn.DR3["hyoujiCode"].ToString().Equals("H5") || oraCn.DR3["hyoujiCode"].ToString().Equals(""))
                    {
                        cKouhai[iCount].meisyo    = oraCn.DR3["nourinMei"].ToString();
                        cKouhai[iCount].subMeisyo = oraCn.DR3["hinsyumei"].ToString();
                        if (cKouhai[iCount].subMeisyo.Equals("")) { cKouhai[iCount].subMeisyo = oraCn.DR3["chihouCode"].ToString(); }
                    }

                    if (cKouhai[iCount].meisyo.Equals(cKouhai[iCount].subMeisyo)) { cKouhai[iCount].subMeisyo = ""; }

                    cKouhai[iCount].kouhaiCode  = oraCn.DR3["kouhaiCode"].ToString();
                    cKouhai[iCount].kaisu       = Convert.ToInt32(oraCn.DR3["kaisu"].ToString());
                    cKouhai[iCount].sedai       = oraCn.DR3["sedai"].ToString();
                    cKouhai[iCount].bikou       = oraCn.DR3["bikou"].ToString();

                    if (oraCn.DR3["bikouFlg"].ToString().Equals("1"))
                    { 
                        cKouhai[iCount].bikouFlg = true;
                    }
                    else
                    {
                        cKouhai[iCount].bikouFlg = false;
                    }

                    cKouhai[iCount].suirikuCode = (oraCn.DR3["suirikuCode"].ToString());
                    cKouhai[iCount].uruchiCode  = (oraCn.DR3["uruchiCode"].ToString());
                    cKouhai[iCount].idenshi     = "";
                    cKouhai[iCount].youto       = "";
                    cKouhai[iCount].hinsyuBikou = oraCn.DR3["hinsyuBikou"].ToString();
                    cKouhai[iCount].popup       = oraCn.DR3["popup"].ToString();
                    // The flag check repeats here so that '11' rows can also set it.
                    if (cKouhai[iCount].sedai.Equals("//")) { l_ACBD = true; }
                    iCount++;
                }
            }
        }

        #endregion

        #region "プロパティ"

        /// <summary>
        /// Indexes the array by load position, so it raises the usual array exception outside 0 to
        /// Length-1 and can return null for an unfilled slot.
        /// </summary>
        public colKouhai this[int index]
        {
            get
            {
                return cKouhai[index];
            }
        }

        /// <summary>
        /// Looks a record up by its kouhaiNo, given as text and converted with Convert.ToInt32, and
        /// returns a new empty colKouhai rather than null when nothing matches.
        /// </summary>
        public colKouhai this[String kouhaiNo]
        {
            get
            {
                int sarchNo;

                sarchNo = Convert.ToInt32(kouhaiNo);

                // A number above the array length is answered with an empty record without
                // scanning; with three slots, kouhaiNo "5" takes this path.
                if (sarchNo > cKouhai.Length)
                {
                    return new colKouhai();
                }

                // Linear scan in load order; the first slot with a matching kouhaiNo wins.
                for (int i = 0; i < cKouhai.Length; i++)
                {
                    // Skips a null slot left when fewer rows were loaded than counted.
                    if (cKouhai[i] != null && cKouhai[i].kouhaiNo == sarchNo)
                    {
                        return cKouhai[i];
                    }
                }

                return new colKouhai();
            }
        }

        public Boolean Visible
        {
            get
            {
                return l_visible;
            }
            set
            {
                l_visible = value;
            }
        }

        /// <summary>
        /// Returns the code given to the constructor, even when no rows were found.
        /// </summary>
        public String ineCode
        {
            get
            {
                return l_ineCode;
            }
        }

        /// <summary>
        /// Holds the counted row total from the constructor; the setter changes only this number
        /// and does not resize or reload the array.
        /// </summary>
        public int Length
        {
            get
            {
                return l_Length;
            }
            set
            {
                l_Length = value;
            }
        }

        public int kaisou
        {
            get
            {
                return l_kaisou;
            }
            set
            {
                l_kaisou = value;
            }
        }

        /// <summary>
        /// Exposes l_ACBD under a differently ordered name; it is false unless the root-branch load
        /// met a "//" generation.
        /// </summary>
        public Boolean ABCD
        {
            get
            {
                return l_ACBD;
            }
        }


        #endregion
    }
}

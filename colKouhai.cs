/*
 * Holds the values of one cross-table row for a rice variety: its numbering, parent code, display
 * name pair, generation and count, remarks, location codes and popup text. tableKouhai creates one
 * per query row and fills it through the setters, choosing meisyo and subMeisyo from the row's
 * display code. Every property reads and writes its own private field unchanged except popup,
 * whose getter rewrites the stored text on each read.
 */
using System;


namespace winIneDB
{
    /// <summary>
    /// No setter validates or trims its value, and string fields stay null until they are assigned.
    /// </summary>
    public class colKouhai
    {
        private int    l_kouhaiNo;
        private String l_ineOyaNo;
        private String l_meisyo;
        private String l_subMeisyo;
        private String l_kouhaiCode;
        private int    l_kaisu;
        private String l_sedai;
        private String l_bikou;
        /// <summary>
        /// Backs bikouFlg; tableKouhai sets it true only when the stored flag text is exactly "1".
        /// </summary>
        private Boolean l_bikouFlg;
        /// <summary>
        /// Backs the YPosition property rather than a same-named one.
        /// </summary>
        private float l_y;
        private String l_ikuseichi;    // 最近の育成地
        private String l_suirikuCode;  // 最近の育成場所
        private String l_uruchiCode;    // 最近の生育上の地方番号
        private String l_idenshi;
        private String l_youto;
        private String l_hinsyuBikou;
        private String l_popup;

        /// <summary>
        /// Only l_y is initialised here; every string field stays null, and the numbers and flag
        /// keep their default zero or false until a setter runs.
        /// </summary>
        public colKouhai()
        {
            this.l_y = 0;
        }

        #region "プロパティ"

        public int kouhaiNo
        {
            get
            {
                return l_kouhaiNo;
            }
            set
            {
                l_kouhaiNo = value;
            }
        }

        public String ineOyaNo
        {
            get
            {
                return l_ineOyaNo;
            }
            set
            {
                l_ineOyaNo = value;
            }
        }

        public String meisyo
        {
            get
            {
                return l_meisyo;
            }
            set
            {
                l_meisyo = value;
            }
        }

         public String subMeisyo
        {
            get
            {
                return l_subMeisyo;
            }
            set
            {
                l_subMeisyo = value;
            }
        }

         public String kouhaiCode
        {
            get
            {
                return l_kouhaiCode;
            }
            set
            {
                l_kouhaiCode = value;
            }
        }

        /// <summary>
        /// tableKouhai's queries turn a null kaisu into 0 before the value reaches this property.
        /// </summary>
        public int kaisu
        {
            get
            {
                return l_kaisu;
            }
            set
            {
                l_kaisu = value;
            }
        }

        public String sedai
        {
            get
            {
                return l_sedai;
            }
            set
            {
                l_sedai = value;
            }
        }

        public String bikou
        {
            get
            {
                return l_bikou;
            }
            set
            {
                l_bikou = value;
            }
        }

        public Boolean bikouFlg
        {
            get
            {
                return l_bikouFlg;
            }
            set
            {
                l_bikouFlg = value;
            }
        }

        /// <summary>
        /// Exposes l_y under a different name; the value starts at 0 from the constructor.
        /// </summary>
        public float YPosition
        {
            get
            {
                return l_y;
            }
            set
            {
                l_y = value;
            }
        }


        public String ikuseichi
        {
            get
            {
                return l_ikuseichi;
            }
            set
            {
                l_ikuseichi = value;
            }
        }

        public String suirikuCode
        {
            get
            {
                return l_suirikuCode;
            }
            set
            {
                l_suirikuCode = value;
            }
        }

        public String uruchiCode
        {
            get
            {
                return l_uruchiCode;
            }
            set
            {
                l_uruchiCode = value;
            }
        }

        public String idenshi
        {
            get
            {
                return l_idenshi;
            }
            set
            {
                l_idenshi = value;
            }
        }

        public String youto
        {
            get
            {
                return l_youto;
            }
            set
            {
                l_youto = value;
            }
        }

        public String hinsyuBikou
        {
            get
            {
                return l_hinsyuBikou;
            }
            set
            {
                l_hinsyuBikou = value;
            }
        }

        /// <summary>
        /// The stored text can hold the two-character marker ~n in place of line breaks; for
        /// example "rice~nlate" comes back as "rice", a newline, then "late".
        /// </summary>
        public String popup
        {
            get
            {
                // The replacement runs on every read while the field keeps the marker, so reading
                // popup after setting it returns the converted text, not what was stored.
                return l_popup.Replace("~n","\n");
            }
            set
            {
                l_popup = value;
            }
        }

        #endregion
    }
}

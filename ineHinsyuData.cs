/*
 * Looks up rice-variety master data through a shared PgConnect, turning a lineage code, name or
 * site code into display strings, existence checks or counts. Every method follows the same path:
 * it wraps its input in a PgParameter, rebuilds the shared SQL field from scratch, runs it with
 * Select3 and then reads the connection's DR3 reader. SQL therefore only holds the text of the
 * most recent query.
 */
using System;
using System.Data.Odbc;     //ODBCパラメータ型用
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace winIneDB {
    /// <summary>品種データ類を扱うクラス</summary>
    public class ineHinsyuData {
        /// <summary>
        /// Supplied by the caller through the constructor; every query in this class runs on it and
        /// reads its results from its DR3 reader.
        /// </summary>
        protected PgConnect oraCn;
        private String SQL;

        public ineHinsyuData ( PgConnect oraCn ) {
            this.oraCn = oraCn;
        }//ineHinsyuData

        /// <summary>
        /// 括弧付交配型を返す
        /// </summary>
        /// <param name="ineCode">系統番号</param>
        public string getKouhai ( String ineCode ) {
            String getHinmei;

            PgParameter pARineCode;

            pARineCode    = new PgParameter ( "ineCode", OdbcType.VarChar, ineCode, System.Data.ParameterDirection.Input );

            // The pairing text is built by the database function getkouhai, so this method just
            // reads the first row's kumiawase column.
            SQL  = "SELECT getkouhai(?) AS kumiawase";

            oraCn.Select3 ( SQL, pARineCode );
            oraCn.DR3.Read ( );
            getHinmei          = oraCn.DR3[ "kumiawase" ].ToString ( );
            return ( getHinmei );

        }//getKouhai

        /// <summary>
        /// 品種名を返す(地方番号(品種名)の形式)
        /// </summary>
        /// <param name="ineCode">系統番号</param>
        public string getHinmei ( String ineCode ) {
            String getHinmei;

            PgParameter pARineCode;

            pARineCode    = new PgParameter ( "ineCode", OdbcType.VarChar, ineCode, System.Data.ParameterDirection.Input );

            SQL  = "SELECT ineCode, chihouCode, hinsyumei";
            SQL += "  FROM ineMaster";
            SQL += " WHERE ineCode = ?";
            SQL += "   AND del_flag = false";

            oraCn.Select3 ( SQL, pARineCode );
            // The column reads below run only when a live row exists for ineCode; otherwise an
            // empty string is returned.
            if ( !oraCn.DR3.Read ( ) ) {
                return ( "" );
            }

            // Worked cases: chihouCode "A1" with hinsyumei "X" gives "A1(X)"; an empty chihouCode
            // with "X" gives "X"; an empty hinsyumei leaves just "A1". A DBNull column turns into
            // "" through ToString, so nulls follow the same paths.
            getHinmei     = oraCn.DR3[ "chihouCode" ].ToString ( );
            if ( !oraCn.DR3[ "hinsyumei" ].ToString ( ).Equals ( "" ) ) {
                if ( getHinmei.Equals ( "" ) ) {
                    getHinmei = oraCn.DR3[ "hinsyumei" ].ToString ( );
                } else {
                    getHinmei = getHinmei + "(" + oraCn.DR3[ "hinsyumei" ] + ")";
                }
            }
            return ( getHinmei );

        }//getHinmei

        /// <summary>
        /// ineMasterテーブルのコードから指定列の値を取得
        /// </summary>
        /// <param name="ineCode">系統番号</param>
        /// <param name="columnName">取得する列名</param>
        public string getHinmei ( String ineCode, string columnName ) {
            String getHinmei;

            PgParameter pARineCode;

            // The column name is pasted into the SQL text rather than bound, so only a bare
            // identifier or alias.identifier (such as "hinsyumei" or "n.col") gets through;
            // anything else returns "" before any query is run.
            if ( columnName == null || !Regex.IsMatch ( columnName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?$" ) ) {
                return ( "" );
            }

            pARineCode    = new PgParameter ( "ineCode", OdbcType.VarChar, ineCode, System.Data.ParameterDirection.Input );

            SQL  = "SELECT " + columnName;
            // The LEFT JOIN keeps a live ineMaster row even when it has no live nourin row; nourin
            // columns then come back null and become "".
            SQL += "  FROM ineMaster i LEFT JOIN nourin n ";
            SQL += "    ON i.ineCode = n.ineCode AND n.del_flag = false";
            SQL += " WHERE i.ineCode = ?";
            SQL += "   AND i.del_flag = false";

            oraCn.Select3 ( SQL, pARineCode );
            if ( !oraCn.DR3.HasRows ) {
                return ( "" );
            }
            oraCn.DR3.Read ( );
            // Reads by position, so the result is the first column of the first row, whatever
            // columnName resolves to.
            getHinmei     = oraCn.DR3[ 0 ].ToString ( );

            return ( getHinmei );

        }//getHinmei

        /// <summary>
        /// 育成地(県名 調査地名)を返す
        /// </summary>
        /// <param name="ineCode">系統番号</param>
        public string getIkuseichi ( String ineCode, String cyousachi ) {
            String getIkuseichi;

            PgParameter pARineCode;
            PgParameter pARcyousachi;

            pARineCode    = new PgParameter ( "ineCode", OdbcType.VarChar, ineCode, System.Data.ParameterDirection.Input );
            pARcyousachi  = new PgParameter ( "cyousachi", OdbcType.VarChar, cyousachi, System.Data.ParameterDirection.Input );

            SQL  = "SELECT kenMei, cyousachiMei";
            SQL += "  FROM cyousachi";
            SQL += " WHERE ineCode = ?";
            SQL += "   AND cyousachi = ?";

            // The two values are passed in the same order as the ? markers, which ODBC binds by
            // position.
            oraCn.Select3 ( SQL, pARineCode, pARcyousachi );
            if ( !oraCn.DR3.HasRows ) {
                return ( "" );
            }
            oraCn.DR3.Read ( );
            // The prefecture and site names are joined by one space, so "K" and "C" become "K C";
            // an empty site name still leaves a trailing space.
            getIkuseichi  = oraCn.DR3[ "kenMei" ].ToString ( ) + " " + oraCn.DR3[ "cyousachiMei" ].ToString ( );

            return ( getIkuseichi );
        }//getIkuseichi


        /// <summary>都道府県名を取得する</summary>
        /// <param name="kenCode">都道府県コード</param>
        /// <returns>都道府県名,取得できなかったとき空の文字列</returns>
        public string getKenmei ( string kenCode ) {
            string kenmei;
            PgParameter pKenCode;

            pKenCode = new PgParameter ( "kenCode", OdbcType.VarChar, kenCode, System.Data.ParameterDirection.Input );
            SQL = "SELECT kenMei";
            SQL += "  FROM todoufuken";
            SQL += " WHERE kenCode = ?";
            SQL += "   AND del_flag = false";

            // Returns "" both when no live row has this code and when the row's kenMei is null.
            oraCn.Select3 ( SQL, pKenCode );
            if ( !oraCn.DR3.HasRows ) {
                return "";
            }
            oraCn.DR3.Read ( );
            kenmei = oraCn.DR3[ "kenMei" ].ToString ( );
            return kenmei;
        }//getKenmei

        /// <summary>試験地コードの存在を確認する</summary>
        /// <param name="cyousachi">試験地コード</param>
        /// <returns>true:存在 false:存在しない</returns>
        public bool isCyousachi ( string cyousachi ) {
            int goukei;
            PgParameter pCyousachi;

            pCyousachi = new PgParameter ( "cyousachi", OdbcType.VarChar, cyousachi, System.Data.ParameterDirection.Input );

            // count(*) always produces one row, so the result depends on goukei; the false branch
            // after Read only covers a reader that returns no row.
            SQL = "SELECT count(*) AS goukei";
            SQL += "  FROM shikenchi ";
            SQL += " WHERE shikenchi = ?";
            SQL += "   AND del_flag = false";

            oraCn.Select3 ( SQL, pCyousachi );
            if ( oraCn.DR3.Read ( ) ) {
                goukei = oraCn.DR3.GetInt32 ( 0 );
                if ( goukei > 0 ) return true;
                return false;
            }
            return false;
        }//isCyousachi

        /// <summary>熟期コードの存在を確認する</summary>
        /// <param name="jyukukiCode">熟期コード</param>
        /// <returns>true:存在 false:存在しない</returns>
        public bool isJyukukiCode ( string jyukukiCode ) {
            int goukei;
            PgParameter pCyousachi;

            // The parameter is named "cyousachi", but it fills the single ? marker by position, so
            // it is still compared with jyukukiCode.
            pCyousachi = new PgParameter ( "cyousachi", OdbcType.VarChar, jyukukiCode, System.Data.ParameterDirection.Input );

            SQL = "SELECT count(*) AS goukei";
            SQL += "  FROM jyukuki ";
            SQL += " WHERE jyukukiCode = ?";
            SQL += "   AND del_flag = false";

            oraCn.Select3 ( SQL, pCyousachi );
            if ( oraCn.DR3.Read ( ) ) {
                goukei = oraCn.DR3.GetInt32 ( 0 );
                if ( goukei > 0 ) return true;
                return false;
            }
            return false;
        }// isJyukukiCode

        /// <summary>品種名の存在を確認する</summary>
        /// <param name="hinsyumei">品種名</param>
        /// <returns>該当する件数(存在しないとき0)</returns>
        public int isHinsyu ( string hinsyumei ) {
            int goukei;
            PgParameter pARineCode, pARchihouCode, pARhinsyumei;

            // An empty name returns 0 without querying, so the OR below never runs on empty
            // strings.
            if ( hinsyumei.Equals ( "" ) ) return 0;
            // The same text is bound three times, once for each ? marker, so it matches a row
            // whose ineCode, chihouCode or hinsyumei equals it.
            pARineCode = new PgParameter ( "ineCode", OdbcType.VarChar, hinsyumei, System.Data.ParameterDirection.Input );
            pARchihouCode = new PgParameter ( "chihouCode", OdbcType.VarChar, hinsyumei, System.Data.ParameterDirection.Input );
            pARhinsyumei = new PgParameter ( "hinsyumei", OdbcType.VarChar, hinsyumei, System.Data.ParameterDirection.Input );

            SQL = "SELECT count(*) AS goukei";
            SQL += "  FROM ineMaster ";
            SQL += " WHERE (ineCode    = ?";
            SQL += "    OR  chihouCode = ?";
            SQL += "    OR  hinsyumei  = ?)";
            SQL += "   AND del_flag   = false";

            oraCn.Select3 ( SQL, pARineCode, pARchihouCode, pARhinsyumei );

            // The count is of rows, not of matching columns: a row whose chihouCode and hinsyumei
            // both equal the text counts once, while two different rows with that hinsyumei give
            // 2.
            if ( oraCn.DR3.Read ( ) ) {
                goukei = oraCn.DR3.GetInt32 ( 0 );
                return goukei;
            }
            return 0;
        }//isHinsyu

        /// <summary>系統番号取得</summary>
        /// <param name="hinsyumei">品種名</param>
        public string getIneCode ( string hinsyumei ) {
            string ineCode;
            PgParameter pARineCode, pARchihouCode, pARhinsyumei;

            // Uses the same three-column match as isHinsyu, so a result above 1 from isHinsyu
            // means several codes could answer here.
            if ( hinsyumei.Equals ( "" ) ) return "";
            pARineCode = new PgParameter ( "ineCode", OdbcType.VarChar, hinsyumei, System.Data.ParameterDirection.Input );
            pARchihouCode = new PgParameter ( "chihouCode", OdbcType.VarChar, hinsyumei, System.Data.ParameterDirection.Input );
            pARhinsyumei = new PgParameter ( "hinsyumei", OdbcType.VarChar, hinsyumei, System.Data.ParameterDirection.Input );

            SQL = "SELECT ineCode";
            SQL += "  FROM ineMaster";
            SQL += " WHERE (ineCode    = ?";
            SQL += "    OR  chihouCode = ?";
            SQL += "    OR  hinsyumei  = ?)";
            SQL += "   AND del_flag   = false";

            // The query has no ORDER BY, so when several rows match, which ineCode is read first
            // is up to the database.
            oraCn.Select3 ( SQL, pARineCode, pARchihouCode, pARhinsyumei );
            if ( oraCn.DR3.Read ( ) ) {
                ineCode = oraCn.DR3[ "ineCode" ].ToString ( );
                return ineCode;
            }
            return "";
        }//getIneCode
    }
}

/*
 * Holds the currently selected rice line (ineCode, chihouCode, hinsyumei, ikuseichi), the user's
 * identity and affiliation strings, and the web home address and ssh login used for IneWeb. It
 * also builds IneWeb addresses and an SQL query text from these values. ineRefresh clears only the
 * selection fields and leaves the user and login settings in place. OpenURL and shikenchi both
 * read ineCode, so it has to be set before they are used.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;

namespace winIneDB
{
    public class ineConfigData
    {
        private string l_ineCode;
        private string l_chihouCode;
        private string l_hinsyumei;
        private string l_ikuseichi;  // 育成地ビューで展開されている育成地名を格納しておく領域
        private string l_userid;
        private string l_shimei;
        private string l_syozoku1;
        private string l_syozoku2;
        private string l_kanriCode;

        // IneWebへのデータ入力用Web画面へのURLとssh login用
        //   ユーザー番号、パスワードを格納
        private string l_ine_web_home = "https://ricedb-host.example/~webuser";
        private string l_ssh_username = "webuser"; 
        private string l_ssh_passwd = "<SSH_PASSWORD>";

        /// <summary>
        /// Every string field except l_ikuseichi starts empty here, so ikuseichi returns null until
        /// it is assigned or ineRefresh runs. The web home and ssh values keep their field
        /// initializers.
        /// </summary>
        public ineConfigData()
        {
            l_ineCode = "";
            l_chihouCode = "";
            l_hinsyumei = "";
            l_userid = "";
            l_shimei = "";
            l_syozoku1 = "";
            l_syozoku2 = "";
            l_kanriCode = "";
        }

        /// <summary>
        /// Resets only the four selection fields, including ikuseichi. The user ID, name,
        /// affiliations, kanriCode and web settings are kept.
        /// </summary>
        public void ineRefresh()
        {
            l_ineCode = "";
            l_chihouCode = "";
            l_hinsyumei = "";
            l_ikuseichi = "";
        }

        // IneWebへのデータ入力用Web画面へのURLとssh login用
        //   ユーザー番号、パスワードを格納
        public string ine_web_home    // プロパティ 
        {
            get
            {
                return l_ine_web_home;
            }
            set
            {
                l_ine_web_home = value;
            }
        }

        public string ssh_username    // プロパティ 
        {
            get
            {
                return l_ssh_username;
            }
            set
            {
                l_ssh_username = value;
            }
        }

        public string ssh_passwd    // プロパティ 
        {
            get
            {
                return l_ssh_passwd;
            }
            set
            {
                l_ssh_passwd = value;
            }
        }


        // 系統コードのプロパティ 
        public string ineCode
        {
            get
            {
                return l_ineCode;
            }
            set
            {
                l_ineCode = value;
            }
        }

        public string chihouCode    // プロパティ 
        {
            get
            {
                return l_chihouCode;
            }
            set
            {
                l_chihouCode = value;
            }

        }

        // 品種名のプロパティ
        public string hinsyumei
        {
            get
            {
                return l_hinsyumei;
            }
            set
            {
                l_hinsyumei = value;
            }
        }

        // 育成地のプロパティ
        public string ikuseichi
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

        // ユーザーＩＤのプロパティ
        public string userid
        {
            get
            {
                return l_userid;
            }
            set
            {
                l_userid = value;
            }
        }

        // 氏名のプロパティ
        public string shimei
        {
            get
            {
                return l_shimei;
            }
            set
            {
                l_shimei = value;
            }
        }


        // 所属１のプロパティ
        public string syozoku1
        {
            get
            {
                return l_syozoku1;
            }
            set
            {
                l_syozoku1 = value;
            }
        }

        // 所属2のプロパティ
        public string syozoku2
        {
            get
            {
                return l_syozoku2;
            }
            set
            {
                l_syozoku2 = value;
            }
        }


        // 管理機関コードのプロパティ
        public string kanriCode
        {
            get
            {
                return l_kanriCode;
            }
            set
            {
                l_kanriCode = value;
            }
        }


        /// <summary>
        /// Turns a page name into a CGI address. Every ".html" is removed, not just a trailing one,
        /// and every "?" becomes "&amp;" so any query joins the action parameter. For example,
        /// "foo.html?x=1" gives home + "/cgi-bin/ine.cgi?action=foo&amp;x=1". A null html throws on
        /// the first Replace.
        /// </summary>
        public string ineWeb(string html)
        {
            html = html.Replace(".html", "");
            html = html.Replace("?", "&");
            string s = l_ine_web_home + "/cgi-bin/ine.cgi?action="
                                      + html;

            return s;
        }
        

        /// <summary>
        /// Appends tokusei and the current ineCode to the CGI address as they stand, with no
        /// escaping, and then hands the address to the operating system to open.
        /// </summary>
        public void OpenURL(string tokusei)
        {
            string s;

            s = l_ine_web_home
                + "/cgi-bin/ine.cgi?action="
                + tokusei + "&ineCode=" + ineCode;

            try
            {
                // Starting a bare address opens it with the system's default handler. A
                // Win32Exception here, raised when no handler is found, is caught and retried with
                // xdg-open.
                System.Diagnostics.Process.Start(s);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono 6.8 finds xdg-open for an address but then gives up, so the address goes to it directly.
                System.Diagnostics.Process.Start("xdg-open", s);
            }

        }

        public string shikenchi
        {
            get
            {
                // Returns only the query text and runs nothing. Each row has the cyousachi code
                // plus kenMei and cyousachiMei joined with a space by the || operator.
                string SQLselcyousachi = "SELECT cyousachi, kenMei || ' ' || cyousachiMei";
                SQLselcyousachi += "  FROM cyousachi";
                // Single quotes in ineCode are doubled so the value stays inside the SQL literal.
                // A null ineCode becomes an empty string, so the query then matches rows whose
                // ineCode is empty.
                SQLselcyousachi += " WHERE ineCode   = '" + (ineCode ?? "").Replace("'", "''") + "'";
                SQLselcyousachi += " ORDER BY cyousachi";
                return SQLselcyousachi;
            }
        }

    }
}

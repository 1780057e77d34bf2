/*
 * Shows one stored code for the current ineConfig.ineCode and hikakuCode in a combo box, and lets
 * the user save or clear it in table shirahakareHinsyu. On load, the set button is enabled only
 * when ineConfig.kanriCode is "0" or "1". setIchiran then fills the combo list and selects the
 * stored code. btInsert_Click deletes, updates or inserts the row, then closes the dialog. The
 * caller reads the resulting code through teikouHinsyu after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

//***********************************************
// 白葉枯病抵抗性品種群別画面
// (frmShirahagareHinsyu.cs)
//***********************************************
namespace winIneDB
{
    /// <summary>
	/// frmShirahagareHinsyu の概要の説明です。
	/// </summary>
	public class frmShirahagareHinsyu : usFrmBase
    {
        //***********************************************
        // 定 数 宣 言
        //***********************************************

        //***********************************************
        // 変 数 宣 言
        //***********************************************
        private string		hikakuCode;
        private string		teikou;
        private System.Windows.Forms.Button btInsert;
        private usComboBox cboKinKabu;
        private System.ComponentModel.IContainer components = null;

        //***********************************************
        //
        // 処 理 内 容 　：　コンストラクター
        // 　 　 　 　 　：　
        //
        // 　 戻 り 値 　：　
        //***********************************************
        public frmShirahagareHinsyu(PgConnect oraCn, ineConfigData ineConfig, string hikakuCode) : base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            // Together with ineConfig.ineCode, this value is the key used in every query in this
            // class.
            this.hikakuCode = hikakuCode;
            // Starts empty; setIchiran puts the stored group here, so a dialog closed without
            // saving reports the group as it stands.
            this.teikou     = "";
        }

		//***********************************************
		// 使用されているリソースに後処理を実行します。
		//***********************************************
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on the Dispose() path, not when the runtime finalizes
			// the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		//***********************************************
		// デザイナ サポートに必要なメソッドです。 
		// このメソッドの内容をコード エディタで変更しないでください。
		//
		//***********************************************
		private void InitializeComponent()
		{
			this.btInsert = new System.Windows.Forms.Button();
			this.cboKinKabu = new usComboBox();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point( 264, 36 );
			this.btClose.TabIndex = 20;
			this.btClose.Visible = true;
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point( 172, 36 );
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size( 84, 28 );
			this.btInsert.TabIndex = 19;
			this.btInsert.Text = "設 定(&A)";
			this.btInsert.Click += new System.EventHandler( this.btInsert_Click );
			// 
			// cboKinKabu
			// 
			this.cboKinKabu.LeaveCheck = true;
			this.cboKinKabu.Location = new System.Drawing.Point( 4, 8 );
			this.cboKinKabu.Name = "cboKinKabu";
			this.cboKinKabu.Size = new System.Drawing.Size( 344, 24 );
			this.cboKinKabu.SQL = null;
			this.cboKinKabu.TabIndex = 22;
			// 
			// frmShirahagareHinsyu
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 7, 13 );
			this.ClientSize = new System.Drawing.Size( 354, 68 );
			this.Controls.AddRange( new System.Windows.Forms.Control[] {
																		   this.cboKinKabu,
																		   this.btClose,
																		   this.btInsert} );
			this.Name = "frmShirahagareHinsyu";
			this.Text = "白葉枯病抵抗性品種群別";
			this.Load += new System.EventHandler( this.frmShirahagareHinsyu_Load );
			this.ResumeLayout( false );

		}
		#endregion

        //***********************************************
        public string teikouHinsyu
        {
            // After the dialog closes, this holds the code that was saved, "" after a delete, or
            // the code read on open if nothing was saved.
            get { return teikou; }
        }
        //***********************************************
        // 処理名　：　SQL文字列用にシングルクォートをエスケープ
        //***********************************************
        private static string escape(string value)
        {
            // Each single quote is doubled so the value stays inside its '...' SQL literal, for
            // example O'x becomes O''x. A null value is returned as null and concatenates as an
            // empty literal.
            return value == null ? null : value.Replace( "'", "''" );
        }
        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>
        /// </returns>
        private void frmShirahagareHinsyu_Load(object sender, System.EventArgs e)
        {
            // A null kanriCode also reaches default, so the set button is disabled for it.
            switch( ineConfig.kanriCode )
            {
                case "0":   // 開発母本
                case "1":   // 一般保存系統
                    break;
                default:    // 原々種
                    btInsert.Enabled = false;
                    break;
            }

            setIchiran();
        }
        //***********************************************
        // 処理名　：　一覧をセット
        //
        // 　　　　：　引数　―　なし
        // 　　　　：　返り値―　なし
        //***********************************************
        public void setIchiran()
        {
            // The list is filled before setCode runs below, so the stored code can be found among
            // the items.
            cboKinKabu.setItemKbn( oraCn, ineKubun.shiraTeCode );

            SQL = "SELECT teikouHinsyu";
            SQL = SQL + "  FROM shirahakareHinsyu";
            SQL = SQL + " WHERE ineCode     = '" + escape( ineConfig.ineCode ) + "'";
            SQL = SQL + "   AND hikakuCode  = '" + escape( hikakuCode ) + "'";
            // A row flagged as deleted is ignored here, so it shows as having no setting.
            SQL = SQL + "   AND del_flag = false";
            // If the query fails, the combo keeps its list with nothing chosen, and teikou stays
            // "".
            if( oraCn.Select( SQL ) == false )
            {
                return;
            }
            // Only the first matching row is used.
            if( oraCn.DR.Read() == true )
            {
                cboKinKabu.setCode( oraCn.DR["teikouHinsyu"].ToString() );
                this.teikou = oraCn.DR["teikouHinsyu"].ToString();
            }
            else
            {
                cboKinKabu.setCode( "" );
            }
        }
        //***********************************************
        // 処理名　：　設定ボタン押下時
        //
        // 　　　　：　引数　―　なし
        // 　　　　：　返り値―　なし
        //***********************************************
        private void btInsert_Click(object sender, System.EventArgs e)
        {
            // An empty selection means clear the setting. The DELETE removes matching rows
            // whatever their del_flag is, and its result is not checked before the dialog closes.
            if( cboKinKabu.getCode().Equals( "" ) == true )
            {
                SQL = "DELETE";
                SQL = SQL + "  FROM shirahakareHinsyu";
                SQL = SQL + " WHERE ineCode     = '" + escape( ineConfig.ineCode ) + "'";
                SQL = SQL + "   AND hikakuCode  = '" + escape( hikakuCode ) + "'";
                sqlCount = oraCn.Execute(SQL);
                this.teikou = "";

                this.Close();
                return;
            }

            // This repeats the existence check from setIchiran, so a row flagged as deleted counts
            // as absent and the INSERT branch is chosen.
            SQL = "SELECT teikouHinsyu";
            SQL = SQL + "  FROM shirahakareHinsyu";
            SQL = SQL + " WHERE ineCode     = '" + escape( ineConfig.ineCode ) + "'";
            SQL = SQL + "   AND hikakuCode  = '" + escape( hikakuCode ) + "'";
            SQL = SQL + "   AND del_flag = false";
            if( oraCn.Select( SQL ) == false )
            {
                return;
            }
            if( oraCn.DR.Read() == true )
            {
                // The UPDATE has no del_flag condition, so it changes every row matching the key.
                SQL = "UPDATE shirahakareHinsyu SET";
                SQL = SQL + "       teikouHinsyu = '" + escape( cboKinKabu.getCode() ) + "'";
                SQL = SQL + " WHERE ineCode     = '" + escape( ineConfig.ineCode ) + "'";
                SQL = SQL + "   AND hikakuCode  = '" + escape( hikakuCode ) + "'";
            }
            else
            {
                SQL = "INSERT INTO shirahakareHinsyu";
                SQL = SQL + "            (ineCode, hikakuCode, teikouHinsyu)";
                SQL = SQL + "     VALUES ('" + escape( ineConfig.ineCode ) + "',";
                SQL = SQL + "             '" + escape( hikakuCode ) + "',";
                SQL = SQL + "             '" + escape( cboKinKabu.getCode() ) + "')";
            }
            sqlCount = oraCn.Execute(SQL);
            // A negative count is treated as a failure and keeps the dialog open. A count of zero
            // still counts as success.
            if (sqlCount < 0)
            {
                return;
            }

            // teikou changes only after a successful write, so a failed write leaves the caller
            // with the group read on open.
            this.teikou = cboKinKabu.getCode();

            // Closing only after a successful write lets the caller rely on teikouHinsyu once the
            // dialog returns.
            this.Close();
        }
    }
}

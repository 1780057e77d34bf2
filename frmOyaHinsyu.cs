/*
 * Dialog that lists the non-deleted varieties recorded with the given code as a parent and returns
 * the code of the one the user picks. The load handler fills the list box and, alongside it, a
 * comma-joined string of codes that is split into arrIneCode, so list position i maps to
 * arrIneCode[i]. Both the select button and a double-click go through selectList, which stores the
 * chosen code and closes the form; the caller then reads it through the ineCode property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

using System.Data.SqlClient;

namespace winIneDB
{
    public class frmOyaHinsyu : winIneDB.usFrmBase
    {
        private System.Windows.Forms.Button btSetHinsyu;
        private System.Windows.Forms.ListBox lisHinsyu;
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private String l_ineCode;
        private String returnIneCode;

        /// <summary>
        /// Parallel to the list box items: entry i is the ineCode of list item i.
        /// </summary>
        private String[] arrIneCode;
        
        /// <summary>
        /// oraCn and SQL are not declared here and come from the base form; returnIneCode starts
        /// empty, so ineCode reads "" if nothing is chosen.
        /// </summary>
        public frmOyaHinsyu(PgConnect oraCn, String ineCode)
        {
            InitializeComponent();
            this.oraCn     = oraCn;

            this.l_ineCode = ineCode;
            this.returnIneCode = "";
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }

            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// btClose belongs to the base form; only its position and visibility are set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btSetHinsyu = new System.Windows.Forms.Button();
            this.lisHinsyu = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(264, 168);
            this.btClose.Visible = true;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(12, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(300, 16);
            this.lblMessage.TabIndex = 29;
            this.lblMessage.Text = "XXXXを親にした品種";
            // 
            // btSetHinsyu
            // 
            this.btSetHinsyu.Location = new System.Drawing.Point(172, 168);
            this.btSetHinsyu.Name = "btSetHinsyu";
            this.btSetHinsyu.Size = new System.Drawing.Size(84, 28);
            this.btSetHinsyu.TabIndex = 31;
            this.btSetHinsyu.Text = "選　択";
            this.btSetHinsyu.Click += new System.EventHandler(this.btSetHinsyu_Click);
            // 
            // lisHinsyu
            // 
            this.lisHinsyu.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lisHinsyu.ItemHeight = 16;
            this.lisHinsyu.Location = new System.Drawing.Point(8, 28);
            this.lisHinsyu.Name = "lisHinsyu";
            this.lisHinsyu.Size = new System.Drawing.Size(340, 132);
            this.lisHinsyu.TabIndex = 32;
            this.lisHinsyu.DoubleClick += new System.EventHandler(this.lisHinsyu_DoubleClick);
            // 
            // frmOyaHinsyu
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(354, 200);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.btClose,
                                                                          this.lisHinsyu,
                                                                          this.btSetHinsyu,
                                                                          this.lblMessage});
            this.Name = "frmOyaHinsyu";
            this.Text = "親品種の選択";
            this.Load += new System.EventHandler(this.frmOyaHinsyu_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private void frmOyaHinsyu_Load(object sender, System.EventArgs e)
        {
            // Codes are collected as one comma-separated string; for rows "A1" and "B2" it becomes
            // "A1,B2" and splits back into two entries.
            String arr = "";
            ineHinsyuData hinsyu = new ineHinsyuData(this.oraCn);

            lblMessage.Text = hinsyu.getHinmei(l_ineCode) + "を親にした品種";

            SQL  = "SELECT DISTINCT i.ineCode, i.chihouCode, i.hinsyumei";
            SQL += "  FROM kouhai    k,";
            SQL += "       ineMaster i";
            SQL += " WHERE k.ineCode  = i.ineCode";
            SQL += "   AND k.ineOyaNo = ?";
            SQL += "   AND k.del_flag = false";
            SQL += "   AND i.del_flag = false";
            SQL += " ORDER BY i.ineCode";

            // A null parent code is bound as an empty string.
            PgParameter[] oyaParameter = new PgParameter[] { new PgParameter("ineOyaNo", OdbcType.VarChar, this.l_ineCode ?? "", ParameterDirection.Input) };

            // On query failure the list stays empty, so selectList returns at once.
            if (!oraCn.Select3(SQL, oyaParameter))
            {
                return;
            }

            while (oraCn.DR3.Read())
            {
                // Falls back to chihouCode when the variety has no name, so each row still adds
                // exactly one list item and keeps positions aligned with arrIneCode.
                if (oraCn.DR3["hinsyumei"].ToString().Equals(""))
                {
                    lisHinsyu.Items.Add(oraCn.DR3["chihouCode"].ToString());
                }
                else
                {
                    lisHinsyu.Items.Add(oraCn.DR3["hinsyumei"].ToString());
                }

                if (!arr.Equals("")) { arr += ","; }

                arr += oraCn.DR3["ineCode"].ToString();
            }

            arrIneCode = arr.Split(',');

            lisHinsyu.Focus();

            // Preselects the first entry so the button works without a click; with no rows the
            // index stays -1.
            if (lisHinsyu.Items.Count > 0)
            {
                lisHinsyu.SelectedIndex = 0;
            }
        }

        private void selectList()
        {
            // With nothing selected, returnIneCode is left unchanged and the form stays open.
            if (lisHinsyu.SelectedIndex < 0) { return; }

            returnIneCode = arrIneCode[lisHinsyu.SelectedIndex];

            this.Close();
        }

        private void btSetHinsyu_Click(object sender, System.EventArgs e)
        {
            this.selectList();
        }

        private void lisHinsyu_DoubleClick(object sender, System.EventArgs e)
        {
            this.selectList();
        }

        public string ineCode
        {
            get
            {
                return returnIneCode;
            }
        }
    }
}

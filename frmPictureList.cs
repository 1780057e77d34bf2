/*
 * Lists the picture rows for the current ineConfig.ineCode and lets the user add, open, delete or
 * save one. setIchiran rebuilds the grid from the picture table, keeping only rows whose fileType
 * starts with G and whose del_flag is false. It runs on load and again after each dialog or
 * delete, so the list always reflects the latest changes. The open actions pass the selected row's
 * column 0 pictureNo to frmPicture, while the insert button opens frmPicture without a number.
 * Save-as looks up the row's fileName, asks for a local path, remembers the chosen folder in the
 * registry and downloads the file over SFTP.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace winIneDB
{
    public class frmPictureList : usFrmSubBase
    {
        /// <summary>
        /// Row 0 is the header. setIchiran fills column 0 with pictureNo, column 1 with title and
        /// column 2 with fileName, and every handler reads pictureNo from column 0 of the selected
        /// row.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
        private System.Windows.Forms.Button btPicture;
        private System.Windows.Forms.Button btInsert;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btHozon;
        private System.ComponentModel.IContainer components = null;

        public frmPictureList(PgConnect oraCn, ineConfigData ineConfig) :
            base(oraCn, ineConfig)
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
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
        /// btClose is not created here; it is only moved and made visible, then added to this
        /// form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btPicture = new System.Windows.Forms.Button();
            this.btInsert = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btHozon = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(624, 256);
            this.btClose.Visible = true;
            // 
            // flxIchiran
            // 
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
            this.flxIchiran.ColumnInfo = "3,0,0,0,0,85,Columns:0{Width:37;Caption:\"No.\";AllowEditing:False;TextAlign:Ce" +
                "nterCenter;TextAlignFixed:CenterCenter;}\t1{Width:375;Caption:\"画像タイトル\";TextAli" +
                "gnFixed:CenterCenter;}\t2{Width:264;Caption:\"ファイル名\";TextAlignFixed:CenterCenter;}" +
                "\t";
            this.flxIchiran.ForeColor = System.Drawing.SystemColors.WindowText;
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.Location = new System.Drawing.Point(4, 32);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxIchiran.Size = new System.Drawing.Size(704, 220);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\t" +
                "Highlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\t" +
                "Frozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\t" +
                "GrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\t" +
                "Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\t" +
                "Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\t" +
                "Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxIchiran.TabIndex = 30;
            this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
            this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
            // 
            // btPicture
            // 
            this.btPicture.Location = new System.Drawing.Point(520, 256);
            this.btPicture.Name = "btPicture";
            this.btPicture.Size = new System.Drawing.Size(96, 28);
            this.btPicture.TabIndex = 31;
            this.btPicture.Text = "画像表示(&G)";
            this.btPicture.Click += new System.EventHandler(this.btPicture_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(416, 256);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(96, 28);
            this.btInsert.TabIndex = 32;
            this.btInsert.Text = "新規登録(&A)";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(312, 256);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(96, 28);
            this.btDelete.TabIndex = 33;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btHozon
            // 
            this.btHozon.Location = new System.Drawing.Point(4, 256);
            this.btHozon.Name = "btHozon";
            this.btHozon.Size = new System.Drawing.Size(148, 28);
            this.btHozon.TabIndex = 31;
            this.btHozon.Text = "名前を付けて保存(&S)";
            this.btHozon.Click += new System.EventHandler(this.btHozon_Click);
            // 
            // frmPictureList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(714, 288);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btInsert);
            this.Controls.Add(this.btPicture);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.flxIchiran);
            this.Controls.Add(this.btHozon);
            this.Name = "frmPictureList";
            this.Text = "画像ﾃﾞｰﾀの登録";
            this.Load += new System.EventHandler(this.frmPictureList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        // ------------------------------------------------------------
        // Form Load時処理
        // ------------------------------------------------------------
        private void frmPictureList_Load(object sender, System.EventArgs e)
        {
            setIchiran();
        }

        // ------------------------------------------------------------
        // 一覧表示
        // ------------------------------------------------------------
        public void setIchiran()
        {
            // Setting the count to 1 keeps the header row and drops all data rows, so idx starting
            // at 0 puts the first record in row 1.
            flxIchiran.Rows.Count = 1;
            SQL  = "SELECT pictureNo, fileName, title";
            SQL += "  FROM picture";
            // Doubling quotes keeps the code inside the literal; for example a'b is sent as
            // 'a''b'.
            SQL += " WHERE ineCode = '" + ineConfig.ineCode.Replace("'", "''") + "'";
            SQL += "   AND fileType LIKE 'G%'";
            SQL += "   AND del_flag = false";
            SQL += " ORDER BY pictureNo";
            // If the query fails, the grid is left with only its header.
            if (!oraCn.Select(SQL))
            {
                return;
            }
            else
            {
                int idx = 0;
                while (oraCn.DR.Read())
                {
                    flxIchiran.Rows.Add();
                    idx += 1;
                    flxIchiran[idx, 0] = oraCn.DR["pictureNo"].ToString();
                    flxIchiran[idx, 1] = oraCn.DR["title"].ToString();
                    flxIchiran[idx, 2] = oraCn.DR["fileName"].ToString();
                }
            }
            // Moving the cursor to the header row makes the Row < 1 guards in the handlers block
            // every action until the user picks a data row.
            flxIchiran.Select(0, 0);      
        }

        // ------------------------------------------------------------
        // 新規登録ボタンクリック
        // ------------------------------------------------------------
        private void btInsert_Click(object sender, System.EventArgs e)
        {
            // 画像ﾃﾞｰﾀの登録画面起動
            frmPicture frmPic = new frmPicture(oraCn, ineConfig);
            frmPic.ShowDialog();
            setIchiran();
        }

        // ------------------------------------------------------------
        // 削除ボタンクリック
        // ------------------------------------------------------------
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            // Rows below 1 are the header, so the handler does nothing.
            if (flxIchiran.Row < 1) return;

            msgRet = MessageBox.Show(
                "データを削除します。よろしいですか？",
                "確認",
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Question);
            // The dialog offers only Yes and No, so any answer other than No goes on to delete.
            if (msgRet == DialogResult.No) return;
            // This removes the row outright instead of setting del_flag, and the list is reloaded
            // whether or not a row matched.
            SQL = "DELETE FROM picture";
            SQL += " WHERE ineCode   = '" + ineConfig.ineCode.Replace("'", "''") + "'";
            // pictureNo is inserted unquoted because it is compared as a number; the text comes
            // from column 0 as filled by setIchiran.
            SQL += "   AND pictureNo =  " + flxIchiran[flxIchiran.Row, 0].ToString();
            sqlCount = oraCn.Execute(SQL);
            setIchiran();
        }

        // ------------------------------------------------------------
        // 一覧ﾀﾞﾌﾞﾙｸﾘｯｸ
        // ------------------------------------------------------------
        private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
        {
            if (flxIchiran.Row < 1) return;
            // The grid text is converted back to the integer pictureNo that frmPicture receives
            // for an existing picture.
            frmPicture frmPic = new frmPicture(oraCn, ineConfig, Convert.ToInt32(flxIchiran[flxIchiran.Row, 0].ToString()));
            frmPic.ShowDialog();
            setIchiran();
        }     

        // ------------------------------------------------------------
        // 一覧ｷｰ押下（ENTER）
        // ------------------------------------------------------------
        private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter is handled; since KeyActionEnter is None, the grid itself does not move
            // the cursor on Enter.
            if (e.KeyCode == Keys.Return)
            {
                if (flxIchiran.Row < 1) return;
                frmPicture frmPic = new frmPicture(oraCn, ineConfig, Convert.ToInt32(flxIchiran[flxIchiran.Row, 0].ToString()));
                frmPic.ShowDialog();
                setIchiran();
            }
        }

        // ------------------------------------------------------------
        // 画像表示ボタンクリック
        // ------------------------------------------------------------
        private void btPicture_Click(object sender, System.EventArgs e)
        {
      
            if (flxIchiran.Row < 1) return;
            frmPicture frmPic = new frmPicture(oraCn, ineConfig, Convert.ToInt32(flxIchiran[flxIchiran.Row, 0].ToString()));
            frmPic.ShowDialog();
            setIchiran();
        }

        // ------------------------------------------------------------
        // 名前を付けて保存ボタンクリック
        // ------------------------------------------------------------
        private void btHozon_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog diaSfd = new SaveFileDialog();
            if (flxIchiran.Row < 1) return;

            // This key stores the folder last used for saving, so the next save dialog starts
            // there.
            string regPath = "Software\\winIneDB\\Path\\";
            string picPath;
            try     
            {
                // CreateSubKey opens or creates the key. A missing value makes ToString throw, and
                // the catch below then resets picPath to empty, the same as for a folder that no
                // longer exists.
                picPath = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regPath).GetValue("Picture").ToString();
                if (! System.IO.Directory.Exists(picPath))
                {
                    picPath = "";
                }
            }
            catch
            {
                picPath = "";
            }

            SQL  = "SELECT fileName, pictureData";
            SQL += "  FROM picture";
            SQL += " WHERE ineCode   = '" + ineConfig.ineCode.Replace("'", "''") + "'";
            SQL += "   AND pictureNo =  " + flxIchiran[flxIchiran.Row, 0].ToString();
            SQL += "   AND del_flag = false";
            if (!oraCn.Select(SQL))
            {
                return;
            }
            else
            {
                // Only the first record is used. If none matches, the method ends without showing
                // a dialog.
                if (oraCn.DR.Read() == true)
                {
                    diaSfd.DefaultExt = "";
                    diaSfd.InitialDirectory = picPath;
                    diaSfd.Filter  = "画像ファイル(*.png,*.jpg,*.jpeg)|*.png;*.jpg;*.jpeg";
                    diaSfd.FilterIndex  = 0;
                    diaSfd.Title = "画像ファイルを指定";
                    // The stored file name is offered as the default save name.
                    diaSfd.FileName = (string)oraCn.DR["fileName"].ToString();
                    if (diaSfd.ShowDialog() == DialogResult.Cancel)
                    {
                        // cancel button execute and return
                        return;
                    }
                    // 設定取得
                    try
                    {
                        // This keeps the folder part of the chosen path; for example C:\img\a.png
                        // becomes C:\img. A failure only clears picPath and does not stop the
                        // save.
                        picPath = diaSfd.FileName.Substring(0, diaSfd.FileName.LastIndexOf("\\"));
                        Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regPath).SetValue("Picture", picPath);
                    }
                    catch
                    {
                        picPath  = "";
                    }

                    // 上書に備えて消しておく
                    try
                    {
                        // An existing file is deleted before the download. If the delete fails, an
                        // error is shown and nothing is downloaded.
                        if (System.IO.File.Exists(diaSfd.FileName))
                        {
                            System.IO.File.Delete(diaSfd.FileName);
                        }
                    }
                    catch
                    {
                        errMsg("ファイルの上書でエラーが発生しました。");
                        return;
                    }

                    // 画像ファイルの作成
                    try
                    {
                        string filename = oraCn.DR["fileName"].ToString();

                        // The remote path joins the picture root, the upper-cased ineCode and the
                        // file name; for ineCode abc and file a.png it ends in ABC/a.png.
                        string remotefile = PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper() + "/" + filename;

                        string localfile = diaSfd.FileName;

                        ssh_str ss = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd);
                        Sftp_plgin S = new Sftp_plgin(ss.ipaddress, ss.port, ss.username, ss.passw);

                        // A false return is turned into an exception, so a failed download and a
                        // thrown error reach the same message.
                        if (!(S.DownloadFile(remotefile, localfile)))
                        {
                            throw new Exception();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message includes the full exception text, which is empty of detail
                        // when the download simply returned false.
                        errMsg("画像の読み込みでエラーが発生しました。\n" + ex.ToString());
                    }
                    // ////画像ファイルの作成End------------------------------------------
                }
            }
        }
    }
}

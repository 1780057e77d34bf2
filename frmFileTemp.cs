/*
 * Manages file attachments for the current ineCode. A grid lists non-deleted picture rows whose
 * fileType starts with B, and an editor below it registers, replaces, deletes or downloads one
 * attachment. Each row's details are kept in the database, while the file itself sits on a server
 * reached over SFTP, under the picture path plus the upper-cased ineCode. Double-click or Enter
 * copies a grid row into the editor and wraps its name as @"name" in lblFileName. btInsert_Click
 * and btDelete_Click read that wrapped form as a file already on the server, not a local path.
 * After a successful register or delete, the editor is cleared and the grid reloaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// frmFileTemp の概要の説明です。
	/// </summary>
	public class frmFileTemp : usFrmSubBase
	{
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		private System.Windows.Forms.Button btFileSave;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private usTextJpn txtBikou;
		private System.Windows.Forms.Button btFileSet;
		private System.Windows.Forms.Label lblNo;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btNew;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Rebuilt from ineConfig's ssh credentials at the start of each register, delete or
		/// download, so each operation uses a newly constructed instance.
		/// </summary>
		Sftp_plgin sftp1;				// sftpインスタンス
		/// <summary>
		/// Holds the wrapped name (@"name") of the row last loaded by setData. Register and delete
		/// strip its two leading characters and trailing quote to find the old server file.
		/// setDataClear does not reset it.
		/// </summary>
		private string m_lblFileName = "";

		public frmFileTemp(PgConnect oraCn, ineConfigData ineConfig)
		: base ( oraCn, ineConfig )
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.btFileSave = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btFileSet = new System.Windows.Forms.Button();
			this.lblNo = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtBikou = new usTextJpn();
			this.btNew = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(660, 320);
			this.btClose.Visible = true;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.ColumnInfo = "5,0,0,0,0,85,Columns:0{Width:30;Caption:\"No.\";AllowEditing:False;TextAlign:Cente" +
				"rCenter;TextAlignFixed:CenterCenter;}\t1{Width:240;Caption:\"ファイル名\";TextAlign:Le" +
				"ftCenter;TextAlignFixed:CenterCenter;}\t2{Width:250;Caption:\"説　明\";TextAlign:Le" +
				"ftCenter;TextAlignFixed:CenterCenter;}\t3{Width:80;Caption:\"サイズ\";TextAlign:Rig" +
				"htCenter;TextAlignFixed:CenterCenter;}\t4{Width:120;Caption:\"登録日\";TextAlign:Ce" +
				"nterCenter;TextAlignFixed:CenterCenter;}\t";
			this.flxIchiran.ForeColor = System.Drawing.SystemColors.WindowText;
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 32);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 2;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(744, 228);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:Control" +
				"Text;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:H" +
				"ighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{Bac" +
				"kColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,B" +
				"oth;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Control" +
				"DarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White" +
				";}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:C" +
				"ontrolDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:" +
				"White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.flxIchiran.TabIndex = 31;
			this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
			this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(384, 320);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 35;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(568, 320);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 34;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btFileSave
			// 
			this.btFileSave.Location = new System.Drawing.Point(4, 320);
			this.btFileSave.Name = "btFileSave";
			this.btFileSave.Size = new System.Drawing.Size(96, 28);
			this.btFileSave.TabIndex = 35;
			this.btFileSave.TabStop = false;
			this.btFileSave.Text = "ﾌｧｲﾙ保存(&S)";
			this.btFileSave.Click += new System.EventHandler(this.btFileSave_Click);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label11.ForeColor = System.Drawing.Color.Yellow;
			this.label11.Location = new System.Drawing.Point(4, 264);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 24);
			this.label11.TabIndex = 36;
			this.label11.Text = "No.";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(80, 264);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 24);
			this.label1.TabIndex = 36;
			this.label1.Text = "ファイル名";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(632, 292);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 24);
			this.label2.TabIndex = 36;
			this.label2.Text = "サイズ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btFileSet
			// 
			this.btFileSet.Location = new System.Drawing.Point(676, 264);
			this.btFileSet.Name = "btFileSet";
			this.btFileSet.Size = new System.Drawing.Size(68, 24);
			this.btFileSet.TabIndex = 34;
			this.btFileSet.Text = "ﾌｧｲﾙ参照";
			this.btFileSet.Click += new System.EventHandler(this.btFileSet_Click);
			// 
			// lblNo
			// 
			this.lblNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNo.Location = new System.Drawing.Point(40, 264);
			this.lblNo.Name = "lblNo";
			this.lblNo.Size = new System.Drawing.Size(36, 24);
			this.lblNo.TabIndex = 37;
			this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFileName
			// 
			this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFileName.Location = new System.Drawing.Point(172, 264);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(500, 24);
			this.lblFileName.TabIndex = 37;
			this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileSize
			// 
			this.lblFileSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFileSize.Location = new System.Drawing.Point(688, 292);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Size = new System.Drawing.Size(56, 24);
			this.lblFileSize.TabIndex = 37;
			this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.Yellow;
			this.label6.Location = new System.Drawing.Point(80, 292);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 24);
			this.label6.TabIndex = 38;
			this.label6.Text = "説明";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(172, 292);
			this.txtBikou.MaxLength = 200;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(456, 24);
			this.txtBikou.TabIndex = 39;
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(476, 320);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 40;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// frmFileTemp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(750, 352);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btNew,
																		  this.txtBikou,
																		  this.label6,
																		  this.lblNo,
																		  this.label11,
																		  this.btDelete,
																		  this.btInsert,
																		  this.flxIchiran,
																		  this.btClose,
																		  this.btFileSave,
																		  this.label1,
																		  this.label2,
																		  this.btFileSet,
																		  this.lblFileName,
																		  this.lblFileSize});
			this.Name = "frmFileTemp";
			this.Text = "ファイル添付";
			this.Load += new System.EventHandler(this.frmFileTemp_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmFileTemp_Load(object sender, System.EventArgs e)
		{
			// Fills the grid as soon as the form opens.
			setIchiran();
		}

		/// <summary>
		/// 一覧表示
		/// </summary>
		public void setIchiran()
		{

			// Keeps only the fixed header row 0, so data rows start at index 1.
			this.flxIchiran.Rows.Count = 1;

			SQL  = "SELECT pictureNo, fileName, title, COALESCE(dataSize, 0) AS dataSize, tourokubi";
			SQL += "  FROM picture";
			SQL += " WHERE ineCode = '" + ineConfig.ineCode + "'";
			SQL += "   AND fileType LIKE 'B%'";
			SQL += "   AND del_flag = false";
			SQL += " ORDER BY pictureNo";

			if (!oraCn.Select(SQL))
				return;

			int row = 0;
			while (oraCn.DR.Read())
			{
				this.flxIchiran.Rows.Add();
				row++;
				this.flxIchiran[row, 0] = oraCn.DR["pictureNo"].ToString();
				this.flxIchiran[row, 1] = oraCn.DR["fileName"].ToString();
				this.flxIchiran[row, 2] = oraCn.DR["title"].ToString();
				// Column 3 of the reader is dataSize, which is 0 when null. Bytes are shown as
				// whole KB via Math.Round, which rounds halves to even: 1536 bytes gives 1.5 and
				// shows "2KB", and 2560 gives 2.5 and also shows "2KB".
				this.flxIchiran[row, 3] = ((int)Math.Round(oraCn.DR.GetInt32(3) / 1024d)).ToString("#,##0") + "KB";
				this.flxIchiran[row, 4] = oraCn.DR["tourokubi"].ToString();
			}
			flxIchiran.Select(0, 0);

		}

		private void btFileSet_Click(object sender, System.EventArgs e)
		{

			string	pathKey = @"Software\winIneDB\Path\";
			System.Windows.Forms.OpenFileDialog Dlg = new System.Windows.Forms.OpenFileDialog();

			string path;
			try
			{
				// The last used folder is kept per user in the registry. A missing value, a folder
				// that no longer exists or any registry error falls back to an empty initial
				// directory.
				path = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(pathKey).GetValue("fileTemp").ToString();
				if (!System.IO.Directory.Exists(path))
					path = "";
			}
			catch
			{
				path = "";
			}

			Dlg.DefaultExt = "";
			Dlg.InitialDirectory = path;
			Dlg.Filter = "PDFファイル(*.pdf)|*.pdf|一太郎ファイル(*.jtd)|*.jtd|Excelファイル(*.xls)|*.xls|Wordファイル(*.doc)|*.doc|すべてのファイル(*.*)|*.*";
			Dlg.FilterIndex = 0;
			Dlg.Title = "ファイルを指定" ;
			Dlg.CheckFileExists = true ;

			if (Dlg.ShowDialog() == DialogResult.Cancel)
				return;

			try
			{
				// Stores the chosen file's folder back, so the next browse or save dialog starts
				// there.
				path = Dlg.FileName.Substring(0, Dlg.FileName.LastIndexOf("\\"));
				Microsoft.Win32.Registry.CurrentUser.CreateSubKey(pathKey).SetValue("fileTemp", path);
			}
			catch
			{
				path = "";
			}

			try
			{
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(Dlg.FileName);
				lblFileName.Text = Dlg.FileName;
				// The size text uses the largest unit the file reaches at least once, and integer
				// division truncates. For example, 3000 bytes gives "2 KB", 5,000,000 bytes gives
				// "4 MB", and files of 1 GiB or more fall back to raw bytes.
				if (fileInfo.Length / 1024D < 1)
				{
					lblFileSize.Text = fileInfo.Length + " B";
				}
				else if (fileInfo.Length / 1024D / 1024D < 1)
				{
					lblFileSize.Text = (fileInfo.Length / 1024) + " KB";
				}
				else if (fileInfo.Length / 1024D / 1024D / 1024D < 1)
				{
					lblFileSize.Text = (fileInfo.Length / 1024 / 1024) + " MB";
				}
				else
				{
					lblFileSize.Text = fileInfo.Length + " B";
				}
			}
			catch (Exception ex)
			{
				errMsg(ex.Message);
			}
		}

		private void btInsert_Click(object sender, System.EventArgs e)
		{
			string extName = "";
			string pictureNo;
			string fileType = "";
			string fileName = "";
			string dataSize = "";

			ssh_str objssh = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd);
			sftp1 = new Sftp_plgin(objssh.ipaddress, objssh.port, objssh.username, objssh.passw);

			string	strPicturePath = PgConnect.getPicturePath();
			strPicturePath += ineConfig.ineCode.ToUpper() + "/";

			try
			{
				// Database changes stay uncommitted until the upload succeeds, so a failed upload
				// or any exception rolls the row back.
				oraCn.Transaction();			// トランザクション

				// チェック
				if (lblFileName.Text.Equals(""))
				{
					oraCn.Rollback();			// ロールバック
					errMsg("登録するファイルを選択して下さい。");
					return;
				}

				// A label starting with @" holds a name loaded from the grid, not a local path.
				// Only a newly browsed file is measured and later uploaded, so editing just the
				// description leaves fileName, fileType and dataSize empty.
				if (!lblFileName.Text.Substring(0, 2).Equals(@"@" + '"'))
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(lblFileName.Text);
					dataSize = fileInfo.Length.ToString();
					fileName = fileInfo.Name;
					extName = fileInfo.Extension;
					extName = extName.ToLower();
				}

				// No.
				if (!lblNo.Text.Equals(""))
				{
					pictureNo = lblNo.Text;
				}
				else
				{
					// New numbers continue from the highest non-deleted pictureNo of this ineCode
					// across all file types, not just the B rows shown. With no rows, COALESCE
					// gives 0 and the first number is 1; a maximum of 7 gives 8.
					SQL  = "SELECT COALESCE(MAX(pictureNo), 0) AS pictureNo";
					SQL += "  FROM picture";
					SQL += " WHERE ineCode = '" + ineConfig.ineCode + "'";
					SQL += "   AND del_flag = false";

					if (!oraCn.Select(SQL))
					{
						oraCn.Rollback();			// ロールバック
						return;
					}

					oraCn.DR.Read();
					pictureNo = (oraCn.DR.GetInt32(0) + 1).ToString();
				}

				// ファイルタイプ設定
				if (!lblFileName.Text.Substring(0, 2).Equals(@"@" + '"'))
				{
					// The extension was lower-cased, so .PDF also maps to B1. Every code here
					// begins with B, so setIchiran's LIKE 'B%' filter lists the row.
					if (extName.Equals(".pdf"))
					{
						fileType = "B1";
					}
					else if (extName.Equals(".doc"))
					{
						fileType = "B2";
					}
					else if (extName.Equals(".xls"))
					{
						fileType = "B3";
					}
					else if (extName.Equals(".jtd"))
					{
						fileType = "B4";
					}
					else
					{
						fileType = "BZ";
					}
				}

				//コードが存在しているか
				if(!lblNo.Text.Equals(""))
				{
					// Updating an existing row always refreshes title and tourokubi. The file
					// columns change only when a new local file was browsed.
					SQL  = "UPDATE picture SET";
					SQL += "       title       = '" + txtBikou.Text.Replace("'", "''") + "',";
					if (!lblFileName.Text.Substring(0, 2).Equals(@"@" + '"'))
					{
						SQL += "       fileName    = '" + fileName.Replace("'", "''") + "',";
						SQL += "       fileType    = '" + fileType + "',";
						SQL += "       dataSize    =  " + dataSize + ",";
					}
					SQL += "       tourokubi   =  date_trunc('second', now())";
					SQL += " WHERE ineCode   = '" + ineConfig.ineCode + "'";
					SQL += "   AND pictureNo =  " + pictureNo;
				}
				else
				{
					SQL  = "INSERT INTO picture (ineCode,  pictureNo, fileName, fileType, title, dataSize, tourokubi)";
					SQL += "             VALUES (";
					SQL += "                    '" + ineConfig.ineCode + "',";
					SQL += "                     " + pictureNo + ",";
					SQL += "                    '" + fileName.Replace("'", "''") + "',";
					SQL += "                    '" + fileType + "',";
					SQL += "                    '" + txtBikou.Text.Replace("'", "''") + "',";
					SQL +=	"                     " + dataSize + ",";
					SQL += "                     date_trunc('second', now()));";
				}

				// Execute returning fewer than one affected row is treated as failure.
				if ( oraCn.Execute(SQL) < 1 )
				{
					oraCn.Rollback();			// ロールバック
					oraCn.CM.Parameters.Clear();
					errMsg("ファイルの登録でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					return;
				}

				// 新規の場合はディレクトリを作成
				if (lblNo.Text.Equals(""))
				{
					// Only new rows create the ineCode folder; updates upload into it directly.
					sftp1.MakeDir(PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper());
				}

				if (!lblFileName.Text.Substring(0, 2).Equals(@"@" + '"'))
				{
					// ファイルのアップロード
					if ( !sftp1.UploadFile(lblFileName.Text, strPicturePath + fileName) )
					{
						oraCn.Rollback();
						errMsg("ファイルのアップロードでエラーが発生しました。", "エラー");
						return;
					}

					// ファイル変更のときには、アップロードの後で以前のファイルを削除（同名なら上書き済み）
					if (!lblNo.Text.Equals(""))
					{
						// Strips the @" prefix and trailing quote, so @"a.pdf" gives a.pdf. When
						// the new name matches, the upload has already overwritten that path, so
						// nothing is deleted.
						string dirName = PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper() + "/" + m_lblFileName.Substring(2, m_lblFileName.LastIndexOf('"') - 2);
						if (!dirName.Equals(strPicturePath + fileName)) sftp1.Delete(dirName);
					}
				}

				// Commit comes after the upload and the old-file removal, so server work finishes
				// before the row is made permanent.
				oraCn.Commit();			// コミット

				setDataClear();
				setIchiran();
			}
			catch (Exception ex)
			{
				oraCn.Rollback();			// ロールバック
				errMsg(ex.Message);
			}

		}

		private void btNew_Click(object sender, System.EventArgs e)
		{
			setDataClear();
		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{

			// 一覧から未選択
			if (this.lblNo.Text.Equals(""))
			{
				errMsg("一覧からデータを選択して下さい。");
				return;
			}

			// 確認
			msgRet = MessageBox.Show("データを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (msgRet == DialogResult.No)
				return;

			// The row is removed outright rather than flagged through del_flag, with no
			// transaction, before the server file is deleted.
			SQL  = "DELETE FROM picture";
			SQL += " WHERE ineCode   = '" + ineConfig.ineCode + "'";
			SQL += "   AND pictureNo =  " + lblNo.Text;
			sqlCount = oraCn.Execute(SQL);

			// サーバーに添付しているファイルを削除
			string dirName = PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper() + "/" + m_lblFileName.Substring(2, m_lblFileName.LastIndexOf('"') - 2);

			ssh_str objssh = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd);
			sftp1 = new Sftp_plgin(objssh.ipaddress, objssh.port, objssh.username, objssh.passw);
			sftp1.Delete(dirName);			//ファイルを削除

			setDataClear();
			setIchiran();
		}

		private void btFileSave_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog Dlg = new System.Windows.Forms.SaveFileDialog();


			// Row 0 is the header, so nothing happens until a data row is selected.
			if (flxIchiran.Row < 1)
				return;

			string	pathKey = @"Software\winIneDB\Path\";

			string path;
			try
			{
				path = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(pathKey).GetValue("fileTemp").ToString();
				if (!System.IO.Directory.Exists(path))
					path = "";
			}
			catch
			{
				path = "";
			}

			SQL  = "SELECT fileName, pictureData";
			SQL += "  FROM picture";
			SQL += " WHERE ineCode   = '" + ineConfig.ineCode + "'";
			SQL += "   AND pictureNo =  " + flxIchiran[flxIchiran.Row, 0].ToString();
			SQL += "   AND del_flag = false";

			if (!oraCn.Select(SQL))
				return;

			if (oraCn.DR.Read()) 
			{
			
				string filename;
				string ext;
				try
				{
					filename = oraCn.DR["fileName"].ToString();
					// Uses the text after the last dot as the dialog filter, so report.pdf gives
					// *.pdf. A name with no dot uses the whole name, since LastIndexOf returns -1
					// and the substring starts at 0.
					ext = filename.Substring(filename.LastIndexOf(".") + 1);
				}
				catch
				{
					ext = "*";
				}

				Dlg.DefaultExt = "";
				Dlg.InitialDirectory = path;
				Dlg.Filter = "ファイル(*." + ext + ")|*." + ext + "|すべてのファイル(*.*)|*.*";
				Dlg.FilterIndex = 0;
				Dlg.Title = "ファイルを指定" ;
				// The reader stays on this row through the dialog, so fileName is read from it
				// again here and for the download path.
				Dlg.FileName = oraCn.DR["fileName"].ToString();

				if (Dlg.ShowDialog() == DialogResult.Cancel)
					return;

				try
				{
					path = Dlg.FileName.Substring(0, Dlg.FileName.LastIndexOf("\\"));
					Microsoft.Win32.Registry.CurrentUser.CreateSubKey(pathKey).SetValue("fileTemp", path);
				}
				catch
				{
					path = "";
				}

				// 同じファイルが存在していたら削除
				try
				{
					// An existing target file is deleted first; if that fails, the download is
					// abandoned with a message.
					if (System.IO.File.Exists(Dlg.FileName))
						System.IO.File.Delete(Dlg.FileName);
				}
				catch
				{
					errMsg("ファイルの上書でエラーが発生しました。");
					return;
				}

//	↓↓sftp	ファイルのコピー
				try
				{
					ssh_str objssh = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd);
					sftp1 = new Sftp_plgin(objssh.ipaddress, objssh.port, objssh.username, objssh.passw);

					string	strPicturePath = PgConnect.getPicturePath();

					// ファイルのダウンロード
					strPicturePath += ineConfig.ineCode.ToUpper() + "/" + oraCn.DR["fileName"].ToString();
					// Downloads from the server path built from the picture path, the upper-cased
					// ineCode and the stored file name.
					sftp1.DownloadFile(strPicturePath, Dlg.FileName);
					return;
				}
				catch (Exception ex) 
				{
					errMsg("ファイルの読み込みでエラーが発生しました。" + "\n" + ex.ToString());
				}
//	↑↑sftpここまで ファイルのコピー
			}
		}

		/// <summary>
		/// Empties the editor so the next register inserts a new row; m_lblFileName is left
		/// unchanged.
		/// </summary>
		private void setDataClear()
		{
			lblNo.Text = "";
			lblFileName.Text = "";
			txtBikou.Text = "";
			lblFileSize.Text = "";
		}

		private void setData()
		{
			if (flxIchiran.Row < 1)
				return;
			lblNo.Text = flxIchiran[flxIchiran.Row, 0].ToString();
			// Wraps the stored name as @"name" so btInsert_Click treats it as already on the
			// server and btDelete_Click can recover the plain name.
			lblFileName.Text = @"@" + '"' + flxIchiran[flxIchiran.Row, 1].ToString() + '"';
			m_lblFileName = lblFileName.Text;
			txtBikou.Text = flxIchiran[flxIchiran.Row, 2].ToString();
			lblFileSize.Text = flxIchiran[flxIchiran.Row, 3].ToString();
		}

		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			setDataClear();
			setData();
		}

		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter loads the selected row the same way a double-click does.
			if (e.KeyCode == Keys.Enter)
			{
				setDataClear();
				setData();
			}
		}
	}
}

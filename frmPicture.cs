/*
 * Lets the user load an image by drag-and-drop or a file dialog, or, when the form is opened with
 * a picture number, by downloading the stored file over SFTP into the temp folder. The image can
 * then be scaled, fitted, rotated and re-encoded as JPEG or PNG before it is registered.
 * setPictureFile loads a file into the working bitmap memoryPictrue and resets scale and rotation.
 * setPicture draws that bitmap and records the scaled size, and saikeisan and getNewPicture both
 * drive setPicture onto an off-screen bitmap to estimate or produce the encoded bytes. Registering
 * writes the picture row inside a transaction, uploads the file, removes a replaced server file
 * and only then commits; deleting removes the row and the server file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace winIneDB
{
	/// <summary>
	/// 画像登録
	/// </summary>
	public class frmPicture : usFrmSubBase
	{
		/// <summary>
		/// Working copy that every draw, rotation and encode reads; null until a file is loaded,
		/// and set back to null if drawing fails, which makes the paint, rotate, scale and format
		/// handlers do nothing.
		/// </summary>
		private Bitmap memoryPictrue	= null;				// 画像ビットマップ
		/// <summary>
		/// Lower-case extension of the loaded source, with .jpeg folded to .jpg; only a .jpg source
		/// can be stored from its original bytes.
		/// </summary>
		private string kakucyoshi;							// 画像の拡張子
		/// <summary>
		/// Full local path of the loaded file (the temp copy when editing); it is re-read to
		/// register or save an unaltered JPEG.
		/// </summary>
		private string m_FileName;							// 取得した画像のファイル名
		/// <summary>
		/// False while setPictureFile switches the format radios, so their CheckedChanged handlers
		/// skip saikeisan on a half-loaded image.
		/// </summary>
		private bool initFlg;								// 初期設定完了フラグ
		/// <summary>
		/// Clockwise rotation in degrees, cycling 0, 90, 180, 270; the save paths only test whether
		/// it is 0.
		/// </summary>
		private int kaiten = 0;								// 画像の回転の度合い
		/// <summary>
		/// Zero for a new picture until registration assigns one; the edit constructor sets it from
		/// its argument.
		/// </summary>
		private int pictureNo;								// 画像番号
		/// <summary>
		/// Size at the applied scale only, ignoring fit-to-panel; set by setPicture and written to
		/// the Width and Height columns.
		/// </summary>
		private int picWidth;								// 画像の横幅
		private int picHeight;								// 画像の縦幅
		private byte[] defBuff;								// 画像の初期のバッファ
		/// <summary>
		/// Set true by setPicture whenever it draws in fit mode; while true, register and save-as
		/// re-encode the displayed image instead of reusing the source bytes.
		/// </summary>
		private bool m_chkPicSize;							// 画像表示に合わせるチェック確定時のパラメータ
		private Sftp_plgin sftp1;
		/// <summary>
		/// Applied scale in percent, 1 to 100; it changes only when the size button is pressed, not
		/// while the slider moves.
		/// </summary>
		private int syukusyo = 100;

		/// <summary>
		/// Server file name of the record being edited; empty means a new picture, which decides
		/// INSERT or UPDATE, whether the server folder is created, whether an old server file is
		/// deleted and which temp file is removed on close.
		/// </summary>
		private string m_serverTxtFileName = "";
		
		#region ■コントロールの定義
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel panelPicture;
		private usTextJpn txtTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rbPng;
		private System.Windows.Forms.RadioButton rbJpeg;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TrackBar trackSyukusyo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private usTextNumber txtSyukusyo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.Label lblMsg1;
		private System.Windows.Forms.Button btFile;
		private System.Windows.Forms.Button btInsert;
		private System.Windows.Forms.CheckBox chkPicSize;
		private System.Windows.Forms.Label lblMsg2;
		private System.Windows.Forms.Label lblMsg3;
		private System.Windows.Forms.Label lblMsg4;
		private System.Windows.Forms.PictureBox picIne;
		private System.Windows.Forms.Button btSetting;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Label lblMsg5;
		private usTextJpn txtFileName;
		private System.Windows.Forms.Button btKaiten;
		private System.Windows.Forms.Button btHozon;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the layout: the drop panel holds picIne and the hint labels shown until an image
		/// is loaded, the track bar runs 1 to 100, the file name and percent boxes are disabled so
		/// they only show values set in code, and delete starts disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPicture));
			this.panelPicture = new System.Windows.Forms.Panel();
			this.lblMsg5 = new System.Windows.Forms.Label();
			this.lblMsg3 = new System.Windows.Forms.Label();
			this.lblMsg2 = new System.Windows.Forms.Label();
			this.lblMsg1 = new System.Windows.Forms.Label();
			this.lblMsg4 = new System.Windows.Forms.Label();
			this.picIne = new System.Windows.Forms.PictureBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtTitle = new usTextJpn();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtFileName = new usTextJpn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rbPng = new System.Windows.Forms.RadioButton();
			this.rbJpeg = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.trackSyukusyo = new System.Windows.Forms.TrackBar();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtSyukusyo = new usTextNumber();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.btInsert = new System.Windows.Forms.Button();
			this.btFile = new System.Windows.Forms.Button();
			this.chkPicSize = new System.Windows.Forms.CheckBox();
			this.lblWidth = new System.Windows.Forms.Label();
			this.btSetting = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btKaiten = new System.Windows.Forms.Button();
			this.btHozon = new System.Windows.Forms.Button();
			this.panelPicture.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIne)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackSyukusyo)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(524, 624);
			this.btClose.TabIndex = 21;
			// 
			// panelPicture
			// 
			this.panelPicture.AllowDrop = true;
			this.panelPicture.AutoScroll = true;
			this.panelPicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.panelPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelPicture.Controls.Add(this.lblMsg5);
			this.panelPicture.Controls.Add(this.lblMsg3);
			this.panelPicture.Controls.Add(this.lblMsg2);
			this.panelPicture.Controls.Add(this.lblMsg1);
			this.panelPicture.Controls.Add(this.lblMsg4);
			this.panelPicture.Controls.Add(this.picIne);
			this.panelPicture.Location = new System.Drawing.Point(4, 40);
			this.panelPicture.Name = "panelPicture";
			this.panelPicture.Size = new System.Drawing.Size(608, 456);
			this.panelPicture.TabIndex = 2;
			this.panelPicture.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelPicture_DragDrop);
			this.panelPicture.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelPicture_DragEnter);
			// 
			// lblMsg5
			// 
			this.lblMsg5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMsg5.ForeColor = System.Drawing.Color.White;
			this.lblMsg5.Location = new System.Drawing.Point(124, 244);
			this.lblMsg5.Name = "lblMsg5";
			this.lblMsg5.Size = new System.Drawing.Size(368, 16);
			this.lblMsg5.TabIndex = 3;
			this.lblMsg5.Text = "読み込める画像形式は、PNG,BMP,JPEG,GIF,TIFF,WMF です。";
			// 
			// lblMsg3
			// 
			this.lblMsg3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMsg3.ForeColor = System.Drawing.Color.White;
			this.lblMsg3.Location = new System.Drawing.Point(124, 200);
			this.lblMsg3.Name = "lblMsg3";
			this.lblMsg3.Size = new System.Drawing.Size(240, 16);
			this.lblMsg3.TabIndex = 2;
			this.lblMsg3.Text = "ｻｲｽﾞが1024KBを超えると大きい方です";
			// 
			// lblMsg2
			// 
			this.lblMsg2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMsg2.ForeColor = System.Drawing.Color.White;
			this.lblMsg2.Location = new System.Drawing.Point(124, 184);
			this.lblMsg2.Name = "lblMsg2";
			this.lblMsg2.Size = new System.Drawing.Size(360, 16);
			this.lblMsg2.TabIndex = 1;
			this.lblMsg2.Text = "画像ｻｲｽﾞが大きい場合には画像の縮小が出来ます";
			// 
			// lblMsg1
			// 
			this.lblMsg1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMsg1.ForeColor = System.Drawing.Color.White;
			this.lblMsg1.Location = new System.Drawing.Point(52, 112);
			this.lblMsg1.Name = "lblMsg1";
			this.lblMsg1.Size = new System.Drawing.Size(484, 20);
			this.lblMsg1.TabIndex = 0;
			this.lblMsg1.Text = "■ ここに画像ファイルをドラッグアンドドロップしてください";
			// 
			// lblMsg4
			// 
			this.lblMsg4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMsg4.ForeColor = System.Drawing.Color.White;
			this.lblMsg4.Location = new System.Drawing.Point(124, 228);
			this.lblMsg4.Name = "lblMsg4";
			this.lblMsg4.Size = new System.Drawing.Size(344, 16);
			this.lblMsg4.TabIndex = 3;
			this.lblMsg4.Text = "JPEG以外の画像形式は、PNG形式に変換して表示します";
			// 
			// picIne
			// 
			this.picIne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.picIne.Location = new System.Drawing.Point(0, 0);
			this.picIne.Name = "picIne";
			this.picIne.Size = new System.Drawing.Size(28, 28);
			this.picIne.TabIndex = 0;
			this.picIne.TabStop = false;
			this.picIne.Paint += new System.Windows.Forms.PaintEventHandler(this.picIne_Paint);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label11.ForeColor = System.Drawing.Color.Yellow;
			this.label11.Location = new System.Drawing.Point(4, 568);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(104, 24);
			this.label11.TabIndex = 14;
			this.label11.Text = "画像タイトル";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(112, 568);
			this.txtTitle.MaxLength = 200;
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(492, 24);
			this.txtTitle.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(4, 596);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 24);
			this.label1.TabIndex = 16;
			this.label1.Text = "ファイル名";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(360, 596);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 24);
			this.label2.TabIndex = 18;
			this.label2.Text = "画像形式";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtFileName
			// 
			this.txtFileName.Enabled = false;
			this.txtFileName.Location = new System.Drawing.Point(112, 596);
			this.txtFileName.MaxLength = 100;
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(240, 24);
			this.txtFileName.TabIndex = 17;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rbPng);
			this.panel1.Controls.Add(this.rbJpeg);
			this.panel1.Location = new System.Drawing.Point(468, 596);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(132, 24);
			this.panel1.TabIndex = 19;
			// 
			// rbPng
			// 
			this.rbPng.Location = new System.Drawing.Point(76, 4);
			this.rbPng.Name = "rbPng";
			this.rbPng.Size = new System.Drawing.Size(52, 24);
			this.rbPng.TabIndex = 1;
			this.rbPng.Text = "PNG";
			this.rbPng.CheckedChanged += new System.EventHandler(this.rbPng_CheckedChanged);
			// 
			// rbJpeg
			// 
			this.rbJpeg.Location = new System.Drawing.Point(4, 4);
			this.rbJpeg.Name = "rbJpeg";
			this.rbJpeg.Size = new System.Drawing.Size(52, 24);
			this.rbJpeg.TabIndex = 0;
			this.rbJpeg.Text = "JPEG";
			this.rbJpeg.CheckedChanged += new System.EventHandler(this.rbJpeg_CheckedChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(4, 500);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 24);
			this.label3.TabIndex = 3;
			this.label3.Text = "画像縮小";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// trackSyukusyo
			// 
			this.trackSyukusyo.Location = new System.Drawing.Point(112, 516);
			this.trackSyukusyo.Maximum = 100;
			this.trackSyukusyo.Minimum = 1;
			this.trackSyukusyo.Name = "trackSyukusyo";
			this.trackSyukusyo.Size = new System.Drawing.Size(496, 45);
			this.trackSyukusyo.TabIndex = 10;
			this.trackSyukusyo.Value = 100;
			this.trackSyukusyo.Scroll += new System.EventHandler(this.trackSyukusyo_Scroll);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(580, 548);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 12);
			this.label4.TabIndex = 13;
			this.label4.Text = "100%";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(344, 548);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 12);
			this.label5.TabIndex = 12;
			this.label5.Text = "50%";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(116, 548);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "1%";
			// 
			// txtSyukusyo
			// 
			this.txtSyukusyo.Enabled = false;
			this.txtSyukusyo.Location = new System.Drawing.Point(120, 500);
			this.txtSyukusyo.MaxLength = 3;
			this.txtSyukusyo.Name = "txtSyukusyo";
			this.txtSyukusyo.Size = new System.Drawing.Size(40, 24);
			this.txtSyukusyo.TabIndex = 4;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(160, 504);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(12, 20);
			this.label7.TabIndex = 5;
			this.label7.Text = "%";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(180, 504);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(49, 13);
			this.label8.TabIndex = 6;
			this.label8.Text = "サイズ";
			// 
			// lblSize
			// 
			this.lblSize.Location = new System.Drawing.Point(232, 504);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(56, 16);
			this.lblSize.TabIndex = 7;
			this.lblSize.Text = "100000";
			this.lblSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(288, 504);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(20, 16);
			this.label12.TabIndex = 8;
			this.label12.Text = "KB";
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(432, 628);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 20;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btFile
			// 
			this.btFile.Location = new System.Drawing.Point(544, 4);
			this.btFile.Name = "btFile";
			this.btFile.Size = new System.Drawing.Size(68, 32);
			this.btFile.TabIndex = 1;
			this.btFile.Text = "ﾌｧｲﾙ参照";
			this.btFile.Click += new System.EventHandler(this.btFile_Click);
			// 
			// chkPicSize
			// 
			this.chkPicSize.Location = new System.Drawing.Point(276, 8);
			this.chkPicSize.Name = "chkPicSize";
			this.chkPicSize.Size = new System.Drawing.Size(184, 24);
			this.chkPicSize.TabIndex = 0;
			this.chkPicSize.Text = "画面に合わせて画像を表示";
			this.chkPicSize.CheckedChanged += new System.EventHandler(this.chkPicSize_CheckedChanged);
			// 
			// lblWidth
			// 
			this.lblWidth.AutoSize = true;
			this.lblWidth.Location = new System.Drawing.Point(308, 504);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(98, 13);
			this.lblWidth.TabIndex = 9;
			this.lblWidth.Text = "( 100 X 100 )";
			// 
			// btSetting
			// 
			this.btSetting.Location = new System.Drawing.Point(4, 524);
			this.btSetting.Name = "btSetting";
			this.btSetting.Size = new System.Drawing.Size(104, 24);
			this.btSetting.TabIndex = 28;
			this.btSetting.Text = "サイズ変更";
			this.btSetting.Click += new System.EventHandler(this.btSetting_Click);
			// 
			// btDelete
			// 
			this.btDelete.Enabled = false;
			this.btDelete.Location = new System.Drawing.Point(340, 628);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 34;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btKaiten
			// 
			this.btKaiten.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btKaiten.ForeColor = System.Drawing.Color.Black;
			this.btKaiten.Image = ((System.Drawing.Image)(resources.GetObject("btKaiten.Image")));
			this.btKaiten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btKaiten.Location = new System.Drawing.Point(464, 4);
			this.btKaiten.Name = "btKaiten";
			this.btKaiten.Size = new System.Drawing.Size(68, 32);
			this.btKaiten.TabIndex = 35;
			this.btKaiten.Text = "    回転";
			this.btKaiten.Click += new System.EventHandler(this.btKaiten_Click);
			// 
			// btHozon
			// 
			this.btHozon.Location = new System.Drawing.Point(4, 628);
			this.btHozon.Name = "btHozon";
			this.btHozon.Size = new System.Drawing.Size(148, 28);
			this.btHozon.TabIndex = 36;
			this.btHozon.Text = "名前を付けて保存(&S)";
			this.btHozon.Click += new System.EventHandler(this.btHozon_Click);
			// 
			// frmPicture
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(614, 660);
			this.Controls.Add(this.btHozon);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.btSetting);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtSyukusyo);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.trackSyukusyo);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.panelPicture);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btFile);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.chkPicSize);
			this.Controls.Add(this.btKaiten);
			this.Name = "frmPicture";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "画像登録";
			this.Load += new System.EventHandler(this.frmPicture_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPicture_FormClosing);
			this.Controls.SetChildIndex(this.btKaiten, 0);
			this.Controls.SetChildIndex(this.chkPicSize, 0);
			this.Controls.SetChildIndex(this.lblWidth, 0);
			this.Controls.SetChildIndex(this.btFile, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtFileName, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.panelPicture, 0);
			this.Controls.SetChildIndex(this.btClose, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.txtTitle, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.trackSyukusyo, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.txtSyukusyo, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.btInsert, 0);
			this.Controls.SetChildIndex(this.btSetting, 0);
			this.Controls.SetChildIndex(this.lblSize, 0);
			this.Controls.SetChildIndex(this.btDelete, 0);
			this.Controls.SetChildIndex(this.btHozon, 0);
			this.panelPicture.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIne)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackSyukusyo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Releases the designer component container when disposing, then lets the base form
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
		#region ■初期化
		/// <summary>
		/// コンストラクター
		/// </summary>
		public frmPicture(PgConnect oraCn, ineConfigData ineConfig)
			: base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクター（登録済み画像の変更）
		/// </summary>
		public frmPicture(PgConnect oraCn, ineConfigData ineConfig, int pictureNo)
			: base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// A nonzero number marks the form as editing a stored picture, the only case where the
			// delete button is enabled.
			this.pictureNo = pictureNo;
			btDelete.Enabled = true;

			// -------------------
			// 検索 
			// -------------------
			SQL  = "SELECT fileName, fileType, title, dataSize, Width,";
			SQL += "       Height,   pictureData";
			SQL += "  FROM picture";
			SQL += " WHERE ineCode   = '" + sqlEscape(ineConfig.ineCode) + "'";
			SQL += "   AND pictureNo =  " + pictureNo;
			SQL += "   AND del_flag = false";
			// If the query fails the constructor returns with the hint labels still showing; if it
			// finds no row the form stays empty but the labels are hidden below.
			if (!oraCn.Select(SQL)) 
			{
				return;
			}
			if (oraCn.DR.Read()) 
			{
				txtFileName.Text = oraCn.DR["fileName"].ToString();
				m_serverTxtFileName = txtFileName.Text;

				// G0 is JPEG and G1 is PNG, the same codes written on registration; another code
				// leaves both radios unchecked until setPictureFile picks one from the downloaded
				// file's extension.
				switch (oraCn.DR["fileType"].ToString()) 
				{
					case "G0":
						kakucyoshi = ".jpg";
						rbJpeg.Checked = true;
						break;
					case "G1":
						kakucyoshi = ".png";
						rbPng.Checked = true;
						break;
				}
	
				// タイトル
				txtTitle.Text = oraCn.DR["title"].ToString();

				// データサイズ
				lblSize.Text = Math.Floor(Convert.ToDecimal(oraCn.DR.GetInt32(3) / 1024)) + "";

				// 横幅・縦幅
				picWidth  = oraCn.DR.GetInt32(4);
				picHeight = oraCn.DR.GetInt32(5);
				
				try
				{
					// Each code's pictures live on the server in a folder named by the upper-cased
					// code, under the path from PgConnect.getPicturePath.
					string filename		= PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper() + "/" + txtFileName.Text;
					string localPath	= Path.GetTempPath();

					// サーバーから一時フォルダに取得する
					ssh_str sv = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd);
					sftp1 = new Sftp_plgin(sv.ipaddress, sv.port, sv.username, sv.passw);
					// The download lands in the temp folder under the same file name, so the local
					// path is the temp folder plus that name; a failed download is raised as an
					// exception to reach the error message below.
					if (!sftp1.DownloadFile(filename, localPath))
					{
						throw new Exception();
					}

					// Loading the temp copy resets scale, rotation and the size label, and makes
					// that copy m_FileName, the source for an unchanged re-registration.
					setPictureFile(localPath + txtFileName.Text);
				}
				catch (Exception er)
				{
                    base.errMsg("画像の読み込みでエラーが発生しました。\n" + er.ToString());
				}
			}

			lblMsg1.Visible = false;
			lblMsg2.Visible = false;
			lblMsg3.Visible = false;
			lblMsg4.Visible = false;
			lblMsg5.Visible = false;
		}
		#endregion
		#region ■ファイル:ドラッグドロップ
		/// <summary>
		/// D&Dイベント
		/// </summary>
		private void panelPicture_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only file drops are handled, and of several dropped files only the first is used.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) 
			{
				string [] drag = (string[])e.Data.GetData(DataFormats.FileDrop);
		
				try 
				{
					System.IO.FileInfo fi = new System.IO.FileInfo(drag[0]);
					// The extension test ignores case; a file outside these eight extensions is
					// refused before any decoding.
					if (!fi.Extension.ToLower().Equals(".png") &&
						!fi.Extension.ToLower().Equals(".bmp") &&
						!fi.Extension.ToLower().Equals(".jpg") &&
						!fi.Extension.ToLower().Equals(".jpeg") &&
						!fi.Extension.ToLower().Equals(".gif") &&
						!fi.Extension.ToLower().Equals(".tif") &&
						!fi.Extension.ToLower().Equals(".tiff") &&
						!fi.Extension.ToLower().Equals(".wmf")) 
					{
						errMsg("ファイルが画像形式ではありません。");
						return;
					}
					setPictureFile(drag[0]);
				}
				catch (System.Exception er) 
				{
					// Decoding failures from setPictureFile land here too, returning before the
					// hint labels are hidden.
					errMsg(er.Message);
					return;
				}

				lblMsg1.Visible = false;
				lblMsg2.Visible = false;
				lblMsg3.Visible = false;
				lblMsg4.Visible = false;
				lblMsg5.Visible = false;
			}
		}
		
		/// <summary>
		/// ファイル参照ボタン
		/// 選択したファイルを画像選択エリアに表示する。
		/// </summary>
		private void btFile_Click(object sender, System.EventArgs e)
		{
			// The last folder used is kept per user in the registry and shared with the save-as
			// dialog.
			string keypath = "Software\\winIneDB\\Path\\";
			OpenFileDialog dlg = new OpenFileDialog();
			string path;
			try 
			{
				// A missing value makes GetValue return null and ToString throw, which the catch
				// turns into an empty start folder, the same as a folder that no longer exists.
				path = Registry.CurrentUser.CreateSubKey(keypath).GetValue("Picture").ToString();
				if (!Directory.Exists(path)) 
				{
					path = "";
				}
			}
			catch 
			{
				path = "";
			}

			dlg.DefaultExt = "";
			dlg.InitialDirectory = path;
			dlg.Filter = "画像ファイル(*.png;*.bmp;*.jpg,*.jpeg;*.gif;*.tif;*.wmf)|*.png;*.bmp;*.jpg;*.jpeg;*.gif;*.tif;*.tiff;*.wmf";
			dlg.FilterIndex = 0;
			dlg.Title = "画像ファイルを指定";

			dlg.CheckFileExists = true;

			if (dlg.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			try 
			{
				// Everything before the last backslash is the folder remembered for the next
				// dialog.
				path = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf("\\"));
				Registry.CurrentUser.CreateSubKey(keypath).SetValue("Picture", path);
			}
			catch 
			{
				path = "";
			}
			try 
			{
				// 取得したファイルのファイル名が指定したかを利用して、その画像ファイルを読み込む。
				setPictureFile(dlg.FileName);

				// 画像を選択し直ししたときに上手く表示されないことがあるため、もう一度描写する。
				Graphics g = picIne.CreateGraphics();
				setPicture(g, chkPicSize.Checked);
				g.Dispose();
			}
			catch (Exception er)
			{
				errMsg(er.Message);
				return;
			}

			lblMsg1.Visible = false;
			lblMsg2.Visible = false;
			lblMsg3.Visible = false;
			lblMsg4.Visible = false;
			lblMsg5.Visible = false;
		}
		
		/// <summary>
		/// コンボ等の初期設定
		/// </summary>
		private void frmPicture_Load(object sender, System.EventArgs e)
		{
			// 画像縮少は初期値100%
			txtSyukusyo.Text = "100";
		}

		/// <summary>
		/// 縮小のスクロールバーの値が変わったときの処理
		/// </summary>
		private void trackSyukusyo_Scroll(object sender, System.EventArgs e)
		{
			// The slider only updates the shown percent; btSetting_Click is what applies it to the
			// image.
			txtSyukusyo.Text = trackSyukusyo.Value.ToString();
		}
		#endregion
		#region ■ファイル:表示メソッド
		/// <summary>
		/// ファイル名を指定して表示させる
		/// </summary>
		private void setPictureFile(string FileName)
		{
			// Each load starts unscaled, unrotated and unfitted; unchecking the fit box also
			// repaints through its CheckedChanged handler.
			chkPicSize.Checked = false;
			txtSyukusyo.Text = "100";
			trackSyukusyo.Value = 100;
			// Cleared so the radio changes below do not trigger saikeisan on the previous image
			// state; set again once memoryPictrue is ready.
			initFlg = false;
			kaiten = 0;
			syukusyo = 100;
			Bitmap image = new Bitmap(FileName);

			// ファイルタイプの判定
			FileInfo fi = new FileInfo(FileName);
			kakucyoshi = fi.Extension;
			kakucyoshi = kakucyoshi.ToLower();
			// Folding .jpeg into .jpg lets every later check test a single extension.
			if (kakucyoshi.Equals(".jpeg")) 
			{
				kakucyoshi = ".jpg";
			}

			m_FileName = FileName;
			ImageFormat type;
			// A JPEG source stays JPEG; any other extension is encoded as PNG.
			if (kakucyoshi.Equals(".jpg")) 
			{
				rbJpeg.Checked = true;
				type = ImageFormat.Jpeg;
			}
			else 
			{
				rbPng.Checked = true;
				type = ImageFormat.Png;
			}

			MemoryStream mem = new MemoryStream();
			image.Save(mem, type);
			
			defBuff = new byte[mem.Length];
			
			mem.Write(defBuff, 0, (int)mem.Length);
			
			Bitmap streamPicture = new Bitmap(mem);
			// Copying into a new Bitmap detaches memoryPictrue from the stream, so both the stream
			// and streamPicture can be released.
			memoryPictrue = new Bitmap(streamPicture);
			streamPicture.Dispose();

			mem.Close();

			initFlg = true;

			// picIne starts at the full decoded size; setPicture resizes it on the next paint.
			picIne.Width = memoryPictrue.Width;
			picIne.Height = memoryPictrue.Height;
			lblWidth.Text = "( " + memoryPictrue.Width + " X " + memoryPictrue.Height + " )";
			// The size label shows the source file length in whole KB, rounded down by integer
			// division: 1,500,000 bytes gives 1464.
			lblSize.Text = Math.Floor(Convert.ToDecimal(fi.Length / 1024) ) + "";

			picIne.Refresh();
			image.Dispose();
		}

		/// <summary>
		/// 画像のペイントイベント
		/// </summary>
		private void picIne_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Paint can fire before any image is loaded or after a draw failure cleared the
			// bitmap.
			if (memoryPictrue == null) 
			{
				return;
			}

			setPicture(e.Graphics, chkPicSize.Checked);
		}

		/// <summary>
		/// ピクチャーに画像の表示を行う
		/// </summary>
		private void setPicture(Graphics g, bool picSize)
		{
			try 
			{
				int width;
				int height;

				// 縮小する倍率
				float razyu = 1;
				// razyu starts as the applied scale, so 50 percent gives 0.5.
				if (syukusyo != 100) 
				{
					razyu = (float)syukusyo / 100; 
				}
				if (picSize) 
				{
					// In fit mode an image whose scaled size exceeds the 600 by 450 area is shrunk
					// further by whichever side overflows more; the expression reduces to 600 /
					// Width or 450 / Height. Example: 1200 by 600 at 100 percent gives ratios 2
					// and 1.33, so razyu becomes 0.5 and it draws at 600 by 300.
					if (600 < memoryPictrue.Width * razyu || 450 < memoryPictrue.Height * razyu) 
					{
						if (memoryPictrue.Width * razyu / 600 > memoryPictrue.Height * razyu / 450) 
						{
							razyu = 600 / (memoryPictrue.Width * razyu) * razyu;
						}
						else 
						{
							razyu = 450 / (memoryPictrue.Height * razyu) * razyu;
						}
					}
					m_chkPicSize = true;
				}

				// picIne is resized to the drawn size so the auto-scrolling panel's scroll bars
				// follow it.
				picIne.Width = (int)(memoryPictrue.Width * razyu);
				picIne.Height = (int)(memoryPictrue.Height * razyu);

				g.DrawImage(memoryPictrue, 0, 0, (int)(memoryPictrue.Width * razyu), (int)(memoryPictrue.Height * razyu));
				// picWidth and picHeight use the scale alone, not the fit factor: 800 by 600 at 50
				// percent records 400 by 300 even when it is drawn smaller to fit.
				float softbairitsu = 1;
				if (syukusyo != 100) 
				{
					softbairitsu = (float)syukusyo / 100;
				}
				width = (int)(memoryPictrue.Width * softbairitsu);
				height = (int)(memoryPictrue.Height * softbairitsu);
				picWidth = width;
				picHeight = height;
			}
			catch (Exception er)
			{
				// A failed draw discards the bitmap, leaving painting and the rotate, scale and
				// format handlers idle until another file is loaded.
				errMsg(er.Message);
				memoryPictrue.Dispose();
				memoryPictrue = null;
			}
		}
		#endregion
		#region ■システムのチェックボックスのイベント
		/// <summary>
		/// 画像サイズに合わせて画像を表示 
		/// </summary>
		private void chkPicSize_CheckedChanged(object sender, System.EventArgs e)
		{
			// Repainting is enough because picIne_Paint passes the box state to setPicture.
			picIne.Refresh();
		}
		#endregion
		#region ■システムボタンのイベント
		/// <summary>
		/// 　縮小率　設定
		/// </summary>
		private void btSetting_Click(object sender, System.EventArgs e)
		{
			if (memoryPictrue == null) 
			{
				return;
			}
			if (!initFlg) 
			{
				return;
			}

            // txtSyukusyo only receives values from the slider or from code, so it parses as a
            // whole percent from 1 to 100.
            syukusyo = Convert.ToInt32(txtSyukusyo.Text);

			// Refresh redraws at the new scale before saikeisan re-estimates the encoded size.
			picIne.Refresh();
			saikeisan();
		}
		
		/// <summary>
		/// 画像のデータ保存式変更
		/// </summary>
		private void rbJpeg_CheckedChanged(object sender, System.EventArgs e)
		{
			if (memoryPictrue == null) 
			{
				return;
			}
			if (!initFlg) 
			{
				return;
			}
			
			// CheckedChanged also fires on the radio being unchecked; acting only on the newly
			// checked one runs saikeisan once per switch.
			if (!rbJpeg.Checked) 
			{
				return;
			}
			
			saikeisan();
		}
		
		/// <summary>
		/// 画像のデータ保存式変更
		/// </summary>
		private void rbPng_CheckedChanged(object sender, System.EventArgs e)
		{
			if (memoryPictrue == null) 
			{
				return;
			}
			if (!initFlg) 
			{
				return;
			}
			
			if (!rbPng.Checked) 
			{
				return;
			}
			
			saikeisan();
		}
		
		/// <summary>
		/// ドラッグしているときのイベント
		/// </summary>
		private void panelPicture_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) 
			{
				// With the effect left at None the panel would refuse the drop and DragDrop would
				// not fire.
				e.Effect = DragDropEffects.Link;
			}
		}
		
		/// <summary>
		/// 右回転ボタン
		/// </summary>
		private void btKaiten_Click(object sender, System.EventArgs e)
		{
			if (memoryPictrue == null) 
			{
				return;
			}
			if (!initFlg) 
			{
				return;
			}

			// 回転の処理
			if (kaiten == 0) 
			{
				// Every branch turns the bitmap a further 90 degrees clockwise, swapping width and
				// height; after four presses it is upright and kaiten is 0 again, so an untouched
				// JPEG can again be stored from its original bytes.
				kaiten = 90;
				memoryPictrue.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			else if (kaiten == 90) 
			{
				kaiten = 180;
				memoryPictrue.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			else if (kaiten == 180) 
			{
				kaiten = 270;
				memoryPictrue.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			else if (kaiten == 270) 
			{
				kaiten = 0;
				memoryPictrue.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}

			picIne.Refresh();
			saikeisan();
		}

        /// <summary>
        /// データを再計算  
        /// </summary>
        private void saikeisan() 
        {
            try 
            {
                // 縮小率は　保持し、縮小の為の倍率は、初期化する
                Bitmap bitmap = new Bitmap(picWidth, picHeight);
                // Draws at scale only, with fit off, onto a picWidth by picHeight canvas, then
                // measures the encoded length to show the size that would be stored.
                Graphics g = Graphics.FromImage(bitmap);
                setPicture(g, false);
                g.Dispose();
                MemoryStream mem = new MemoryStream();
                // For an unscaled JPEG source kept as JPEG, the length comes from defBuff when no
                // file name is recorded, otherwise from the bytes getNewPicture produces.
                if (rbJpeg.Checked && kakucyoshi.Equals(".jpg") && syukusyo == 100) 
                {
                    if (m_FileName == null) 
                    {
                        lblSize.Text = Math.Floor(Convert.ToDecimal(defBuff.Length / 1024)) + "";
                    } 
                    else 
                    {
                        byte[] buff;
                        getNewPicture(out buff);
                        lblSize.Text = Math.Floor(Convert.ToDecimal(buff.Length / 1024)) + "";
                    }
                }
                else if (rbJpeg.Checked) 
                {
                    // Sizes are whole KB rounded down, so a 250,000 byte stream shows 244.
                    bitmap.Save(mem, ImageFormat.Jpeg);
                    lblSize.Text = Math.Floor(Convert.ToDecimal(mem.Length / 1024)) + "";
                }
                else if (rbPng.Checked) 
                {
                    bitmap.Save(mem, ImageFormat.Png);
                    lblSize.Text = Math.Floor(Convert.ToDecimal(mem.Length / 1024)) + "";
                }
                lblWidth.Text = "( " + picWidth + " X " + picHeight +" )";

                bitmap.Dispose();
                bitmap = null;
                mem.Close();
                mem = null;
            }
            catch (Exception e)
            {
                errMsg(e.Message);
            }
        }
		
		/// <summary>
		/// 登録ボタン
		/// </summary>
		private void btInsert_Click(object sender, System.EventArgs e)
		{
			// Server folder for this code; the final file name is appended before upload.
			string serverine_path	= PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper() + "/";

			// サーバへのファイル転送用の接続情報
			ssh_str sv = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd);

			// 画像のタイトルチェック
			if (txtTitle.Text.Equals("")) 
			{
                base.errMsg("画像タイトルを入力してください。");
				txtTitle.Focus();
				return;
			}

			// 登録する画像のファイルサイズチェック
			if (Convert.ToInt32(lblSize.Text) > 1024) 
			{
                // The limit checks the size label as last computed, in whole KB, so 1024 passes
                // and 1025 is refused; scale and format changes update the label through
                // saikeisan.
                base.errMsg("画像のファイルサイズが大きすぎます。\n" +
											 "画像形式を'JPEG'にするかサイズの縮小を行ってください。");
				txtTitle.Focus();
				return;
			}

			// Reads as (new picture and JPEG) or (non-JPEG source and JPEG), so the user confirms
			// before a JPEG encode in those cases, while editing a stored JPEG that stays JPEG
			// asks nothing.
			if (pictureNo == 0 && rbJpeg.Checked || (!kakucyoshi.Equals(".jpg") && rbJpeg.Checked)) 
			{
                msgRet = MessageBox.Show("JPEGで保存を繰り返すと画質が劣化する場合があります。\n" +
					"「保存、登録作業」を続行しますか？", 
					"確認", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Asterisk);
				if (msgRet == DialogResult.No) 
				{
					return;
				}
			}

			//------------
			// 登録
			//------------
			byte[] buff;
			string local_file;
			
			// An empty server name means a new picture, which gets a fresh number and an INSERT;
			// otherwise the stored number is reused and the row updated.
			if (m_serverTxtFileName.Equals("")) 
			{ 
				// -------------------
				// 画像管理番号取得 
				// -------------------
				SQL  = "SELECT COALESCE(MAX(pictureNo), 0) AS pictureNo";
				SQL += "  FROM picture";
				SQL += " WHERE ineCode = '" + sqlEscape(ineConfig.ineCode) + "'";
				SQL += "   AND del_flag = false";
				if (!oraCn.Select(SQL)) 
				{
					return;
				}

				if (oraCn.DR.Read()) 
				{
					// COALESCE makes the maximum 0 when no undeleted row exists, so the first
					// picture becomes 1; with a current maximum of 7 the new one is 8.
					pictureNo = oraCn.DR.GetInt32(0);
				}
				else 
				{
					pictureNo = 0;
				}

				pictureNo++;

				// ---------------
				// ファイル名設定 
				// ---------------
				txtFileName.Text = ineConfig.ineCode.ToLower() + "_" + pictureNo.ToString("000");

				// The name is the lower-cased code, an underscore and the number padded to three
				// digits, so number 8 in JPEG gives code_008.jpg; numbers from 1000 keep all their
				// digits.
				if (rbJpeg.Checked) 
				{
					txtFileName.Text += ".jpg";
				} 
				else 
				{
					txtFileName.Text += ".png";
				}

				// 変更がない	場合には初期のバッファ入れる
				if (kakucyoshi.Equals(".jpg") && rbJpeg.Checked && syukusyo == 100 && kaiten == 0 && !m_chkPicSize) 
				{
					// An untouched JPEG (no scale, rotation or fit) is uploaded from the source
					// file itself so it is not re-encoded.
					try 
					{
						local_file = m_FileName;
						FileStream stream = new FileStream(local_file, FileMode.Open, FileAccess.Read);
						buff = new byte[stream.Length];
						stream.Read(buff, 0, buff.Length);
						stream.Close();
					}
					catch (Exception er)
					{
                        base.errMsg("画像ファイル取得時にエラーが発生しました。\n" + er.ToString());
						return;
					}
				} 
				else 
				{
					// Any change re-renders the displayed image and writes it to the temp folder
					// under the server file name; that temp file is what gets uploaded.
					getNewPicture(out buff);

					string tempdir = Path.GetTempPath();
					local_file = tempdir + txtFileName.Text;
					FileStream stream = new FileStream(local_file, FileMode.Create, FileAccess.Write);
					stream.Write(buff, 0, buff.Length);
					stream.Close();
				}

				SQL  = "INSERT INTO picture (ineCode,  pictureNo, fileName, fileType, title, dataSize, Width, Height, tourokubi)";
				SQL += "             VALUES (";
				SQL += "'" + sqlEscape(ineConfig.ineCode)	+ "',";
				SQL += pictureNo						+ ",";
				SQL += "'" + sqlEscape(txtFileName.Text)	+ "',";
				if (rbJpeg.Checked) 
				{
					SQL += "'G0',";
				} 
				else 
				{
					SQL += "'G1',";
				}
				SQL += "'" + sqlEscape(txtTitle.Text) + "',";
				// dataSize is the stored byte length, while Width and Height are the scale-only
				// size from setPicture.
				SQL += buff.Length						+ ",";
				SQL += picWidth						+ ",";
				SQL += picHeight						+ ",";
				SQL += "date_trunc('second', now()))";
			}
			else 
			{ 
				// ---------------
				// ファイル名設定 
				// ---------------
				txtFileName.Text = ineConfig.ineCode.ToLower() + "_" + pictureNo.ToString("000");
				
				if (rbJpeg.Checked) 
				{
					txtFileName.Text += ".jpg";
				} 
				else 
				{
					txtFileName.Text += ".png";
				}

				// 変更がない	場合には初期のバッファ入れる
				if (kakucyoshi.Equals(".jpg") && rbJpeg.Checked && syukusyo == 100 && kaiten == 0 && !m_chkPicSize) 
				{
					// When editing, the unchanged source is the temp copy loaded at construction,
					// so its path and the buffer from that load are reused.
					buff = defBuff;
					local_file = m_FileName;
				} 
				else 
				{
					getNewPicture(out buff);
					string tempdir = Path.GetTempPath();
					local_file = tempdir + txtFileName.Text;
					FileStream stream = new FileStream(local_file, FileMode.Create, FileAccess.Write);
					stream.Write(buff, 0, buff.Length);
					stream.Close();
				}

				SQL  = "UPDATE picture SET";
				SQL += "       fileName    = '" + sqlEscape(txtFileName.Text)	+ "',";
				if (rbJpeg.Checked) 
				{
					SQL += "       fileType    = 'G0',";
				} 
				else 
				{
					SQL += "       fileType    = 'G1',";
				}
				SQL += "       title       = '" + sqlEscape(txtTitle.Text)		+ "',";
				SQL += "       dataSize    = '" + buff.Length					+ "',";
				SQL += "       Width       = '" + picWidth						+ "',";
				SQL += "       Height      = '" + picHeight						+ "',";
				SQL += "       tourokubi   = date_trunc('second', now())";
				SQL += " WHERE ineCode   = '" + sqlEscape(ineConfig.ineCode)	+ "'";
				SQL += "   AND pictureNo = '" + pictureNo						+ "'";
			}
		
			// The row change stays uncommitted until the upload succeeds, so a failed upload rolls
			// it back and no row names a file that never arrived.
			oraCn.Transaction();
			if (oraCn.Execute(SQL) < 1) 
			{
				oraCn.Rollback();
                base.errMsg("画像データの登録でエラーが発生しました。\n" + oraCn.ErrMessage, "エラー");
				return;
			}

			// =================
			// ファイル転送 
			// =================
			sftp1 = new Sftp_plgin(sv.ipaddress, sv.port, sv.username, sv.passw);
			if (m_serverTxtFileName == "") 
			{
				// Only a new picture creates the code's server folder.
				sftp1.MakeDir(PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper());
			}
			serverine_path += txtFileName.Text;            // サーバーの登録先のパス
			if (!sftp1.UploadFile(local_file, serverine_path)) 
			{
				oraCn.Rollback();
				return;
			}

			// 画像変更のときには、以前のファイルを削除
			if (m_serverTxtFileName != "" && m_serverTxtFileName != txtFileName.Text) 
			{
				// When a format switch changed the name, such as .jpg to .png, the previous server
				// file is removed only after the new one has been uploaded.
				serverine_path = PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper() + "/" + m_serverTxtFileName;
				sftp1.Delete(serverine_path);
			}

			oraCn.Commit();

			// Closing also runs the temp-file removal in FormClosing.
			Close();
		}
		
		/// <summary>
		/// 削除ボタン
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			// 確認して抹消しても本当に良いか確認する。
			msgRet = MessageBox.Show("データを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo,  MessageBoxIcon.Question);
			if (msgRet == DialogResult.No) 
			{
				return;
			}

			// 画像データを抹消する
			SQL  = "DELETE FROM picture";
			SQL += " WHERE ineCode   = '" + sqlEscape(ineConfig.ineCode)	+ "'";
			SQL += "   AND pictureNo = " + pictureNo;
			// The row is removed outright rather than flagged, and the server file is deleted
			// whatever the SQL reports.
			sqlCount = oraCn.Execute(SQL);

			// txtFileName still holds the name loaded by the edit constructor, which identifies
			// the server file.
			string dir	= PgConnect.getPicturePath() + ineConfig.ineCode.ToUpper() + "/" + txtFileName.Text;

			ssh_str sv = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd);
			sftp1 = new Sftp_plgin(sv.ipaddress, sv.port, sv.username, sv.passw);
			
			sftp1.Delete(dir);

			Close();
		}
		
		/// <summary>
		/// 名前を付けて保存ボタン
		/// </summary>
		private void btHozon_Click(object sender, System.EventArgs e)
		{
			// 表示しているものの保存なので、取得しなおす必要はありません。
			byte[] buff;
			string keypath = "Software\\winIneDB\\Path\\";
			SaveFileDialog dlg = new SaveFileDialog();

			// 保存ディレクトリ初期値の指定
			string path;
			try 
			{
				path = Registry.CurrentUser.CreateSubKey(keypath).GetValue("Picture").ToString();
				if (!Directory.Exists(path)) 
				{
					path = "";
				}
			}
			catch 
			{
				path = "";
			}

			// 格納時と同じ形式を上書きすれ場合には画質が少し劣化するため上書きしない<ユーザーへ判断を委ねる>
			if (pictureNo == 0 && rbJpeg.Checked || (!kakucyoshi.Equals(".jpg") && rbJpeg.Checked)) 
			{
                // Same test as in registration: a new picture saved as JPEG, or a non-JPEG source
                // converted to JPEG, needs confirmation.
                msgRet = MessageBox.Show("JPEGで保存を繰り返すと画質が劣化する場合があります。\n" +
					"保存、登録作業」を続行しますか？",
					"確認",
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Asterisk);
				if (msgRet == DialogResult.No) 
				{
					return;
				}
			}

			dlg.DefaultExt = "";
			dlg.InitialDirectory = path;
			dlg.Filter = "画像ファイル(*.png,*.jpg,*.jpeg)|*.png;*.jpg;*.jpeg";
			dlg.FilterIndex = 0;
			dlg.Title = "画像ファイルを指定";

			if (txtFileName.Text.Equals("")) 
			{
				// With no name yet, the default is the code followed by 000 and the extension of
				// the current format.
				dlg.FileName = ineConfig.ineCode + "000";
				if (rbJpeg.Checked) 
				{
					dlg.FileName += ".jpg";
				} 
				else 
				{
					dlg.FileName += ".png";
				}
			} 
			else 
			{
				dlg.FileName = txtFileName.Text;
			}

			if (dlg.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			try 
			{
				path = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf("\\"));
				Registry.CurrentUser.CreateSubKey(keypath).SetValue("Picture", path);
			}
			catch 
			{
				path = "";
			}

			// 画質の変更がない場合には初期のバッファ入れる
			if (kakucyoshi.Equals(".jpg") && rbJpeg.Checked && syukusyo == 100 && kaiten == 0 && !m_chkPicSize) 
			{
				try 
				{
					if (m_FileName == null) 
					{
						buff = defBuff;
					} 
					else 
					{
						// An untouched JPEG is copied from the source file byte for byte.
						FileStream stream = new FileStream(m_FileName, FileMode.Open, FileAccess.Read);
						buff = new byte[stream.Length];
						stream.Read(buff, 0, buff.Length);
						stream.Close();
					}
				}
				catch (Exception er)
				{
					errMsg("画像ファイル取得時にエラーが発生しました。\n" + er.ToString());
					return;
				}
			} 
			else 
			{
				getNewPicture(out buff);
			}

			// ファイルに上に書き込む
			try 
			{
				// ファイルが存在したら一度削除
				if (File.Exists(dlg.FileName)) 
				{
					// An existing file is removed first because FileMode.CreateNew below fails
					// when the target exists.
					File.Delete(dlg.FileName);
				}
			}
			catch 
			{
				errMsg("ファイルの上書でエラーが発生しました。");
				return;
			}
			try 
			{
				FileStream stream = new FileStream(dlg.FileName, FileMode.CreateNew, FileAccess.Write);
				stream.Write(buff, 0, buff.Length);
				stream.Close();
				stream = null;
			}
			catch (Exception er)
			{
				errMsg("画像の読み込みでエラーが発生しました。\n" + er.ToString());
			}
		}

        /// <summary>
        /// 新規で画像の取得を行う。
        /// </summary>
        private void getNewPicture(out byte[] buff) 
        {
            // 現在表示されている画像で作成
            // 保存用に仮Bitmap作成
            Bitmap bitmap = new Bitmap(picIne.Width, picIne.Height);
            // The canvas matches picIne's current size and fit mode follows the check box, so this
            // saves what is shown, unlike saikeisan which always draws unfitted.
            Graphics g = Graphics.FromImage(bitmap);
            setPicture(g, chkPicSize.Checked);

            // 格納
            MemoryStream mem = new MemoryStream();
            if (rbJpeg.Checked) 
            {
                bitmap.Save(mem, ImageFormat.Jpeg);
            } 
            else if (rbPng.Checked) 
            {
                bitmap.Save(mem, ImageFormat.Png);
            }
            g.Dispose();
            bitmap.Dispose();
            // Rewinding is needed because Save leaves the position at the end; if neither radio is
            // checked nothing is written and buff comes back empty.
            mem.Seek(0, SeekOrigin.Begin);
            
            buff = new byte[mem.Length];
            mem.Read(buff, 0, (int)mem.Length);
        }

        /// <summary>
        /// SQLの文字列リテラル用に単一引用符をエスケープする
        /// </summary>
        private static string sqlEscape(string value) 
        {
            // Doubling single quotes keeps a value inside its SQL string literal, so it's becomes
            // it''s; null becomes an empty string.
            if (value == null) 
            {
                return "";
            }
            return value.Replace("'", "''");
        }
        #endregion
		#region ■終了処理
		private void frmPicture_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// 一時フォルダに取得したファイルを削除する。
			string localPath		= Path.GetTempPath();
			// For a new picture the server name is empty, so this is the temp folder itself;
			// FileInfo.Exists is false for a directory, so nothing is deleted.
			string localFileName	= localPath + m_serverTxtFileName;

			FileInfo fi = new FileInfo(localFileName);
			if (fi.Exists) 
			{
				// The read-only flag is cleared first because FileInfo.Delete refuses read-only
				// files.
				if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) 
				{
					fi.Attributes = FileAttributes.Normal;
				}
				fi.Delete();
			}
		}
		#endregion
	}
}

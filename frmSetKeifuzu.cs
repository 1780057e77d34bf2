/*
 * Runs a set of maintenance and summary jobs on the database behind oraCn from one form. Each job
 * has its own check box and its own progress bar. Load reads row counts to size the bars. The
 * start button runs setKeifuzu on a background thread and pumps window messages until it ends; the
 * stop button suspends that thread and a later start click resumes it. The worker builds PNG
 * charts through PedigreeRenderer and uploads them over SFTP, rebuilds per-ineCode record counts
 * and test-site lists, trims trailing line breaks in documents, sets display years and re-ranks
 * planted-area rows, each job in its own transaction. All drawing, progress updates and message
 * boxes go to the form's thread through Invoke, and closing the form raises cancel flags that the
 * worker and the start loop read.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// Owns at most one worker thread per run, and the fields below coordinate it with the form's
	/// thread. The connection and configuration passed to the constructor go to usFrmBase.
	/// </summary>
	public class frmSetKeifuzu : winIneDB.usFrmBase
	{
		/// <summary>
		/// True once a worker thread has been created for the current run. btStart_Click uses it to
		/// choose between starting a new thread and resuming a suspended one, and clears it when
		/// the worker ends.
		/// </summary>
		bool				syokai = false;
		/// <summary>
		/// The worker thread running setKeifuzuWorker. It is null until the first start click and
		/// is then kept for later Suspend and Resume calls.
		/// </summary>
		System.Threading.Thread				t = null;
		/// <summary>
		/// Set by FormClosing and read by the start loop, which then resumes the worker so that a
		/// suspended thread can reach its cancel check.
		/// </summary>
		bool				bCancel = false;
		/// <summary>
		/// Set by FormClosing and polled only inside the chart loop of setKeifuzu; the later jobs
		/// never read it.
		/// </summary>
		bool m_bCancel = false;
		/// <summary>
		/// Number of charts done in the current run. It is reset to 0 before the chart loop and
		/// pre-incremented by setprogress_BarCnt, so it is also the proBarCount value.
		/// </summary>
		int					count = 0;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btStart;
		private System.Windows.Forms.Button btStop;
		private System.Windows.Forms.ProgressBar proBarCount;
		private System.Windows.Forms.CheckBox chkKeifuzu;
		private System.Windows.Forms.CheckBox chkShiken;
		private System.Windows.Forms.CheckBox chkShikenchi;
		private System.Windows.Forms.ProgressBar proBarShiken;
		private System.Windows.Forms.ProgressBar proBarShikenchi;
		private System.Windows.Forms.CheckBox chkBunsyo;
		private System.Windows.Forms.ProgressBar proBarBunsyo;
		private System.Windows.Forms.CheckBox chkFukyu;
		private System.Windows.Forms.CheckBox chkHyoujinen;
		private System.Windows.Forms.ProgressBar proBarHyoujinen;
		private System.Windows.Forms.Label lblKensuA1;
		private System.Windows.Forms.Label lblKensuA2;
		private System.Windows.Forms.Label lblKensuB2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblKensuB1;
		private System.Windows.Forms.Label lblKensuC2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblKensuC1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblKensuD1;
		private System.Windows.Forms.Label lblKensuD2;
		private System.Windows.Forms.ProgressBar proBarHyoujinen2;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// SFTP session built once per chart job from the ssh settings in ineConfig and used for
		/// every upload in that job.
		/// </summary>
		private	Sftp_plgin	sftp1;

		#region コンストラクタ
		/// <summary>
		/// Hands the shared connection and configuration to usFrmBase; the code below reaches them
		/// as this.oraCn and this.ineConfig.
		/// </summary>
		public frmSetKeifuzu(winIneDB.PgConnect oraCn, ineConfigData ineConfig):
				base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}
		#endregion

		#region 終了
		/// <summary>
		/// Disposes the designer components only on an explicit dispose, then lets the base form
		/// release its own resources.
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
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.proBarCount = new System.Windows.Forms.ProgressBar();
			this.lblKensuA1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblKensuA2 = new System.Windows.Forms.Label();
			this.btStart = new System.Windows.Forms.Button();
			this.btStop = new System.Windows.Forms.Button();
			this.proBarShiken = new System.Windows.Forms.ProgressBar();
			this.proBarShikenchi = new System.Windows.Forms.ProgressBar();
			this.chkKeifuzu = new System.Windows.Forms.CheckBox();
			this.chkShiken = new System.Windows.Forms.CheckBox();
			this.chkShikenchi = new System.Windows.Forms.CheckBox();
			this.chkBunsyo = new System.Windows.Forms.CheckBox();
			this.proBarBunsyo = new System.Windows.Forms.ProgressBar();
			this.chkFukyu = new System.Windows.Forms.CheckBox();
			this.chkHyoujinen = new System.Windows.Forms.CheckBox();
			this.proBarHyoujinen = new System.Windows.Forms.ProgressBar();
			this.lblKensuB2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblKensuB1 = new System.Windows.Forms.Label();
			this.lblKensuC2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblKensuC1 = new System.Windows.Forms.Label();
			this.proBarHyoujinen2 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.lblKensuD1 = new System.Windows.Forms.Label();
			this.lblKensuD2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(432, 344);
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// proBarCount
			// 
			this.proBarCount.Location = new System.Drawing.Point(4, 28);
			this.proBarCount.Name = "proBarCount";
			this.proBarCount.Size = new System.Drawing.Size(392, 24);
			this.proBarCount.TabIndex = 29;
			// 
			// lblKensuA1
			// 
			this.lblKensuA1.Location = new System.Drawing.Point(400, 32);
			this.lblKensuA1.Name = "lblKensuA1";
			this.lblKensuA1.Size = new System.Drawing.Size(60, 16);
			this.lblKensuA1.TabIndex = 30;
			this.lblKensuA1.Text = "10000";
			this.lblKensuA1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(464, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(12, 16);
			this.label2.TabIndex = 31;
			this.label2.Text = "/";
			// 
			// lblKensuA2
			// 
			this.lblKensuA2.Location = new System.Drawing.Point(476, 32);
			this.lblKensuA2.Name = "lblKensuA2";
			this.lblKensuA2.Size = new System.Drawing.Size(44, 16);
			this.lblKensuA2.TabIndex = 32;
			this.lblKensuA2.Text = "10000";
			this.lblKensuA2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btStart
			// 
			this.btStart.Location = new System.Drawing.Point(336, 348);
			this.btStart.Name = "btStart";
			this.btStart.Size = new System.Drawing.Size(88, 28);
			this.btStart.TabIndex = 33;
			this.btStart.Text = "登録開始";
			this.btStart.Click += new System.EventHandler(this.btStart_Click);
			// 
			// btStop
			// 
			this.btStop.Location = new System.Drawing.Point(240, 348);
			this.btStop.Name = "btStop";
			this.btStop.Size = new System.Drawing.Size(88, 28);
			this.btStop.TabIndex = 34;
			this.btStop.Text = "一時中断";
			this.btStop.Visible = false;
			this.btStop.Click += new System.EventHandler(this.btStop_Click);
			// 
			// proBarShiken
			// 
			this.proBarShiken.Location = new System.Drawing.Point(4, 96);
			this.proBarShiken.Name = "proBarShiken";
			this.proBarShiken.Size = new System.Drawing.Size(392, 24);
			this.proBarShiken.TabIndex = 37;
			// 
			// proBarShikenchi
			// 
			this.proBarShikenchi.Location = new System.Drawing.Point(4, 152);
			this.proBarShikenchi.Name = "proBarShikenchi";
			this.proBarShikenchi.Size = new System.Drawing.Size(392, 24);
			this.proBarShikenchi.TabIndex = 36;
			// 
			// chkKeifuzu
			// 
			this.chkKeifuzu.ForeColor = System.Drawing.Color.Blue;
			this.chkKeifuzu.Location = new System.Drawing.Point(4, 8);
			this.chkKeifuzu.Name = "chkKeifuzu";
			this.chkKeifuzu.Size = new System.Drawing.Size(348, 20);
			this.chkKeifuzu.TabIndex = 40;
			this.chkKeifuzu.Text = "登録されている、全交配情報の系譜図を更新します。";
			// 
			// chkShiken
			// 
			this.chkShiken.Checked = true;
			this.chkShiken.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShiken.ForeColor = System.Drawing.Color.Blue;
			this.chkShiken.Location = new System.Drawing.Point(4, 76);
			this.chkShiken.Name = "chkShiken";
			this.chkShiken.Size = new System.Drawing.Size(268, 20);
			this.chkShiken.TabIndex = 41;
			this.chkShiken.Text = "調査/試験の件数を集計します。";
			// 
			// chkShikenchi
			// 
			this.chkShikenchi.Checked = true;
			this.chkShikenchi.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShikenchi.ForeColor = System.Drawing.Color.Blue;
			this.chkShikenchi.Location = new System.Drawing.Point(4, 128);
			this.chkShikenchi.Name = "chkShikenchi";
			this.chkShikenchi.Size = new System.Drawing.Size(296, 24);
			this.chkShikenchi.TabIndex = 42;
			this.chkShikenchi.Text = "調査/試験が行われた試験地を集計します。";
			// 
			// chkBunsyo
			// 
			this.chkBunsyo.ForeColor = System.Drawing.Color.Blue;
			this.chkBunsyo.Location = new System.Drawing.Point(4, 184);
			this.chkBunsyo.Name = "chkBunsyo";
			this.chkBunsyo.Size = new System.Drawing.Size(296, 24);
			this.chkBunsyo.TabIndex = 44;
			this.chkBunsyo.Text = "文書の改行コードをチェックします。";
			// 
			// proBarBunsyo
			// 
			this.proBarBunsyo.Location = new System.Drawing.Point(4, 208);
			this.proBarBunsyo.Name = "proBarBunsyo";
			this.proBarBunsyo.Size = new System.Drawing.Size(392, 24);
			this.proBarBunsyo.TabIndex = 43;
			// 
			// chkFukyu
			// 
			this.chkFukyu.Checked = true;
			this.chkFukyu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFukyu.ForeColor = System.Drawing.Color.Blue;
			this.chkFukyu.Location = new System.Drawing.Point(4, 320);
			this.chkFukyu.Name = "chkFukyu";
			this.chkFukyu.Size = new System.Drawing.Size(180, 24);
			this.chkFukyu.TabIndex = 45;
			this.chkFukyu.Text = "普及面積の順位更新";
			// 
			// chkHyoujinen
			// 
			this.chkHyoujinen.ForeColor = System.Drawing.Color.Blue;
			this.chkHyoujinen.Location = new System.Drawing.Point(4, 240);
			this.chkHyoujinen.Name = "chkHyoujinen";
			this.chkHyoujinen.Size = new System.Drawing.Size(296, 24);
			this.chkHyoujinen.TabIndex = 47;
			this.chkHyoujinen.Text = "表示する試験地名を年代別に設定します。";
			// 
			// proBarHyoujinen
			// 
			this.proBarHyoujinen.Location = new System.Drawing.Point(4, 264);
			this.proBarHyoujinen.Name = "proBarHyoujinen";
			this.proBarHyoujinen.Size = new System.Drawing.Size(392, 24);
			this.proBarHyoujinen.TabIndex = 46;
			// 
			// lblKensuB2
			// 
			this.lblKensuB2.Location = new System.Drawing.Point(476, 216);
			this.lblKensuB2.Name = "lblKensuB2";
			this.lblKensuB2.Size = new System.Drawing.Size(44, 16);
			this.lblKensuB2.TabIndex = 50;
			this.lblKensuB2.Text = "10000";
			this.lblKensuB2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(464, 216);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 16);
			this.label3.TabIndex = 49;
			this.label3.Text = "/";
			// 
			// lblKensuB1
			// 
			this.lblKensuB1.Location = new System.Drawing.Point(400, 216);
			this.lblKensuB1.Name = "lblKensuB1";
			this.lblKensuB1.Size = new System.Drawing.Size(60, 16);
			this.lblKensuB1.TabIndex = 48;
			this.lblKensuB1.Text = "10000";
			this.lblKensuB1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKensuC2
			// 
			this.lblKensuC2.Location = new System.Drawing.Point(476, 272);
			this.lblKensuC2.Name = "lblKensuC2";
			this.lblKensuC2.Size = new System.Drawing.Size(44, 16);
			this.lblKensuC2.TabIndex = 53;
			this.lblKensuC2.Text = "10000";
			this.lblKensuC2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(464, 272);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 16);
			this.label4.TabIndex = 52;
			this.label4.Text = "/";
			// 
			// lblKensuC1
			// 
			this.lblKensuC1.Location = new System.Drawing.Point(400, 272);
			this.lblKensuC1.Name = "lblKensuC1";
			this.lblKensuC1.Size = new System.Drawing.Size(60, 16);
			this.lblKensuC1.TabIndex = 51;
			this.lblKensuC1.Text = "10000";
			this.lblKensuC1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// proBarHyoujinen2
			// 
			this.proBarHyoujinen2.Location = new System.Drawing.Point(4, 292);
			this.proBarHyoujinen2.Name = "proBarHyoujinen2";
			this.proBarHyoujinen2.Size = new System.Drawing.Size(392, 24);
			this.proBarHyoujinen2.TabIndex = 46;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(464, 300);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(12, 16);
			this.label1.TabIndex = 52;
			this.label1.Text = "/";
			// 
			// lblKensuD1
			// 
			this.lblKensuD1.Location = new System.Drawing.Point(400, 300);
			this.lblKensuD1.Name = "lblKensuD1";
			this.lblKensuD1.Size = new System.Drawing.Size(60, 16);
			this.lblKensuD1.TabIndex = 51;
			this.lblKensuD1.Text = "10000";
			this.lblKensuD1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKensuD2
			// 
			this.lblKensuD2.Location = new System.Drawing.Point(476, 300);
			this.lblKensuD2.Name = "lblKensuD2";
			this.lblKensuD2.Size = new System.Drawing.Size(44, 16);
			this.lblKensuD2.TabIndex = 53;
			this.lblKensuD2.Text = "10000";
			this.lblKensuD2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// frmSetKeifuzu
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(522, 380);
			this.Controls.Add(this.lblKensuC2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblKensuC1);
			this.Controls.Add(this.lblKensuB2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblKensuB1);
			this.Controls.Add(this.chkHyoujinen);
			this.Controls.Add(this.proBarHyoujinen);
			this.Controls.Add(this.chkFukyu);
			this.Controls.Add(this.chkBunsyo);
			this.Controls.Add(this.proBarBunsyo);
			this.Controls.Add(this.chkShikenchi);
			this.Controls.Add(this.chkShiken);
			this.Controls.Add(this.chkKeifuzu);
			this.Controls.Add(this.proBarShiken);
			this.Controls.Add(this.proBarShikenchi);
			this.Controls.Add(this.btStart);
			this.Controls.Add(this.lblKensuA2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblKensuA1);
			this.Controls.Add(this.proBarCount);
			this.Controls.Add(this.btStop);
			this.Controls.Add(this.proBarHyoujinen2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblKensuD1);
			this.Controls.Add(this.lblKensuD2);
			this.Name = "frmSetKeifuzu";
			this.Text = "データの集計";
			this.Load += new System.EventHandler(this.frmSetKeifuzu_Load);
			this.Closed += new System.EventHandler(this.frmSetKeifuzu_Closed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetKeifuzu_FormClosing);
			this.Controls.SetChildIndex(this.lblKensuD2, 0);
			this.Controls.SetChildIndex(this.lblKensuD1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.proBarHyoujinen2, 0);
			this.Controls.SetChildIndex(this.btStop, 0);
			this.Controls.SetChildIndex(this.proBarCount, 0);
			this.Controls.SetChildIndex(this.lblKensuA1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.btClose, 0);
			this.Controls.SetChildIndex(this.lblKensuA2, 0);
			this.Controls.SetChildIndex(this.btStart, 0);
			this.Controls.SetChildIndex(this.proBarShikenchi, 0);
			this.Controls.SetChildIndex(this.proBarShiken, 0);
			this.Controls.SetChildIndex(this.chkKeifuzu, 0);
			this.Controls.SetChildIndex(this.chkShiken, 0);
			this.Controls.SetChildIndex(this.chkShikenchi, 0);
			this.Controls.SetChildIndex(this.proBarBunsyo, 0);
			this.Controls.SetChildIndex(this.chkBunsyo, 0);
			this.Controls.SetChildIndex(this.chkFukyu, 0);
			this.Controls.SetChildIndex(this.proBarHyoujinen, 0);
			this.Controls.SetChildIndex(this.chkHyoujinen, 0);
			this.Controls.SetChildIndex(this.lblKensuB1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.lblKensuB2, 0);
			this.Controls.SetChildIndex(this.lblKensuC1, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.lblKensuC2, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#region フォームロード
		/// <summary>
		/// Sizes the progress bars before any run: four from row counts in the database and two
		/// from fixed step counts that match the number of progress calls in their jobs. Each count
		/// query returns on failure, which leaves every later bar and label at its designer value.
		/// </summary>
		private void frmSetKeifuzu_Load(object sender, System.EventArgs e)
		{
			// Unless the configured kanriCode is exactly "0", the start button stays disabled, so
			// no job can be launched from this form.
			if (this.ineConfig.kanriCode != "0")
			{
				this.btStart.Enabled	= false;
			}

			//交配情報件数
			SQL =   "SELECT COALESCE(COUNT(*), 0) AS kensu ";
			// Counts the distinct ineCode values among live kouhai rows, which is the same set the
			// chart loop walks, so proBarCount reaches its maximum when every chart is done.
			SQL +=  "  FROM (SELECT DISTINCT ineCode FROM kouhai WHERE del_flag = false) A";
			if(this.oraCn.Select(SQL)== false)
			{
				return;
			}
			// An aggregate query always returns exactly one row, so Read is called without
			// checking its result.
			this.oraCn.DR.Read();
			this.lblKensuA1.Text	= "0";
			this.lblKensuA2.Text	= this.oraCn.DR["kensu"].ToString();
			this.proBarCount.Minimum= 0;
			// The maximum is parsed back from the label text just set: a count of 1250 becomes the
			// text "1250" and then Maximum 1250.
			this.proBarCount.Maximum= Convert.ToInt32(this.lblKensuA2.Text);

			//文書の件数
			SQL =   "SELECT COALESCE(COUNT(*), 0) AS bCount";
			SQL +=  "  FROM bunsyo";
			// Uses the same filter as the document cleaning query in setKeifuzu, so the bar's
			// maximum equals the number of rows that job steps through.
			SQL +=  " WHERE bunsyo IS NOT NULL";
			SQL +=  "   AND del_flag = false";
			if(this.oraCn.Select(SQL)== false)
			{
				return;
			}
			this.oraCn.DR.Read();
			this.proBarBunsyo.Maximum	= this.oraCn.DR.GetInt32(0);
			this.lblKensuB1.Text		= "0";
			// B1 and B2 show done and total for document cleaning. B1 starts at 0 and
			// setprogress_BnsCnt advances it.
			this.lblKensuB2.Text		= this.proBarBunsyo.Maximum.ToString();

			//品種の件数
			SQL =    "SELECT COALESCE(COUNT(*), 0) AS bCount";
			SQL +=   "  FROM ineMaster";
			SQL +=   " WHERE del_flag = false";
			if(this.oraCn.Select(SQL)== false)
			{
				return;
			}
			this.oraCn.DR.Read();
			// Live ineMaster rows bound the first display-year loop, which calls
			// setprogress_HjnCnt once for each row it reads.
			this.proBarHyoujinen.Maximum= this.oraCn.DR.GetInt32(0);
			this.lblKensuC1.Text		= "0";
			this.lblKensuC2.Text		= this.proBarHyoujinen.Maximum.ToString();
			//育成地の件数
			SQL =    "SELECT COALESCE(COUNT(*), 0) AS bCount";
			SQL +=   "  FROM ikuseichi";
			SQL +=   " WHERE del_flag = false";
			if(this.oraCn.Select(SQL)== false)
			{
				return;
			}
			this.oraCn.DR.Read();
			// Live ikuseichi rows bound the second display-year loop, which reads with the same
			// filter and calls setprogress_HjnCnt2 once per row.
			this.proBarHyoujinen2.Maximum= this.oraCn.DR.GetInt32(0);
			this.lblKensuD1.Text		= "0";
			this.lblKensuD2.Text		= this.proBarHyoujinen2.Maximum.ToString();

			//調査/試験件数プログレスバー
			this.proBarShiken.Minimum= 0;
			// 38 equals the number of setprogress_SknCnt calls in the record-count job, one after
			// each of its 38 INSERT statements, so the bar ends exactly full.
			this.proBarShiken.Maximum= 38;
			this.proBarShiken.Value	= 0;
			//調査/試験が行われた試験地を集計します。
			this.proBarShikenchi.Minimum= 0;
			// 21 equals the number of setprogress_SknchiCnt calls in the test-site job: one after
			// each of its 20 INSERT statements into wk_cyousachi and one after the cyousachiUp
			// loop.
			this.proBarShikenchi.Maximum= 21;
			this.proBarShikenchi.Value	= 0;
		}
		#endregion

		#region 実行ボタンクリック
		/// <summary>
		/// Starts a run or resumes a paused one, then stays inside this handler until the worker
		/// thread ends. It pumps messages with DoEvents, so the stop and close handlers and the
		/// worker's Invoke calls are still processed. The buttons are swapped for the duration of
		/// the run and restored when the thread finishes.
		/// </summary>
		private void btStart_Click(object sender, System.EventArgs e)
		{
			this.btStop.Visible		= true;
			this.btStart.Visible	= false;
			// Close is disabled while the run is active, and the stop handler enables it again, so
			// the form can be closed only while paused or idle.
			this.btClose.Enabled	= false;
			// The first click creates the thread. Any click after a stop finds syokai still true
			// and resumes the suspended thread instead.
			if(this.syokai == false)
			{
				t					= new System.Threading.Thread(new ThreadStart(setKeifuzuWorker));
				// A background thread does not keep the process alive once the form's thread has
				// exited.
				t.IsBackground		= true;
				syokai				= true;
				t.Start();
			}
			else
			{
				// Reached through DoEvents re-entry while the outer click is still looping below.
				// This nested call resumes the thread and waits in its own loop, and both loops
				// exit when the thread ends.
				t.Resume();
			}
			// A suspended thread still counts as alive, so this loop keeps spinning while the run
			// is paused.
			while (t.IsAlive)
			{
				Application.DoEvents();
				// After FormClosing sets bCancel, the worker is resumed so that a paused thread
				// can reach a cancel check or a failing Invoke and end. If the thread is not
				// suspended, Resume throws ThreadStateException; it is ignored and the flag stays
				// set, so the attempt repeats on the next pass.
				if (bCancel)
				{
					try
					{
						t.Resume();
						bCancel = false;
					}
					catch (System.Threading.ThreadStateException)
					{
					}
				}
			}
			// Clearing syokai makes the next start click create a fresh thread and run every
			// checked job again from the beginning.
			syokai					= false;
			this.btStop.Visible		= false;
			this.btStart.Visible	= true;
			this.btClose.Enabled	= true;
		}
		#endregion

		#region フォーム閉じるとき
		/// <summary>
		/// Raises both cancel flags when a worker exists. The close itself is not cancelled, so the
		/// window goes away and the worker ends either at its m_bCancel check or when an Invoke
		/// fails on the disposed form.
		/// </summary>
		private void frmSetKeifuzu_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (t != null )
			{
				try
				{
					bCancel = true;
					m_bCancel = true;
				}
				catch (System.Threading.ThreadStateException)
				{
				}
			}
		}
		#endregion

		#region 一時中断ボタンクリック
		/// <summary>
		/// Pauses the worker with Thread.Suspend and shows the start button again. btStart_Click
		/// turns the next start click into a Resume because syokai is still true.
		/// </summary>
		private void btStop_Click(object sender, System.EventArgs e)
		{
			this.btStop.Visible		= false;
			this.btStart.Visible	= true;
			this.btClose.Enabled	= true;
			if (t != null )
			{
				t.Suspend();
			}
		}
		#endregion

		#region プログレスバーリセット
		/// <summary>
		/// Parameterless delegate used for every Invoke onto the form's thread, both for the
		/// progress methods and for the anonymous blocks that draw charts and show messages.
		/// </summary>
		private delegate void ProgressDelegate();

		/// <summary>
		/// Sets every bar back to zero at the start of a run. The done counters in the labels keep
		/// their old text until the jobs advance them.
		/// </summary>
		private void progress_reset()
		{
			this.proBarCount.Value		= 0;	//交配情報のプログレスバー
			this.proBarShiken.Value		= 0;	//調査/試験件数
			this.proBarShikenchi.Value	= 0;    //試験地数の集計
			this.proBarHyoujinen.Value	= 0;    //品種の年代別試験地集計
			this.proBarHyoujinen2.Value	= 0;    //育成地の年代別試験地集計
			this.proBarBunsyo.Value		= 0;	//文書クリーニング
		}
		#endregion

		#region ポスト系関数
		#region 交配情報登録・更新画面プログレスバー＆件数メソッド
		/// <summary>
		/// Runs on the form's thread through Invoke and pre-increments the shared count: after the
		/// third chart, count is 3, the bar value is 3 and lblKensuA1 reads "3". A value past
		/// proBarCount.Maximum throws, and the caller's catch then ends the worker.
		/// </summary>
		private void setprogress_BarCnt()
		{
			this.proBarCount.Value = ++count;
			this.lblKensuA1.Text	= count.ToString();
			// Refresh repaints the form immediately instead of waiting for the next paint message.
			this.Refresh();
		}
		#endregion

		#region 調査試験の件数集計メソッド
		/// <summary>
		/// Advances the record-count bar by one step. This bar has no label, and its maximum of 38
		/// matches the number of calls in setKeifuzu.
		/// </summary>
		private void setprogress_SknCnt()
		{
			this.proBarShiken.Value += 1;
			this.Refresh();
		}
		#endregion
		
		#region 試験地の在籍集計メソッド
		/// <summary>
		/// Called once per INSERT into wk_cyousachi and once more after the cyousachiUp loop, 21
		/// times in all.
		/// </summary>
		private void setprogress_SknchiCnt()
		{
			this.proBarShikenchi.Value	+= 1;
			this.Refresh();
		}
		#endregion

		#region 文書クリーニングメソッド
		/// <summary>
		/// Advances the document bar and copies its value into lblKensuB1, so the label reads "57"
		/// once 57 documents have been checked.
		/// </summary>
		private void setprogress_BnsCnt()
		{
			this.proBarBunsyo.Value	+= 1;
			this.lblKensuB1.Text	= this.proBarBunsyo.Value.ToString();
			this.Refresh();
		}
		#endregion

		#region 品種の年代別試験地集計プログレスバー＆件数メソッド
		/// <summary>
		/// Called once per ineMaster row in the first display-year loop; lblKensuC1 mirrors the bar
		/// value.
		/// </summary>
		private void setprogress_HjnCnt()
		{
			this.proBarHyoujinen.Value	+= 1;
			this.lblKensuC1.Text	= this.proBarHyoujinen.Value.ToString();
			this.Refresh();
		}
		#endregion

		#region 育成地の年代別試験地集計プログレスバー＆件数メソッド
		/// <summary>
		/// Called once per ikuseichi row in the second display-year loop; lblKensuD1 mirrors the
		/// bar value.
		/// </summary>
		private void setprogress_HjnCnt2()
		{
			this.proBarHyoujinen2.Value	+= 1;
			this.lblKensuD1.Text	= this.proBarHyoujinen2.Value.ToString();
			this.Refresh();
		}
		#endregion
		#endregion

		#region メッセージ
		// GDI+ under Mono (libgdiplus) must not draw on two threads at once, so the worker's message boxes are shown
		// on the form's thread.
		private new void errMsg(string message, string caption)
		{
			// Hides the base method with new, so every message box from this class goes through
			// the form's thread. Invoke blocks the caller until the box is dismissed, so the
			// worker waits at this call until the user closes the message.
			this.Invoke(new ProgressDelegate(delegate { base.errMsg(message, caption); }));
		}

		/// <summary>
		/// Uses the same marshalling for information messages. The worker calls it once, for the
		/// completion notice.
		/// </summary>
		private new void infoMsg(string message)
		{
			this.Invoke(new ProgressDelegate(delegate { base.infoMsg(message); }));
		}
		#endregion

		#region SQL文字列エスケープ
		/// <summary>
		/// Prepares a value for a single-quoted SQL literal by doubling each quote: it's becomes
		/// it''s, and the caller wraps the result in quotes. null becomes an empty string, so it is
		/// written as ''.
		/// </summary>
		private static string escapeSql(string value)
		{
			if (value == null)
			{
				return "";
			}
			return value.Replace("'", "''");
		}
		#endregion

		#region 画像データポップアップメソッド
		/// <summary>
		/// Builds the popup text stored for one ineCode, with "~n" between non-empty parts. The
		/// nourin name comes first, then one "kenMei shikenchiMei" line per v_ikuseichi row in
		/// ikuseiNo order, then the two CASE labels joined by 、, then bikou. For example, nourinMei
		/// X, one site "K S", suirikuCode '2', uruchiCode '8' and an empty bikou give "X~nK
		/// S~n水稲、糯". Returns an empty string if either query fails.
		/// </summary>
		public string popopdataset(string l_ineCode)
		{
			string		suriku		= "";
			string		uruchi		= "";
			string		nouMei		= "";
			string		bikou		= "";
			string		tmpkousa	= "";
			string		tmpstr		= "";

			// The CASE expressions turn code '2' or '8' into a label and any other code into an
			// empty string, which the later steps skip.
			SQL =   "SELECT CASE i.suirikuCode WHEN '2' THEN '水稲' WHEN '8' THEN '陸稲' ELSE '' END AS suirikuCode,";
			SQL +=  "       CASE i.uruchiCode WHEN '2' THEN '粳' WHEN '8' THEN '糯' ELSE '' END AS uruchiCode,";
			SQL +=  "       nou.nourinMei, i.bikou";
			SQL +=  "  FROM ineMaster    i";
			SQL +=  "  LEFT JOIN nourin  nou";
			SQL +=  "    ON i.ineCode    = nou.ineCode AND nou.del_flag = false";
			SQL +=  " WHERE i.ineCode    = '" + escapeSql(l_ineCode) + "'";
			SQL +=	"   AND i.del_flag = false";
			// Reads through DR1 here and DR3 below, not through DR, which the chart loop in
			// setKeifuzu is iterating when it calls this method.
			if(this.oraCn.Select1(SQL)== false)
			{
				return "";
			}
			// Only the first row is read. With no live ineMaster row, all four fields stay empty
			// and only the site lines can appear.
			if(this.oraCn.DR1.Read())
			{
				suriku = this.oraCn.DR1["suirikuCode"].ToString();
				uruchi = this.oraCn.DR1["uruchiCode"].ToString();
				nouMei = this.oraCn.DR1["nourinMei"].ToString();
				bikou = this.oraCn.DR1["bikou"].ToString();
			}
			if (nouMei != "")
			{
				tmpkousa	= nouMei;
			}
			
			// The site query binds ineCode as an ODBC parameter for the ? placeholder instead of
			// splicing it into the SQL text.
			PgParameter dbp1	= new PgParameter("ineCode", OdbcType.VarChar, l_ineCode, ParameterDirection.Input);
			SQL = "SELECT ineCode, kenMei, shikenchiMei FROM v_ikuseichi";
			SQL+= " WHERE ineCode = ?";
			SQL+= " ORDER BY ikuseiNo";
			if(this.oraCn.Select3(SQL, dbp1)== false)
			{
				return "";
			}
			while(this.oraCn.DR3.Read())
			{
				// Each append adds the "~n" separator only when something already precedes it, so
				// the text never starts with a separator.
				if (tmpkousa != "")
				{
					tmpkousa += "~n";
				}
				tmpkousa += oraCn.DR3["kenMei"].ToString() + " " + oraCn.DR3["shikenchiMei"].ToString();
			}
			if (suriku != "")
			{
				tmpstr += suriku;
			}
			// The two labels are joined with 、 only when both are present: 水稲 and 粳 give 水稲、粳,
			// while 粳 alone gives 粳.
			if (uruchi != "")
			{
				if (tmpstr != "")
				{
					tmpstr += "、";
				}
				tmpstr += uruchi;
			}
			if (tmpstr != "")
			{
				if (tmpkousa != "")
				{
					tmpkousa += "~n";
				}
				tmpkousa += tmpstr;
			}
			//備考情報を出力
			if (bikou != "")
			{
				if (tmpkousa != "")
				{
					tmpkousa += "~n";
				}
				tmpkousa += bikou;
			}
			return tmpkousa; 
		}
		#endregion

		#region 系譜図作成
		// Once the form's window is gone, Invoke throws, and the worker then ends quietly.
		private void setKeifuzuWorker()
		{
			// An InvalidOperationException is rethrown while the form still has a live window, so
			// only failures after closing are swallowed. ObjectDisposedException derives from it
			// and is caught by the same clause.
			try
			{
				setKeifuzu();
			}
			catch (InvalidOperationException)
			{
				if (this.IsHandleCreated && !this.IsDisposed)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Runs every checked job in a fixed order: charts, record counts, test sites, document
		/// cleaning, display years, planted-area ranking. Each job opens a transaction on oraCn,
		/// commits at its end and then vacuums the tables it rewrote. Most failures show a message,
		/// roll back that job and return, so later jobs do not run while jobs already committed
		/// stay in place. The completion notice appears only when no job returned early.
		/// </summary>
		private void setKeifuzu()
		{
			// Runs on the form's thread first, so every bar starts from zero for this run.
			this.Invoke(new ProgressDelegate(progress_reset));
			OdbcDataReader	dr;
			// One renderer is reused for every chart. Its settings are set once below, and only
			// ineCode changes from chart to chart.
			PedigreeRenderer	keifuzupg	= new PedigreeRenderer(oraCn);
			#region 系譜図セット
			if (chkKeifuzu.Checked)
			{
				// The cleanup delete and every kouhaiHosoku row written below share this
				// transaction. They are committed together after the last chart or rolled back on
				// a failure.
				this.oraCn.Transaction();
				SQL = "DELETE FROM kouhaiHosoku WHERE del_flag = true";
				this.oraCn.Execute2(SQL);
				count				= 0;
				keifuzupg.kaisou		= 3;
				keifuzupg.FontType	= 2;
				keifuzupg.LineType	= 2;
				keifuzupg.CyofukuCat	= true;
				SQL = "SELECT DISTINCT ineCode FROM kouhai WHERE del_flag = false ORDER BY ineCode";
				if(this.oraCn.Select(SQL)== false)
				{
					return;
				}
				// ssh_str takes the configured user name and password and supplies the host, port
				// and credentials that Sftp_plgin is built with.
				ssh_str ssh	= new ssh_str(this.ineConfig.ssh_username, this.ineConfig.ssh_passwd);
				sftp1 = new Sftp_plgin(ssh.ipaddress, ssh.port, ssh.username, ssh.passw);
				dr				= this.oraCn.DR;
				while(dr.Read())
				{
					try
					{
						// Checked once per chart, so after a close the loop stops before the next
						// chart. This return leaves the transaction without Commit or Rollback,
						// and the Closed handler disposes it.
						if (this.m_bCancel)
						{
							return;
						}
						// GDI+ under Mono (libgdiplus) crashes when two threads draw at once, so the chart is
						// built and drawn on the form's thread.
						string code = dr["ineCode"].ToString();
						MemoryStream ms = null;
						this.Invoke(new ProgressDelegate(delegate { keifuzupg.ineCode = code; ms = keifuzupg.getMemoryStream(); }));
						// Invoke returns only after the delegate has run, so ms is set by the time
						// it is rewound and copied into img. The length of that copy becomes
						// gazouSize.
						ms.Seek(0, SeekOrigin.Begin);
						byte[] img = new byte[ms.Length];
						ms.Read(img, 0, (int)ms.Length);

						int		lBytes		= img.Length;
						// Width, Height and Link are read after getMemoryStream has run for this
						// code, so they describe the chart just built.
						int		width		= keifuzupg.Width;
						int		Height		= keifuzupg.Height;
						string	link		= keifuzupg.Link;
						string	l_ineCode	= dr["ineCode"].ToString();
						string kouhaipath = PgConnect.getKouhaihosokuPath();
						// Charts are filed under a folder named after the first character of
						// ineCode in upper case, so abc123 goes to <base>A/abc123.png. This remote
						// path is both the upload target and the keifuzu column value.
						kouhaipath = kouhaipath + l_ineCode.Substring(0, 1).ToUpper()+ "/";
						string tmpName = kouhaipath + l_ineCode + ".png";
						
						string popup	= popopdataset(l_ineCode);
						SQL = "UPDATE kouhaiHosoku SET";
						SQL+= "       keifuzu   =  '" + escapeSql(tmpName) + "',";
						SQL+= "       gazouSize =   " + lBytes + ",";
						SQL+= "       Width     =   " + width + ",";
						SQL+= "       Height    =   " + Height + ",";
						SQL+= "       link      =  '" + escapeSql(link) + "',";
						SQL+= "       popup     =  '" + escapeSql(popup) + "'";
						SQL+= " WHERE ineCode   =  '" + escapeSql(l_ineCode) + "'";
						// Updates first and inserts only when no row matched. An ineCode with no
						// kouhaiHosoku row gets one, and an existing row is overwritten.
						if(oraCn.Execute(SQL) < 1)
						{
							SQL = "INSERT INTO kouhaiHosoku (";
							SQL+= "                ineCode, keifuzu, gazouSize, Width, Height, link, popup)";
							SQL+= "            VALUES (";
							SQL+= "                '" + escapeSql(l_ineCode) + "',";
							SQL+= "                '" + escapeSql(tmpName) + "',";
							SQL+= "                 " + lBytes + ",";
							SQL+= "                 " + width + ",";
							SQL+= "                 " + Height + ",";
							SQL+= "                '" + escapeSql(link) + "',";
							SQL+= "                '" + escapeSql(popup) + "')";
							if(oraCn.Execute(SQL) < 1)
							{
								errMsg("交配データの更新でエラーが発生しました。\n" + oraCn.ErrMessage, "エラー");
								return;
							}
						}
						//テンポラリへ保存
						string local_outfile	= System.IO.Path.GetTempPath();
						local_outfile	= local_outfile + l_ineCode + ".png";
						this.Invoke(new ProgressDelegate(delegate { keifuzupg.Save(local_outfile, ImageFormat.Png); }));
						//ｻｰﾊﾞにアップロードする。
						if(!sftp1.UploadFile(local_outfile, tmpName))
						{
							// An upload that fails while the form is closing ends the worker
							// without a message. Any other failure rolls back every chart row
							// written so far in this job.
							if (this.m_bCancel)
							{
								return;
							}
							this.oraCn.Rollback();
							errMsg("交配データのアップロードでエラーが発生しました。\n" , "エラー");
							return;
						}
						FileInfo finfo = new FileInfo(local_outfile);
						// The read-only attribute is cleared first because FileInfo.Delete refuses
						// read-only files.
						if (finfo.Exists)
						{
							if ((finfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
							{
								//読み取り専用属性だった場合は、普通の状態にする
								finfo.Attributes = FileAttributes.Normal;
							}
							finfo.Delete();
						}
					}
					catch(Exception ex)
					{
						// Any exception inside the per-chart block ends the job. During a cancel
						// it ends without a message; otherwise the whole chart transaction is
						// rolled back and a message is shown.
						if (this.m_bCancel)
						{
							return;
						}
						this.oraCn.Rollback();
						errMsg("交配データの更新でエラーが発生しました。\n" + ex.Message, "エラー");
						return;
					}
					// A failed progress update ends the worker without Commit or Rollback, for
					// example once the bar's maximum is passed or the window is gone.
					try
					{
						//ｴﾗｰにならないように注意
						this.Invoke(new ProgressDelegate(setprogress_BarCnt));
					}
					catch
					{
						return;
					}
				}
				// Commit comes before VACUUM because PostgreSQL does not run VACUUM inside a
				// transaction block.
				this.oraCn.Commit();
				SQL = "VACUUM kouhaiHosoku";
				this.oraCn.Execute2(SQL);
			}
			#endregion

			#region 5.調査/試験
			#region 調査/試験データセット
			// Rebuilds hyouDataCount from scratch. Each row holds one ineCode and source code, the
			// number of live rows in that source table, and a cyousaFlg constant fixed for that
			// source.
			if (chkShiken.Checked)
			{
				this.oraCn.Transaction();
				// Only a negative Execute result counts as failure here and below, so a source
				// table with no live rows, which inserts nothing, does not stop the job.
				SQL = "TRUNCATE TABLE hyouDataCount";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				//文書
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, bunsyoCode, count(*), 0";
				SQL+= "                  FROM bunsyo";
				// Document counts use bunsyoCode itself as hyoCode and keep only codes that sort
				// below 'B100' as strings: 'A200' is included and 'B100' is not.
				SQL+= "                 WHERE bunsyoCode < 'B100'";
				SQL+= "                   AND bunsyo IS NOT NULL";
				SQL+= "                   AND del_flag = false";
				SQL+= "                 GROUP BY ineCode, bunsyoCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//特性
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				// From here on, each source table gets a fixed hyoCode literal and a cyousaFlg of
				// 0 or 1 and is counted per ineCode. Each insert is followed by one progress step.
				SQL+= "                SELECT ineCode, '0002', count(*), 1";
				SQL+= "                  FROM tokusei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//選抜経過
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0004', count(*), '0'";
				SQL+= "                  FROM senbatsu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//依頼課題
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0005', count(*), '0'";
				SQL+= "                  FROM iraikasyo";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//観察
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0006', count(*), '0'";
				SQL+= "                  FROM kansatsu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//生育
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0007', count(*), '1'";
				SQL+= "                  FROM seiiku";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//出穂・開花
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0008', count(*), '1'";
				SQL+= "                  FROM syukakubutsu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//米の品質
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0009', count(*), '1'";
				SQL+= "                  FROM hinshitsu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//原麦粒形
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0010', count(*), '1'";
				SQL+= "                  FROM genmaiRyukei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//原麦粒質
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0011', count(*), '1'";
				SQL+= "                  FROM genmaiRyukou";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//精米工業特性
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0012', count(*), '1'";
				SQL+= "                  FROM seisanKousyu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//糖化
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0013', count(*), '1'";
				SQL+= "                  FROM tousei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//食味
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0014', count(*), '1'";
				SQL+= "                  FROM syokumi";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//成分
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0015', count(*), '1'";
				SQL+= "                  FROM seibun";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					oraCn.CM.Parameters.Clear();
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//低硫糖苗
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0016', count(*), '1'";
				SQL+= "                  FROM teikouImochi";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//耐病性調査
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0017', count(*), '1'";
				SQL+= "                  FROM taibyousei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//耐虫性調査
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0018', count(*), '1'";
				SQL+= "                  FROM taicyusei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//抜き取り萌芽期
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0019', count(*), '1'";
				SQL+= "                  FROM hohatsugasei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//低音性
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0020', count(*), '1'";
				SQL+= "                  FROM taireisei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//乾燥
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0021', count(*), '1'";
				SQL+= "                  FROM taikansei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//適応試験
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0022', count(*), '1'";
				SQL+= "                  FROM tekiouShiken";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//硬軟度
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0023', count(*), '0'";
				SQL+= "                  FROM koteido";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//硬軟度官能値
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0024', count(*), '0'";
				SQL+= "                  FROM koteidoKancyou";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//硬軟度機械値
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0025', count(*), '0'";
				SQL+= "                  FROM koteidoHocyou";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//硬軟度破断時値
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0026', count(*), '0'";
				SQL+= "                  FROM koteidoHosu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//硬軟度収取数
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0027', count(*), '0'";
				SQL+= "                  FROM koteidoSyusui";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//抽出試験
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0035', count(*), '1'";
				SQL+= "                  FROM syouketsu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//抽出精玄調査
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0036', count(*), '1'";
				SQL+= "                  FROM syouketsuKousyu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//現地試験
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0037', count(*), '0'";
				SQL+= "                  FROM genchi";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//現地試験調査内容
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0038', count(*), '0'";
				SQL+= "                  FROM genchiKousyu";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//種苗特性表
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0039', count(*), '0'";
				SQL+= "                  FROM syubyouTokusei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//品種特性表
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0040', count(*), '0'";
				SQL+= "                  FROM hinsyuTokusei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//保留イネ画像
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0041', count(*), '0'";
				SQL+= "                  FROM picture";
				// picture rows are split by the first letter of fileType, G% here and B% in the
				// next insert, so each picture is counted under at most one of the two codes.
				SQL+= "                 WHERE fileType LIKE 'G%'";
				SQL+= "                   AND del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//育成地画像
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0042', count(*), '0'";
				SQL+= "                  FROM picture";
				SQL+= "                 WHERE fileType LIKE 'B%'";
				SQL+= "                   AND del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//普及面積
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0043', count(*), '0'";
				SQL+= "                  FROM fukyuMenseki";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				//低硫白苗調査
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0044', count(*), '0'";
				SQL+= "                  FROM teikouShirahakare";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				// 特性登録
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0045', count(*), '0'";
				SQL+= "                  FROM tourokutokusei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				// 高温登熟性の検定（普及奨励地）
				SQL = "INSERT INTO hyouDataCount (";
				SQL+= "                ineCode, hyoCode, dataCount, cyousaFlg)";
				SQL+= "                SELECT ineCode, '0046', count(*), '0'";
				SQL+= "                  FROM kouonToujyukusei";
				SQL+= "                 WHERE del_flag = false";
				SQL+= "                 GROUP BY ineCode";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknCnt));
				// All 38 inserts commit together, and the table is vacuumed after the transaction
				// ends.
				this.oraCn.Commit();
				SQL = "VACUUM hyouDataCount";
				this.oraCn.Execute2(SQL);
			}
			#endregion
			#endregion

			#region 6.試験地
			#region 試験地データセット
			// Collects, for each ineCode, the test sites at which any of 20 survey tables has live
			// rows, then joins these with the cyousachi master into cyousachiUp.
			if (chkShikenchi.Checked)
			{
				this.oraCn.Transaction();
				// cyousachiUp is truncated and wk_cyousachi is emptied before any source is read,
				// so both tables hold only what this run writes.
				SQL = "TRUNCATE TABLE cyousachiUp";
				//ワークテーブル
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				//抽出対象の全データをクリアする。
				SQL = "DELETE FROM wk_cyousachi";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				//特性
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				// DISTINCT removes repeats within one source, but the same ineCode and site pair
				// from several sources still lands here more than once. The GROUP BY in the later
				// join removes those repeats.
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM tokusei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//生育
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM seiiku";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//出穂・開花
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM syukakubutsu";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//米の品質
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM hinshitsu";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//原麦粒形
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM genmaiRyukei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//原麦粒質
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM genmaiRyukou";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//精米工業特性
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM seisanKousyu";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//糖化
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM tousei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//食味
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM syokumi";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//成分
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM seibun";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//低硫糖苗
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM teikouImochi";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//耐病性調査
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM taibyousei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//耐虫性調査
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM taicyusei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//抜き取り萌芽調査
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM hohatsugasei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//低音性
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM taireisei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//高温登熟性の検定（普及奨励地）
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM kouonToujyukusei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//乾燥
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM taikansei";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//適応試験
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM tekiouShiken";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//抽出試験
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM syouketsu";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				//抽出精玄調査
				SQL = "INSERT INTO wk_cyousachi (";
				SQL+= "                ineCode, cyousachi)";
				SQL+= "                SELECT DISTINCT ineCode, cyousachi";
				SQL+= "                  FROM syouketsuKousyu";
				SQL+= "                 WHERE del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				#region 調査/試験の在籍データセット
				// Walks each ineCode that has at least one work row with del_flag false.
				SQL = "SELECT DISTINCT ineCode";
				SQL+= "  FROM wk_cyousachi";
				SQL+= " WHERE del_flag = false";
				if(oraCn.Select(SQL) == false)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				while(this.oraCn.DR.Read())
				{
					//cyousachiUpを作成する
					SQL = "INSERT INTO cyousachiUp (";
					SQL+= "                ineCode,    kenCode,    kenmei, cyousachi, cyousachimei,";
					SQL+= "                setsuritsu, jyukukicode)";
					SQL+= "SELECT w.ineCode,    c.kenCode,    c.kenmei, w.cyousachi, c.cyousachimei,";
					SQL+= "       c.setsuritsu, c.jyukukicode";
					// Restricting c to the current ineCode also restricts w through the join, so
					// each pass inserts only that code's sites, one row per pair. Sites with no
					// matching cyousachi row are dropped.
					SQL+= "  FROM (SELECT ineCode, cyousachi FROM wk_cyousachi WHERE del_flag = false GROUP BY ineCode, cyousachi) w,";
					SQL+= "       cyousachi    c";
					SQL+= " WHERE c.ineCode   = '" + escapeSql(this.oraCn.DR["ineCode"].ToString()) + "'";
					SQL+= "   AND w.ineCode   = c.ineCode";
					SQL+= "   AND w.cyousachi = c.cyousachi";
					if(oraCn.Execute(SQL) < 0)
					{
						errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
						this.oraCn.Rollback();
						return;
					}
				}
				#endregion
				// A single step for the whole cyousachiUp loop; it is the 21st and last step of
				// this job.
				this.Invoke(new ProgressDelegate(setprogress_SknchiCnt));
				this.oraCn.Commit();
				SQL = "VACUUM wk_cyousachi";
				this.oraCn.Execute2(SQL);
				SQL = "VACUUM cyousachiUp";
				this.oraCn.Execute2(SQL);
			}
			#endregion
			#endregion

			#region 7.文書クリーニング
			// Removes one trailing line break from each live document. A final CR LF pair counts
			// as one break and is removed whole; otherwise a lone final CR or LF is removed.
			if (chkBunsyo.Checked)
			{
				this.oraCn.Transaction();
				string tmpstr	= "";
				int		cnt		= 0;
				//該当データを抽出
				SQL = "SELECT ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo";
				SQL+= "  FROM bunsyo";
				SQL+= " WHERE bunsyo IS NOT NULL";
				SQL+= "   AND del_flag = false";
				if(oraCn.Select(SQL) == false)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				while(this.oraCn.DR.Read())
				{
					tmpstr = this.oraCn.DR["bunsyo"].ToString();
					cnt = 0;
					// "abc\r\n" becomes "abc" and "abc\n" becomes "abc". "abc\n\n" becomes
					// "abc\n", because only one break is removed per run. An empty string is left
					// as it is.
					if(tmpstr.Length >= 2 && tmpstr.Substring(tmpstr.Length - 2).Equals("\r\n"))
					{
						cnt = 2;
					}
					else if(tmpstr.Length >= 1)
					{
						if(tmpstr.Substring(tmpstr.Length - 1).Equals("\r") || tmpstr.Substring(tmpstr.Length - 1).Equals("\n"))
						{
							cnt = 1;
						}
					}
					// Rows without a trailing break are not updated but still advance the bar, so
					// the bar ends at the count Load read.
					if (cnt > 0)
					{
						tmpstr = tmpstr.Substring(0, tmpstr.Length - cnt);
						SQL = "UPDATE bunsyo SET ";
						SQL+= "       bunsyo = '" + escapeSql(tmpstr) + "'";
						SQL+= " WHERE ineCode    = '" + escapeSql(this.oraCn.DR["ineCode"].ToString()) + "'";
						SQL+= "   AND hyoCode    = '" + escapeSql(this.oraCn.DR["hyoCode"].ToString()) + "'";
						SQL+= "   AND hyoGroup   = '" + escapeSql(this.oraCn.DR["hyoGroup"].ToString()) + "'";
						SQL+= "   AND bunsyoCode = '" + escapeSql(this.oraCn.DR["bunsyoCode"].ToString()) + "'";
						SQL+= "   AND bunsyoNo   = '" + escapeSql(this.oraCn.DR["bunsyoNo"].ToString()) + "'";
						// The row is found by the five key columns read from DR. No match, or an
						// error, rolls back every document trimmed so far.
						if(this.oraCn.Execute(SQL) <= 0)
						{
							errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
							this.oraCn.Rollback();
							return;
						}
					}
					this.Invoke(new ProgressDelegate(setprogress_BnsCnt));
				}
				this.oraCn.Commit();
				SQL = "VACUUM bunsyo";
				this.oraCn.Execute2(SQL);
			}
			#endregion

			#region 8.育成地に表示する試験地名
			// Sets ineMaster.hyoujiNen for every live ineCode and reports ineCodes whose value
			// falls before the setsuritsu of their site. It then sets ikuseichi.hyoujiNen from the
			// shikenchi rows, all within one transaction.
			if (chkHyoujinen.Checked)
			{
				this.oraCn.Transaction();
				//データ警告エラー対応のためにデータクリーニング
				SQL = "DELETE FROM ineMaster WHERE del_flag = true";
				// Both deletes run before the counted loops, and their results are not checked.
				this.oraCn.Execute2(SQL);
				SQL = "DELETE FROM ikuseichi WHERE del_flag = true";
				this.oraCn.Execute2(SQL);
				// Joins each live ineMaster row to its nourin row and to its ikuseichi row with
				// ikuseiNo 1, so one read carries every possible year source.
				SQL = "SELECT m.ineCode, m.syubyouNen, m.ikuseiNen, m.meimeiNen, m.haifuNen, m.hakouzuki,";
				SQL+= "       n.nourinNen, n.syubyouNen  n_syubyouNen, i.ikuseichi ";
				SQL+= "  FROM ineMaster m LEFT JOIN nourin n ";
				SQL+= "    ON m.ineCode = n.ineCode AND n.del_flag = false ";
				SQL+= "  LEFT JOIN ikuseichi i ";
				SQL+= "    ON m.ineCode = i.ineCode ";
				SQL+= "   AND i.ikuseiNo = 1 AND i.del_flag = false ";
				SQL+= " WHERE m.del_flag = false";
				if(oraCn.Select(SQL)== false)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				dr = this.oraCn.DR;
				while(dr.Read())
				{
					string	stmpstr	= "";
					// Sources are tried in a fixed order and the first non-empty one wins. Codes
					// starting with Z get 999999, then hakouzuki is used as stored. After that
					// come nourinNen, the nourin syubyouNen, the ineMaster syubyouNen, meimeiNen,
					// haifuNen and ikuseiNen, each with "04" appended, so nourinNen 1990 gives
					// 199004.
					if (dr["ineCode"].ToString().Substring(0,1).Equals("Z"))
					{
						stmpstr	= "999999";		//全試験地で成立可能な日付
					}
					else if (!dr["hakouzuki"].ToString().Equals(""))
					{
						stmpstr = dr["hakouzuki"].ToString();
					}
					else if (!dr["nourinNen"].ToString().Equals(""))
					{
						stmpstr = dr["nourinNen"].ToString() + "04";
					}
					else if (!dr["n_syubyouNen"].ToString().Equals(""))
					{
						stmpstr = dr["n_syubyouNen"].ToString() + "04";
					}
					else if (!dr["syubyouNen"].ToString().Equals(""))
					{
						stmpstr = dr["syubyouNen"].ToString() + "04";
					}
					else if (!dr["meimeiNen"].ToString().Equals(""))
					{
						stmpstr = dr["meimeiNen"].ToString()  + "04";
					}
					else if (!dr["haifuNen"].ToString().Equals(""))
					{
						stmpstr = dr["haifuNen"].ToString()  + "04";
					}
					else if (!dr["ikuseiNen"].ToString().Equals(""))
					{
						stmpstr = dr["ikuseiNen"].ToString() + "04";
					}
					else
					{
						// With no year at all, the value falls back to the earliest setsuritsu of
						// the ikuseiNo 1 site. With no such site, the MIN is NULL and reads as an
						// empty string, which is what gets stored.
						SQL = "SELECT MIN(setsuritsu) AS setsuritsu ";
						SQL+= "  FROM shikenchi ";
						SQL+= " WHERE shikenchi = '" + escapeSql(dr["ikuseichi"].ToString()) + "'";
						SQL+= "   AND del_flag = false";
						if(oraCn.Select2(SQL)== false)
						{
							return;
						}
						this.oraCn.DR2.Read();
						stmpstr = this.oraCn.DR2["setsuritsu"].ToString();
					}
					SQL = "UPDATE ineMaster SET ";
					SQL+= "       hyoujiNen = '" + escapeSql(stmpstr) + "' ";
					SQL+= " WHERE ineCode = '" + escapeSql(dr["ineCode"].ToString()) + "'";
					// The update must touch at least one row; zero rows or an error rolls back the
					// whole display-year job.
					if(oraCn.Execute(SQL) <= 0)
					{
						errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
						this.oraCn.Rollback();
						return;
					}
					this.Invoke(new ProgressDelegate(setprogress_HjnCnt));
				}
				#region 交配情報年以前の設立年試験地情報チェック
				// Lists ineCodes whose new hyoujinen sorts below the earliest setsuritsu of any of
				// their live sites. The name shown is hinsyumei, or chihoucode when hinsyumei is
				// empty or NULL.
				SQL = "SELECT m.ineCode, CASE m.hinsyumei WHEN '' THEN m.chihoucode ELSE COALESCE(m.hinsyumei, m.chihoucode) END AS hinsyumei, m.hyoujinen, s.setsuritsu";
				SQL+= "  FROM ineMaster m LEFT JOIN ikuseichi i";
				SQL+= "    ON m.ineCode = i.ineCode AND i.del_flag = false";
				SQL+= "  LEFT JOIN (SELECT shikenchi, MIN(setsuritsu) AS setsuritsu";
				SQL+= "               FROM shikenchi WHERE del_flag = false";
				SQL+= "               GROUP BY shikenchi) s";
				SQL+= "    ON i.ikuseichi = s.shikenchi";
				SQL+= " WHERE m.hyoujinen < s.setsuritsu";
				SQL+= "   AND m.del_flag = false";
				SQL+= " ORDER BY m.ineCode";
				if(oraCn.Select(SQL) == false)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				// Shows one blocking message per listed row. These are warnings only, and the job
				// goes on to the second pass and commits.
				while(this.oraCn.DR.Read())
				{
					errMsg("品種「" + this.oraCn.DR["hinsyumei"].ToString() + "」が育成地の設立年より前に設定されています。" + 
							"\n" + "育成地の設立年または品種の育成年などを調べてください。",
							"年代の設定エラー");
				}
				#endregion

				#region 品種の育成地リストの設立年以前
				// Second pass over every live ikuseichi row, choosing a hyoujiNen for each from
				// the setsuritsu values of its site.
				SQL = "SELECT ineCode, ikuseiNo, ikuseichi";
				SQL+= "  FROM ikuseichi";
				SQL+= " WHERE del_flag = false";
				if(oraCn.Select(SQL) == false)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				dr = this.oraCn.DR;
				while(dr.Read())
				{
					//育成地が交配年以前の場合は交配年の最大値を設立年とする。
					//交配年以前に存在しない場合は最小値を設立年とする。
					SQL = "SELECT MAX(s.setsuritsu) AS setsuritsu";
					SQL+= "  FROM shikenchi s,";
					SQL+= "       ineMaster m";
					SQL+= " WHERE s.setsuritsu <= m.hyoujiNen";
					SQL+= "   AND m.ineCode   = '" + escapeSql(dr["ineCode"].ToString()) + "'";
					SQL+= "   AND s.shikenchi = '" + escapeSql(dr["ikuseichi"].ToString()) + "'";
					SQL+= "   AND s.del_flag = false";
					SQL+= "   AND m.del_flag = false";
					if(oraCn.Select2(SQL)== false)
					{
						return;
					}
					// MAX over no rows still returns one row holding NULL, which reads as an empty
					// string and sends the row to the MIN branch.
					if(this.oraCn.DR2.Read() && !this.oraCn.DR2["setsuritsu"].ToString().Equals(""))
					{
						SQL = "UPDATE ikuseichi SET";
						SQL+= "       hyoujiNen = '" + escapeSql(this.oraCn.DR2["setsuritsu"].ToString()) + "'";
						SQL+= " WHERE ineCode   = '" + escapeSql(dr["ineCode"].ToString()) + "'";
						SQL+= "   AND ikuseichi = '" + escapeSql(dr["ikuseichi"].ToString()) + "'";
						if(oraCn.Execute(SQL) <= 0)
						{
							errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
							this.oraCn.Rollback();
							return;
						}
					}
					else
					{
						// When no setsuritsu lies at or before hyoujiNen, the site's earliest
						// setsuritsu is used instead. If the site has no live rows at all, the MIN
						// is NULL and an empty value is written.
						SQL = "SELECT MIN(setsuritsu) AS setsuritsu";
						SQL+= "  FROM shikenchi";
						SQL+= " WHERE shikenchi = '" + escapeSql(dr["ikuseichi"].ToString()) + "'";
						SQL+= "   AND del_flag = false";
						if(oraCn.Select2(SQL)== false)
						{
							return;
						}
						if(this.oraCn.DR2.Read())
						{
							SQL = "UPDATE ikuseichi SET";
							SQL+= "       hyoujiNen = '" + escapeSql(this.oraCn.DR2["setsuritsu"].ToString()) + "'";
							SQL+= " WHERE ineCode   = '" + escapeSql(dr["ineCode"].ToString()) + "'";
							SQL+= "   AND ikuseichi = '" + escapeSql(dr["ikuseichi"].ToString()) + "'";
							if(oraCn.Execute(SQL) <= 0)
							{
								errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
								this.oraCn.Rollback();
								return;
							}
						}
					}
					// One step per ikuseichi row, whichever branch was taken, so the bar matches
					// the count Load read.
					this.Invoke(new ProgressDelegate(setprogress_HjnCnt2));
				}
				#endregion
				this.oraCn.Commit();
				SQL = "VACUUM ineMaster";
				this.oraCn.Execute2(SQL);
				SQL = "VACUUM ikuseichi";
				this.oraCn.Execute2(SQL);
			}
			#endregion

			#region 普及面積の重複削除
			// Keeps one fukyuMenseki row per ineCode, syukakuNen and kenCode and fills in three
			// rank columns. It does this by staging the kept rows in wk_fukyuMenseki and rewriting
			// fukyuMenseki from them.
			if (chkFukyu.Checked)
			{
				this.oraCn.Transaction();

				SQL = "DELETE FROM wk_fukyuMenseki";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}

				//ワークテーブルへ退避
				SQL = "INSERT INTO wk_fukyuMenseki (";
				SQL+= "                ineCode, syukakuNen, kenCode, menseki, mensekiCode,";
				SQL+= "                hiritsu, bikou) ";
				// DISTINCT ON keeps the first row of each key group in ORDER BY order, and oid
				// DESC makes that the row with the highest oid.
				SQL+= "SELECT DISTINCT ON (ineCode, syukakuNen, kenCode) ineCode, syukakuNen, kenCode, menseki, mensekiCode, hiritsu, bikou";
				SQL+= "  FROM fukyuMenseki";
				SQL+= " WHERE del_flag = false";
				SQL+= " ORDER BY ineCode, syukakuNen, kenCode, oid DESC";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				//既存テーブルのクリア
				SQL = "DELETE FROM fukyuMenseki";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				//ｲﾝｻｰﾄ
				SQL = "INSERT INTO fukyuMenseki (";
				SQL += "                   ineCode, syukakuNen, kenCode, menseki,     mensekiCode,";
				SQL += "                   hiritsu, bikou,      jyuni,   uruchiJyuni, mochiJyuni)";
				// jyuni ranks each row by menseki, largest first, among all rows with the same
				// syukakuNen and kenCode. uruchi and mochi rank only among rows whose ineMaster
				// uruchiCode is '2' or '8' respectively, and stay NULL for other rows. RANK gives
				// ties the same rank and skips the ranks after them, so areas 100, 80, 80, 50 rank
				// 1, 2, 2, 4.
				SQL += "    SELECT f.ineCode, f.syukakuNen, f.kenCode, f.menseki, f.mensekiCode,";
				SQL += "           f.hiritsu, f.bikou,      a.jyuni,   b.uruchi,  c.mochi ";
				SQL += "    FROM wk_fukyuMenseki f ";
				SQL += "\t\tLEFT JOIN (SELECT ineCode, syukakuNen, kenCode,";
				SQL += "\t\t\t\t\t\tRANK() OVER (PARTITION BY syukakuNen, kenCode";
				SQL += "\t\t\t\t\t\tORDER BY syukakuNen, kenCode, menseki desc) jyuni";
				SQL += "\t\t\t\t\tFROM wk_fukyuMenseki WHERE del_flag = false) a";
				SQL += "\t\t\tON f.ineCode        = a.ineCode";
				SQL += "\t\t\tAND f.syukakuNen    = a.syukakuNen";
				SQL += "\t\t\tAND f.kenCode       = a.kenCode ";
				SQL += "\t\tLEFT JOIN (SELECT w.ineCode, w.syukakuNen, w.kenCode,";
				SQL += "\t\t\t\t\t\tRANK() OVER (PARTITION BY w.syukakuNen, w.kenCode";
				SQL += "\t\t\t\t\t\tORDER BY w.syukakuNen, w.kenCode, w.menseki desc) uruchi";
				SQL += "\t\t\t\t\tFROM wk_fukyuMenseki w,";
				SQL += "\t\t\t\t\t\t inemaster m ";
				SQL += "\t\t\t\t   WHERE w.ineCode = m.ineCode";
				SQL += "\t\t\t\t\t AND m.uruchiCode = '2' AND w.del_flag = false AND m.del_flag = false) b";
				SQL += "\t\t\tON f.ineCode        = b.ineCode";
				SQL += "\t\t\tAND f.syukakuNen    = b.syukakuNen";
				SQL += "\t\t\tAND f.kenCode       = b.kenCode ";
				SQL += "\t\tLEFT JOIN (SELECT w.ineCode, w.syukakuNen, w.kenCode,";
				SQL += "\t\t\t\t\t\tRANK() OVER (PARTITION BY w.syukakuNen, w.kenCode";
				SQL += "\t\t\t\t\t\tORDER BY w.syukakuNen, w.kenCode, w.menseki desc) mochi";
				SQL += "\t\t\t\t\tFROM wk_fukyuMenseki w,";
				SQL += "\t\t\t\t\t\t inemaster m ";
				SQL += "\t\t\t\t   WHERE w.ineCode = m.ineCode";
				SQL += "\t\t\t\t \t AND m.uruchiCode = '8' AND w.del_flag = false AND m.del_flag = false) c";
				SQL += "\t\t\tON f.ineCode\t\t= c.ineCode ";
				SQL += "\t\t\tAND f.syukakuNen\t= c.syukakuNen";
				SQL += "\t\t\tAND f.kenCode\t\t= c.kenCode ";
				SQL+= "    WHERE f.del_flag = false";
				if (oraCn.Execute(SQL) < 0)
				{
					errMsg("データの集計でエラーが発生しました。" + "\n" + oraCn.ErrMessage, "エラー");
					this.oraCn.Rollback();
					return;
				}
				// Commits first, then vacuums both rewritten tables after the transaction ends.
				this.oraCn.Commit();
				SQL = "VACUUM wk_fukyuMenseki";
				this.oraCn.Execute2(SQL);
				SQL = "VACUUM fukyuMenseki";
				this.oraCn.Execute2(SQL);
			}
			#endregion
			// Reached only when no checked job returned early. The message goes through the form's
			// thread, like the error messages.
			infoMsg("データの集計が完了しました。");
		}
		#endregion

		#region 閉じる
		/// <summary>
		/// oraCn is the connection object passed in by the caller, so a transaction the worker left
		/// open is disposed here when the form closes, for example after a cancel inside the chart
		/// loop.
		/// </summary>
		private void frmSetKeifuzu_Closed(object sender, System.EventArgs e)
		{
			if (this.oraCn.TR != null)
			{
				this.oraCn.TR.Dispose();
			}
		}

		/// <summary>
		/// btClose is declared in usFrmBase. This handler only closes the form, which raises
		/// FormClosing and then Closed.
		/// </summary>
		private void btClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion
	}
}

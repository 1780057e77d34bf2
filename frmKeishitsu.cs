/*
 * A selection dialog that shows code and name pairs in a multi-select list, preselects the entries
 * whose codes were passed in, and on registering stores the chosen codes and a comma-joined name
 * string before closing. Callers read these results through the keishitsu and ichiran properties.
 * The load and reset handlers both restore the initial selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	public class frmKeishitsu : usFrmBase
	{
		private string[,] kubunData= null;
		private string[] sentaku= null;
		private System.Windows.Forms.Button btReset;
		private System.Windows.Forms.Button btInsert;
		private string kbnSentaku = "";
		private System.Windows.Forms.ListBox libKeishitsu;
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmKeishitsu(PgConnect oraCn, ineConfigData ineConfig, string[,] kubunData, string[] sentaku)
			: base(oraCn, ineConfig)
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			this.kubunData = kubunData;
			this.sentaku = sentaku;

			kbnSentaku="";
			// Row 0 holds codes and row 1 holds names, so Length/2 is the column count; for
			// example, a 2x5 array gives 5 items.
			for (int i=0;i<kubunData.Length/2;i++)
				libKeishitsu.Items.Add(kubunData[0,i]+" : "+kubunData[1,i]);
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 폼 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.libKeishitsu = new System.Windows.Forms.ListBox();
			this.btReset = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(428, 360);
			this.btClose.TabIndex = 2;
			this.btClose.Visible = true;
			// 
			// libKeishitsu
			// 
			this.libKeishitsu.ColumnWidth = 160;
			this.libKeishitsu.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.libKeishitsu.ItemHeight = 15;
			this.libKeishitsu.Location = new System.Drawing.Point(4, 4);
			this.libKeishitsu.MultiColumn = true;
			this.libKeishitsu.Name = "libKeishitsu";
			this.libKeishitsu.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.libKeishitsu.Size = new System.Drawing.Size(508, 349);
			this.libKeishitsu.TabIndex = 0;
			// 
			// btReset
			// 
			this.btReset.Location = new System.Drawing.Point(244, 360);
			this.btReset.Name = "btReset";
			this.btReset.Size = new System.Drawing.Size(84, 28);
			this.btReset.TabIndex = 30;
			this.btReset.TabStop = false;
			this.btReset.Text = "ﾘｾｯﾄ(&R)";
			this.btReset.Click += new System.EventHandler(this.btReset_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(336, 360);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 1;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// frmKeishitsu
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(518, 392);
			this.Controls.Add(this.btReset);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.libKeishitsu);
			this.Name = "frmKeishitsu";
			this.Text = "形質コード一覧";
			this.Load += new System.EventHandler(this.frmImochi_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmImochi_Load(object sender, System.EventArgs e)
		{
			setKeishitsu();
		}

		private void btReset_Click(object sender, System.EventArgs e)
		{
			setKeishitsu();
		}				
		/// <summary>
		/// Codes in sentaku with no matching item are skipped, and the break stops at the first
		/// match, so names join in sentaku order.
		/// </summary>
		private void setKeishitsu()
		{
			libKeishitsu.ClearSelected();
			kbnSentaku = "";
			if (sentaku!=null)
			{
				foreach (string keishitsu in sentaku)
				{
					for (int j=0;j<libKeishitsu.Items.Count;j++)
					{
						if (isCheck.getCode(libKeishitsu.Items[j].ToString()).Equals(keishitsu))
						{
							libKeishitsu.SetSelected(j, true);		
							if (!kbnSentaku.Equals(""))
								kbnSentaku +=", ";
							kbnSentaku  += isCheck.getMeisyo(libKeishitsu.Items[j].ToString());													
							break;
						}
					}
				}
			}
		}

		private void btInsert_Click(object sender, System.EventArgs e)
		{
			if (libKeishitsu.SelectedItems.Count==0) 
			{
				sentaku=null;
				kbnSentaku = "";
			}
			kbnSentaku = "";
			// Sized to the selection, so registering with nothing selected leaves an empty array.
			sentaku = new string[libKeishitsu.SelectedItems.Count];		
			int i=0;
			foreach (object keishitsu in libKeishitsu.SelectedItems)
			{
				sentaku[i++]=isCheck.getCode(keishitsu.ToString());
				if (!kbnSentaku.Equals(""))
					kbnSentaku +=", ";
				kbnSentaku  += isCheck.getMeisyo(keishitsu.ToString());					
			}
			this.Close();
		}


		/// <summary>
		/// If the form closes without registering, these return the values set on load.
		/// </summary>
		public string keishitsu
		{
			get
			{
				return kbnSentaku;
			}
		}
		public string[] ichiran
		{
			get
			{
				return sentaku;
			}
		}
	}
}

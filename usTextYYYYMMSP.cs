/*
 * Provides a text box for a year, year-month or full date with an adjoining label. On Validating,
 * and whenever Text is set, the entry is parsed by checkDate.setYYYYMMDDSP, which supplies western
 * digits in seireki, era text in wareki, and sFlg. sFlg decides whether the box shows the western
 * form and the label the era form, or the reverse. Both are reformatted with slashes. The Text
 * getter returns only the stored western digits, not what the box displays.
 */
namespace winIneDB
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class usTextYYYYMMSP : usTextBox
	{
		#region " Windows フォーム デザイナで生成されたコード "

		//UserControl オーバーライドでコンポーネント一覧を消去するために dispose はオーバーライドされます。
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

		// メモ : 以下のプロシージャは Windows Form デザイナで必要とされるものです。
		//Windows フォーム デザイナを使用して修正することができます。  
		// コード絵エディタでは、修正しないでください。
		public System.Windows.Forms.Label lblYYYYMM;
		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
			this.lblYYYYMM = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//txt
			//
			this.txt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txt.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txt.MaxLength = 10;
			this.txt.Size = new System.Drawing.Size(194, 22);
			this.txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.txt.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			//lblYYYYMM
			//
			this.lblYYYYMM.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
			this.lblYYYYMM.Location = new System.Drawing.Point(100, 4);
			this.lblYYYYMM.Name = "lblYYYYMM";
			this.lblYYYYMM.Size = new System.Drawing.Size(92, 16);
			this.lblYYYYMM.TabIndex = 1;
			this.lblYYYYMM.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//usTextYYYYMMSP
			//
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.txt, this.lblYYYYMM});
			this.MaxLength = 10;
			this.Name = "usTextYYYYMMSP";
			this.Size = new System.Drawing.Size(196, 52);
			this.Resize += new System.EventHandler(this.usTextYYYYMM_Resize);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Holds the western digits of the last valid entry, or is empty when the box is empty or
		/// the entry is invalid. The branches below handle lengths of 4, 6 and 8.
		/// </summary>
		private string seireki = "";
		public usTextYYYYMMSP() : base()
		{

			//この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// Every resize forces the inner box back to 96 pixels wide, which leaves room for the
		/// label placed at x=100.
		/// </summary>
		private void usTextYYYYMM_Resize(System.Object sender, System.EventArgs e)
		{
			this.txt.Width = 96;
		}

		#region " コントロール イベント "
		
		//-------------------------------------
		// 年月日入力チェック
		//  文字は"H","S","T","M"以外入力禁止
		//-------------------------------------
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The range '-' through '9' admits '-', '.', '/' and the digits, since those
			// characters are consecutive. H, S, T or M, in either case, is accepted only at
			// position 0, and 8 is backspace. Any other key is swallowed.
			if (e.KeyChar >= '-' && e.KeyChar <= '9')
			{
				//0 - 9 はOK
			}
			else if (this.txt.SelectionStart == 0 && e.KeyChar == 'H')
			{
				//先頭文字'H'はOK
			}
			else if (this.txt.SelectionStart == 0 && e.KeyChar == 'h')
			{
				//先頭文字'h'はOK
			}
			else if (this.txt.SelectionStart == 0 && e.KeyChar == 'S')
			{
				//先頭文字'S'はOK
			}
			else if (this.txt.SelectionStart == 0 && e.KeyChar == 's')
			{
				//先頭文字's'はOK
			}
			else if (this.txt.SelectionStart == 0 && e.KeyChar == 'T')
			{
				//先頭文字'T'はOK
			}
			else if (this.txt.SelectionStart == 0 && e.KeyChar == 't')
			{
				//先頭文字't'はOK
			}
			else if (this.txt.SelectionStart == 0 && e.KeyChar == 'M')
			{
				//先頭文字'M'はOK
			}
			else if (this.txt.SelectionStart == 0 && e.KeyChar == 'm')
			{
				//先頭文字'm'はOK
			}
			else if (e.KeyChar == 8)
			{

			}
			else
			{
				e.Handled = true;
			}
		}
		
		//-------------------------------------
		// 指定された日付が不正な場合は入力不可
		//-------------------------------------
		private void txt_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Label and stored value are reset first so that an empty or failed entry never leaves
			// an old date behind. An empty box counts as valid.
			this.lblYYYYMM.Text = "";
			this.seireki = "";
			if (txt.TextLength == 0)
			{
				return;
			}
			string year = txt.Text;
			checkDate cd = new checkDate();
			cd.setYYYYMMDDSP(year);
			if (cd.dateCheck == false)
			{
				// Cancelling keeps focus in the box until the entry parses, and the typed text is
				// left as it is.
				e.Cancel = true;
				return;
			}
			this.seireki = cd.seireki;
			//和暦フラグ
			if (cd.sFlg == true)
			{
				if (cd.seireki.Length == 4)
				{
					this.txt.Text = cd.seireki;
					this.lblYYYYMM.Text = cd.wareki;
				}
				else if (cd.seireki.Length == 6)
				{
					// For six digits with sFlg set, seireki 200304 shows as "2003/04" in the box,
					// and the label splits wareki before its last two characters.
					this.txt.Text = cd.seireki.Substring(0, 4) + "/" + cd.seireki.Substring(4, 2);
					this.lblYYYYMM.Text = cd.wareki.Substring(0, cd.wareki.Length - 2) + "/" + cd.wareki.Substring(cd.wareki.Length - 2, 2);
				}
				else if (cd.seireki.Length == 8)
				{
					this.txt.Text = cd.seireki.Substring(0, 4) + "/" + cd.seireki.Substring(4, 2) + "/" + cd.seireki.Substring(6, 2);
					// For a full date, wareki loses its last four characters, keeping only the
					// year part, and month and day come from seireki.
					this.lblYYYYMM.Text = cd.wareki.Substring(0, cd.wareki.Length - 4) + "/" + cd.seireki.Substring(4, 2) + "/" + cd.seireki.Substring(6, 2);
				}
			}
			//西暦フラグ
			else
			{
				if (cd.seireki.Length == 4)
				{
					// For a bare year with sFlg clear, the box shows the era form and the label
					// the four western digits.
					this.txt.Text = cd.wareki;
					this.lblYYYYMM.Text = cd.seireki;
				}
				else if (cd.seireki.Length == 6)
				{
					this.txt.Text = cd.wareki.Substring(0, cd.wareki.Length - 2) + "/" + cd.wareki.Substring(cd.wareki.Length - 2, 2);
					this.lblYYYYMM.Text = cd.seireki.Substring(0, 4) + "/" + cd.seireki.Substring(4, 2);
				}
				else if (cd.seireki.Length == 8)
				{
					this.txt.Text = cd.wareki.Substring(0, cd.wareki.Length - 4) + "/" + cd.seireki.Substring(4, 2) + "/" + cd.seireki.Substring(6, 2);
					this.lblYYYYMM.Text = cd.seireki.Substring(0, 4) + "/" + cd.seireki.Substring(4, 2) + "/" + cd.seireki.Substring(6, 2);
				}
			}
		}
		#endregion


		/// <summary>
		/// テキストセット
		/// </summary>
		public override string Text
		{
			#region " getter "
			get
			{
				// Returns the western digits without slashes, for example eight characters for a
				// full date, rather than the displayed text.
				return this.seireki;
			}
			#endregion
			#region " setter "
			set
			{
				this.txt.Text = value;
				this.lblYYYYMM.Text = "";
				this.seireki = "";
				if (txt.TextLength == 0)
				{
					return;
				}
				string year = txt.Text;
				checkDate cd = new checkDate();
				cd.setYYYYMMDDSP(year);
				if (cd.dateCheck == false)
				{
					// Unlike validation, an invalid value here clears the box instead of
					// cancelling.
					this.txt.Text = "";
					return;
				}
				this.seireki = cd.seireki;
				//和暦フラグ
				if (cd.sFlg == true)
				{
					if (cd.seireki.Length == 4)
					{
						this.txt.Text = cd.seireki;
						this.lblYYYYMM.Text = cd.wareki;
					}
					else if (cd.seireki.Length == 6)
					{
						this.txt.Text = cd.seireki.Substring(0, 4) + "/" + cd.seireki.Substring(4, 2);
						this.lblYYYYMM.Text = cd.wareki.Substring(0, cd.wareki.Length - 2) + "/" + cd.wareki.Substring(cd.wareki.Length - 2, 2);
					}
					else if (cd.seireki.Length == 8)
					{
						this.txt.Text = cd.seireki.Substring(0, 4) + "/" + cd.seireki.Substring(4, 2) + "/" + cd.seireki.Substring(6, 2);
						this.lblYYYYMM.Text = cd.wareki.Substring(0, cd.wareki.Length - 4) + "/" + cd.seireki.Substring(4, 2) + "/" + cd.seireki.Substring(6, 2);
					}
					else
					{
						// For a seireki of any other length, box and label are cleared, but
						// seireki keeps the parsed value that the getter returns.
						this.txt.Text = "";
						this.lblYYYYMM.Text = "";
					}
				}
				//西暦フラグ
				else
				{
					if (cd.seireki.Length == 4)
					{
						this.txt.Text = cd.wareki;
						this.lblYYYYMM.Text = cd.seireki;
					}
					else if (cd.seireki.Length == 6)
					{
						this.txt.Text = cd.wareki.Substring(0, cd.wareki.Length - 2) + "/" + cd.wareki.Substring(cd.wareki.Length - 2, 2);
						this.lblYYYYMM.Text = cd.seireki.Substring(0, 4) + "/" + cd.seireki.Substring(4, 2);
					}
					else if (cd.seireki.Length == 8)
					{
						this.txt.Text = cd.wareki.Substring(0, cd.wareki.Length - 4) + "/" + cd.seireki.Substring(4, 2) + "/" + cd.seireki.Substring(6, 2);
						this.lblYYYYMM.Text = cd.seireki.Substring(0, 4) + "/" + cd.seireki.Substring(4, 2) + "/" + cd.seireki.Substring(6, 2);
					}
					else
					{
						this.txt.Text = "";
						this.lblYYYYMM.Text = "";
					}
				}
			}
			#endregion
		}
	}
}

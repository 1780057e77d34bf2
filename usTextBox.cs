/*
 * Wraps a single TextBox in a user control that limits input by Shift_JIS byte length and rejects
 * half-width katakana. Key handlers block characters while typing, and the Validated handler trims
 * and filters the final text, so both paths share the byte limit held in the inner box's
 * MaxLength. Focus events switch the background between light green and the default colour. Enter
 * moves focus forward and Shift+Enter moves it backward among the parent's controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB {
	/// <summary>
	/// usTextBox の概要の説明
	/// </summary>
	public class usTextBox : System.Windows.Forms.UserControl {
		public  System.Windows.Forms.TextBox	txt;

		private System.ComponentModel.Container		components;
		private System.Drawing.Color				bgC;
		/// <summary>
		/// Captured after InitializeComponent, and restored on Leave and when the control is
		/// re-enabled.
		/// </summary>
		private System.Drawing.Color				defaultBgC;

		public  usTextBox() {
			InitializeComponent();
			bgC = this.txt.BackColor;
			defaultBgC = this.txt.BackColor;

		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.txt = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txt
			// 
			this.txt.BackColor = System.Drawing.SystemColors.Window;
			this.txt.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.txt.Name = "txt";
			this.txt.Size = new System.Drawing.Size(144, 22);
			this.txt.TabIndex = 0;
			this.txt.Text = "";
			this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
			this.txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.txt.Validated += new System.EventHandler(this.txt_Validated);
			// 
			// usTextBox
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txt});
			this.Name = "usTextBox";
			this.Size = new System.Drawing.Size(176, 24);
			this.EnabledChanged += new System.EventHandler(this.usTextBox_EnabledChanged);
			this.Resize += new System.EventHandler(this.textBase_Resize);
			this.Enter += new System.EventHandler(this.textBase_Enter);
			this.Leave += new System.EventHandler(this.textBase_Leave);
			this.ResumeLayout(false);

		}

		private void textBase_Resize(object sender, System.EventArgs e) {
			// Keeps the inner box 2 pixels narrower than the control.
			this.txt.Width = this.Width - 2;
		}

		private void textBase_Enter(object sender, System.EventArgs e) {
			this.txt.SelectAll();
			this.txt.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);	// 薄い緑
		}

		private void textBase_Leave(object sender, System.EventArgs e) {
			// A disabled control keeps the LightGray set by the EnabledChanged handler.
			if (!this.Enabled) return;
			this.txt.BackColor = defaultBgC;
		}

		private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.Return) {
					this.Parent.SelectNextControl(this.txt, false, true, true, true);
					e.Handled = true;
				}
				else if (e.KeyCode == System.Windows.Forms.Keys.Return) {
					this.Parent.SelectNextControl(this.txt, true, true, true, true);
					e.Handled = true;
				}
			}
			catch {
				// 正常に遷移できない場合はフォーカスを戻す
				this.Focus();
			}
		}

		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// 半角カタカナは入力できないようにする
			if (e.KeyChar >= 65377 && e.KeyChar <= 65439) {
				e.Handled = true;
			}

			// 選択文字列と同じ長さの入力文字列を入力すると、指定文字列クリアして入力できるようにする
			if (this.txt.SelectionLength == this.txt.MaxLength) {
				if (!char.IsControl(e.KeyChar)) {
					this.txt.Text = "";
				}
			}

			// 入力の制限をかける
			if (this.txt.MaxLength <= System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(this.txt.Text)) {
				// The byte count covers only the current text, before the new key. A key typed
				// over a selection replaces text and backspace shrinks it, so both still pass.
				if (this.txt.SelectionLength > 0) return;
				if (e.KeyChar == '\b') return;
				e.Handled = true;
			}
		}

		private void txt_Validated(object sender, System.EventArgs e) {
			string	wk = this.txt.Text;
			string	wk2 = "";
			int		i2 = 0;
			// Each character's Shift_JIS bytes are added before filtering. For example, MaxLength
			// 4 and three full-width characters of 2 bytes each give 2, 4, 6, so the loop stops at
			// the third and keeps two.
			for (int i = 0; i < wk.Length; i++) {
				i2 = i2 + System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(wk.Substring(i, 1));
				if (this.txt.MaxLength < i2) {
					break;
				}
				if (wk.ToCharArray(i, 1)[0] < 65377 || wk.ToCharArray(i, 1)[0] > 65439) {
					wk2 = wk2 + wk.Substring(i, 1);
				}
			}
			this.txt.Text = wk2;
		}

		private void usTextBox_EnabledChanged(object sender, System.EventArgs e) {
			// コントロールのEnabled状態を内部のコントロールにも反映
			this.txt.Enabled = this.Enabled;
			if (this.Enabled) this.txt.BackColor = defaultBgC;
			else              this.txt.BackColor = System.Drawing.Color.LightGray;
		}
		
		public void setReadOnly(bool setting) {
			this.txt.ReadOnly = setting;
		}

		#region プロパティー
		public int MaxLength {
			get {
				return this.txt.MaxLength;
			}
			set {
				// Negative values are ignored, leaving the previous limit.
				if (value >= 0) {
					this.txt.MaxLength = value;
				}
			}
		}

		public override string Text {
			get {
				return this.txt.Text;
			}
			set {
				this.txt.Text = value;
			}
		}
		#endregion
	}
}

/*
 * A usTextBox whose inner txt box starts with the IME turned on. Each read of Text returns the
 * inner text passed through isCheck.changeEng. On Leave the converted text is written back into
 * txt, so the displayed text matches what Text returns. The Text setter stores the value
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
    /// <summary>
    /// usTextJpn の概要の説明です。
    /// </summary>
    public class usTextJpn : usTextBox
    {
        private System.ComponentModel.IContainer components;

        public usTextJpn()
        {
            //
            // Windows Form デザイナ サポートに必須です。
            //
            InitializeComponent();
        }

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
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.ImeMode = System.Windows.Forms.ImeMode.On;
            // 
            // usTextJpn
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.txt});
            this.Name = "usTextJpn";
            this.Load += new System.EventHandler(this.usTextJpn_Load);
            this.Leave += new System.EventHandler(this.usTextJpn_Leave);
            this.ResumeLayout(false);

        }
        #endregion

        private void usTextJpn_Leave(object sender, System.EventArgs e)
        {
            // Writing the result back keeps the visible text the same as the value later read
            // through Text.
            txt.Text = isCheck.changeEng(this.txt.Text);
        }

        private void usTextJpn_Load(object sender, System.EventArgs e)
        {
        }

        public override string Text
        {
            get
            {
                // The conversion runs on every read, so a value assigned through the setter may
                // come back changed.
                return isCheck.changeEng(this.txt.Text);
            }
            set
            {
                this.txt.Text = value;
            }
        }

    }
}

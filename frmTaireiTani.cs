/*
 * Lets the user view and save one row of table taireiseiTani for the variety code in ineConfig and
 * the display group given to the constructor. The row holds a judgment code plus ten spare-item
 * names, each paired with a unit code. On load, the row keyed '00000000' / '00' serves as a
 * template: its values are passed to setItemKbn to set up the judgment and unit drop-downs. Then
 * the saved row for the current key, if any, is copied into the controls. The register button runs
 * the delete, then one insert, and closes the form only when the insert reports at least one row;
 * the reset button rereads the template and fills the judgment only when it is blank.
 */
#region [new ︎使用クラスを定義します。]
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace winIneDB
{
    /// <summary>
    /// frmTaireiTani の概要の説明です。
    /// </summary>
    public class frmTaireiTani : usFrmBase
    {
        #region [宣言]

        #region [プロパティ]
        /// <summary>
        /// 表示グループを取得、設定します
        /// </summary>
        private string hyoGrp;
        #endregion

        #region [コントロール]
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Spare item N is a txtYobiN name box plus a cboTaniN unit box on one row. Odd N sit in
        /// the left column and even N in the right, with rows 28 pixels apart from y=32, so item 1
        /// is at y=32 on the left and item 10 at y=144 on the right. Tab indexes run across both
        /// columns row by row: judgment is 2, item 1 takes 3 and 4, item 2 takes 5 and 6, up to
        /// item 10 at 21 and 22.
        /// </summary>
        private usTextJpn txtYobi10;
        private usComboBox cboTani10;
        private usTextJpn txtYobi8;
        private usComboBox cboTani8;
        private usTextJpn txtYobi6;
        private usComboBox cboTani6;
        private usTextJpn txtYobi4;
        private usComboBox cboTani4;
        private usTextJpn txtYobi2;
        private usComboBox cboTani2;
        private usTextJpn txtYobi9;
        private usComboBox cboTani9;
        private usTextJpn txtYobi7;
        private usComboBox cboTani7;
        private usTextJpn txtYobi5;
        private usComboBox cboTani5;
        private usTextJpn txtYobi3;
        private usComboBox cboTani3;
        private usTextJpn txtYobi1;
        private usComboBox cboTani1;
        /// <summary>
        /// Label number minus 35 gives the spare item it captions, so label36 reads item 1 and
        /// label45 reads item 10.
        /// </summary>
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// Holds the judgment code; saving is refused while its text is empty.
        /// </summary>
        private usComboBox cboHantei;
        #endregion
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.Button btUpdate;
        /// <summary>
        /// TabStop is off for this button, so tabbing skips it; btClose, laid out beside it, is
        /// inherited from the base form.
        /// </summary>
        private System.Windows.Forms.Button btReSet;
        /// <summary>
        /// Stays null unless components are added to it, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region [初期設定]

        /// <param name="oraCn">接続クラス</param>
        /// <param name="ineConfig">共通クラス</param>
        /// <param name="hyoGrp">表示グループ</param>
        public frmTaireiTani(PgConnect oraCn, ineConfigData ineConfig, string hyoGrp)
            : base(oraCn, ineConfig)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            this.InitializeComponent();

            // Kept for the WHERE clauses and the insert values built in the load and register
            // handlers.
            this.hyoGrp = hyoGrp;
        }

        #endregion

        #region [ウィンドウ破棄処理]
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Called on every path so the base form releases its own resources.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cboHantei = new winIneDB.usComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtYobi10 = new winIneDB.usTextJpn();
            this.cboTani10 = new winIneDB.usComboBox();
            this.txtYobi8 = new winIneDB.usTextJpn();
            this.cboTani8 = new winIneDB.usComboBox();
            this.txtYobi6 = new winIneDB.usTextJpn();
            this.cboTani6 = new winIneDB.usComboBox();
            this.txtYobi4 = new winIneDB.usTextJpn();
            this.cboTani4 = new winIneDB.usComboBox();
            this.txtYobi2 = new winIneDB.usTextJpn();
            this.cboTani2 = new winIneDB.usComboBox();
            this.txtYobi9 = new winIneDB.usTextJpn();
            this.cboTani9 = new winIneDB.usComboBox();
            this.txtYobi7 = new winIneDB.usTextJpn();
            this.cboTani7 = new winIneDB.usComboBox();
            this.txtYobi5 = new winIneDB.usTextJpn();
            this.cboTani5 = new winIneDB.usComboBox();
            this.txtYobi3 = new winIneDB.usTextJpn();
            this.cboTani3 = new winIneDB.usComboBox();
            this.txtYobi1 = new winIneDB.usTextJpn();
            this.cboTani1 = new winIneDB.usComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.btUpdate = new System.Windows.Forms.Button();
            this.btReSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(712, 172);
            this.btClose.TabIndex = 24;
            this.btClose.Visible = true;
            // 
            // cboHantei
            // 
            this.cboHantei.LeaveCheck = true;
            this.cboHantei.Location = new System.Drawing.Point(120, 4);
            this.cboHantei.Name = "cboHantei";
            this.cboHantei.Size = new System.Drawing.Size(276, 24);
            this.cboHantei.SQL = null;
            this.cboHantei.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 26;
            this.label1.Text = "判　　定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtYobi10
            // 
            this.txtYobi10.Location = new System.Drawing.Point(520, 144);
            this.txtYobi10.MaxLength = 40;
            this.txtYobi10.Name = "txtYobi10";
            this.txtYobi10.Size = new System.Drawing.Size(116, 24);
            this.txtYobi10.TabIndex = 21;
            // 
            // cboTani10
            // 
            this.cboTani10.LeaveCheck = true;
            this.cboTani10.Location = new System.Drawing.Point(636, 144);
            this.cboTani10.Name = "cboTani10";
            this.cboTani10.Size = new System.Drawing.Size(160, 24);
            this.cboTani10.SQL = null;
            this.cboTani10.TabIndex = 22;
            // 
            // txtYobi8
            // 
            this.txtYobi8.Location = new System.Drawing.Point(520, 116);
            this.txtYobi8.MaxLength = 40;
            this.txtYobi8.Name = "txtYobi8";
            this.txtYobi8.Size = new System.Drawing.Size(116, 24);
            this.txtYobi8.TabIndex = 17;
            // 
            // cboTani8
            // 
            this.cboTani8.LeaveCheck = true;
            this.cboTani8.Location = new System.Drawing.Point(636, 116);
            this.cboTani8.Name = "cboTani8";
            this.cboTani8.Size = new System.Drawing.Size(160, 24);
            this.cboTani8.SQL = null;
            this.cboTani8.TabIndex = 18;
            // 
            // txtYobi6
            // 
            this.txtYobi6.Location = new System.Drawing.Point(520, 88);
            this.txtYobi6.MaxLength = 40;
            this.txtYobi6.Name = "txtYobi6";
            this.txtYobi6.Size = new System.Drawing.Size(116, 24);
            this.txtYobi6.TabIndex = 13;
            // 
            // cboTani6
            // 
            this.cboTani6.LeaveCheck = true;
            this.cboTani6.Location = new System.Drawing.Point(636, 88);
            this.cboTani6.Name = "cboTani6";
            this.cboTani6.Size = new System.Drawing.Size(160, 24);
            this.cboTani6.SQL = null;
            this.cboTani6.TabIndex = 14;
            // 
            // txtYobi4
            // 
            this.txtYobi4.Location = new System.Drawing.Point(520, 60);
            this.txtYobi4.MaxLength = 40;
            this.txtYobi4.Name = "txtYobi4";
            this.txtYobi4.Size = new System.Drawing.Size(116, 24);
            this.txtYobi4.TabIndex = 9;
            // 
            // cboTani4
            // 
            this.cboTani4.LeaveCheck = true;
            this.cboTani4.Location = new System.Drawing.Point(636, 60);
            this.cboTani4.Name = "cboTani4";
            this.cboTani4.Size = new System.Drawing.Size(160, 24);
            this.cboTani4.SQL = null;
            this.cboTani4.TabIndex = 10;
            // 
            // txtYobi2
            // 
            this.txtYobi2.Location = new System.Drawing.Point(520, 32);
            this.txtYobi2.MaxLength = 40;
            this.txtYobi2.Name = "txtYobi2";
            this.txtYobi2.Size = new System.Drawing.Size(116, 24);
            this.txtYobi2.TabIndex = 5;
            // 
            // cboTani2
            // 
            this.cboTani2.LeaveCheck = true;
            this.cboTani2.Location = new System.Drawing.Point(636, 32);
            this.cboTani2.Name = "cboTani2";
            this.cboTani2.Size = new System.Drawing.Size(160, 24);
            this.cboTani2.SQL = null;
            this.cboTani2.TabIndex = 6;
            // 
            // txtYobi9
            // 
            this.txtYobi9.Location = new System.Drawing.Point(120, 144);
            this.txtYobi9.MaxLength = 40;
            this.txtYobi9.Name = "txtYobi9";
            this.txtYobi9.Size = new System.Drawing.Size(116, 24);
            this.txtYobi9.TabIndex = 19;
            // 
            // cboTani9
            // 
            this.cboTani9.LeaveCheck = true;
            this.cboTani9.Location = new System.Drawing.Point(236, 144);
            this.cboTani9.Name = "cboTani9";
            this.cboTani9.Size = new System.Drawing.Size(160, 24);
            this.cboTani9.SQL = null;
            this.cboTani9.TabIndex = 20;
            // 
            // txtYobi7
            // 
            this.txtYobi7.Location = new System.Drawing.Point(120, 116);
            this.txtYobi7.MaxLength = 40;
            this.txtYobi7.Name = "txtYobi7";
            this.txtYobi7.Size = new System.Drawing.Size(116, 24);
            this.txtYobi7.TabIndex = 15;
            // 
            // cboTani7
            // 
            this.cboTani7.LeaveCheck = true;
            this.cboTani7.Location = new System.Drawing.Point(236, 116);
            this.cboTani7.Name = "cboTani7";
            this.cboTani7.Size = new System.Drawing.Size(160, 24);
            this.cboTani7.SQL = null;
            this.cboTani7.TabIndex = 16;
            // 
            // txtYobi5
            // 
            this.txtYobi5.Location = new System.Drawing.Point(120, 88);
            this.txtYobi5.MaxLength = 40;
            this.txtYobi5.Name = "txtYobi5";
            this.txtYobi5.Size = new System.Drawing.Size(116, 24);
            this.txtYobi5.TabIndex = 11;
            // 
            // cboTani5
            // 
            this.cboTani5.LeaveCheck = true;
            this.cboTani5.Location = new System.Drawing.Point(236, 88);
            this.cboTani5.Name = "cboTani5";
            this.cboTani5.Size = new System.Drawing.Size(160, 24);
            this.cboTani5.SQL = null;
            this.cboTani5.TabIndex = 12;
            // 
            // txtYobi3
            // 
            this.txtYobi3.Location = new System.Drawing.Point(120, 60);
            this.txtYobi3.MaxLength = 40;
            this.txtYobi3.Name = "txtYobi3";
            this.txtYobi3.Size = new System.Drawing.Size(116, 24);
            this.txtYobi3.TabIndex = 7;
            // 
            // cboTani3
            // 
            this.cboTani3.LeaveCheck = true;
            this.cboTani3.Location = new System.Drawing.Point(236, 60);
            this.cboTani3.Name = "cboTani3";
            this.cboTani3.Size = new System.Drawing.Size(160, 24);
            this.cboTani3.SQL = null;
            this.cboTani3.TabIndex = 8;
            // 
            // txtYobi1
            // 
            this.txtYobi1.Location = new System.Drawing.Point(120, 32);
            this.txtYobi1.MaxLength = 40;
            this.txtYobi1.Name = "txtYobi1";
            this.txtYobi1.Size = new System.Drawing.Size(116, 24);
            this.txtYobi1.TabIndex = 3;
            // 
            // cboTani1
            // 
            this.cboTani1.LeaveCheck = true;
            this.cboTani1.Location = new System.Drawing.Point(236, 32);
            this.cboTani1.Name = "cboTani1";
            this.cboTani1.Size = new System.Drawing.Size(160, 24);
            this.cboTani1.SQL = null;
            this.cboTani1.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label45.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label45.ForeColor = System.Drawing.Color.Yellow;
            this.label45.Location = new System.Drawing.Point(404, 144);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(112, 24);
            this.label45.TabIndex = 36;
            this.label45.Text = "予備項目10";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label44.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label44.ForeColor = System.Drawing.Color.Yellow;
            this.label44.Location = new System.Drawing.Point(4, 144);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(112, 24);
            this.label44.TabIndex = 35;
            this.label44.Text = "予備項目９";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label43.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label43.ForeColor = System.Drawing.Color.Yellow;
            this.label43.Location = new System.Drawing.Point(404, 116);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(112, 24);
            this.label43.TabIndex = 34;
            this.label43.Text = "予備項目８";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label42.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label42.ForeColor = System.Drawing.Color.Yellow;
            this.label42.Location = new System.Drawing.Point(4, 116);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(112, 24);
            this.label42.TabIndex = 33;
            this.label42.Text = "予備項目７";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label41.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label41.ForeColor = System.Drawing.Color.Yellow;
            this.label41.Location = new System.Drawing.Point(404, 88);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(112, 24);
            this.label41.TabIndex = 32;
            this.label41.Text = "予備項目６";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label40.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label40.ForeColor = System.Drawing.Color.Yellow;
            this.label40.Location = new System.Drawing.Point(4, 88);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(112, 24);
            this.label40.TabIndex = 31;
            this.label40.Text = "予備項目５";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label39.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label39.ForeColor = System.Drawing.Color.Yellow;
            this.label39.Location = new System.Drawing.Point(404, 60);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(112, 24);
            this.label39.TabIndex = 30;
            this.label39.Text = "予備項目４";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label38.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label38.ForeColor = System.Drawing.Color.Yellow;
            this.label38.Location = new System.Drawing.Point(4, 60);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(112, 24);
            this.label38.TabIndex = 29;
            this.label38.Text = "予備項目３";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label37.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label37.ForeColor = System.Drawing.Color.Yellow;
            this.label37.Location = new System.Drawing.Point(404, 32);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(112, 24);
            this.label37.TabIndex = 28;
            this.label37.Text = "予備項目２";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label36.ForeColor = System.Drawing.Color.Yellow;
            this.label36.Location = new System.Drawing.Point(4, 32);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(112, 24);
            this.label36.TabIndex = 27;
            this.label36.Text = "予備項目１";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btUpdate
            // 
            this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btUpdate.Location = new System.Drawing.Point(620, 172);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(84, 28);
            this.btUpdate.TabIndex = 23;
            this.btUpdate.Text = "登　録(&A)";
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btReSet
            // 
            this.btReSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btReSet.Location = new System.Drawing.Point(528, 172);
            this.btReSet.Name = "btReSet";
            this.btReSet.Size = new System.Drawing.Size(84, 28);
            this.btReSet.TabIndex = 167;
            this.btReSet.TabStop = false;
            this.btReSet.Text = "ﾘｾｯﾄ(&R)";
            this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
            // 
            // frmTaireiTani
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(802, 204);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btReSet,
																		  this.btUpdate,
																		  this.cboHantei,
																		  this.label1,
																		  this.txtYobi10,
																		  this.cboTani10,
																		  this.txtYobi8,
																		  this.cboTani8,
																		  this.txtYobi6,
																		  this.cboTani6,
																		  this.txtYobi4,
																		  this.cboTani4,
																		  this.txtYobi2,
																		  this.cboTani2,
																		  this.txtYobi9,
																		  this.cboTani9,
																		  this.txtYobi7,
																		  this.cboTani7,
																		  this.txtYobi5,
																		  this.cboTani5,
																		  this.txtYobi3,
																		  this.cboTani3,
																		  this.txtYobi1,
																		  this.cboTani1,
																		  this.label45,
																		  this.label44,
																		  this.label43,
																		  this.label42,
																		  this.label41,
																		  this.label40,
																		  this.label39,
																		  this.label38,
																		  this.label37,
																		  this.label36,
																		  this.btClose});
            this.Name = "frmTaireiTani";
            this.Text = "耐冷性検定試験 単位設定";
            this.Load += new System.EventHandler(this.frmHatsugaTani_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region [フォームロード時の処理]
        /// <summary>
        /// フォームロード時の処理を行います
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void frmHatsugaTani_Load(object sender, System.EventArgs e)
        {
            // 管理コード ineConfig.kanriCodeを制御
            string kanriCode = ineConfig.kanriCode;
            // Only management codes "0" and "1" keep the register button usable; for any other
            // value the form still loads data but cannot save.
            switch (kanriCode)
            {
                case "0":
                case "1":
                    break;
                default:
                    this.btUpdate.Enabled = false;
                    break;
            }

            // 規格の単位情報を取得する検索SQLを作成
            SQL = "SELECT ineCode,   hantei,";
            // All three SELECTs in this form use this column list, and the reader lookups by
            // column name rely on it.
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM taireiseiTani";
            SQL += " WHERE ineCode     = '00000000'";        // 規格番号を00000000で固定
            SQL += "   AND hyoGroup    = '00'";              // 表示グループを00で固定
            // Template rows flagged as deleted are ignored.
            SQL += "   AND del_flag = false";
            // 検索SQLの実行
            sqlRet = this.oraCn.Select(SQL);

            // With no template row the method returns before the second query, so even a saved row
            // for the current key is not shown and all fields stay empty.
            if ((sqlRet == false) || (this.oraCn.DR.HasRows == false))
            {
                // 規格番号[00000000]の登録がなければ終了
                return;
            }

            // →規格番号[00000000]の登録があれば選択肢を設定
            while (this.oraCn.DR.Read())
            {
                //項目毎の表示
                this.cboHantei.setItemKbn(this.oraCn, ineKubun.tokuseiCode, this.oraCn.DR["hantei"].ToString());
                // Each unit box is set up with the keishikiCode kind and the template's yobiNN
                // value; if several template rows match, each is applied in turn in reader order.
                this.cboTani1.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi01"].ToString());
                this.cboTani2.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi02"].ToString());
                this.cboTani3.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi03"].ToString());
                this.cboTani4.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi04"].ToString());
                this.cboTani5.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi05"].ToString());
                this.cboTani6.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi06"].ToString());
                this.cboTani7.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi07"].ToString());
                this.cboTani8.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi08"].ToString());
                this.cboTani9.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi09"].ToString());
                this.cboTani10.setItemKbn(this.oraCn, ineKubun.keishikiCode, this.oraCn.DR["yobi10"].ToString());
            }

            // 検索SQLの準備
            SQL = "SELECT ineCode,   hantei,";
            // Same columns as the template query, but keyed on the current variety and group
            // instead of the fixed template key.
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM taireiseiTani";
            // escSql doubles any quotes, so a code such as O'1 appears as 'O''1' in the SQL.
            SQL = SQL + " WHERE ineCode  = '" + escSql(ineConfig.ineCode) + "'";    // 選択した規格番号
            SQL = SQL + "   AND hyoGroup = '" + escSql(this.hyoGrp) + "'";      // 選択した表示グループ
            // Saved rows flagged as deleted are not shown.
            SQL += "   AND del_flag = false";
            // 検索SQLの実行
            this.sqlRet = this.oraCn.Select(SQL);

            // A failed query or a missing saved row leaves the boxes as the template set them up,
            // with the names empty.
            if ((sqlRet == false) || (oraCn.DR.HasRows == false))
            {
                // 1件も登録がなければ終了
                return;
            }

            // →規格番号□の登録があれば画面に表示
            while (this.oraCn.DR.Read())
            {
                //項目毎の表示
                this.cboHantei.setCode(this.oraCn.DR["hantei"].ToString());
                // Names go straight into the text boxes, while unit codes are selected through
                // setCode; when several rows match, the names from the last row read are what
                // remain on screen.
                this.txtYobi1.Text = this.oraCn.DR["yobimei01"].ToString();
                this.cboTani1.setCode(this.oraCn.DR["yobi01"].ToString());
                this.txtYobi2.Text = this.oraCn.DR["yobimei02"].ToString();
                this.cboTani2.setCode(this.oraCn.DR["yobi02"].ToString());
                this.txtYobi3.Text = this.oraCn.DR["yobimei03"].ToString();
                this.cboTani3.setCode(this.oraCn.DR["yobi03"].ToString());
                this.txtYobi4.Text = this.oraCn.DR["yobimei04"].ToString();
                this.cboTani4.setCode(this.oraCn.DR["yobi04"].ToString());
                this.txtYobi5.Text = this.oraCn.DR["yobimei05"].ToString();
                this.cboTani5.setCode(this.oraCn.DR["yobi05"].ToString());
                this.txtYobi6.Text = this.oraCn.DR["yobimei06"].ToString();
                this.cboTani6.setCode(this.oraCn.DR["yobi06"].ToString());
                this.txtYobi7.Text = this.oraCn.DR["yobimei07"].ToString();
                this.cboTani7.setCode(this.oraCn.DR["yobi07"].ToString());
                this.txtYobi8.Text = this.oraCn.DR["yobimei08"].ToString();
                this.cboTani8.setCode(this.oraCn.DR["yobi08"].ToString());
                this.txtYobi9.Text = this.oraCn.DR["yobimei09"].ToString();
                this.cboTani9.setCode(this.oraCn.DR["yobi09"].ToString());
                this.txtYobi10.Text = this.oraCn.DR["yobimei10"].ToString();
                this.cboTani10.setCode(this.oraCn.DR["yobi10"].ToString());
            }
        }
        #endregion

        #region [登録ボタンの処理]
        /// <summary>
        /// 登録ボタンを押したときに行います
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void btUpdate_Click(object sender, System.EventArgs e)
        {
            // 判定種類が選択されているか確認
            if(cboHantei.Text.Equals("") == true)
            {
                // Shows the error, puts the cursor in the judgment box and writes nothing to the
                // table.
                errMsg("判定が設定されていません。項目を選択してください。", "未入力");
                cboHantei.Focus();
                return;
            }

            // 削除SQL文作成
            SQL = "DELETE FROM taireiseiTani";
            // Execute turns this into setting del_flag on the live rows for this variety and group.
            SQL = SQL + " WHERE ineCode     = '" + escSql(ineConfig.ineCode) + "'";    // 選択した規格番号
            SQL = SQL + "   AND hyoGroup    = '" + escSql(this.hyoGrp) + "'";           // 選択した表示グループ
            // 削除SQLを実行
            this.sqlCount = oraCn.Execute(SQL, true);
            // 削除エラーなら終了
            if(this.sqlCount < 0) 
            {
                // Only a negative count stops here; zero affected rows, as for a key never saved
                // before, still goes on to the insert.
                return;
            }

            // 登録SQL作成
            SQL = "INSERT INTO taireiseiTani (ineCode, hyoGroup, hantei,";
            // The column order must match the VALUES list below: key, group, judgment, then name
            // and unit for items 01 to 10.
            SQL += "                        yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "                        yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "                        yobimei09, yobi09, yobimei10, yobi10)";
            SQL = SQL + "                 VALUES ('" + escSql(ineConfig.ineCode) + "',";
            SQL = SQL + "                         '" + escSql(this.hyoGrp) + "',";
            // The judgment code comes from the combo's getCode, while each unit code is derived
            // from the combo's displayed text by isCheck.getCode.
            SQL = SQL + "                         '" + escSql(this.cboHantei.getCode()) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi1.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani1.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi2.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani2.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi3.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani3.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi4.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani4.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi5.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani5.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi6.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani6.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi7.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani7.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi8.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani8.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi9.Text) + "',";
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani9.Text)) + "',";
            SQL = SQL + "                         '" + escSql(this.txtYobi10.Text) + "',";
            // Closes the VALUES list; if escSql returns null, string concatenation treats it as
            // empty, so that column receives ''.
            SQL = SQL + "                         '" + escSql(isCheck.getCode(this.cboTani10.Text)) + "')";
            // 登録SQLを実行
            this.sqlCount = oraCn.Execute(SQL);

            // A count below 1 leaves the form open, but the delete above has already been run by
            // then.
            if (this.sqlCount >= 1)
            {
                Close();
            }
        }
        #endregion

        #region [リセットボタンを押したときの処理]
        /// <summary>
        /// リセットボタンを押したときに行います
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void btReSet_Click(object sender, System.EventArgs e)
        {
            DialogResult res;

            //コンファーム
            res = MessageBox.Show("空白の項目を初期表示にします。よろしいですか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

            // Answering No leaves every control unchanged.
            if (res == DialogResult.No)
            {
                return;
            }

            //規格の単位情報を取得する検索SQL
            SQL  = "SELECT ineCode,   hantei,";
            // Same template query as on load, keyed on '00000000' and '00'.
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM taireiseiTani";
            SQL += " WHERE ineCode = '00000000'";        // 規格番号を00000000で固定
            SQL += "   AND hyoGroup    = '00'";              // 表示グループを00で固定
            SQL += "   AND del_flag = false";

            // 検索SQLの実行
            sqlRet = this.oraCn.Select(SQL);
            // A failed query ends the reset silently.
            if(!sqlRet)
            {
                return;
            }

            // Without a template row there is nothing to copy, so the controls stay as they are.
            if(!oraCn.DR.HasRows)
            {
                return;
            }

            // Only the first template row is read, unlike the loop in the load handler.
            this.oraCn.DR.Read();

            // Only a blank judgment is filled from the template; the ten names and unit boxes are
            // not touched by this reset.
            if(cboHantei.Text.Equals("") == true)
            {
                this.cboHantei.setCode(this.oraCn.DR["hantei"].ToString());
            }

        }                
        #endregion

        #region [SQL文字列のエスケープ]
        /// <summary>
        /// SQLの文字列リテラル用に単一引用符をエスケープします
        /// </summary>
        /// <param name="value">対象文字列</param>
        private static string escSql(string value)
        {
            // null passes through unchanged; otherwise each single quote is doubled, so a'b
            // becomes a''b and the value stays inside its quoted SQL literal.
            return (value == null) ? value : value.Replace("'", "''");
        }
        #endregion
    }
}

/*
 * This form edits the units of the harvest-survey weight items and the names and units of ten
 * spare items, for the current ineCode and the group passed in as hyoGrp. On load, it reads a
 * template row stored under the fixed keys '00000000' and '00' and hands each column to setItemKbn
 * on the matching combo. It then reads the saved row for the current keys, if there is one, and
 * shows its codes and names. The register button checks that the six weight combos are filled,
 * deletes the saved row and inserts a new one, then closes the form. The reset button copies
 * template values into only those weight combos that are still blank. Every query runs through the
 * inherited SQL, sqlRet, sqlCount and oraCn members, and results are read from the shared oraCn.DR
 * reader.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;




namespace winIneDB
{
    public class frmSyukakuTani : usFrmBase
    {

        /// <summary>
        /// Set once by the constructor and used as the hyoGroup key by the load query, the delete
        /// and the insert. The reset handler ignores it and always reads group '00'.
        /// </summary>
        private string hyoGrp;  // 成績書項目グループ
        private Label label2;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label7;
        private Label label9;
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
        private Label label45;
        private Label label44;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Button btUpdate;
        private usComboBox cboZenjyu;
        private usComboBox cboSeigenmai;
        private usComboBox cboKuzuJyu;
        private usComboBox cboWarajyu;
        private usComboBox cboSeimomi;
        private usComboBox cboSenryujyu;
        private Button btReSet;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSyukakuTani(PgConnect oraCn, ineConfigData ineConfig, string hyoGrp )
            : base (oraCn, ineConfig)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // The field is only read by the Load and click handlers, which run after construction,
            // so assigning it after InitializeComponent is enough.
            this.hyoGrp = hyoGrp;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose. Finalizer calls (disposing
            // false) go straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cboZenjyu = new usComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboSeigenmai = new usComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboKuzuJyu = new usComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboWarajyu = new usComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboSeimomi = new usComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboSenryujyu = new usComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtYobi10 = new usTextJpn();
            this.cboTani10 = new usComboBox();
            this.txtYobi8 = new usTextJpn();
            this.cboTani8 = new usComboBox();
            this.txtYobi6 = new usTextJpn();
            this.cboTani6 = new usComboBox();
            this.txtYobi4 = new usTextJpn();
            this.cboTani4 = new usComboBox();
            this.txtYobi2 = new usTextJpn();
            this.cboTani2 = new usComboBox();
            this.txtYobi9 = new usTextJpn();
            this.cboTani9 = new usComboBox();
            this.txtYobi7 = new usTextJpn();
            this.cboTani7 = new usComboBox();
            this.txtYobi5 = new usTextJpn();
            this.cboTani5 = new usComboBox();
            this.txtYobi3 = new usTextJpn();
            this.cboTani3 = new usComboBox();
            this.txtYobi1 = new usTextJpn();
            this.cboTani1 = new usComboBox();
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
            this.btClose.Location = new System.Drawing.Point(712, 232);
            this.btClose.TabIndex = 32;
            this.btClose.Visible = true;
            // 
            // cboZenjyu
            // 
            this.cboZenjyu.LeaveCheck = true;
            this.cboZenjyu.Location = new System.Drawing.Point(120, 4);
            this.cboZenjyu.Name = "cboZenjyu";
            this.cboZenjyu.Size = new System.Drawing.Size(276, 24);
            this.cboZenjyu.SQL = null;
            this.cboZenjyu.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(4, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 202;
            this.label2.Text = "全重";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSeigenmai
            // 
            this.cboSeigenmai.LeaveCheck = true;
            this.cboSeigenmai.Location = new System.Drawing.Point(520, 4);
            this.cboSeigenmai.Name = "cboSeigenmai";
            this.cboSeigenmai.Size = new System.Drawing.Size(276, 24);
            this.cboSeigenmai.SQL = null;
            this.cboSeigenmai.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(404, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 204;
            this.label1.Text = "精玄米重";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboKuzuJyu
            // 
            this.cboKuzuJyu.LeaveCheck = true;
            this.cboKuzuJyu.Location = new System.Drawing.Point(120, 32);
            this.cboKuzuJyu.Name = "cboKuzuJyu";
            this.cboKuzuJyu.Size = new System.Drawing.Size(276, 24);
            this.cboKuzuJyu.SQL = null;
            this.cboKuzuJyu.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(4, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 206;
            this.label3.Text = "屑米重";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboWarajyu
            // 
            this.cboWarajyu.LeaveCheck = true;
            this.cboWarajyu.Location = new System.Drawing.Point(520, 32);
            this.cboWarajyu.Name = "cboWarajyu";
            this.cboWarajyu.Size = new System.Drawing.Size(276, 24);
            this.cboWarajyu.SQL = null;
            this.cboWarajyu.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(404, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 24);
            this.label4.TabIndex = 208;
            this.label4.Text = "藁重";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSeimomi
            // 
            this.cboSeimomi.LeaveCheck = true;
            this.cboSeimomi.Location = new System.Drawing.Point(120, 60);
            this.cboSeimomi.Name = "cboSeimomi";
            this.cboSeimomi.Size = new System.Drawing.Size(276, 24);
            this.cboSeimomi.SQL = null;
            this.cboSeimomi.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.Yellow;
            this.label7.Location = new System.Drawing.Point(4, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 214;
            this.label7.Text = "精籾重";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSenryujyu
            // 
            this.cboSenryujyu.LeaveCheck = true;
            this.cboSenryujyu.Location = new System.Drawing.Point(520, 60);
            this.cboSenryujyu.Name = "cboSenryujyu";
            this.cboSenryujyu.Size = new System.Drawing.Size(276, 24);
            this.cboSenryujyu.SQL = null;
            this.cboSenryujyu.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.ForeColor = System.Drawing.Color.Yellow;
            this.label9.Location = new System.Drawing.Point(404, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 24);
            this.label9.TabIndex = 218;
            this.label9.Text = "玄米千粒重";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtYobi10
            // 
            this.txtYobi10.Location = new System.Drawing.Point(520, 204);
            this.txtYobi10.MaxLength = 40;
            this.txtYobi10.Name = "txtYobi10";
            this.txtYobi10.Size = new System.Drawing.Size(116, 24);
            this.txtYobi10.TabIndex = 29;
            // 
            // cboTani10
            // 
            this.cboTani10.LeaveCheck = true;
            this.cboTani10.Location = new System.Drawing.Point(636, 204);
            this.cboTani10.Name = "cboTani10";
            this.cboTani10.Size = new System.Drawing.Size(160, 24);
            this.cboTani10.SQL = null;
            this.cboTani10.TabIndex = 30;
            // 
            // txtYobi8
            // 
            this.txtYobi8.Location = new System.Drawing.Point(520, 176);
            this.txtYobi8.MaxLength = 40;
            this.txtYobi8.Name = "txtYobi8";
            this.txtYobi8.Size = new System.Drawing.Size(116, 24);
            this.txtYobi8.TabIndex = 25;
            // 
            // cboTani8
            // 
            this.cboTani8.LeaveCheck = true;
            this.cboTani8.Location = new System.Drawing.Point(636, 176);
            this.cboTani8.Name = "cboTani8";
            this.cboTani8.Size = new System.Drawing.Size(160, 24);
            this.cboTani8.SQL = null;
            this.cboTani8.TabIndex = 26;
            // 
            // txtYobi6
            // 
            this.txtYobi6.Location = new System.Drawing.Point(520, 148);
            this.txtYobi6.MaxLength = 40;
            this.txtYobi6.Name = "txtYobi6";
            this.txtYobi6.Size = new System.Drawing.Size(116, 24);
            this.txtYobi6.TabIndex = 21;
            // 
            // cboTani6
            // 
            this.cboTani6.LeaveCheck = true;
            this.cboTani6.Location = new System.Drawing.Point(636, 148);
            this.cboTani6.Name = "cboTani6";
            this.cboTani6.Size = new System.Drawing.Size(160, 24);
            this.cboTani6.SQL = null;
            this.cboTani6.TabIndex = 22;
            // 
            // txtYobi4
            // 
            this.txtYobi4.Location = new System.Drawing.Point(520, 120);
            this.txtYobi4.MaxLength = 40;
            this.txtYobi4.Name = "txtYobi4";
            this.txtYobi4.Size = new System.Drawing.Size(116, 24);
            this.txtYobi4.TabIndex = 17;
            // 
            // cboTani4
            // 
            this.cboTani4.LeaveCheck = true;
            this.cboTani4.Location = new System.Drawing.Point(636, 120);
            this.cboTani4.Name = "cboTani4";
            this.cboTani4.Size = new System.Drawing.Size(160, 24);
            this.cboTani4.SQL = null;
            this.cboTani4.TabIndex = 18;
            // 
            // txtYobi2
            // 
            this.txtYobi2.Location = new System.Drawing.Point(520, 92);
            this.txtYobi2.MaxLength = 40;
            this.txtYobi2.Name = "txtYobi2";
            this.txtYobi2.Size = new System.Drawing.Size(116, 24);
            this.txtYobi2.TabIndex = 13;
            // 
            // cboTani2
            // 
            this.cboTani2.LeaveCheck = true;
            this.cboTani2.Location = new System.Drawing.Point(636, 92);
            this.cboTani2.Name = "cboTani2";
            this.cboTani2.Size = new System.Drawing.Size(160, 24);
            this.cboTani2.SQL = null;
            this.cboTani2.TabIndex = 14;
            // 
            // txtYobi9
            // 
            this.txtYobi9.Location = new System.Drawing.Point(120, 204);
            this.txtYobi9.MaxLength = 40;
            this.txtYobi9.Name = "txtYobi9";
            this.txtYobi9.Size = new System.Drawing.Size(116, 24);
            this.txtYobi9.TabIndex = 27;
            // 
            // cboTani9
            // 
            this.cboTani9.LeaveCheck = true;
            this.cboTani9.Location = new System.Drawing.Point(236, 204);
            this.cboTani9.Name = "cboTani9";
            this.cboTani9.Size = new System.Drawing.Size(160, 24);
            this.cboTani9.SQL = null;
            this.cboTani9.TabIndex = 28;
            // 
            // txtYobi7
            // 
            this.txtYobi7.Location = new System.Drawing.Point(120, 176);
            this.txtYobi7.MaxLength = 40;
            this.txtYobi7.Name = "txtYobi7";
            this.txtYobi7.Size = new System.Drawing.Size(116, 24);
            this.txtYobi7.TabIndex = 23;
            // 
            // cboTani7
            // 
            this.cboTani7.LeaveCheck = true;
            this.cboTani7.Location = new System.Drawing.Point(236, 176);
            this.cboTani7.Name = "cboTani7";
            this.cboTani7.Size = new System.Drawing.Size(160, 24);
            this.cboTani7.SQL = null;
            this.cboTani7.TabIndex = 24;
            // 
            // txtYobi5
            // 
            this.txtYobi5.Location = new System.Drawing.Point(120, 148);
            this.txtYobi5.MaxLength = 40;
            this.txtYobi5.Name = "txtYobi5";
            this.txtYobi5.Size = new System.Drawing.Size(116, 24);
            this.txtYobi5.TabIndex = 19;
            // 
            // cboTani5
            // 
            this.cboTani5.LeaveCheck = true;
            this.cboTani5.Location = new System.Drawing.Point(236, 148);
            this.cboTani5.Name = "cboTani5";
            this.cboTani5.Size = new System.Drawing.Size(160, 24);
            this.cboTani5.SQL = null;
            this.cboTani5.TabIndex = 20;
            // 
            // txtYobi3
            // 
            this.txtYobi3.Location = new System.Drawing.Point(120, 120);
            this.txtYobi3.MaxLength = 40;
            this.txtYobi3.Name = "txtYobi3";
            this.txtYobi3.Size = new System.Drawing.Size(116, 24);
            this.txtYobi3.TabIndex = 15;
            // 
            // cboTani3
            // 
            this.cboTani3.LeaveCheck = true;
            this.cboTani3.Location = new System.Drawing.Point(236, 120);
            this.cboTani3.Name = "cboTani3";
            this.cboTani3.Size = new System.Drawing.Size(160, 24);
            this.cboTani3.SQL = null;
            this.cboTani3.TabIndex = 16;
            // 
            // txtYobi1
            // 
            this.txtYobi1.Location = new System.Drawing.Point(120, 92);
            this.txtYobi1.MaxLength = 40;
            this.txtYobi1.Name = "txtYobi1";
            this.txtYobi1.Size = new System.Drawing.Size(116, 24);
            this.txtYobi1.TabIndex = 11;
            // 
            // cboTani1
            // 
            this.cboTani1.LeaveCheck = true;
            this.cboTani1.Location = new System.Drawing.Point(236, 92);
            this.cboTani1.Name = "cboTani1";
            this.cboTani1.Size = new System.Drawing.Size(160, 24);
            this.cboTani1.SQL = null;
            this.cboTani1.TabIndex = 12;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label45.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label45.ForeColor = System.Drawing.Color.Yellow;
            this.label45.Location = new System.Drawing.Point(404, 204);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(112, 24);
            this.label45.TabIndex = 271;
            this.label45.Text = "予備項目10";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label44.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label44.ForeColor = System.Drawing.Color.Yellow;
            this.label44.Location = new System.Drawing.Point(4, 204);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(112, 24);
            this.label44.TabIndex = 270;
            this.label44.Text = "予備項目９";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label43.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label43.ForeColor = System.Drawing.Color.Yellow;
            this.label43.Location = new System.Drawing.Point(404, 176);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(112, 24);
            this.label43.TabIndex = 269;
            this.label43.Text = "予備項目８";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label42.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label42.ForeColor = System.Drawing.Color.Yellow;
            this.label42.Location = new System.Drawing.Point(4, 176);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(112, 24);
            this.label42.TabIndex = 268;
            this.label42.Text = "予備項目７";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label41.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label41.ForeColor = System.Drawing.Color.Yellow;
            this.label41.Location = new System.Drawing.Point(404, 148);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(112, 24);
            this.label41.TabIndex = 267;
            this.label41.Text = "予備項目６";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label40.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label40.ForeColor = System.Drawing.Color.Yellow;
            this.label40.Location = new System.Drawing.Point(4, 148);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(112, 24);
            this.label40.TabIndex = 266;
            this.label40.Text = "予備項目５";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label39.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label39.ForeColor = System.Drawing.Color.Yellow;
            this.label39.Location = new System.Drawing.Point(404, 120);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(112, 24);
            this.label39.TabIndex = 265;
            this.label39.Text = "予備項目４";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label38.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label38.ForeColor = System.Drawing.Color.Yellow;
            this.label38.Location = new System.Drawing.Point(4, 120);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(112, 24);
            this.label38.TabIndex = 264;
            this.label38.Text = "予備項目３";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label37.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label37.ForeColor = System.Drawing.Color.Yellow;
            this.label37.Location = new System.Drawing.Point(404, 92);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(112, 24);
            this.label37.TabIndex = 263;
            this.label37.Text = "予備項目２";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.ForeColor = System.Drawing.Color.Yellow;
            this.label36.Location = new System.Drawing.Point(4, 92);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(112, 24);
            this.label36.TabIndex = 262;
            this.label36.Text = "予備項目１";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btUpdate
            // 
            this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btUpdate.Location = new System.Drawing.Point(620, 232);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(84, 28);
            this.btUpdate.TabIndex = 31;
            this.btUpdate.Text = "登　録(&A)";
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btReSet
            // 
            this.btReSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btReSet.Location = new System.Drawing.Point(528, 232);
            this.btReSet.Name = "btReSet";
            this.btReSet.Size = new System.Drawing.Size(84, 28);
            this.btReSet.TabIndex = 272;
            this.btReSet.TabStop = false;
            this.btReSet.Text = "ﾘｾｯﾄ(&R)";
            this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
            // 
            // frmSyukakuTani
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(802, 264);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.btReSet,
                                                                          this.btUpdate,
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
                                                                          this.cboSenryujyu,
                                                                          this.label9,
                                                                          this.cboSeimomi,
                                                                          this.label7,
                                                                          this.cboWarajyu,
                                                                          this.label4,
                                                                          this.cboKuzuJyu,
                                                                          this.label3,
                                                                          this.cboSeigenmai,
                                                                          this.label1,
                                                                          this.cboZenjyu,
                                                                          this.label2,
                                                                          this.btClose});
            this.Name = "frmSyukakuTani";
            this.Text = "収穫物調査成績　単位設定";
            this.Load += new System.EventHandler(this.frmSyukakuTani_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region  画面処理

        /**************************************************************/
        // SQL文字列リテラル用に単一引用符をエスケープ
        /**************************************************************/
        private static string sqlStr(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. a'b
            // becomes a''b. A null value becomes an empty literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        /**************************************************************/
        // 画面ロード処理時にコンボ設定
        /**************************************************************/
        private void frmSyukakuTani_Load(object sender, System.EventArgs e)
        {
            // Users with kanriCode other than "0" or "1" can still view and reset values but
            // cannot register. The reset button is left enabled for them.
            if (!( ineConfig.kanriCode == "0" || ineConfig.kanriCode == "1"))
            {
                // 管理コードが0,1以外の場合はボタンを押せなくする。
                this.btUpdate.Enabled = false;
            }

            // The template row is keyed by the literal ineCode '00000000' and hyoGroup '00' rather
            // than by the current user's codes.
            SQL = "SELECT zenjyu,         seigenmaijyu, kuzumaijyu, warajyu, seimomijyu,";
            SQL += "       genmaiSenryujyu, ";
            SQL += "       yobi01,    yobi02,       yobi03,       yobi04,          yobi05,";
            SQL += "       yobi06,    yobi07,       yobi08,       yobi09,          yobi10";
            SQL += "  FROM syukakubutsuTani";
            SQL += " WHERE ineCode = '00000000'";
            SQL += "   AND hyoGroup = '00'";
            SQL += "   AND del_flag = false";

            // If the template query fails or finds no row, the handler returns before the second
            // query, so even a saved row for this ineCode is not shown.
            sqlRet = oraCn.Select(SQL);
            if (sqlRet == false || !oraCn.DR.HasRows)
            {
                return;
            }

            // Every template row is processed. The six weight combos get ineKubun.omosaCode and
            // the ten spare-unit combos get ineKubun.keishikiCode, each together with that
            // column's value.
            while (oraCn.DR.Read())
            {
                cboZenjyu.setItemKbn(oraCn,     ineKubun.omosaCode, oraCn.DR["zenjyu"].ToString());
                cboSeigenmai.setItemKbn(oraCn, ineKubun.omosaCode, oraCn.DR["seigenmaijyu"].ToString());
                cboKuzuJyu.setItemKbn(oraCn,    ineKubun.omosaCode, oraCn.DR["kuzumaijyu"].ToString());
                cboWarajyu.setItemKbn(oraCn,    ineKubun.omosaCode, oraCn.DR["warajyu"].ToString());
                cboSeimomi.setItemKbn(oraCn,    ineKubun.omosaCode, oraCn.DR["seimomijyu"].ToString());
                cboSenryujyu.setItemKbn(oraCn,  ineKubun.omosaCode, oraCn.DR["genmaiSenryujyu"].ToString());
                cboTani1.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi01"].ToString());
                cboTani2.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi02"].ToString());
                cboTani3.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi03"].ToString());
                cboTani4.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi04"].ToString());
                cboTani5.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi05"].ToString());
                cboTani6.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi06"].ToString());
                cboTani7.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi07"].ToString());
                cboTani8.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi08"].ToString());
                cboTani9.setItemKbn(oraCn,      ineKubun.keishikiCode, oraCn.DR["yobi09"].ToString());
                cboTani10.setItemKbn(oraCn,     ineKubun.keishikiCode, oraCn.DR["yobi10"].ToString());
            }

            // 取得データの表示
            SQL = "SELECT zenjyu,         seigenmaijyu, kuzumaijyu, warajyu, seimomijyu,";
            SQL += "       genmaiSenryujyu, ";
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM syukakubutsuTani";
            // The saved row is looked up by the current ineCode and hyoGrp, both escaped with
            // sqlStr.
            SQL += " WHERE ineCode  = '" + sqlStr(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup = '" + sqlStr(hyoGrp)       + "'";
            SQL += "   AND del_flag = false";

            sqlRet = oraCn.Select(SQL);
            // With no saved row the combos stay as the template step left them and the name boxes
            // stay empty.
            if (sqlRet == false || !oraCn.DR.HasRows)
            {
                return;
            }

            // Only the first matching row is read. The result of Read is not checked, because
            // HasRows was already true.
            oraCn.DR.Read();
            cboZenjyu.setCode(oraCn.DR["zenjyu"].ToString());
            cboSeigenmai.setCode(oraCn.DR["seigenmaijyu"].ToString());
            cboKuzuJyu.setCode(oraCn.DR["kuzumaijyu"].ToString());
            cboWarajyu.setCode(oraCn.DR["warajyu"].ToString());
            cboSeimomi.setCode(oraCn.DR["seimomijyu"].ToString());
            cboSenryujyu.setCode(oraCn.DR["genmaiSenryujyu"].ToString());
            // Spare item names go straight into the text boxes, while each unit is selected by its
            // stored code through setCode.
            txtYobi1.Text = oraCn.DR["yobimei01"].ToString();
            cboTani1.setCode(oraCn.DR["yobi01"].ToString());
            txtYobi2.Text = oraCn.DR["yobimei02"].ToString();
            cboTani2.setCode(oraCn.DR["yobi02"].ToString());
            txtYobi3.Text = oraCn.DR["yobimei03"].ToString();
            cboTani3.setCode(oraCn.DR["yobi03"].ToString());
            txtYobi4.Text = oraCn.DR["yobimei04"].ToString();
            cboTani4.setCode(oraCn.DR["yobi04"].ToString());
            txtYobi5.Text = oraCn.DR["yobimei05"].ToString();
            cboTani5.setCode(oraCn.DR["yobi05"].ToString());
            txtYobi6.Text = oraCn.DR["yobimei06"].ToString();
            cboTani6.setCode(oraCn.DR["yobi06"].ToString());
            txtYobi7.Text = oraCn.DR["yobimei07"].ToString();
            cboTani7.setCode(oraCn.DR["yobi07"].ToString());
            txtYobi8.Text = oraCn.DR["yobimei08"].ToString();
            cboTani8.setCode(oraCn.DR["yobi08"].ToString());
            txtYobi9.Text = oraCn.DR["yobimei09"].ToString();
            cboTani9.setCode(oraCn.DR["yobi09"].ToString());
            txtYobi10.Text = oraCn.DR["yobimei10"].ToString();
            cboTani10.setCode(oraCn.DR["yobi10"].ToString());

        }


        /**************************************************************/
        // [登　録] ボタンをクリック
        /**************************************************************/
        private void btUpdate_Click(object sender, System.EventArgs e)
        {
            // The checks run in screen order. The first empty weight combo shows a message, gets
            // focus and stops registration. The ten spare items may be left blank.
            if (cboZenjyu.Text.Equals(""))
            {
                errMsg("全重が設定されていません。項目を選択してください。", "未入力");
                this.cboZenjyu.Focus();
                return;
            }
            if (cboSeigenmai.Text.Equals(""))
            {
                errMsg("精玄米重が設定されていません。項目を選択してください。", "未入力");
                cboSeigenmai.Focus();
                return;
            }
            if (cboKuzuJyu.Text.Equals(""))
            {
                errMsg("屑米重が設定されていません。項目を選択してください。", "未入力");
                cboKuzuJyu.Focus();
                return;
            }
            if (cboWarajyu.Text.Equals(""))
            {
                errMsg("藁重が設定されていません。項目を選択してください。", "未入力");
                cboWarajyu.Focus();
                return;
            }
            if (cboSeimomi.Text.Equals(""))
            {
                errMsg("精籾重が設定されていません。項目を選択してください。", "未入力");
                cboSeimomi.Focus();
                return;
            }
            if (cboSenryujyu.Text.Equals(""))
            {
                errMsg("玄米千粒重が設定されていません。項目を選択してください。", "未入力");
                cboSenryujyu.Focus();
                return;
            }

            // 登録
            SQL = "DELETE FROM syukakubutsuTani";
            // The delete and the following insert together replace the row for this ineCode and
            // hyoGrp. The delete has no del_flag condition.
            SQL += " WHERE ineCode  = '" + sqlStr(ineConfig.ineCode) + "'";
            SQL += "   AND hyoGroup = '" + sqlStr(hyoGrp)       + "'";
            // A negative count stops registration and leaves the form open. A count of zero,
            // meaning no earlier row, lets the insert go ahead.
            sqlCount = oraCn.Execute(SQL, true);
            if (sqlCount < 0)
            {
                return;
            }

            // The column list and the VALUES list must stay in the same order. Each spare name is
            // followed by its unit, 28 columns in total.
            SQL = "INSERT INTO syukakubutsuTani (";
            SQL += "                ineCode, hyoGroup,   zenjyu, seigenmaijyu, kuzumaijyu,";
            SQL += "                warajyu, seimomijyu, genmaiSenryujyu,";
            SQL += "                yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "                yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "                yobimei09, yobi09, yobimei10, yobi10)";
            SQL += "            VALUES (";
            SQL += "                '" + sqlStr(ineConfig.ineCode) + "',";
            SQL += "                '" + sqlStr(hyoGrp)            + "',";
            // The six weight values are the combos' own codes from getCode, not their displayed
            // text.
            SQL += "                '" + cboZenjyu.getCode()       + "',";
            SQL += "                '" + cboSeigenmai.getCode()    + "',";
            SQL += "                '" + cboKuzuJyu.getCode()      + "',";
            SQL += "                '" + cboWarajyu.getCode()      + "',";
            SQL += "                '" + cboSeimomi.getCode()      + "',";
            SQL += "                '" + cboSenryujyu.getCode()    + "',";
            SQL += "                '" + sqlStr(txtYobi1.Text)     + "',";
            // Each spare unit code is taken from the combo's displayed text through
            // isCheck.getCode, not from the combo's getCode.
            SQL += "                '" + isCheck.getCode(cboTani1.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi2.Text)     + "',";
            SQL += "                '" + isCheck.getCode(cboTani2.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi3.Text)     + "',";
            SQL += "                '" + isCheck.getCode(cboTani3.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi4.Text)     + "',";
            SQL += "                '" + isCheck.getCode(cboTani4.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi5.Text)     + "',";
            SQL += "                '" + isCheck.getCode(cboTani5.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi6.Text)     + "',";
            SQL += "                '" + isCheck.getCode(cboTani6.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi7.Text)     + "',";
            SQL += "                '" + isCheck.getCode(cboTani7.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi8.Text)     + "',";
            SQL += "                '" + isCheck.getCode(cboTani8.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi9.Text)     + "',";
            SQL += "                '" + isCheck.getCode(cboTani9.Text)             + "',";
            SQL += "                '" + sqlStr(txtYobi10.Text)    + "',";
            SQL += "                '" + isCheck.getCode(cboTani10.Text)             + "')";
            // Without a count parameter here, the insert must report at least one row. Otherwise
            // the handler returns and the form stays open.
            sqlCount = oraCn.Execute(SQL);
            if (sqlCount < 1)
            {
                return;
            }

            // The form closes only after both the delete and the insert succeed.
            this.Close();
        }


        /**************************************************************/
        // [ﾘｾｯﾄ] ボタンをクリック → 空白の項目を初期値に戻す。
        /**************************************************************/
        private void btReSet_Click(object sender, System.EventArgs e)
        {

            // Only Yes or No can come back from this dialog, so any answer other than No carries
            // on.
            DialogResult result = MessageBox.Show("空白の項目を初期表示にします。よろしいですか？","確認",
                MessageBoxButtons.YesNo,MessageBoxIcon.Question);

            // いいえが選択されたとき
            if (result == DialogResult.No)
            {
                return;
            }

            // The reset reads the same fixed template keys as the load. Only the six weight
            // columns are used below, although the spare columns are selected too.
            SQL = "SELECT zenjyu, seigenmaijyu, kuzumaijyu, warajyu, seimomijyu,";
            SQL += "       genmaiSenryujyu, ";
            SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
            SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
            SQL += "       yobimei09, yobi09, yobimei10, yobi10";
            SQL += "  FROM syukakubutsuTani";
            SQL += " WHERE ineCode  = '00000000'";
            SQL += "   AND hyoGroup = '00'";
            SQL += "   AND del_flag = false";

            sqlRet = oraCn.Select(SQL);
            // Without a template row, the reset changes nothing and shows no message.
            if (sqlRet == false || !oraCn.DR.HasRows)
            {
                return;
            }

            // As in the load, only the first template row is used.
            oraCn.DR.Read();

            // A combo is overwritten only when its text is empty, so values the user picked are
            // kept. The spare names and units are never touched by the reset.
            if (cboZenjyu.Text.Equals(""))
            {
                cboZenjyu.setCode(oraCn.DR["zenjyu"].ToString());
            }

            if (cboSeigenmai.Text.Equals(""))
            {
                cboSeigenmai.setCode(oraCn.DR["seigenmaijyu"].ToString());
            }

            if (cboKuzuJyu.Text.Equals(""))
            {
                cboKuzuJyu.setCode(oraCn.DR["kuzumaijyu"].ToString());
            }

            if (cboWarajyu.Text.Equals(""))
            {
                cboWarajyu.setCode(oraCn.DR["warajyu"].ToString());
            }

            if (cboSeimomi.Text.Equals(""))
            {
                cboSeimomi.setCode(oraCn.DR["seimomijyu"].ToString());
            }

            if (cboSenryujyu.Text.Equals(""))
            {
                cboSenryujyu.setCode(oraCn.DR["genmaiSenryujyu"].ToString());
            }

        }

        #endregion
    }
}

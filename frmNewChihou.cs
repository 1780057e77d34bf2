/*
 * Provides a Windows Forms screen that registers a new ineMaster entry under a local line and
 * deletes an entry chosen by its code. Choosing a line or toggling any of the five checkboxes runs
 * setChihouCode. That method builds the local number text and the code prefix, then reads the
 * highest existing code with that prefix from ineMaster to propose the next number. The insert
 * button validates and de-duplicates those values, writes an ineMaster row and a first ikuseichi
 * row, then calls setChihouCode again so the next number is proposed. The delete button refuses
 * while any of a long series of tables still refers to the code, and otherwise removes the
 * ineMaster and ikuseichi rows. Every query shares the inherited oraCn connection and SQL string,
 * and each reads oraCn.DR straight after its Select.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB {
	/// <summary>
	/// 地方番号の新規登録画面
	/// </summary>
	public class frmNewChihou : usFrmBase {

		#region デザイナ作成変数
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Line picker. Its inner cbo raises the change event that drives setChihouCode, and its
		/// getCode and getMeisyo values seed the built number and the code prefix.
		/// </summary>
		private usComboBox cboKeitou;
		/// <summary>
		/// Holds the built local number. setChihouCode overwrites it on every line or checkbox
		/// change, and btInsert_Click checks it for duplicates before storing it as chihouCode.
		/// </summary>
		private usTextJpn txtChihou;
		private System.Windows.Forms.Label lblIneCode;
		private System.Windows.Forms.CheckBox chkRikuto;
		private System.Windows.Forms.CheckBox chkMochi;
		private System.Windows.Forms.CheckBox chkPL;
		private System.Windows.Forms.CheckBox chkIL;
		private System.Windows.Forms.CheckBox chkShiryo;
		private System.Windows.Forms.Button btInsert;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Picks the entry to delete. Its hinsyu property supplies the code that every delete query
		/// filters on, and it receives the connection in frmNewChihou_Load.
		/// </summary>
		private usTextHinsyu txtHinsyu;
		/// <summary>
		/// Numeric part of the code, joined to lblIneCode to form the full ineCode. MaxLength 5
		/// matches the five digits used with a three-character prefix.
		/// </summary>
		private usTextBox txtIneNumber;

		/// <summary>
		///  必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion // デザイナ作成変数

		#region 生成、破棄
		/// <summary>
		/// Passes the connection and config to usFrmBase, where the handlers later read them as
		/// oraCn and ineConfig. The handler is attached to the inner cbo only after
		/// InitializeComponent has created it. DropDownList style blocks free typing, so selection
		/// changes come only from list picks.
		/// </summary>
		public frmNewChihou(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig) {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			cboKeitou.cbo.SelectedIndexChanged += new EventHandler(cboKeitou_SelectedIndexChanged);
			cboKeitou.cbo.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The designer container is released only on an explicit dispose; base.Dispose runs in
			// both cases.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion // 破棄

		#region フォーム コントロール/フォームのイベント処理プロシージャ
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
            this.cboKeitou = new winIneDB.usComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtChihou = new usTextJpn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblIneCode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkShiryo = new System.Windows.Forms.CheckBox();
            this.chkRikuto = new System.Windows.Forms.CheckBox();
            this.chkMochi = new System.Windows.Forms.CheckBox();
            this.chkPL = new System.Windows.Forms.CheckBox();
            this.chkIL = new System.Windows.Forms.CheckBox();
            this.btInsert = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHinsyu = new usTextHinsyu();
            this.txtIneNumber = new usTextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(296, 292);
            this.btClose.TabIndex = 7;
            this.btClose.Visible = true;
            // 
            // cboKeitou
            // 
            this.cboKeitou.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboKeitou.LeaveCheck = true;
            this.cboKeitou.Location = new System.Drawing.Point(108, 4);
            this.cboKeitou.Name = "cboKeitou";
            this.cboKeitou.Size = new System.Drawing.Size(224, 24);
            this.cboKeitou.SQL = null;
            this.cboKeitou.TabIndex = 0;
            //
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.ForeColor = System.Drawing.Color.Yellow;
            this.label14.Location = new System.Drawing.Point(4, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 24);
            this.label14.TabIndex = 8;
            this.label14.Text = "地 方 系 統";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtChihou
            // 
            this.txtChihou.Location = new System.Drawing.Point(104, 116);
            this.txtChihou.MaxLength = 100;
            this.txtChihou.Name = "txtChihou";
            this.txtChihou.Size = new System.Drawing.Size(192, 24);
            this.txtChihou.TabIndex = 2;
            //
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(4, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 24);
            this.label1.TabIndex = 9;
            this.label1.Text = "地 方 番 号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Silver;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(4, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "イネコード";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblIneCode
            // 
            this.lblIneCode.BackColor = System.Drawing.Color.Silver;
            this.lblIneCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIneCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblIneCode.Location = new System.Drawing.Point(120, 148);
            this.lblIneCode.Name = "lblIneCode";
            this.lblIneCode.Size = new System.Drawing.Size(44, 20);
            this.lblIneCode.TabIndex = 11;
            this.lblIneCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(4, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(268, 28);
            this.label4.TabIndex = 12;
            this.label4.Text = "（システムの内部で使用する番号です。変更は出来るだけ行わないでください。）";
            //
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkShiryo,
																					this.chkRikuto,
																					this.chkMochi,
																					this.chkPL,
																					this.chkIL});
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(4, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 76);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "あてはまる項目を選択してください。";
            //
            // chkShiryo
            // 
            this.chkShiryo.ForeColor = System.Drawing.Color.Black;
            this.chkShiryo.Location = new System.Drawing.Point(152, 20);
            this.chkShiryo.Name = "chkShiryo";
            this.chkShiryo.Size = new System.Drawing.Size(68, 20);
            this.chkShiryo.TabIndex = 2;
            this.chkShiryo.Text = "飼料";
            this.chkShiryo.CheckedChanged += new System.EventHandler(this.chkShiryo_CheckedChanged);
            //
            // chkRikuto
            // 
            this.chkRikuto.ForeColor = System.Drawing.Color.Black;
            this.chkRikuto.Location = new System.Drawing.Point(8, 44);
            this.chkRikuto.Name = "chkRikuto";
            this.chkRikuto.Size = new System.Drawing.Size(68, 20);
            this.chkRikuto.TabIndex = 3;
            this.chkRikuto.Text = "陸稲";
            this.chkRikuto.CheckedChanged += new System.EventHandler(this.chkRikuto_CheckedChanged);
            //
            // chkMochi
            // 
            this.chkMochi.ForeColor = System.Drawing.Color.Black;
            this.chkMochi.Location = new System.Drawing.Point(8, 20);
            this.chkMochi.Name = "chkMochi";
            this.chkMochi.Size = new System.Drawing.Size(68, 20);
            this.chkMochi.TabIndex = 0;
            this.chkMochi.Text = "糯";
            this.chkMochi.CheckedChanged += new System.EventHandler(this.chkMochi_CheckedChanged);
            //
            // chkPL
            // 
            this.chkPL.ForeColor = System.Drawing.Color.Black;
            this.chkPL.Location = new System.Drawing.Point(84, 44);
            this.chkPL.Name = "chkPL";
            this.chkPL.Size = new System.Drawing.Size(44, 20);
            this.chkPL.TabIndex = 4;
            this.chkPL.Text = "PL";
            this.chkPL.CheckedChanged += new System.EventHandler(this.chkPL_CheckedChanged);
            //
            // chkIL
            // 
            this.chkIL.ForeColor = System.Drawing.Color.Black;
            this.chkIL.Location = new System.Drawing.Point(84, 20);
            this.chkIL.Name = "chkIL";
            this.chkIL.Size = new System.Drawing.Size(44, 20);
            this.chkIL.TabIndex = 1;
            this.chkIL.Text = "IL";
            this.chkIL.CheckedChanged += new System.EventHandler(this.chkIL_CheckedChanged);
			//
            // btInsert
            //
            this.btInsert.Location = new System.Drawing.Point(296, 172);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(84, 28);
            this.btInsert.TabIndex = 4;
            this.btInsert.Text = "新規登録";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            //
            // btDelete
            //
            this.btDelete.Location = new System.Drawing.Point(296, 240);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(84, 28);
            this.btDelete.TabIndex = 6;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            //
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(4, 208);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(364, 8);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            //
            // label3
            //
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(4, 248);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 20);
            this.label3.TabIndex = 14;
            this.label3.Text = "地方番号";
            //
            // label5
            //
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(272, 248);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 20);
            this.label5.TabIndex = 15;
            this.label5.Text = "を";
            //
            // txtHinsyu
            //
            this.txtHinsyu.Location = new System.Drawing.Point(76, 244);
            this.txtHinsyu.MaxLength = 100;
            this.txtHinsyu.Name = "txtHinsyu";
            this.txtHinsyu.Size = new System.Drawing.Size(192, 24);
            this.txtHinsyu.TabIndex = 5;
            //
            // txtIneNumber
            // 
            this.txtIneNumber.Location = new System.Drawing.Point(168, 148);
            this.txtIneNumber.MaxLength = 5;
            this.txtIneNumber.Name = "txtIneNumber";
            this.txtIneNumber.Size = new System.Drawing.Size(72, 24);
            this.txtIneNumber.TabIndex = 3;
            //
            // frmNewChihou
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(386, 324);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.txtIneNumber,
																		  this.txtHinsyu,
																		  this.label3,
																		  this.groupBox2,
																		  this.btDelete,
					this.btInsert,
				    this.groupBox1,
                                                                          this.lblIneCode,
                                                                          this.label2,
																		  this.label1,
					this.txtChihou,
				    this.label14,
                                                                          this.cboKeitou,
                                                                          this.btClose,
                                                                          this.label4,
																		  this.label5});
            this.Name = "frmNewChihou";
            this.Text = "新品種登録";
            this.Load += new System.EventHandler(this.frmNewChihou_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion // フォーム コントロール/フォームのイベント処理プロシージャ

		#region フォームのイベント処理プロシージャ
		private void frmNewChihou_Load(object sender, System.EventArgs e) {

			// 削除権限が無い場合はボタンを使用不可にする
			switch(ineConfig.kanriCode) {
				// Management codes 0 and 1 keep both buttons enabled. Any other value, including
				// one not listed, disables both insert and delete.
				case "0":
				case "1":
					break;
				default:	//権限が無い
					btInsert.Enabled = false;
					btDelete.Enabled = false;
					break;
			}

			// txtHinsyu needs the connection before the user can look up an entry to delete.
			txtHinsyu.setOraCn(oraCn);

			// Lists only lines not flagged deleted, ordered by shikenchi. The same shikenchi
			// column is read back in btInsert_Click to fill the first ikuseichi row.
			SQL  = "SELECT meisyo, keitou";
			SQL += "  FROM chihouKeitou";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY shikenchi";
			cboKeitou.setItem(oraCn, SQL, "関東");

		}
		/// <summary>
		/// All six change handlers do the same thing: rebuild both number fields from the current
		/// line and checkbox state.
		/// </summary>
		private void cboKeitou_SelectedIndexChanged(object sender, System.EventArgs e) {
			setChihouCode();
		}
		private void chkMochi_CheckedChanged(object sender, System.EventArgs e) {
			setChihouCode();
		}
		private void chkRikuto_CheckedChanged(object sender, System.EventArgs e) {
			setChihouCode();
		}
		private void chkIL_CheckedChanged(object sender, System.EventArgs e) {
			setChihouCode();
		}
		private void chkPL_CheckedChanged(object sender, System.EventArgs e) {
			setChihouCode();
		}
		private void chkShiryo_CheckedChanged(object sender, System.EventArgs e) {
			setChihouCode();
		}
		/// <summary>
		/// Rebuilds txtChihou, lblIneCode and txtIneNumber from scratch on each call, so the order
		/// in which boxes were ticked does not matter. Example: line code K with 糯 and PL ticked
		/// gives K糯PL before the number, and the prefix becomes the getMeisyo value plus P.
		/// </summary>
		private void setChihouCode() {
			string  strChihou = "";

			// Resets both texts to the bare line values first; every suffix below is added to
			// these.
			txtChihou.Text = cboKeitou.getCode();
			lblIneCode.Text = cboKeitou.getMeisyo();
			// 飼 and 糯 are appended after the line code, while 陸稲 is put in front of it further
			// down.
			if (chkShiryo.Checked == true) {
				txtChihou.Text += "飼";
			}
			if (chkMochi.Checked == true) {
				txtChihou.Text += "糯";
			}
			if (chkRikuto.Checked == true) {
				// Because 陸稲 is prefixed, ticking it together with 糯 gives 陸稲 + code + 糯.
				txtChihou.Text = "陸稲" + txtChihou.Text;
				lblIneCode.Text = cboKeitou.getMeisyo() + "R";
			}
			if (chkIL.Checked == true) {
                txtChihou.Text += "IL";
				lblIneCode.Text = cboKeitou.getMeisyo() + "I";
			} else if (chkPL.Checked == true) {
                txtChihou.Text += "PL";
				lblIneCode.Text = cboKeitou.getMeisyo() + "P";
			}
			// A bare three-character prefix counts only codes whose fourth character is a digit.
			// Codes that add a letter after the same three characters (R, I, P or Z) therefore do
			// not raise the maximum.
			if (lblIneCode.Text.Length == 3) {
				SQL  = "SELECT COALESCE(MAX(ineCode), '0') ineCode";
				SQL += "  FROM ineMaster";
				SQL += " WHERE ineCode LIKE '" + lblIneCode.Text + "%'";
				SQL += "   AND SUBSTR(ineCode, 4, 1) >= '0'";
				SQL += "   AND SUBSTR(ineCode, 4, 1) <= '9'";
				SQL += "   AND del_flag = false";
			} else {
				// With a letter added, the longer prefix already separates this series from the
				// others, so no digit filter is needed.
				SQL  = "SELECT COALESCE(MAX(ineCode), '0') ineCode";
				SQL += "  FROM ineMaster";
				SQL += " WHERE ineCode LIKE '" + lblIneCode.Text + "%'";
				SQL += "   AND del_flag = false";
			}
			// If the query fails, the texts built above stay and txtIneNumber keeps its previous
			// value.
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			// COALESCE makes the query return '0' when no code matches, so a row is read even for
			// an empty series.
			if (oraCn.DR.Read()) {
				strChihou = oraCn.DR["ineCode"].ToString();
				// Next local number is the numeric part divided by ten, plus one, floored.
				// Example: 1235 gives 123.5 + 1 = 124.5, floored to 124, and the text gets 124号
				// appended.
				strChihou = "" + Math.Floor(Convert.ToDecimal(isCheck.getNumber(strChihou)) / 10 + 1);
				txtChihou.Text += strChihou + "号";
				strChihou = oraCn.DR["ineCode"].ToString();
				// Next code is the numeric part plus 10, left-padded with zeros to eight
				// characters, with the first prefix-length characters then dropped. Example: 1230
				// with a three-character prefix becomes 1240, then 00001240, then 01240.
				strChihou = "" + (Convert.ToInt32(isCheck.getNumber(strChihou)) + 10);
				strChihou = "00000000".Substring(strChihou.Length) + strChihou;
				strChihou = strChihou.Substring(lblIneCode.Text.Length);
				txtIneNumber.Text = strChihou;
			}
		}
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'a
		/// becomes O''a. Convert.ToString turns null into an empty string.
		/// </summary>
		private static string sqlText(object value) {
			return Convert.ToString(value).Replace("'", "''");
		}
		private void btInsert_Click(object sender, System.EventArgs e) {
			string  strAGene, strMGene;
			// Used as the ikuseichi value if the line lookup below finds no row. The
			// duplicate-code branch reuses this same variable for the new number.
			string  strChihou = "540";		//地方試験場コード

			// データ未入力エラー
			if (cboKeitou.Text.Equals("")) {
				// An empty line text stops here, before any query runs.
				System.Windows.Forms.MessageBox.Show("地方系統を選択してください。", "未入力",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Hand);
				cboKeitou.Focus();
				return ;
			}
			if (txtChihou.Text.Equals("")) {
				System.Windows.Forms.MessageBox.Show("地方番号を入力してください。", "未入力",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Hand);
				txtChihou.Focus();
				return ;
			}

			// データの重複チェック(地方番号)
			SQL  = "SELECT i.ineCode";
			// The typed local number must not already appear in any of six identifier columns
			// among undeleted entries, including names from a linked undeleted nourin row. Quotes
			// are doubled inline, the same way sqlText does it.
			SQL += "  FROM ineMaster i LEFT JOIN nourin n";
			SQL += "    ON i.ineCode = n.ineCode AND n.del_flag = false";
			SQL += " WHERE (chihouCode    = '" + txtChihou.Text.Replace("'", "''") + "'";
			SQL += "    OR  keitouCode    = '" + txtChihou.Text.Replace("'", "''") + "'";
			SQL += "    OR  kouhaiCode    = '" + txtChihou.Text.Replace("'", "''") + "'";
			SQL += "    OR  nourinMei     = '" + txtChihou.Text.Replace("'", "''") + "'";
			SQL += "    OR  hinsyumei     = '" + txtChihou.Text.Replace("'", "''") + "'";
			SQL += "    OR  hinsyumeiKana = '" + txtChihou.Text.Replace("'", "''") + "')";
			SQL += "   AND i.del_flag = false";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			// HasRows is enough: a single match in any column blocks the insert.
			if (oraCn.DR.HasRows) {
				errMsg("入力した地方番号は既に存在しています。入力しなおしてください。", "重複エラー");
				txtChihou.Focus();
				return ;
			}

			// イネコードチェック
			try {
			// Normalizes the typed number before it is joined to the prefix. With a
			// three-character prefix a numeric entry becomes five digits (123 becomes 00123). If
			// that parse fails, the first character is kept and the rest becomes four digits (A12
			// becomes A0012); a failure there too falls to the outer catch.
			if (lblIneCode.Text.Length == 3) {
				try {
					txtIneNumber.Text = Convert.ToInt32(txtIneNumber.Text).ToString("00000");
				} catch {
					txtIneNumber.Text = txtIneNumber.Text.Substring(0, 1) + 
						Convert.ToInt32(txtIneNumber.Text.Substring(1)).ToString("0000");
				}
			} else {
				// Four-character prefixes take four digits. Non-numeric or empty text is rejected below.
				txtIneNumber.Text = Convert.ToInt32(txtIneNumber.Text).ToString("0000");
			}
			} catch {
				// Any parse failure, including empty text, ends up here, and nothing is written.
				errMsg("イネコードの番号を正しく入力してください。", "入力エラー");
				txtIneNumber.Focus();
				return ;
			}
			// Checks the exact combined code, prefix plus normalized number, among undeleted rows.
			SQL  = "SELECT ineCode";
			SQL += "  FROM ineMaster";
			SQL += " WHERE ineCode = '" + sqlText(lblIneCode.Text + txtIneNumber.Text) + "'";
			SQL += "   AND del_flag = false";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.HasRows == true) {
				msgRet = System.Windows.Forms.MessageBox.Show(
                    "イネコードが重複しています。自動でイネコードを取得し処理を続行しますか？",
                    "確認",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question
                    );
				if (msgRet == System.Windows.Forms.DialogResult.No) {
					return ;
				}
				lblIneCode.Text = lblIneCode.Text.Substring(0, 3) + "Z";
				SQL  = "SELECT COALESCE(MAX(ineCode), '0') ineCode";
				SQL += "  FROM ineMaster";
				SQL += " WHERE ineCode LIKE '" + lblIneCode.Text + "%'";
				SQL += "   AND del_flag = false";
				if (oraCn.Select(SQL) == false) {
					return ;
				}
				// A series with no codes reads '0' through COALESCE. Example: a numeric part of 7
				// becomes 8 and is written 0008, replacing the typed number.
				if (oraCn.DR.Read()) {
					strChihou = oraCn.DR["ineCode"].ToString();
					strChihou = "" + (Convert.ToInt32(isCheck.getNumber(strChihou)) + 1);
					int i = Convert.ToInt32( strChihou );
                    txtIneNumber.Text = i.ToString( "0000" );
				}
			}

			// The two checkboxes are stored as the literal strings 8 or 2: 陸稲 in suirikuCode and 糯
			// in uruchiCode.
			if (chkRikuto.Checked == true) {
				strAGene = "8";
			} else {
				strAGene = "2";
			}
			if (chkMochi.Checked == true) {
				strMGene = "8";
			} else {
				strMGene = "2";
			}

			// インサートの実行
			SQL  = "INSERT INTO ineMaster (";
			// hyoujiNen is written as 999999 for every entry created on this screen.
			SQL += "                ineCode, suirikuCode, uruchiCode, chihouCode, hyoujiNen)";
			SQL += "            VALUES (";
			SQL += "                '" + sqlText(lblIneCode.Text + txtIneNumber.Text) + "',";
			SQL += "                '" + strAGene + "',";
			SQL += "                '" + strMGene + "',";
			SQL += "                '" + txtChihou.Text.Replace("'", "''") + "',";
			SQL += "                '999999')";
			// An Execute result below one stops here, before the ikuseichi row is added.
			if (oraCn.Execute(SQL) < 1) {
				return ;
			}

			// 育成地の1世代挿入
			SQL  = "SELECT shikenchi";
			SQL += "  FROM chihouKeitou";
			// The line is found from the first three prefix characters, which also covers codes in
			// the Z series.
			SQL += " WHERE keitou = '" + sqlText(lblIneCode.Text.Substring(0, 3)) + "'";
			SQL += "   AND del_flag = false";
            
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			// If no line row is found, strChihou keeps whatever it last held.
			if (oraCn.DR.Read()) {
				strChihou = oraCn.DR["shikenchi"].ToString();
			}
			SQL  = "INSERT INTO ikuseichi (";
			SQL += "                ineCode, ikuseiNo, ikuseichi)";
			SQL += "            VALUES (";
			SQL += "                '" + sqlText(lblIneCode.Text + txtIneNumber.Text) + "',";
			// Each new entry gets ikuseiNo 1 as its first ikuseichi row.
			SQL += "                1,";
			SQL += "                '" + strChihou + "')";
			if (oraCn.Execute(SQL) < 1) {
				return ;
			}

			// 再表示
			setChihouCode();
		}
		/// <summary>
		/// Deletes the entry chosen in txtHinsyu only after every reference check below comes back
		/// empty. The first check that finds rows shows a message and returns without deleting, and
		/// a failed Select also ends the method with no message.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e) {
			// Used only to turn a referencing ineCode into a display name for the error messages.
			ineHinsyuData iHinsyuDB = new ineHinsyuData(oraCn);

			// 地方番号削除の確認
			msgRet = System.Windows.Forms.MessageBox.Show(
				"地方番号「 " + txtHinsyu.Text + " 」の削除をします。よろしいですか？",
				"削除",
				System.Windows.Forms.MessageBoxButtons.YesNo,
				System.Windows.Forms.MessageBoxIcon.Question);
			if (msgRet == System.Windows.Forms.DialogResult.No) {
				return ;
			}

			// 作付面積チェック
			SQL  = "SELECT ineCode";
			// This check and the first kouhai check look for the code as ineCode itself; most
			// later tables are checked for rows that use it as hikakuCode.
			SQL += "  FROM fukyuMenseki";
			SQL += " WHERE ineCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"作付面積が設定されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 特性一覧表（標準品種）チェック
			SQL  = "SELECT ineCode";
			// GROUP BY with HAVING COUNT > 0 returns one row per referencing ineCode, since every
			// group has at least one row. Read takes the first row, and that entry's name is
			// shown.
			SQL += "  FROM tokusei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"特性一覧表「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 交配情報チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM kouhai";
			SQL += " WHERE ineCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"交配情報が設定されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 交配情報（母）チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM kouhai";
			// This kouhai check looks at ineOyaNo, so deletion is blocked while any cross lists
			// the entry there.
			SQL += " WHERE ineOyaNo = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"交配「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 特性観察調査成績チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM kansatsu";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"特性観察調査成績「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 生育調査成績チェック
			SQL  = "SELECT ineCode";
			// The remaining checks repeat the same query, message and early return, differing only
			// in table and label.
			SQL += "  FROM seiiku";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"生育調査成績「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 収穫物調査成績チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM syukakubutsu";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"収穫物調査成績「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 外観品質調査成績チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM hinshitsu";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"外観品質調査成績「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 玄米粒形調査成績チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM genmaiRyukei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"玄米粒形調査成績「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 玄米粒厚調査成績チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM genmaiRyukou";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"玄米粒厚調査成績「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 搗精試験チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM tousei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"搗精試験「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 食味試験チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM syokumi";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"食味試験「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 成分調査チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM seibun";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"成分調査「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// いもち病抵抗性遺伝子チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM teikouImochi";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"いもち病抵抗性遺伝子「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 耐病性チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM taibyousei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"耐病性「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 耐虫性チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM taicyusei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"耐虫性「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 穂発芽性チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM hohatsugasei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"穂発芽性「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 耐冷性チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM taireisei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"耐冷性「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 耐干性チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM taikansei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"耐干性「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 高温登熟性チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM kouonToujyukusei";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"高温登熟性「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 系統適応性検定試験チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM tekiouShiken";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"系統適応性検定試験「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 固定度チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM koteido";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"固定度「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 奨決チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM syouketsu";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"奨決「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 現地試験チェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM genchi";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			if (oraCn.DR.Read()) {
				System.Windows.Forms.MessageBox.Show(
					"現地試験「 " + iHinsyuDB.getHinmei(oraCn.DR["ineCode"].ToString()) + 
					" 」にデータが入力されているため削除できません。" + 
					"\n入力されてあるデータを削除してから再度削除をして下さい。",
					"削除エラー",
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return ;
			}

			// 推定親イネコードチェック
			SQL  = "SELECT ineCode";
			SQL += "  FROM suiteiImochi";
			SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY ineCode";
			SQL += " HAVING COUNT(ineCode) > 0";
			if (oraCn.Select(SQL) == false) {
				return ;
			}
			// Unlike the tables above, suiteiImochi rows that reference the entry do not block
			// deletion. They are deleted outright, and the returned count is not checked.
			if (oraCn.DR.Read()) {	//物理削除
				SQL  = "DELETE FROM suiteiImochi";
				SQL += " WHERE hikakuCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
				sqlCount = oraCn.Execute(SQL);
			}

			// イネマスターの物理削除
			SQL  = "DELETE FROM ineMaster";
			// The ineMaster row is deleted physically, not flagged. A zero count, such as for a
			// code with no row, stops before ikuseichi is touched.
			SQL += " WHERE ineCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			sqlCount = oraCn.Execute(SQL);
			if (sqlCount < 1) {
				return ;
			}

			// 育成地で代用としている物の削除
			SQL  = "DELETE FROM ikuseichi";
			// Removes every ikuseichi row for the code, including the first one written by
			// btInsert_Click. If no rows are removed, the completion message is skipped.
			SQL += " WHERE ineCode = '" + sqlText(txtHinsyu.hinsyu) + "'";
			sqlCount = oraCn.Execute(SQL);
			if (sqlCount < 1) {
				return ;
			}

			// 削除完了
			System.Windows.Forms.MessageBox.Show(
				"地方番号「 " + txtHinsyu.Text + " 」を削除しました。",
				"正常終了");
			return ;
		}
		#endregion // フォームのイベント処理プロシージャ

	}

}

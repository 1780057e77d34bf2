/*
 * Builds a composite control that joins a combo box, an "F12" label and a display label to pick a
 * variety code from database tables, through a PgConnect the host must first pass to setOraCn. The
 * chosen code lives in the control's Tag: the validating handler, the search dialog and the hinsyu
 * setter write it, and the ineCode getter reads it back. Several public methods each run one query
 * and add strings built from its rows to the combo list. All queries share the SQL field and the
 * connection's DR1 reader, which is read right after each Select1 call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// usCboHinsyu の概要の説明です。
	/// </summary>
	public class usCboHinsyu : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.ComboBox cbo;
		private System.Windows.Forms.Label lbl_SS;
		private System.Windows.Forms.Label lblHinsyu;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays null until setOraCn is called, and every query method dereferences it, so calling
		/// them earlier throws NullReferenceException.
		/// </summary>
		protected PgConnect oraCn;
		protected string SQL;
		/// <summary>
		/// Holds the result of the last Select1; when it is false, the methods return before
		/// touching the reader.
		/// </summary>
		protected bool sqlRet;

		public usCboHinsyu()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// Used only as filters in the ineCode setter's join on the title table; both start empty.
		/// </summary>
		private string l_hyoCode = "";
		private string l_hyoGroup = "";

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

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
            this.cbo = new System.Windows.Forms.ComboBox();
            this.lbl_SS = new System.Windows.Forms.Label();
            this.lblHinsyu = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbo
            // 
            this.cbo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cbo.Name = "cbo";
            this.cbo.Size = new System.Drawing.Size(200, 20);
            this.cbo.TabIndex = 0;
            this.cbo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
            this.cbo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            this.cbo.DoubleClick += new System.EventHandler(this.cbo_DoubleClick);
            this.cbo.Validating += new System.ComponentModel.CancelEventHandler(this.cbo_Validating);
            this.cbo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyUp);
            this.cbo.Enter += new System.EventHandler(this.cbo_Enter);
            // 
            // lbl_SS
            // 
            this.lbl_SS.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.lbl_SS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SS.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lbl_SS.ForeColor = System.Drawing.Color.Blue;
            this.lbl_SS.Location = new System.Drawing.Point(200, 0);
            this.lbl_SS.Name = "lbl_SS";
            this.lbl_SS.Size = new System.Drawing.Size(28, 20);
            this.lbl_SS.TabIndex = 1;
            this.lbl_SS.Text = "F12";
            this.lbl_SS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_SS.DoubleClick += new System.EventHandler(this.lbl_SS_DoubleClick);
            // 
            // lblHinsyu
            // 
            this.lblHinsyu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHinsyu.Location = new System.Drawing.Point(232, 0);
            this.lblHinsyu.Name = "lblHinsyu";
            this.lblHinsyu.Size = new System.Drawing.Size(144, 20);
            this.lblHinsyu.TabIndex = 2;
            this.lblHinsyu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // usCboHinsyu
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblHinsyu,
            this.lbl_SS,
            this.cbo});
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "usCboHinsyu";
            this.Size = new System.Drawing.Size(384, 32);
            this.Resize += new System.EventHandler(this.usComboBox_Resize);
            this.Enter += new System.EventHandler(this.usComboBox_Enter);
            this.Leave += new System.EventHandler(this.usComboBox_Leave);
            this.DoubleClick += new System.EventHandler(this.usComboBox_DoubleClick);
            this.ResumeLayout(false);

		}
		#endregion

		public string hyoCode{
			get{ return this.l_hyoCode;}
			set{ this.l_hyoCode = value;}
		}
		public string hyoGroup{
			get{ return this.l_hyoGroup;}
			set{ this.l_hyoGroup = value;}
		}

		public void setOraCn(PgConnect oraCn){
			this.oraCn = oraCn;
		}

		//SQL文字列リテラル用のエスケープ
		private static string sqlStr(string s){
			// Doubles single quotes so a value fits inside a '...' SQL literal, e.g. O'Neil
			// becomes O''Neil; null passes straight through.
			if(s == null) return null;
			return s.Replace("'", "''");
		}

		private void searchData(){
			// Opens a modal dialog and then copies its fields however it was closed: codeItem into
			// Tag, ineHinsyu into the combo, and chihouCode plus "(hinsyumei)" into the label when
			// a name is present.
			frmSearchi f = new frmSearchi(this.oraCn);
			f.ShowDialog(this.ParentForm);
			// The chosen code goes into this.Tag, which ineCode reads.
			this.Tag = f.codeItem;
			this.cbo.Text = f.ineHinsyu;
			this.lblHinsyu.Text = f.chihouCode;
			if(!f.hinsyumei.Equals("")){
				this.lblHinsyu.Text += "(" + f.hinsyumei + ")";
			}
		}

		private void usComboBox_Resize(object sender, System.EventArgs e) {
			// The label starts at x=232 (combo 200 plus F12 label 28 plus a 4 pixel gap), so it
			// fills the rest; at the default width of 384 it is 152 wide.
			this.lblHinsyu.Width = this.Width - 232;
		}

		private void cbo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Shift+Enter is tested first because the plain-Enter branch would also match it;
			// Handled stops the combo from processing the key itself.
			if(e.Shift && e.KeyCode== Keys.Return){
				// Shift+Enterで逆戻りの移動
				this.Parent.SelectNextControl(this, false, true, true, true);
				e.Handled = true;
			}else if(e.KeyCode== Keys.Return){
				// Enterでの移動
				this.Parent.SelectNextControl(this, true, true, true, true);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Saves the combo's color on Enter so that Leave can restore it.
		/// </summary>
		Color bgC;

		private void usComboBox_Enter(object sender, System.EventArgs e) {
			bgC = this.cbo.BackColor;
			// Uses the same highlight color as the F12 label's background.
			this.cbo.BackColor = Color.FromArgb(192,255,192);
		}

		private void usComboBox_Leave(object sender, System.EventArgs e) {
			this.cbo.BackColor = bgC;
			this.cbo.DroppedDown = false ;
		}

		public void setItemSQL(string SQL){
			this.SQL = SQL;
			// Clears the list before querying. Rows are read only when pgErrorFlg is true
			// afterwards, and each row's columns are joined with " : ", e.g. ("A01","Aki") gives
			// "A01 : Aki".
			this.cbo.Items.Clear();
			this.oraCn.Select1(SQL);
			if(!this.oraCn.pgErrorFlg) return;

			while(this.oraCn.DR1.Read()){
				string str = this.oraCn.DR1[0].ToString();
				for(int i=1; i<=this.oraCn.DR1.FieldCount-1; i++){
					str += " : " + this.oraCn.DR1[i];
				}
				this.cbo.Items.Add(str);
			}
		}

		private void cbo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			// F12, acted on at key up, opens the search dialog, and Up/Down drop the list open.
			if(e.KeyCode == Keys.F12){
				this.searchData();
			} else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down){
				this.cbo.DroppedDown = true;
			}
		}

		private void cbo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			string strPressedKey = this.cbo.Text;
		}

		private void cbo_DoubleClick(object sender, System.EventArgs e) {
			this.searchData();
		}

		private void cbo_Enter(object sender, System.EventArgs e) {
			// Selecting all the text lets new typing replace the old value.
			this.cbo.SelectAll();
		}

		private void lbl_SS_DoubleClick(object sender, System.EventArgs e) {
			this.searchData();
		}

		private void usComboBox_DoubleClick(object sender, System.EventArgs e) {
			this.searchData();
		}

		//コードセット
		public void setCode(string code){
			// An empty code leaves the selection as it is. Otherwise the first item whose start
			// equals the upper-cased code is selected; the length check keeps Substring in range,
			// and the item side is compared as it stands.
			if(code.Equals("")) return;
			for(int i=0; i<=this.cbo.Items.Count-1; i++){
				string itemStr = this.cbo.Items[i].ToString();
				if((code.Length <= itemStr.Length) && (code.ToUpper() == itemStr.Substring(0,code.Length))){
					this.cbo.SelectedIndex = i;
					break;
				}
			}
		}

		private void cbo_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			//入力のなかった時
			if(this.cbo.Text.ToString().Equals("")){
				this.Tag = "";
				return;
			}

			// The input is normalized by isCheck.changeEng, reduced by isCheck.getCode and then
			// escaped before it goes into the query.
			this.cbo.Text = isCheck.changeEng(this.cbo.Text);
			string cboStr = sqlStr(isCheck.getCode(this.cbo.Text));

			// Tag を初期化・・・入力する前に記憶が消されるように・・・ここが注意
			this.Tag = "";
			//存在チェック
			SQL = "SELECT COUNT(*) AS masCount ";
			// The LEFT JOIN adds one row per live nourin match, so a variety with two such rows
			// counts 2 and is reported as ambiguous.
			SQL+= "  FROM inemaster i LEFT JOIN nourin n ";
			SQL+= "    ON i.ineCode = n.ineCode AND n.del_flag = false ";
			SQL+= " WHERE (chihouCode    = '" + cboStr + "' ";	//品種名
			SQL+= "    OR  keitouCode    = '" + cboStr + "' ";
			SQL+= "    OR  kouhaiCode    = '" + cboStr + "' ";
			SQL+= "    OR  nourinMei     = '" + cboStr + "' ";
			SQL+= "    OR  hinsyumei     = '" + cboStr + "' ";
			SQL+= "    OR  hinsyumeiKana = '" + cboStr + "') ";
			SQL+= "   AND i.del_flag = false";
			this.sqlRet = this.oraCn.Select1(SQL);
			// If the query fails, the text is cleared and focus stays here.
			if(!this.sqlRet){
				MessageBox.Show("品種名の取得でエラーが発生しました。","取得エラー",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.cbo.Text = "";
				e.Cancel = true;
				return;
			}
			this.oraCn.DR1.Read();
			int masCount = Convert.ToInt32(this.oraCn.DR1["masCount"].ToString());
			// Zero matches mean the variety is unregistered, one match is loaded, and more than
			// one is rejected as ambiguous; both rejection paths keep focus with the text
			// selected.
			switch(masCount){
				case 0:	//存在しない場合
					e.Cancel = true;
					MessageBox.Show("入力した品種名は登録されていません。\n" +
						"品種名、または地方系統番号を入力してください。","入力ミス",
						MessageBoxButtons.OK,MessageBoxIcon.Warning);
					this.cbo.SelectAll();
					e.Cancel = true;
					return;
				case 1:
					//コードの取り込み
					SQL = "SELECT i.ineCode, i.chihouCode, i.hinsyumei, n.nourinMei ";
					SQL+= "  FROM inemaster i LEFT JOIN nourin n ";
					SQL+= "    ON i.ineCode = n.ineCode AND n.del_flag = false ";
					// Unlike the count query, this one also matches i.ineCode, but only inputs
					// that counted exactly one get here.
					SQL+= " WHERE (i.ineCode = '" + cboStr + "' ";	//品種名
					SQL+= "    OR  chihouCode = '" + cboStr + "' ";
					SQL+= "    OR  keitouCode = '" + cboStr + "' ";
					SQL+= "    OR  kouhaiCode = '" + cboStr + "' ";
					SQL+= "    OR  nourinMei = '" + cboStr + "' ";
					SQL+= "    OR  hinsyumei = '" + cboStr + "' ";
					SQL+= "    OR  hinsyumeiKana = '" + cboStr + "') ";
					SQL+= "   AND i.del_flag = false";
					this.sqlRet = this.oraCn.Select1(SQL);
					if(!this.sqlRet) return;
					this.oraCn.DR1.Read();
					string ineCode = this.oraCn.DR1["ineCode"].ToString();
					// Codes starting with "Z" ask for confirmation, and answering No keeps focus
					// without setting Tag.
					if(ineCode.Substring(0,1).Equals("Z")){
						DialogResult ret = MessageBox.Show("地方系統番号で登録されていない品種です。処理を続けますか？",
							"確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
						if(ret == DialogResult.No){
							e.Cancel = true;
							this.cbo.SelectAll();
							return;
						}
					}
					// Builds the label, e.g. chihouCode "X1", hinsyumei "Aki" and nourinMei "N5"
					// give "X1(Aki, N5)", while no name with nourinMei "N5" gives "X1(N5)".
					this.lblHinsyu.Text = this.oraCn.DR1["chihouCode"].ToString();
					if(!this.oraCn.DR1["hinsyumei"].ToString().Equals("")){
						this.lblHinsyu.Text += "(" + this.oraCn.DR1["hinsyumei"];
						//農林名を付け足す
						if(!this.oraCn.DR1["nourinMei"].ToString().Equals("")){
							if(!this.lblHinsyu.Text.Equals("")){
								this.lblHinsyu.Text += ", ";
							}
							this.lblHinsyu.Text += this.oraCn.DR1["nourinMei"].ToString();
						}
						this.lblHinsyu.Text += ")";
					}else if(!this.oraCn.DR1["nourinMei"].ToString().Equals("")){	//農林名のみ
						this.lblHinsyu.Text += "(" + this.oraCn.DR1["nourinMei"] + ")";
					}
					this.Tag = ineCode;
					return;
				default:
					e.Cancel = true;
					MessageBox.Show("品種名が複数件みつかりました。\n" +
						"品種名、または地方系統番号は正確に入力してください。","入力ミス",
						MessageBoxButtons.OK,MessageBoxIcon.Warning);
					this.cbo.SelectAll();
					return;
			}
		}

		public string hinsyu{
			get{
				// Returns the label text only while the combo has text, so a cleared combo reads
				// as "".
				if(this.cbo.Text.Equals("")){
					return "";
				}else{
					return this.lblHinsyu.Text;
				}
			}
			set{
				// An empty value clears Tag, the combo and the label together.
				if(value.ToString().Equals("")){
					this.Tag = "";
					this.cbo.Text = "";
					this.lblHinsyu.Text = "";
				}else{
					// Tag takes the value before the lookup, so it keeps that value even when the
					// query finds no row.
					this.Tag = value;
					string sqlValue = sqlStr(value);
					SQL = "SELECT i.hinsyumei, i.chihouCode, keitouCode, kouhaiCode, nourinMei ";
					SQL+= "  FROM inemaster i LEFT JOIN nourin n ";
					SQL+= "    ON i.ineCode = n.ineCode AND n.del_flag = false ";
					SQL+= " WHERE (i.ineCode = '" + sqlValue + "' ";	//品種名
					SQL+= "    OR  chihouCode = '" + sqlValue + "' ";
					SQL+= "    OR  keitouCode = '" + sqlValue + "' ";
					SQL+= "    OR  kouhaiCode = '" + sqlValue + "' ";
					SQL+= "    OR  nourinMei = '" + sqlValue + "' ";
					SQL+= "    OR  hinsyumei = '" + sqlValue + "' ";
					SQL+= "    OR  hinsyumeiKana = '" + sqlValue + "') ";
					SQL+= "   AND i.del_flag = false";
					this.sqlRet = this.oraCn.Select1(SQL);
					if(!this.sqlRet) return;
					if(!this.oraCn.DR1.Read()) return;
					// The combo shows hinsyumei, or chihouCode with an empty label when the name
					// is blank, and nourinMei is then appended with ", ", e.g. blank name, "X1"
					// and "N5" show combo "X1" and label "N5".
					this.cbo.Text = this.oraCn.DR1["hinsyumei"].ToString();
					if(this.cbo.Text.Equals("")){
						this.cbo.Text = this.oraCn.DR1["chihouCode"].ToString();
						this.lblHinsyu.Text = "";
					}else{
						this.lblHinsyu.Text = this.oraCn.DR1["chihouCode"].ToString();
					}
					if(!this.oraCn.DR1["nourinMei"].ToString().Equals("")){
						if(!this.lblHinsyu.Text.Equals("") ){
							this.lblHinsyu.Text += ", ";
						}
						this.lblHinsyu.Text += this.oraCn.DR1["nourinMei"].ToString();
					}
				}
			}
		}

		public string ineCode{
			get{
				// Reads the Tag written elsewhere; a null Tag reads as "".
				if(this.Tag == null){
					return "";
				}else{
					return this.Tag.ToString();
				}
			}
			set{
				//空の場合は何もしない、リストはそのままの状態
				if(value.Equals("")) return;
				// Rebuilds the list from the sortHinsyu rows for value, kept only when a live
				// title row matches value, hyoCode and hyoGroup; an empty or null sortGroup counts
				// as '01' against h.hyoGroup. Tag is left unchanged here.
				this.cbo.Items.Clear();
				//コンボボックスの作成
				SQL = "SELECT i.ineCode, i.chihouCode, i.hinsyumei";
				SQL+= "  FROM inemaster i";
				SQL+= " INNER JOIN sortHinsyu h";
				SQL+= "    ON h.del_flag = false AND i.ineCode = h.hikakuCode AND h.ineCode = '" + sqlStr(value) + "'"; //指定品種
				SQL+= " INNER JOIN title l";
				SQL+= "    ON l.ineCode = '" + sqlStr(value) + //指定品種
					"' AND l.hyoCode = '" + sqlStr(this.l_hyoCode) +
					"' AND l.hyoGroup = '" + sqlStr(this.l_hyoGroup) +
					"'";
				SQL+= "   AND CASE l.sortGroup WHEN '' THEN '01' ELSE COALESCE(l.sortGroup, '01') END = h.hyoGroup AND l.del_flag = false";
				SQL+= " WHERE i.del_flag = false";
				SQL+= " ORDER BY h.ineCode, h.sortNo, h.hikakuCode";
				//指定された品種予定標準一覧の品種に登録されている
				this.sqlRet = this.oraCn.Select1(SQL);
				if(!this.sqlRet || !this.oraCn.DR1.HasRows) return;
				while(this.oraCn.DR1.Read()){
					// Each item is "name : chihouCode", or just chihouCode when the name is empty.
					string str = this.oraCn.DR1["hinsyumei"].ToString();
					if(!str.Equals("")){
						str += " : ";
					}
					str += this.oraCn.DR1["chihouCode"].ToString();
					this.cbo.Items.Add(str);
				}
			}
		}
		public void hikakuCode(string hinsyu){
			// Looks up one ineCode and appends its "name : chihouCode" string; the parameter is
			// reused to hold that string.
			SQL = "SELECT ineCode, chihouCode, hinsyumei";
			SQL+= "  FROM ineMaster";
			SQL+= " WHERE ineCode = '" + sqlStr(hinsyu) + "'"; //比較対象に登録があるID
			SQL+= "   AND del_flag = false";
			this.sqlRet = this.oraCn.Select1(SQL);
			if(!this.sqlRet || !this.oraCn.DR1.HasRows) return;

			this.oraCn.DR1.Read();
			hinsyu = this.oraCn.DR1["hinsyumei"].ToString();
			if(!hinsyu.Equals("")){
				hinsyu += " : ";
			}
			hinsyu += this.oraCn.DR1["chihouCode"].ToString();
			//同じ行が無いかチェック
			for(int i=0; i<this.cbo.Items.Count; i++){
				// An identical existing item means nothing is added.
				if(this.cbo.Items[i].ToString().Equals(hinsyu)){
					return;
				}
			}
			this.cbo.Items.Add(hinsyu);
		}
		//対象比較基準のデータを全部取り込む
		public void setImochiKijyun(){
			// The hinsyumei column falls back to chihouCode when the name is null or empty;
			// because of the filter on k.kubun, only rows with a kubun match remain.
			SQL = "SELECT i.ineCode, k.code, CASE i.hinsyumei WHEN '' THEN i.chihoucode ELSE COALESCE(i.hinsyumei, i.chihoucode) END AS hinsyumei ";
			SQL+= "  FROM ineMaster i LEFT JOIN kubun k ";
			SQL+= "    ON i.ineCode = k.item AND k.del_flag = false ";
			SQL+= " WHERE k.kubun = '" + ineKubun.iKijyunCode + "' ";
			SQL+= "   AND i.del_flag = false ";
			SQL+= " ORDER BY code";
			this.sqlRet = this.oraCn.Select1(SQL);
			if(!this.sqlRet || !this.oraCn.DR1.HasRows) return;

			while(this.oraCn.DR1.Read()){
				string str = this.oraCn.DR1["hinsyumei"].ToString();
				//同じ行が無いかチェック
				int i;
				// The duplicate check compares isCheck.getCode of each existing item with the new
				// string; reaching Count means no match was found.
				for(i=0; i<this.cbo.Items.Count; i++){
					string hinCode = isCheck.getCode(this.cbo.Items[i].ToString());
					if(hinCode == str){
						break;
					}
				}
				if(i == this.cbo.Items.Count){
					this.cbo.Items.Add(str);
				}
			}
		}

		//普及面積簿から品種名を取り込む
		public void setFukyumenseki(string  nen){
			// Adds one item per ineCode and name row for harvest year nen, with no check against
			// items already in the list.
			SQL = "SELECT f.ineCode, CASE m.hinsyumei WHEN '' THEN m.chihoucode ELSE COALESCE(m.hinsyumei, m.chihoucode) END AS hinsyumei ";
			SQL+= "  FROM fukyuMenseki f LEFT JOIN ineMaster m ";
			SQL+= "    ON f.ineCode = m.ineCode AND m.del_flag = false ";
			SQL+= "   WHERE f.syukakuNen = '" + sqlStr(nen) + "' ";
			SQL+= "     AND f.del_flag = false";
			SQL+= " GROUP BY  f.ineCode, m.hinsyumei, m.chihouCode";
			this.sqlRet = this.oraCn.Select1(SQL);
			if(!this.sqlRet || !this.oraCn.DR1.HasRows) return;

			while(this.oraCn.DR1.Read()){
				string str = this.oraCn.DR1["hinsyumei"].ToString();
				this.cbo.Items.Add(str);
			}
		}
	}
}

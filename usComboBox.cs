/*
 * A user control around a ComboBox whose items are "code : name" strings built from query columns,
 * read through its own ODBC command so a caller's open reader is left untouched. Typing a bare
 * code and leaving the box picks the item with that code, or warns and keeps the focus when none
 * matches. setCode and getCode work on the code part only, so callers store and restore codes, not
 * display text. Enter and Shift+Enter move the focus like Tab, and the box is tinted while it has
 * the focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// コード選択コンボボックス（項目は "コード : 名称"）
	/// </summary>
	public class usComboBox : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.ComboBox cbo;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// When false, any typed text is accepted on leaving.
		/// </summary>
		private bool l_leaveCheck = true;
		/// <summary>
		/// The last list query, kept even when it failed.
		/// </summary>
		private string l_SQL = null;

		public usComboBox()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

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
			this.SuspendLayout();
			// 
			// cbo
			// 
			this.cbo.Name = "cbo";
			this.cbo.Size = new System.Drawing.Size(200, 20);
			this.cbo.TabIndex = 0;
			this.cbo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyDown);
			this.cbo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbo_KeyUp);
			this.cbo.Validating += new System.ComponentModel.CancelEventHandler(this.cbo_Validating);
			this.cbo.Enter += new System.EventHandler(this.cbo_Enter);
			// 
			// usComboBox
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.cbo});
			this.Name = "usComboBox";
			this.Size = new System.Drawing.Size(200, 24);
			this.Resize += new System.EventHandler(this.usComboBox_Resize);
			this.Enter += new System.EventHandler(this.usComboBox_Enter);
			this.Leave += new System.EventHandler(this.usComboBox_Leave);
			this.ResumeLayout(false);

		}
		#endregion

		//離れる時に一覧にある値かチェックする
		public bool LeaveCheck{
			get{ return this.l_leaveCheck;}
			set{ this.l_leaveCheck = value;}
		}

		//一覧の作成に使ったSQL
		public string SQL{
			get{ return this.l_SQL;}
			set{ this.l_SQL = value;}
		}

		/// <summary>
		/// Text is the inner combo's text, so setting it does not select an item until validation.
		/// </summary>
		public override string Text{
			get{ return this.cbo.Text;}
			set{ this.cbo.Text = value;}
		}

		private void usComboBox_Resize(object sender, System.EventArgs e) {
			this.cbo.Width = this.Width;
		}

		private void cbo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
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

		private void cbo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down){
				// Up or Down opens the list so the choice can be seen.
				this.cbo.DroppedDown = true;
			}
		}

		private void cbo_Enter(object sender, System.EventArgs e) {
			this.cbo.SelectAll();
		}

		Color bgC;

		private void usComboBox_Enter(object sender, System.EventArgs e) {
			// The previous color is saved so Leave can restore it.
			bgC = this.cbo.BackColor;
			this.cbo.BackColor = Color.FromArgb(192,255,192);
		}

		private void usComboBox_Leave(object sender, System.EventArgs e) {
			this.cbo.BackColor = bgC;
			this.cbo.DroppedDown = false ;
		}

		private void cbo_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// An empty box is allowed, so a field can be left unselected.
			if(!this.l_leaveCheck || this.cbo.Text.Equals("")) return;

			// A typed code picks its item, so "1" becomes "1 : name".
			string code = isCheck.getCode(isCheck.changeEng(this.cbo.Text));
			// Codes are compared, not whole texts, so "2" matches "2 : 晩"; the first match wins.
			for(int i=0; i<this.cbo.Items.Count; i++){
				if(isCheck.getCode(this.cbo.Items[i].ToString()).Equals(code)){
					this.cbo.SelectedIndex = i;
					return;
				}
			}
			MessageBox.Show("入力した値は一覧にありません。\n一覧から選択してください。","入力ミス",
				MessageBoxButtons.OK,MessageBoxIcon.Warning);
			this.cbo.SelectAll();
			// Cancelling keeps the focus in the box until a listed code is entered.
			e.Cancel = true;
		}

		//コード部分（未選択は""）
		public string getCode(){
			// The code part of the current text, so a typed but unvalidated "2" also gives "2".
			return isCheck.getCode(this.cbo.Text);
		}

		//名称部分
		public string getMeisyo(){
			return isCheck.getMeisyo(this.cbo.Text);
		}

		//コードセット（""や一覧に無いコードは未選択にする）
		public void setCode(string code){
			// Clearing first means an unknown code leaves the box blank rather than on the old
			// item.
			this.cbo.SelectedIndex = -1;
			this.cbo.Text = "";
			if(code == null || code.Trim().Equals("")) return;
			for(int i=0; i<this.cbo.Items.Count; i++){
				// The code is trimmed before comparing, so " 1 " selects "1 : 早".
				if(isCheck.getCode(this.cbo.Items[i].ToString()).Equals(code.Trim())){
					this.cbo.SelectedIndex = i;
					break;
				}
			}
		}

		//区分テーブルから一覧を作る
		public void setItemKbn(PgConnect oraCn, string kubun){
			string SQL = "SELECT code, item FROM kubun";
			SQL += " WHERE kubun = ?";
			SQL += "   AND del_flag = false";
			// Items follow sortNo, with code breaking ties.
			SQL += " ORDER BY sortNo, code";
			// Two columns give "code : item".
			setList(oraCn, SQL, 2, kubun);
		}

		public void setItemKbn(PgConnect oraCn, string kubun, string code){
			setItemKbn(oraCn, kubun);
			setCode(code);
		}

		//SQLの結果から一覧を作る（全列を " : " でつなぐ）
		public void setItem(PgConnect oraCn, string SQL){
			// int.MaxValue joins every column of the result.
			setList(oraCn, SQL, int.MaxValue, null);
		}

		//先頭から colCount 列をつなぐ
		public void setItem(PgConnect oraCn, string SQL, int colCount){
			setList(oraCn, SQL, colCount, null);
		}

		public void setItem(PgConnect oraCn, string SQL, string code){
			setItem(oraCn, SQL);
			setCode(code);
		}

		public void setItem(PgConnect oraCn, string SQL, int colCount, string code){
			setItem(oraCn, SQL, colCount);
			setCode(code);
		}

		// Callers fill combos while reading oraCn.DR, so the list is read through a command of
		// its own on the same connection and transaction, leaving PgConnect's readers alone.
		private void setList(PgConnect oraCn, string SQL, int colCount, string kubun){
			// Recorded before the query, so SQL holds it even on failure.
			this.l_SQL = SQL;
			// Old items go first, so a failed query leaves an empty list.
			this.cbo.Items.Clear();
			OdbcCommand cm = oraCn.CN.CreateCommand();
			try{
				cm.CommandText = SQL;
				// The command is bound to whatever transaction PgConnect holds in TR.
				cm.Transaction = oraCn.TR;
				if(kubun != null){
					// The one ODBC marker ? is bound by position to the kubun value.
					cm.Parameters.Add(new OdbcParameter("kubun", OdbcType.VarChar)).Value = kubun;
				}
				OdbcDataReader dr = cm.ExecuteReader();
				while(dr.Read()){
					string str = dr[0].ToString();
					// For a row ("1", "早") and colCount 2 the item is "1 : 早"; a NULL column adds
					// an empty part.
					for(int i=1; i<dr.FieldCount && i<colCount; i++){
						str += " : " + dr[i];
					}
					this.cbo.Items.Add(str);
				}
				dr.Close();
			}catch(Exception ex){
				// Failures are shown, not thrown, and the list keeps any items read so far.
				MessageBox.Show("SELECT処理でエラーが発生しました。\n" + ex.ToString() + "\n\n" + SQL, "Postgresエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}finally{
				cm.Dispose();
			}
		}
	}
}

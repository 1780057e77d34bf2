/*
 * Lists, adds, renumbers and deletes the numbered entries in tokuseiJyohou for the current ineCode
 * and the tokuseiCode set from the constructor's kind. setData reloads the list box together with
 * its parallel jyohouList. setDataClear then empties the inputs and proposes the next number, so
 * every successful write calls both, in that order. Selecting a row copies its number into the
 * hidden lblNo: a filled lblNo means update, and an empty one means insert. Register and delete
 * are disabled unless kanriCode is "0" or "1".
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 長所・短所登録：系統の特性条項（tokuseiJyohou、tokuseiCode "0" 長所 / "1" 短所）を順番付きで編集する
	/// </summary>
	public class frmTokuseiCyosyo : usFrmBase
	{
		#region △ フィールド領域 △

		/// <summary>
		/// Holds kind as text and is sent as the tokuseiCode key in every query and statement on
		/// this form.
		/// </summary>
		private string tokuseiCode;
		/// <summary>
		/// Indexes match lstJyohou.Items one to one because setData fills both in the same loop,
		/// and the selection handler depends on that.
		/// </summary>
		private ArrayList jyohouList = new ArrayList();	// 一覧の各行 {tokuseiNo, tokuseiJyohou}

		#endregion

		#region △ デザイナ変数 △

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstJyohou;
		private System.Windows.Forms.Label label2;
		private usTextNumber txtNo;
		private System.Windows.Forms.Label label3;
		private usTextJpn txtJyohou;
		/// <summary>
		/// Never shown; holds the tokuseiNo of the selected row as loaded, or is empty, and decides
		/// between insert and update and what delete removes.
		/// </summary>
		private System.Windows.Forms.Label lblNo;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btInsert;
		private System.Windows.Forms.Button btNew;

		#endregion

		/// <param name="kind">0:長所 1:短所</param>
		public frmTokuseiCyosyo(PgConnect oraCn, ineConfigData ineConfig, int kind)
			: base(oraCn, ineConfig)
		{
			InitializeComponent();

			// kind is not range-checked: any value other than 0 gets the 短所 captions but still
			// stores its own number as tokuseiCode.
			this.tokuseiCode = kind.ToString();
			this.Text = (kind == 0 ? "長所" : "短所") + "登録";
			this.label1.Text = (kind == 0 ? "長所" : "短所") + "一覧";
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lstJyohou = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtNo = new winIneDB.usTextNumber();
			this.label3 = new System.Windows.Forms.Label();
			this.txtJyohou = new winIneDB.usTextJpn();
			this.lblNo = new System.Windows.Forms.Label();
			this.btDelete = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.btNew = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(436, 272);
			this.btClose.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			// 
			// lstJyohou
			// 
			this.lstJyohou.Location = new System.Drawing.Point(8, 28);
			this.lstJyohou.Name = "lstJyohou";
			this.lstJyohou.Size = new System.Drawing.Size(512, 160);
			this.lstJyohou.TabIndex = 0;
			this.lstJyohou.SelectedIndexChanged += new System.EventHandler(this.lstJyohou_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 204);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 20);
			this.label2.Text = "順　番";
			// 
			// txtNo
			// 
			this.txtNo.Location = new System.Drawing.Point(60, 200);
			this.txtNo.MaxLength = 3;
			this.txtNo.Name = "txtNo";
			this.txtNo.Size = new System.Drawing.Size(56, 24);
			this.txtNo.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 236);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 20);
			this.label3.Text = "内　容";
			// 
			// txtJyohou
			// 
			this.txtJyohou.Location = new System.Drawing.Point(60, 232);
			this.txtJyohou.MaxLength = 100;
			this.txtJyohou.Name = "txtJyohou";
			this.txtJyohou.Size = new System.Drawing.Size(460, 24);
			this.txtJyohou.TabIndex = 2;
			// 
			// lblNo
			// 
			this.lblNo.Name = "lblNo";
			this.lblNo.Visible = false;
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(160, 272);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 3;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(252, 272);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 4;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(344, 272);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 5;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// frmTokuseiCyosyo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(528, 308);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lstJyohou);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtNo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtJyohou);
			this.Controls.Add(this.lblNo);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btInsert);
			this.Controls.Add(this.btNew);
			this.MinimizeBox = false;
			this.Name = "frmTokuseiCyosyo";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmTokuseiCyosyo_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region □ イベント処理 □

		private void frmTokuseiCyosyo_Load(object sender, System.EventArgs e)
		{
			// 管理者以外は制御
			switch (ineConfig.kanriCode)
			{
				case "0":
				case "1":
					break;
				default:
					this.btInsert.Enabled = false;
					this.btDelete.Enabled = false;
					break;
			}

			this.setData();
			this.setDataClear();
		}

		// ineCode, tokuseiCode のパラメータ
		private PgParameter[] keyParameter()
		{
			// ODBC parameters are positional, so this order must match the two ? placeholders,
			// ineCode then tokuseiCode, in every query that uses it.
			return new PgParameter[] {	new PgParameter("ineCode", OdbcType.VarChar, this.ineConfig.ineCode, ParameterDirection.Input),
										new PgParameter("tokuseiCode", OdbcType.VarChar, this.tokuseiCode, ParameterDirection.Input) };
		}

		// 一覧の設定
		private void setData()
		{
			this.SQL  = "SELECT tokuseiNo, tokuseiJyohou";
			this.SQL += "  FROM tokuseiJyohou";
			this.SQL += " WHERE ineCode     = ?";
			this.SQL += "   AND tokuseiCode = ?";
			this.SQL += "   AND del_flag = false";
			this.SQL += " ORDER BY tokuseiNo";

			this.lstJyohou.Items.Clear();
			this.jyohouList.Clear();
			// When the query fails, the list and jyohouList both stay empty.
			if (!this.oraCn.Select3(this.SQL, this.keyParameter()))
			{
				return;
			}
			while (this.oraCn.DR3.Read())
			{
				string[] row = new string[] {	this.oraCn.DR3["tokuseiNo"].ToString(),
												this.oraCn.DR3["tokuseiJyohou"].ToString() };
				this.jyohouList.Add(row);
				// The number is padded to three characters, so tokuseiNo 7 shows as "  7", then
				// two spaces, then the content.
				this.lstJyohou.Items.Add(row[0].PadLeft(3) + "  " + row[1]);
			}
		}

		// 入力領域の初期化（次の順番を設定）
		private void setDataClear()
		{
			this.lblNo.Text = "";
			this.txtJyohou.Text = "";
			// Clearing the selection raises SelectedIndexChanged, which returns at once for -1, so
			// the fields just cleared stay empty.
			this.lstJyohou.SelectedIndex = -1;

			// COALESCE makes an empty set give 1; with entries 1, 2 and 5 the proposal is 6,
			// because gaps are not reused.
			this.SQL  = "SELECT COALESCE(MAX(tokuseiNo), 0) + 1 AS tokuseiNo";
			this.SQL += "  FROM tokuseiJyohou";
			this.SQL += " WHERE ineCode     = ?";
			this.SQL += "   AND tokuseiCode = ?";
			this.SQL += "   AND del_flag = false";
			// Blanked before the query so that a failed read leaves no stale number behind.
			this.txtNo.Text = "";
			if (this.oraCn.Select3(this.SQL, this.keyParameter()) && this.oraCn.DR3.Read())
			{
				this.txtNo.Text = this.oraCn.DR3["tokuseiNo"].ToString();
			}
		}

		// 一覧の選択
		private void lstJyohou_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.lstJyohou.SelectedIndex < 0)
			{
				return;
			}
			// Reads jyohouList by the list index, which is valid only while both were filled
			// together by setData.
			string[] row = (string[])this.jyohouList[this.lstJyohou.SelectedIndex];
			// lblNo keeps the original number so that a renumbered entry can still be found by its
			// old key in the UPDATE.
			this.lblNo.Text = row[0];
			this.txtNo.Text = row[0];
			this.txtJyohou.Text = row[1];
		}

		// 登録（一覧で選択中の行は更新、それ以外は追加）
		private void btInsert_Click(object sender, System.EventArgs e)
		{
			if (!isCheck.isInt(this.txtNo.Text))
			{
				errMsg("順番を数字で入力してください。", "未入力");
				this.txtNo.Focus();
				return;
			}
			if (this.txtJyohou.Text.Trim().Equals(""))
			{
				errMsg("内容を入力してください。", "未入力");
				this.txtJyohou.Focus();
				return;
			}
			int tokuseiNo = Convert.ToInt32(this.txtNo.Text);

			// 順番の重複チェック
			if (!tokuseiNo.ToString().Equals(this.lblNo.Text))
			{
				// The duplicate check is skipped when the number equals the selected row's own.
				// Because tokuseiNo.ToString() is compared, typing "05" for row 5 counts as
				// unchanged.
				this.SQL  = "SELECT tokuseiNo";
				this.SQL += "  FROM tokuseiJyohou";
				this.SQL += " WHERE ineCode     = ?";
				this.SQL += "   AND tokuseiCode = ?";
				// The number is appended as an int, so only the two ? keys are bound as
				// parameters.
				this.SQL += "   AND tokuseiNo   = " + tokuseiNo;
				this.SQL += "   AND del_flag = false";
				if (!this.oraCn.Select3(this.SQL, this.keyParameter()))
				{
					return;
				}
				// Any undeleted row with this number blocks the write; the row count is not
				// needed.
				if (this.oraCn.DR3.HasRows)
				{
					errMsg("同じ順番のデータがあります。", "重複");
					this.txtNo.Focus();
					return;
				}
			}

			// An empty lblNo inserts a new row. Otherwise the row with the old number is
			// rewritten, and its number may change too.
			if (this.lblNo.Text.Equals(""))
			{
				this.SQL  = "INSERT INTO tokuseiJyohou (ineCode, tokuseiCode, tokuseiNo, tokuseiJyohou)";
				this.SQL += "    VALUES ('" + sqlText(this.ineConfig.ineCode) + "',";
				this.SQL += "            '" + this.tokuseiCode + "',";
				this.SQL += "             " + tokuseiNo + ",";
				this.SQL += "            '" + sqlText(this.txtJyohou.Text) + "')";
			}
			else
			{
				this.SQL  = "UPDATE tokuseiJyohou SET";
				this.SQL += "       tokuseiNo     =  " + tokuseiNo + ",";
				this.SQL += "       tokuseiJyohou = '" + sqlText(this.txtJyohou.Text) + "'";
				this.SQL += " WHERE ineCode     = '" + sqlText(this.ineConfig.ineCode) + "'";
				this.SQL += "   AND tokuseiCode = '" + this.tokuseiCode + "'";
				this.SQL += "   AND tokuseiNo   =  " + this.lblNo.Text;
			}
			// A count below 1 leaves the list and the inputs as they are, so the user can retry.
			this.sqlCount = this.oraCn.Execute(this.SQL);
			if (this.sqlCount < 1)
			{
				return;
			}

			this.setData();
			this.setDataClear();
		}

		// 削除
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			// Delete needs a selected row; with nothing selected, the click does nothing.
			if (this.lblNo.Text.Equals(""))
			{
				return;
			}

			msgRet = MessageBox.Show("選択したデータを削除します。よろしいですか？", "確認",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (msgRet == DialogResult.No)
			{
				return;
			}

			// The row is removed by the stored number in lblNo, not by the possibly edited txtNo.
			this.SQL  = "DELETE FROM tokuseiJyohou";
			this.SQL += " WHERE ineCode     = '" + sqlText(this.ineConfig.ineCode) + "'";
			this.SQL += "   AND tokuseiCode = '" + this.tokuseiCode + "'";
			this.SQL += "   AND tokuseiNo   =  " + this.lblNo.Text;
			this.sqlCount = this.oraCn.Execute(this.SQL);
			if (this.sqlCount < 1)
			{
				return;
			}

			this.setData();
			this.setDataClear();
		}

		// クリア
		private void btNew_Click(object sender, System.EventArgs e)
		{
			this.setDataClear();
		}

		#endregion

		/// <summary>
		/// SQL文字列リテラル用に引用符を二重化
		/// </summary>
		private static string sqlText(string value)
		{
			// Null becomes an empty string; it's becomes it''s, which stays one literal inside the
			// quotes.
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}

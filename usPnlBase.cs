/*
 * Base for the master-maintenance edit panels: a list grid with delete, clear and register
 * buttons, plus helpers that subclasses use to fill the list, confirm overwrites and deletes, run
 * updates and show messages. setOraCn has to run before setPnlInit, because the permission check
 * and every query read the connection and settings it stores. Subclasses override setIchiran,
 * setData, setDataClear and the register and delete handlers; double-click or Enter on a data row
 * clears the inputs and calls setData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// マスタメンテナンス(frmMaster)の編集パネルの基本クラス：一覧と 削除・クリア・登録 ボタン
	/// </summary>
	public class usPnlBase : System.Windows.Forms.UserControl
	{
		protected PgConnect oraCn;
		protected ineConfigData ineConfig;
		protected string SQL;
		/// <summary>
		/// Row count from the last execute; below 1 means nothing changed.
		/// </summary>
		protected int sqlCount;
		protected C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		protected System.Windows.Forms.Button btDelete;
		protected System.Windows.Forms.Button btNew;
		protected System.Windows.Forms.Button btInsert;

		public usPnlBase()
		{
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btDelete = new System.Windows.Forms.Button();
			this.btNew = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.ForeColor = System.Drawing.SystemColors.WindowText;
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 4);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 2;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(572, 300);
			this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
	":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
	"t;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\t");
			this.flxIchiran.TabIndex = 0;
			this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
			this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(4, 492);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 22;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(96, 492);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(84, 28);
			this.btNew.TabIndex = 21;
			this.btNew.TabStop = false;
			this.btNew.Text = "クリア(&C)";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(188, 492);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 20;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// usPnlBase
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.flxIchiran,
			this.btDelete,
			this.btNew,
			this.btInsert});
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "usPnlBase";
			this.Size = new System.Drawing.Size(580, 528);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 接続と利用者情報を受け取る（frmMaster のロード時に一度）
		/// </summary>
		public void setOraCn(PgConnect oraCn, ineConfigData ineConfig)
		{
			this.oraCn = oraCn;
			this.ineConfig = ineConfig;
			#region 利用者情報による各種ボタン許可制限
			// Users without update rights lose all three buttons but can still browse the list.
			if (!isKousin())
			{
				btDelete.Enabled = false;
				btInsert.Enabled = false;
				btNew.Enabled = false;
			}
			#endregion
		}

		/// <summary>
		/// 更新できる利用者か（管理コード "0","1" のみ）
		/// </summary>
		protected virtual bool isKousin()
		{
			// Only kanriCode "0" or "1" may update, so "2" gets a read-only panel.
			return ineConfig.kanriCode == "0" || ineConfig.kanriCode == "1";
		}

		/// <summary>
		/// パネル表示時（ツリーで選ぶたび）：入力をクリアして一覧を読み直す
		/// </summary>
		public void setPnlInit()
		{
			// Inputs are cleared before the list is reloaded each time the panel is shown.
			setDataClear();
			setIchiran();
		}

		/// <summary>一覧の設定</summary>
		protected virtual void setIchiran() {}
		/// <summary>一覧の選択行を入力欄へ</summary>
		protected virtual void setData() {}
		/// <summary>入力欄のクリア</summary>
		protected virtual void setDataClear() {}
		/// <summary>
		/// The designer wires these, so a subclass override receives the button clicks.
		/// </summary>
		protected virtual void btInsert_Click(object sender, System.EventArgs e) {}
		protected virtual void btDelete_Click(object sender, System.EventArgs e) {}

		private void btNew_Click(object sender, System.EventArgs e)
		{
			setDataClear();
		}

		/// <summary>
		/// Row 0 is the header and -1 means no row is selected, so both are ignored.
		/// </summary>
		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			// Row 0 is the header.
			if (flxIchiran.Row < 1)
				return;
			setDataClear();
			setData();
		}

		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter acts like double-click; the grid's KeyActionEnter is None, so the
				// selection does not move first.
				flxIchiran_DoubleClick(sender, e);
			}
		}

		/// <summary>
		/// 一覧の行を読み込む前の準備：見出し行だけにする
		/// </summary>
		protected bool selectIchiran(string SQL)
		{
			// Only the header row is kept; the caller then reads oraCn.DR and calls addIchiran for
			// each row.
			flxIchiran.Rows.Count = 1;
			return oraCn.Select(SQL);
		}

		/// <summary>
		/// 値をパラメータで渡す一覧（oraCn.DR3 で読む）
		/// </summary>
		protected bool selectIchiran(string SQL, params PgParameter[] para)
		{
			flxIchiran.Rows.Count = 1;
			// Rows of this variant are read through oraCn.DR3.
			return oraCn.Select3(SQL, para);
		}

		/// <summary>
		/// 一覧の次の行に値を並べる
		/// </summary>
		protected void addIchiran(params string[] values)
		{
			flxIchiran.Rows.Add();
			for (int i = 0; i < values.Length; i++)
			{
				// Values fill columns 0, 1, … of the new last row in the order given.
				flxIchiran[flxIchiran.Rows.Count - 1, i] = values[i];
			}
		}

		/// <summary>
		/// 選択行の列の値（空欄は ""）
		/// </summary>
		protected string getIchiran(int col)
		{
			// An empty cell's null becomes "" through Convert.ToString.
			return Convert.ToString(flxIchiran[flxIchiran.Row, col]);
		}

		/// <summary>
		/// 既存データの確認（値はパラメータで渡す）：0 新規、1 置き換える、-1 登録しない
		/// </summary>
		protected int getToroku(string SQL, params PgParameter[] para)
		{
			// A failed query returns -1, so nothing is registered.
			if (!oraCn.Select3(SQL, para))
				return -1;
			// No existing row means a new record (0).
			if (!oraCn.DR3.Read())
				return 0;
			DialogResult result = MessageBox.Show("入力したコードは既に登録されています。置き換えますか。",
				"更新確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// Yes means replace (1); No means do not register (-1).
			return result == DialogResult.Yes ? 1 : -1;
		}

		/// <summary>
		/// 削除してよいか聞く
		/// </summary>
		protected bool isSakujyo()
		{
			return MessageBox.Show("選択したデータを削除しますか？", "確認",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>
		/// 更新SQLを実行し、入力をクリアして一覧を読み直す
		/// </summary>
		protected void execute(string SQL, string message)
		{
			// PgConnect shows its own errors and returns below 1 for them.
			sqlCount = oraCn.Execute(SQL);
			// Nothing changed (or an error, already shown by PgConnect): the inputs stay for a retry.
			if (sqlCount < 1)
				return;
			// Inputs are cleared and the list reloaded before the success message, so the user
			// sees the new list.
			setDataClear();
			setIchiran();
			// 正常処理
			MessageBox.Show(message, "正常終了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 未入力などのメッセージを出して入力欄へ戻る
		/// </summary>
		protected void errMsg(string message, Control ctl)
		{
			MessageBox.Show(message, "未入力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			// Focus returns to the field that needs input.
			ctl.Focus();
		}

		/// <summary>
		/// 項目名のラベル（青地に黄色の太字）
		/// </summary>
		protected void addLabel(string text, int x, int y, int width)
		{
			Label lbl = new Label();
			// Dark blue (0, 0, 192) behind yellow bold text.
			lbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			lbl.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			lbl.ForeColor = System.Drawing.Color.Yellow;
			lbl.Location = new System.Drawing.Point(x, y);
			lbl.Size = new System.Drawing.Size(width, 24);
			lbl.Text = text;
			lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Controls.Add(lbl);
		}

		/// <summary>
		/// SQL 文字列リテラル用のエスケープ
		/// </summary>
		protected static string sqlText(string value)
		{
			// Single quotes are doubled, e.g. O'Neil becomes O''Neil; null becomes "".
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}

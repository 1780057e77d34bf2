/*
 * Edits one seiikuTani row per line and table group: twelve fixed items chosen from kubun lists,
 * and ten spare items, each with a free name and a unit. On load, the template row is read first
 * to fill each combo's choices with its values preselected. Then the saved row for
 * ineConfig.ineCode and hyoGrp, if there is one, overrides the selections and names. Registering
 * deletes the existing row and inserts a new one built from the koumoku table. The form closes
 * only when that insert affects a row.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 生育調査成績の単位設定：表グループごとに稈長・穂長・穂数の単位、９つの程度の尺度（区分）、
	/// 予備項目１０の名称と単位を seiikuTani に登録する。選択肢の初期値は ineCode '00000000'、hyoGroup '00' の行。
	/// </summary>
	public class frmSeiikuTani : usFrmBase
	{
		private string hyoGrp;	// 成績書項目グループ

		private usComboBox cboKancyo;
		private usComboBox cboHocyo;
		private usComboBox cboHosu;
		private usComboBox cboToufuku;
		private usComboBox cboDatsuryu;
		private usComboBox cboHaimochi;
		private usComboBox cboHoimochi;
		private usComboBox cboShiraha;
		private usComboBox cboShimaha;
		private usComboBox cboInewaika;
		private usComboBox cboMongare;
		private usComboBox cboGoma;
		/// <summary>
		/// Index i holds spare item i+1, matching the columns yobimei01..yobimei10 and
		/// yobi01..yobi10.
		/// </summary>
		private usTextJpn[] txtYobi = new usTextJpn[10];
		private usComboBox[] cboTani = new usComboBox[10];
		private Button btUpdate;
		private Button btReSet;

		// 固定項目（列名、名称、区分）。cboKoumoku と同じ順
		private static readonly string[,] koumoku = {
			{ "kancyou",      "稈長",             ineKubun.nagasaCode },
			{ "hocyou",       "穂長",             ineKubun.nagasaCode },
			{ "hosu",         "穂数",             ineKubun.taniEtcCode },
			{ "toufukuteido", "倒伏程度",         ineKubun.tokuseiCode },
			{ "datsuryusei",  "脱粒性",           ineKubun.tokuseiCode },
			{ "haimochi",     "葉いもち病程度",   ineKubun.tokuseiCode },
			{ "hoimochi",     "穂いもち病程度",   ineKubun.tokuseiCode },
			{ "shirahagare",  "白葉枯病程度",     ineKubun.tokuseiCode },
			{ "shimahagare",  "縞葉枯病程度",     ineKubun.tokuseiCode },
			{ "inewaika",     "イネわい化病程度", ineKubun.tokuseiCode },
			{ "mongare",      "紋枯病程度",       ineKubun.tokuseiCode },
			{ "gomahagare",   "ごま葉枯病程度",   ineKubun.tokuseiCode } };
		/// <summary>
		/// Index i pairs a combo with row i of koumoku (column, caption, kubun), so reordering one
		/// array without the other would bind combos to the wrong columns.
		/// </summary>
		private usComboBox[] cboKoumoku;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public frmSeiikuTani(PgConnect oraCn, ineConfigData ineConfig, string hyoGrp)
			: base(oraCn, ineConfig)
		{
			InitializeComponent();
			this.hyoGrp = hyoGrp;
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Lays out the fixed items in two columns 400 px apart, 28 px per row from y 4. For
		/// example, item 5 (葉いもち) lands at x 404, y 60, with its combo at x 548. The spare items
		/// start at y 176, so item 10 sits at x 404, y 288. Tab order is fixed items 0–11, then
		/// spare name 12+2i and unit 13+2i (up to 31), then 32, 33 and 34 for update, reset and
		/// close.
		/// </summary>
		private void InitializeComponent()
		{
			this.cboKancyo = new usComboBox();
			this.cboHocyo = new usComboBox();
			this.cboHosu = new usComboBox();
			this.cboToufuku = new usComboBox();
			this.cboDatsuryu = new usComboBox();
			this.cboHaimochi = new usComboBox();
			this.cboHoimochi = new usComboBox();
			this.cboShiraha = new usComboBox();
			this.cboShimaha = new usComboBox();
			this.cboInewaika = new usComboBox();
			this.cboMongare = new usComboBox();
			this.cboGoma = new usComboBox();
			this.btUpdate = new System.Windows.Forms.Button();
			this.btReSet = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.cboKoumoku = new usComboBox[] { cboKancyo, cboHocyo, cboHosu, cboToufuku, cboDatsuryu, cboHaimochi,
				cboHoimochi, cboShiraha, cboShimaha, cboInewaika, cboMongare, cboGoma };
			string[] name = { "cboKancyo", "cboHocyo", "cboHosu", "cboToufuku", "cboDatsuryu", "cboHaimochi",
				"cboHoimochi", "cboShiraha", "cboShimaha", "cboInewaika", "cboMongare", "cboGoma" };
			// 固定項目：２列に見出しとコンボ
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				int x = (i % 2) * 400 + 4;
				int y = (i / 2) * 28 + 4;
				addLabel(koumoku[i, 1], x, y);
				cboKoumoku[i].LeaveCheck = true;
				cboKoumoku[i].Location = new System.Drawing.Point(x + 144, y);
				cboKoumoku[i].Name = name[i];
				cboKoumoku[i].Size = new System.Drawing.Size(248, 24);
				cboKoumoku[i].TabIndex = i;
				this.Controls.Add(cboKoumoku[i]);
			}
			// 予備項目：名称と単位
			for (int i = 0; i < 10; i++)
			{
				int x = (i % 2) * 400 + 4;
				int y = (i / 2) * 28 + 176;
				addLabel("予備項目" + (i + 1), x, y);
				this.txtYobi[i] = new usTextJpn();
				this.txtYobi[i].Location = new System.Drawing.Point(x + 144, y);
				this.txtYobi[i].MaxLength = 40;
				this.txtYobi[i].Name = "txtYobi" + (i + 1);
				this.txtYobi[i].Size = new System.Drawing.Size(104, 24);
				this.txtYobi[i].TabIndex = 12 + i * 2;
				this.cboTani[i] = new usComboBox();
				this.cboTani[i].LeaveCheck = true;
				this.cboTani[i].Location = new System.Drawing.Point(x + 252, y);
				this.cboTani[i].Name = "cboTani" + (i + 1);
				this.cboTani[i].Size = new System.Drawing.Size(140, 24);
				this.cboTani[i].TabIndex = 13 + i * 2;
				this.Controls.Add(this.txtYobi[i]);
				this.Controls.Add(this.cboTani[i]);
			}
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(712, 320);
			this.btClose.TabIndex = 34;
			// 
			// btUpdate
			// 
			this.btUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btUpdate.Location = new System.Drawing.Point(620, 320);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(84, 28);
			this.btUpdate.TabIndex = 32;
			this.btUpdate.Text = "登　録(&A)";
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// btReSet
			// 
			this.btReSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btReSet.Location = new System.Drawing.Point(528, 320);
			this.btReSet.Name = "btReSet";
			this.btReSet.Size = new System.Drawing.Size(84, 28);
			this.btReSet.TabIndex = 33;
			this.btReSet.TabStop = false;
			this.btReSet.Text = "ﾘｾｯﾄ(&R)";
			this.btReSet.Click += new System.EventHandler(this.btReSet_Click);
			// 
			// frmSeiikuTani
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(802, 352);
			this.Controls.Add(this.btUpdate);
			this.Controls.Add(this.btReSet);
			this.Name = "frmSeiikuTani";
			this.Text = "生育調査成績　単位設定";
			this.Load += new System.EventHandler(this.frmSeiikuTani_Load);
			this.ResumeLayout(false);
		}

		// 項目の見出し（frmSyukakuTani と同じ見た目）
		private void addLabel(string text, int x, int y)
		{
			Label label = new Label();
			label.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
			label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			label.ForeColor = System.Drawing.Color.Yellow;
			label.Location = new System.Drawing.Point(x, y);
			label.Size = new System.Drawing.Size(140, 24);
			label.Text = text;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Controls.Add(label);
		}
		#endregion

		#region  画面処理
		/**************************************************************/
		// SQL文字列リテラル用に単一引用符をエスケープ
		/**************************************************************/
		private static string sqlStr(string value)
		{
			// Doubles each single quote so the value fits inside a quoted SQL literal; null
			// becomes an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}

		/**************************************************************/
		// 初期値の行（ineCode '00000000'、hyoGroup '00'）を読む
		/**************************************************************/
		private bool selectTemplate()
		{
			SQL = "SELECT kancyou, hocyou, hosu, toufukuteido, datsuryusei, haimochi, hoimochi, shirahagare,";
			SQL += "       shimahagare, inewaika, mongare, gomahagare,";
			SQL += "       yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08, yobi09, yobi10";
			SQL += "  FROM seiikuTani";
			SQL += " WHERE ineCode  = '00000000'";
			SQL += "   AND hyoGroup = '00'";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select(SQL);
			// Leaves the row open on oraCn.DR for the caller to read; returns false when the query
			// fails or no undeleted template row exists.
			return sqlRet && oraCn.DR.Read();
		}

		/**************************************************************/
		// 画面ロード処理時にコンボ設定
		/**************************************************************/
		private void frmSeiikuTani_Load(object sender, System.EventArgs e)
		{
			// 管理コードが0,1以外の場合はボタンを押せなくする。
			if (!(ineConfig.kanriCode == "0" || ineConfig.kanriCode == "1"))
			{
				this.btUpdate.Enabled = false;
			}

			// 選択肢は初期値の行の値を選んだ状態にする
			if (!selectTemplate()) return;
			// Reached only when a template row exists; without one, the combos get no choices and
			// the saved row is not shown.
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				cboKoumoku[i].setItemKbn(oraCn, koumoku[i, 2], oraCn.DR[koumoku[i, 0]].ToString());
			}
			for (int i = 0; i < 10; i++)
			{
				// All spare units use the keishiki kubun list, and (i + 1).ToString("00") yields
				// the names yobi01 to yobi10.
				cboTani[i].setItemKbn(oraCn, ineKubun.keishikiCode, oraCn.DR["yobi" + (i + 1).ToString("00")].ToString());
			}

			// 取得データの表示
			SQL = "SELECT kancyou, hocyou, hosu, toufukuteido, datsuryusei, haimochi, hoimochi, shirahagare,";
			SQL += "       shimahagare, inewaika, mongare, gomahagare,";
			SQL += "       yobimei01, yobi01, yobimei02, yobi02, yobimei03, yobi03, yobimei04, yobi04,";
			SQL += "       yobimei05, yobi05, yobimei06, yobi06, yobimei07, yobi07, yobimei08, yobi08,";
			SQL += "       yobimei09, yobi09, yobimei10, yobi10";
			SQL += "  FROM seiikuTani";
			SQL += " WHERE ineCode  = ?";
			SQL += "   AND hyoGroup = ?";
			SQL += "   AND del_flag = false";
			sqlRet = oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
			                            new PgParameter("hyoGroup", OdbcType.VarChar, hyoGrp, ParameterDirection.Input));
			// When there is no saved row for this line and group, the template selections stay on
			// screen.
			if (!sqlRet || !oraCn.DR3.Read()) return;
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				cboKoumoku[i].setCode(oraCn.DR3[koumoku[i, 0]].ToString());
			}
			for (int i = 0; i < 10; i++)
			{
				txtYobi[i].Text = oraCn.DR3["yobimei" + (i + 1).ToString("00")].ToString();
				cboTani[i].setCode(oraCn.DR3["yobi" + (i + 1).ToString("00")].ToString());
			}
		}

		/**************************************************************/
		// [登　録] ボタンをクリック
		/**************************************************************/
		private void btUpdate_Click(object sender, System.EventArgs e)
		{
			// 固定項目は必須（画面の順にチェック）
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				// Only the fixed items are required; the first blank one in screen order gets the
				// message and the focus.
				if (cboKoumoku[i].Text.Equals(""))
				{
					errMsg(koumoku[i, 1] + "が設定されていません。項目を選択してください。", "未入力");
					cboKoumoku[i].Focus();
					return;
				}
			}

			// 登録
			SQL = "DELETE FROM seiikuTani";
			// The delete has no del_flag condition, so every row for this line and group is
			// removed before the insert.
			SQL += " WHERE ineCode  = '" + sqlStr(ineConfig.ineCode) + "'";
			SQL += "   AND hyoGroup = '" + sqlStr(hyoGrp) + "'";
			sqlCount = oraCn.Execute(SQL, true);
			if (sqlCount < 0) return;

			string clmn = "ineCode, hyoGroup";
			string value = "'" + sqlStr(ineConfig.ineCode) + "', '" + sqlStr(hyoGrp) + "'";
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				clmn += ", " + koumoku[i, 0];
				value += ", '" + sqlStr(cboKoumoku[i].getCode()) + "'";
			}
			for (int i = 0; i < 10; i++)
			{
				clmn += ", yobimei" + (i + 1).ToString("00") + ", yobi" + (i + 1).ToString("00");
				// Spare names are stored as typed, even when blank, and their units go through
				// isCheck.getCode on the combo text.
				value += ", '" + sqlStr(txtYobi[i].Text) + "', '" + sqlStr(isCheck.getCode(cboTani[i].Text)) + "'";
			}
			SQL = "INSERT INTO seiikuTani (" + clmn + ") VALUES (" + value + ")";
			sqlCount = oraCn.Execute(SQL);
			// If the insert affects no row, the form stays open even though the delete has already
			// run.
			if (sqlCount < 1) return;

			this.Close();
		}

		/**************************************************************/
		// [ﾘｾｯﾄ] ボタンをクリック → 空白の項目を初期値に戻す。
		/**************************************************************/
		private void btReSet_Click(object sender, System.EventArgs e)
		{
			DialogResult result = MessageBox.Show("空白の項目を初期表示にします。よろしいですか？", "確認",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.No) return;

			// Reads the template through oraCn.DR; spare names and units are left unchanged.
			if (!selectTemplate()) return;
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				if (cboKoumoku[i].Text.Equals(""))
				{
					cboKoumoku[i].setCode(oraCn.DR[koumoku[i, 0]].ToString());
				}
			}
		}
		#endregion
	}
}

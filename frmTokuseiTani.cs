/*
 * Edits the single tokuseiTani row for the current ineCode: one category combo per trait in
 * koumoku, plus ten spare items, each with a caption and a format combo. Load fills each trait
 * combo's list from the category named in koumoku and each format combo from the format category,
 * then shows the line's row, falling back to the standard row when the line has none. Saving
 * deletes the line's row and inserts a new one built from all controls, so a fallback display that
 * is saved becomes the line's own copy. Saving is disabled unless kanriCode is "0" or "1".
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 特性単位登録：系統の特性一覧表（frmTokusei）で各形質の値を読む区分と、予備項目の名称・形式を
	/// tokuseiTani の系統の行（ineCode ごとに1行）に登録する。系統の行が無い時は標準の行（'00000000'）を初期表示にする。
	/// </summary>
	public class frmTokuseiTani : usFrmBase
	{
		/// <summary>
		/// 列名、表示名、区分の一覧を作る区分（形質の値は形質特性 C003 のいずれかの区分で、数値は単位）
		/// </summary>
		private static readonly string[,] koumoku = {
			{"soubansei",       "早晩性",           ineKubun.tokuseiCode},
			{"kusagata",        "草型",             ineKubun.tokuseiCode},
			{"kancyou",         "稈長",             ineKubun.nagasaCode},
			{"hocyou",          "穂長",             ineKubun.nagasaCode},
			{"hosu",            "穂数",             ineKubun.taniEtcCode},
			{"bouTasyou",       "芒の多少",         ineKubun.tokuseiCode},
			{"bouCyoutan",      "芒の長短",         ineKubun.tokuseiCode},
			{"eisyoku",         "穎色",             ineKubun.tokuseiCode},
			{"fusensyoku",      "ふ先色",           ineKubun.tokuseiCode},
			{"goeisyoku",       "護穎色",           ineKubun.tokuseiCode},
			{"datsuryusei",     "脱粒性",           ineKubun.tokuseiCode},
			{"taitoufukusei",   "耐倒伏性",         ineKubun.tokuseiCode},
			{"taireisei",       "耐冷性",           ineKubun.tokuseiCode},
			{"taikansei",       "耐干性",           ineKubun.tokuseiCode},
			{"hohatsugasei",    "穂発芽性",         ineKubun.tokuseiCode},
			{"haimochi",        "葉いもち耐病性",   ineKubun.tokuseiCode},
			{"hoimochi",        "穂いもち耐病性",   ineKubun.tokuseiCode},
			{"shirahagare",     "白葉枯耐病性",     ineKubun.tokuseiCode},
			{"shimahagare",     "縞葉枯耐病性",     ineKubun.tokuseiCode},
			{"inewaika",        "イネワイカ耐病性", ineKubun.tokuseiCode},
			{"mongare",         "紋枯耐病性",       ineKubun.tokuseiCode},
			{"gomahagare",      "ごま葉枯耐病性",   ineKubun.tokuseiCode},
			{"genmaiSyuryo",    "玄米収量",         ineKubun.omosaCode},
			{"genmaiSenryujyu", "玄米千粒重",       ineKubun.omosaCode},
			{"genmaiHinshitsu", "玄米品質",         ineKubun.tokuseiCode},
			{"genmaitoukyu",    "玄米等級",         ineKubun.tokuseiCode},
			{"syokumi",         "食味",             ineKubun.tokuseiCode}};

		/// <summary>
		/// Indexed like koumoku, so cboKoumoku[i] edits the column named by koumoku[i, 0].
		/// </summary>
		private usComboBox[] cboKoumoku = new usComboBox[koumoku.GetLength(0)];
		/// <summary>
		/// Slot i holds spare item i+1, stored in yobimeiNN and yobiNN with NN in two digits; slot
		/// 0 maps to yobimei01 and yobi01.
		/// </summary>
		private usTextJpn[] txtYobimei = new usTextJpn[10];
		private usComboBox[] cboYobi = new usComboBox[10];
		private System.Windows.Forms.Button btUpdate;

		public frmTokuseiTani(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// The 27 traits form nine rows in three columns, the last at y 232. The spares form five
		/// rows in two columns 426 px apart from y 272. TabIndex 30+2i and 31+2i puts each caption
		/// before its format combo, so spare 10 takes 48 and 49, ahead of the buttons at 50 and 51.
		/// </summary>
		private void InitializeComponent()
		{
			this.btUpdate = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// 形質ごとの区分（3列に並べる）
			// 
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				Point p = new Point(8 + (i % 3) * 284, 8 + (i / 3) * 28);
				addLabel(koumoku[i, 1], p, 116);
				cboKoumoku[i] = new usComboBox();
				cboKoumoku[i].LeaveCheck = true;
				cboKoumoku[i].Location = new Point(p.X + 120, p.Y);
				cboKoumoku[i].Name = "cbo" + koumoku[i, 0];
				cboKoumoku[i].Size = new Size(156, 24);
				cboKoumoku[i].TabIndex = i;
				this.Controls.Add(cboKoumoku[i]);
			}
			// 
			// 予備項目（名称と形式）
			// 
			for (int i = 0; i < 10; i++)
			{
				Point p = new Point(8 + (i % 2) * 426, 272 + (i / 2) * 28);
				addLabel("予備" + (i + 1), p, 56);
				txtYobimei[i] = new usTextJpn();
				txtYobimei[i].Location = new Point(p.X + 60, p.Y);
				txtYobimei[i].MaxLength = 40;
				txtYobimei[i].Name = "txtYobimei" + (i + 1).ToString("00");
				txtYobimei[i].Size = new Size(200, 24);
				txtYobimei[i].TabIndex = 30 + i * 2;
				cboYobi[i] = new usComboBox();
				cboYobi[i].LeaveCheck = true;
				cboYobi[i].Location = new Point(p.X + 264, p.Y);
				cboYobi[i].Name = "cboYobi" + (i + 1).ToString("00");
				cboYobi[i].Size = new Size(148, 24);
				cboYobi[i].TabIndex = 31 + i * 2;
				this.Controls.Add(txtYobimei[i]);
				this.Controls.Add(cboYobi[i]);
			}
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(764, 420);
			this.btClose.TabIndex = 51;
			// 
			// btUpdate
			// 
			this.btUpdate.Location = new System.Drawing.Point(672, 420);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(84, 28);
			this.btUpdate.TabIndex = 50;
			this.btUpdate.Text = "登　録(&A)";
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// frmTokuseiTani
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(860, 456);
			this.Controls.Add(this.btUpdate);
			this.MinimizeBox = false;
			this.Name = "frmTokuseiTani";
			this.ShowInTaskbar = false;
			this.Text = "特性単位登録";
			this.Load += new System.EventHandler(this.frmTokuseiTani_Load);
			this.ResumeLayout(false);
		}
		#endregion

		// 見出しラベル
		private void addLabel(string text, Point p, int width)
		{
			// Labels sit 4 px below their row's controls and are not kept in fields, because
			// nothing changes them later.
			Label lbl = new Label();
			lbl.Location = new Point(p.X, p.Y + 4);
			lbl.Size = new Size(width, 20);
			lbl.Text = text;
			this.Controls.Add(lbl);
		}

		private void frmTokuseiTani_Load(object sender, System.EventArgs e)
		{
			// 管理者以外は登録させない
			switch (ineConfig.kanriCode)
			{
				case "0":
				case "1":
					break;
				default:
					btUpdate.Enabled = false;
					break;
			}

			// Every list is filled before any row is read, and setData then applies the stored
			// codes to these lists.
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				cboKoumoku[i].setItemKbn(oraCn, koumoku[i, 2]);
			}
			for (int i = 0; i < 10; i++)
			{
				cboYobi[i].setItemKbn(oraCn, ineKubun.keishikiCode);
			}

			// 系統の単位、無い時は標準の単位
			if (!setData(ineConfig.ineCode))
			{
				// Runs only when the line has no readable row; if the standard row is missing too,
				// the controls stay blank.
				setData("00000000");
			}
		}

		// ineCode の行を表示する（行が無い時は false）
		private bool setData(string ineCode)
		{
			SQL  = "SELECT *";
			SQL += "  FROM tokuseiTani";
			SQL += " WHERE ineCode = ?";
			SQL += "   AND del_flag = false";
			// A Select3 failure and an empty result both return false, so a query error also
			// triggers the standard fallback.
			if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineCode, ParameterDirection.Input)) || !oraCn.DR3.Read())
			{
				return false;
			}
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				cboKoumoku[i].setCode(oraCn.DR3[koumoku[i, 0]].ToString());
			}
			for (int i = 0; i < 10; i++)
			{
				txtYobimei[i].Text = oraCn.DR3["yobimei" + (i + 1).ToString("00")].ToString();
				cboYobi[i].setCode(oraCn.DR3["yobi" + (i + 1).ToString("00")].ToString());
			}
			return true;
		}

		/// <summary>
		/// 登録（系統の行を入れ替える）
		/// </summary>
		private void btUpdate_Click(object sender, System.EventArgs e)
		{
			// Replacing the row lets one path serve a line with or without an existing row.
			SQL  = "DELETE FROM tokuseiTani";
			SQL += " WHERE ineCode = '" + sqlText(ineConfig.ineCode) + "'";
			// A first registration has nothing to delete, so only a negative count stops here.
			sqlCount = oraCn.Execute(SQL, true);
			if (sqlCount < 0)
			{
				return;
			}

			// ineCode is followed by the 27 trait columns and then 20 spare columns, in the same
			// order in both lists; every value is quoted text escaped by sqlText.
			string clmn = "ineCode";
			string value = "'" + sqlText(ineConfig.ineCode) + "'";
			for (int i = 0; i < cboKoumoku.Length; i++)
			{
				clmn += ", " + koumoku[i, 0];
				value += ", '" + sqlText(cboKoumoku[i].getCode()) + "'";
			}
			for (int i = 0; i < 10; i++)
			{
				clmn += ", yobimei" + (i + 1).ToString("00") + ", yobi" + (i + 1).ToString("00");
				value += ", '" + sqlText(txtYobimei[i].Text) + "', '" + sqlText(cboYobi[i].getCode()) + "'";
			}
			SQL = "INSERT INTO tokuseiTani (" + clmn + ") VALUES (" + value + ")";
			sqlCount = oraCn.Execute(SQL);
			// If the insert writes nothing, the form stays open with its input, so saving can be
			// repeated.
			if (sqlCount < 1)
			{
				return;
			}

			Close();
		}

		/// <summary>
		/// SQL文字列リテラル用に引用符を二重化
		/// </summary>
		private static string sqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}

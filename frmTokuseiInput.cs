/*
 * Edits one tokusei row, keyed by ineCode, hyoGroup, cyousachi and hikakuCode, through controls
 * generated from the koumoku table. InitializeComponent creates one labelled control per table row
 * according to its input kind. On load, setTani fills the category lists and spare-item captions
 * from tokuseiTani, and for an existing row setData then fills every field from the stored row.
 * btInsert_Click builds an INSERT or an UPDATE from the same table through getValue, and closes
 * the form once a row is written. A label listing genotype names from tokuseiImochi is refreshed
 * on load and after the genotype dialog closes.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 特性データ入力：特性一覧表（frmTokusei）の1列、tokusei の1行（系統・表コード・調査地・品種）を登録、更新する。
	/// 形質の値は系統の特性単位（tokuseiTani、無い区分は標準 '00000000'）の区分から選ぶ。
	/// </summary>
	public class frmTokuseiInput : usFrmBase
	{
		/// <summary>
		/// 列名、表示名、入力の種類（C:区分 D:月日 N:数値 T:文字 Y:予備項目、名称のある時だけ表示）
		/// </summary>
		private static readonly string[,] koumoku = {
			{"soubansei",       "早晩性",           "C"},
			{"kusagata",        "草型",             "C"},
			{"syusuiki",        "出穂期",           "D"},
			{"seijyukuki",      "成熟期",           "D"},
			{"kancyou",         "稈長",             "N"},
			{"hocyou",          "穂長",             "N"},
			{"hosu",            "穂数",             "N"},
			{"bouTasyou",       "芒の多少",         "C"},
			{"bouCyoutan",      "芒の長短",         "C"},
			{"eisyoku",         "穎色",             "C"},
			{"fusensyoku",      "ふ先色",           "C"},
			{"goeisyoku",       "護穎色",           "C"},
			{"datsuryusei",     "脱粒性",           "C"},
			{"taitoufukusei",   "耐倒伏性",         "C"},
			{"taireisei",       "耐冷性",           "C"},
			{"taikansei",       "耐干性",           "C"},
			{"hohatsugasei",    "穂発芽性",         "C"},
			{"haimochi",        "葉いもち耐病性",   "C"},
			{"hoimochi",        "穂いもち耐病性",   "C"},
			{"shirahagare",     "白葉枯耐病性",     "C"},
			{"shimahagare",     "縞葉枯耐病性",     "C"},
			{"inewaika",        "イネワイカ耐病性", "C"},
			{"mongare",         "紋枯耐病性",       "C"},
			{"gomahagare",      "ごま葉枯耐病性",   "C"},
			{"genmaiSyuryo",    "玄米収量",         "N"},
			{"genmaiSenryujyu", "玄米千粒重",       "N"},
			{"genmaiHinshitsu", "玄米品質",         "T"},
			{"genmaitoukyu",    "玄米等級",         "T"},
			{"syokumi",         "食味",             "C"},
			{"tanpaku",         "蛋白含有率",       "N"},
			{"amirosu",         "アミロース含有率", "N"},
			{"yobi01",          "",                 "Y"},
			{"yobi02",          "",                 "Y"},
			{"yobi03",          "",                 "Y"},
			{"yobi04",          "",                 "Y"},
			{"yobi05",          "",                 "Y"},
			{"yobi06",          "",                 "Y"},
			{"yobi07",          "",                 "Y"},
			{"yobi08",          "",                 "Y"},
			{"yobi09",          "",                 "Y"},
			{"yobi10",          "",                 "Y"}};

		/// <summary>
		/// Fixed table code handed to cboHinsyu before it is filled; nothing on the form changes
		/// it.
		/// </summary>
		private const string hyoCode = "0002";
		/// <summary>
		/// hyoGroup, cyousachi and hikakuCode start as the caller's key. In new mode btInsert_Click
		/// overwrites them with the entered values before its duplicate check, because getKey reads
		/// these fields.
		/// </summary>
		private string hyoGroup;
		private string cyousachi;
		private string hikakuCode;
		/// <summary>
		/// True selects INSERT with a duplicate check; false selects UPDATE with the key inputs
		/// locked.
		/// </summary>
		private bool isNew;

		/// <summary>
		/// Both arrays run parallel to koumoku: index i in lblKoumoku, ctlKoumoku and koumoku
		/// describes the same column. The control type at i follows koumoku[i, 2], and the casts in
		/// setTani, setData and getValue depend on that.
		/// </summary>
		private Label[] lblKoumoku = new Label[koumoku.GetLength(0)];
		private Control[] ctlKoumoku = new Control[koumoku.GetLength(0)];
		private System.Windows.Forms.Label label1;
		private usTextNumber txtHyoGroup;
		private System.Windows.Forms.Label label2;
		private usComboBox cboCyousa;
		private System.Windows.Forms.Label label3;
		private usTextJpn txtCyousaBikou;
		private System.Windows.Forms.Label label4;
		private usTextYYYY txtKaishiNen;
		private System.Windows.Forms.Label label5;
		private usTextYYYY txtSyuryoNen;
		private System.Windows.Forms.Label label6;
		private usTextJpn txtShikenBikou;
		private System.Windows.Forms.Label label7;
		private usCboHinsyu cboHinsyu;
		private System.Windows.Forms.Label label8;
		private usComboBox cboHyoujyun;
		private System.Windows.Forms.Label label9;
		private usTextJpn txtHikakuBikou;
		private System.Windows.Forms.Button btImochi;
		private System.Windows.Forms.Label lblImochi;
		private System.Windows.Forms.Button btInsert;

		/// <summary>
		/// hikakuCode may be empty, in which case Load leaves the variety combo without a preset
		/// value; it must not be null, because Load calls Equals on it.
		/// </summary>
		public frmTokuseiInput(PgConnect oraCn, ineConfigData ineConfig, string hyoGroup, string cyousachi, string hikakuCode, bool isNew)
			: base(oraCn, ineConfig)
		{
			InitializeComponent();

			this.hyoGroup = hyoGroup;
			this.cyousachi = cyousachi;
			this.hikakuCode = hikakuCode;
			this.isNew = isNew;
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Trait controls go into three columns 284 px apart, starting at y 156 and stepping 28 px
		/// per row. Item 4, for example, lands at (292, 184) with TabIndex 14. The 41 items fill 14
		/// rows, ending at y 520, above the buttons at 560. C items get a "cbo" name prefix and the
		/// others "txt".
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtHyoGroup = new winIneDB.usTextNumber();
			this.label2 = new System.Windows.Forms.Label();
			this.cboCyousa = new winIneDB.usComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCyousaBikou = new winIneDB.usTextJpn();
			this.label4 = new System.Windows.Forms.Label();
			this.txtKaishiNen = new winIneDB.usTextYYYY();
			this.label5 = new System.Windows.Forms.Label();
			this.txtSyuryoNen = new winIneDB.usTextYYYY();
			this.label6 = new System.Windows.Forms.Label();
			this.txtShikenBikou = new winIneDB.usTextJpn();
			this.label7 = new System.Windows.Forms.Label();
			this.cboHinsyu = new winIneDB.usCboHinsyu();
			this.label8 = new System.Windows.Forms.Label();
			this.cboHyoujyun = new winIneDB.usComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtHikakuBikou = new winIneDB.usTextJpn();
			this.btImochi = new System.Windows.Forms.Button();
			this.lblImochi = new System.Windows.Forms.Label();
			this.btInsert = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// 見出しと入力欄
			// 
			setItem(this.label1, "表コード", this.txtHyoGroup, "txtHyoGroup", 8, 8, 48, 0);
			this.txtHyoGroup.MaxLength = 2;
			setItem(this.label2, "調査地", this.cboCyousa, "cboCyousa", 284, 8, 360, 1);
			this.cboCyousa.LeaveCheck = true;
			setItem(this.label3, "調査地備考", this.txtCyousaBikou, "txtCyousaBikou", 8, 36, 360, 2);
			this.txtCyousaBikou.MaxLength = 40;
			setItem(this.label4, "調査年次", this.txtKaishiNen, "txtKaishiNen", 8, 64, 100, 3);
			setItem(this.label5, "～", this.txtSyuryoNen, "txtSyuryoNen", 236, 64, 100, 4);
			this.label5.Width = 20;
			this.txtSyuryoNen.Left = 260;
			setItem(this.label6, "試験備考", this.txtShikenBikou, "txtShikenBikou", 372, 64, 360, 5);
			this.txtShikenBikou.MaxLength = 40;
			setItem(this.label7, "品種名", this.cboHinsyu, "cboHinsyu", 8, 92, 384, 6);
			setItem(this.label8, "標準", this.cboHyoujyun, "cboHyoujyun", 568, 92, 160, 7);
			this.cboHyoujyun.LeaveCheck = true;
			setItem(this.label9, "品種備考", this.txtHikakuBikou, "txtHikakuBikou", 8, 120, 360, 8);
			this.txtHikakuBikou.MaxLength = 40;
			// 
			// btImochi
			// 
			this.btImochi.Location = new System.Drawing.Point(476, 120);
			this.btImochi.Name = "btImochi";
			this.btImochi.Size = new System.Drawing.Size(112, 24);
			this.btImochi.TabIndex = 9;
			this.btImochi.TabStop = false;
			this.btImochi.Text = "推定遺伝子型";
			this.btImochi.Click += new System.EventHandler(this.btImochi_Click);
			// 
			// lblImochi
			// 
			this.lblImochi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblImochi.Location = new System.Drawing.Point(592, 120);
			this.lblImochi.Name = "lblImochi";
			this.lblImochi.Size = new System.Drawing.Size(260, 24);
			this.lblImochi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Controls.Add(this.btImochi);
			this.Controls.Add(this.lblImochi);
			// 
			// 形質（3列に並べる）
			// 
			for (int i = 0; i < ctlKoumoku.Length; i++)
			{
				switch (koumoku[i, 2])
				{
					case "C": ctlKoumoku[i] = new usComboBox(); ((usComboBox)ctlKoumoku[i]).LeaveCheck = true; break;
					case "D": ctlKoumoku[i] = new usTextMMDD(); break;
					case "N": ctlKoumoku[i] = new usTextNumber(); ((usTextNumber)ctlKoumoku[i]).MaxLength = 8; break;
					default:  ctlKoumoku[i] = new usTextJpn(); ((usTextJpn)ctlKoumoku[i]).MaxLength = 40; break;
				}
				lblKoumoku[i] = new Label();
				setItem(lblKoumoku[i], koumoku[i, 1], ctlKoumoku[i], (koumoku[i, 2] == "C" ? "cbo" : "txt") + koumoku[i, 0],
					8 + (i % 3) * 284, 156 + (i / 3) * 28, 156, 10 + i);
			}
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(676, 560);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 60;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(768, 560);
			this.btClose.TabIndex = 61;
			// 
			// frmTokuseiInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(860, 596);
			this.Controls.Add(this.btInsert);
			this.MinimizeBox = false;
			this.Name = "frmTokuseiInput";
			this.ShowInTaskbar = false;
			this.Text = "特性データ入力";
			this.Load += new System.EventHandler(this.frmTokuseiInput_Load);
			this.ResumeLayout(false);
		}
		#endregion

		// 見出しラベルと入力欄を並べる
		private void setItem(Label lbl, string text, Control ctl, string name, int x, int y, int width, int tabIndex)
		{
			// The label sits 4 px below the control's top so the texts line up. The control starts
			// 120 px right of x, leaving room for the 116 px label plus a 4 px gap.
			lbl.Location = new Point(x, y + 4);
			lbl.Size = new Size(116, 20);
			lbl.Text = text;
			ctl.Location = new Point(x + 120, y);
			ctl.Name = name;
			ctl.Size = new Size(width, 24);
			ctl.TabIndex = tabIndex;
			this.Controls.Add(lbl);
			this.Controls.Add(ctl);
		}

		private void frmTokuseiInput_Load(object sender, System.EventArgs e)
		{
			// 管理者以外は登録させない
			switch (ineConfig.kanriCode)
			{
				case "0":
				case "1":
					break;
				default:
					btInsert.Enabled = false;
					btImochi.Enabled = false;
					break;
			}

			// 調査地、標準
			cboCyousa.setItem(oraCn, ineConfig.shikenchi, cyousachi);
			cboHyoujyun.setItemKbn(oraCn, ineKubun.hinsyuCode);

			// 比較品種：表示順の品種と、この系統の特性データにある品種
			cboHinsyu.setOraCn(oraCn);
			// The combo gets its connection and the three key values before any varieties are
			// added below.
			cboHinsyu.hyoCode = hyoCode;
			cboHinsyu.hyoGroup = hyoGroup;
			cboHinsyu.ineCode = ineConfig.ineCode;
			// Offers every variety already used in this line's tokusei rows, under any table code
			// or survey site, one call per distinct code in ascending order.
			SQL  = "SELECT hikakuCode";
			SQL += "  FROM tokusei";
			SQL += " WHERE ineCode = ?";
			SQL += "   AND del_flag = false";
			SQL += " GROUP BY hikakuCode";
			SQL += " ORDER BY hikakuCode";
			if (oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input)))
			{
				while (oraCn.DR3.Read()) cboHinsyu.hikakuCode(oraCn.DR3["hikakuCode"].ToString());
			}

			// setTani runs before setData, so the category lists and the spare-item visibility are
			// in place before stored values are applied.
			setTani();

			txtHyoGroup.Text = hyoGroup;
			// An empty hikakuCode means a new entry without a preselected variety.
			if (!hikakuCode.Equals(""))
			{
				cboHinsyu.hinsyu = hikakuCode;
			}
			if (!isNew)
			{
				// 更新ではキー（表コード・調査地・品種）は変えられない
				txtHyoGroup.Enabled = false;
				cboCyousa.Enabled = false;
				cboHinsyu.Enabled = false;
				setData();
			}
			// Runs in both modes, using whatever ineCode the variety combo holds at this point.
			lblImochi.Text = getImochi();
		}

		// 系統の特性単位で区分の一覧と予備項目の名称を設定する（区分の無い形質は標準の区分）
		private void setTani()
		{
			SQL  = "SELECT *";
			SQL += "  FROM tokuseiTani";
			SQL += " WHERE ineCode IN (?, '00000000')";
			SQL += "   AND del_flag = false";
			// The line's own row comes last, so its non-blank categories win.
			SQL += " ORDER BY CASE ineCode WHEN '00000000' THEN 0 ELSE 1 END";
			if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input))) return;
			// kubun is indexed like koumoku. Entries stay null for non-C items and for C items
			// blank in every row read, and those combo boxes get no list from this method.
			string[] kubun = new string[ctlKoumoku.Length];
			// Captions come only from the line's own row. With no such row, all ten stay null and
			// every spare item is hidden.
			string[] yobimei = new string[10];
			while (oraCn.DR3.Read())
			{
				for (int i = 0; i < ctlKoumoku.Length; i++)
				{
					// A blank column does not overwrite, so where the line's row leaves a trait
					// empty, the standard row's category stays.
					if (koumoku[i, 2] == "C" && !oraCn.DR3[koumoku[i, 0]].ToString().Equals(""))
					{
						kubun[i] = oraCn.DR3[koumoku[i, 0]].ToString();
					}
				}
				if (!oraCn.DR3["ineCode"].ToString().Equals("00000000"))
				{
					// Column names run yobimei01 to yobimei10 through the two-digit format.
					for (int i = 0; i < 10; i++) yobimei[i] = oraCn.DR3["yobimei" + (i + 1).ToString("00")].ToString();
				}
			}
			// y counts only the Y items, so the n-th spare item in koumoku takes the n-th caption.
			// This holds because koumoku has exactly ten Y rows, matching yobimei's length.
			for (int i = 0, y = 0; i < ctlKoumoku.Length; i++)
			{
				if (koumoku[i, 2] == "C" && kubun[i] != null)
				{
					((usComboBox)ctlKoumoku[i]).setItemKbn(oraCn, kubun[i]);
				}
				else if (koumoku[i, 2] == "Y")
				{
					// 名称の無い予備項目は表示しない
					lblKoumoku[i].Text = yobimei[y] == null ? "" : yobimei[y];
					// A null or empty caption hides both the label and its control.
					lblKoumoku[i].Visible = !lblKoumoku[i].Text.Equals("");
					ctlKoumoku[i].Visible = lblKoumoku[i].Visible;
					y++;
				}
			}
		}

		// 登録済みのデータを表示する
		private void setData()
		{
			SQL  = "SELECT *";
			SQL += "  FROM tokusei";
			SQL += " WHERE ineCode    = ?";
			SQL += "   AND hyoGroup   = ?";
			SQL += "   AND cyousachi  = ?";
			SQL += "   AND hikakuCode = ?";
			SQL += "   AND del_flag = false";
			// The four parameters from getKey match the four ? in order. A failed query or a
			// missing row leaves every field empty.
			if (!oraCn.Select3(SQL, getKey()) || !oraCn.DR3.Read()) return;

			txtCyousaBikou.Text = oraCn.DR3["cyousaBikou"].ToString();
			txtKaishiNen.Text = oraCn.DR3["kaishiNen"].ToString();
			txtSyuryoNen.Text = oraCn.DR3["syuryoNen"].ToString();
			txtShikenBikou.Text = oraCn.DR3["shikenBikou"].ToString();
			txtHikakuBikou.Text = oraCn.DR3["hikakuBikou"].ToString();
			cboHyoujyun.setCode(oraCn.DR3["hyoujyunCode"].ToString());
			for (int i = 0; i < ctlKoumoku.Length; i++)
			{
				// Category codes are trimmed before selection, so a stored "1  " selects "1".
				// Every other kind copies the stored text unchanged.
				string value = oraCn.DR3[koumoku[i, 0]].ToString();
				if (koumoku[i, 2] == "C") ((usComboBox)ctlKoumoku[i]).setCode(value.Trim());
				else ctlKoumoku[i].Text = value;
			}
		}

		// tokusei の1行のキー（系統・表コード・調査地・品種）
		private PgParameter[] getKey()
		{
			// The order must match the ? placeholders: ineCode, hyoGroup, cyousachi, hikakuCode.
			// Because it reads the fields, new mode must refresh them from the inputs before
			// calling it.
			return new PgParameter[] { new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
			                           new PgParameter("hyoGroup", OdbcType.VarChar, hyoGroup, ParameterDirection.Input),
			                           new PgParameter("cyousachi", OdbcType.VarChar, cyousachi, ParameterDirection.Input),
			                           new PgParameter("hikakuCode", OdbcType.VarChar, hikakuCode, ParameterDirection.Input) };
		}

		// 比較品種のいもち病抵抗性推定遺伝子型
		private string getImochi()
		{
			// Names are joined in idenshiCode order with ", ", so two rows naming A and B give "A,
			// B". The LEFT JOIN keeps codes with no live imochi row, and those contribute an empty
			// entry. The hikakuCode parameter takes the variety combo's ineCode, and a failed
			// query returns "".
			string imochi = "";
			SQL  = "SELECT i.idenshimei";
			SQL += "  FROM tokuseiImochi t LEFT JOIN imochi i";
			SQL += "    ON t.idenshiCode = i.idenshiCode AND i.del_flag = false";
			SQL += " WHERE t.ineCode    = ?";
			SQL += "   AND t.hikakuCode = ?";
			SQL += "   AND t.del_flag = false";
			SQL += " ORDER BY t.idenshiCode";
			if (!oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input),
			                        new PgParameter("hikakuCode", OdbcType.VarChar, cboHinsyu.ineCode, ParameterDirection.Input))) return "";
			while (oraCn.DR3.Read())
			{
				if (!imochi.Equals("")) imochi += ", ";
				imochi += oraCn.DR3["idenshimei"].ToString();
			}
			return imochi;
		}

		/// <summary>
		/// 推定遺伝子型の入力（比較品種ごと）
		/// </summary>
		private void btImochi_Click(object sender, System.EventArgs e)
		{
			// Without a variety the dialog has no key, so the click stops here.
			if (cboHinsyu.ineCode.Equals(""))
			{
				errMsg("品種名を入力してください。", "未入力");
				cboHinsyu.Focus();
				return;
			}
			// The dialog is modal; the label is reread after it closes, so changes show at once.
			frmImochi frm = new frmImochi(oraCn, ineConfig, cboHinsyu.ineCode, "tokusei");
			frm.ShowDialog();
			lblImochi.Text = getImochi();
		}

		/// <summary>
		/// 登録（新規は INSERT、それ以外は UPDATE）
		/// </summary>
		private void btInsert_Click(object sender, System.EventArgs e)
		{
			// 入力チェック
			if (txtHyoGroup.Text.Trim().Equals(""))
			{
				errMsg("表コードを入力してください。", "未入力");
				txtHyoGroup.Focus();
				return;
			}
			if (cboCyousa.getCode().Equals(""))
			{
				errMsg("調査地を選択してください。", "未入力");
				cboCyousa.Focus();
				return;
			}
			if (cboHinsyu.ineCode.Equals(""))
			{
				errMsg("品種名を入力してください。", "未入力");
				cboHinsyu.Focus();
				return;
			}

			if (isNew)
			{
				// The key fields are taken from the inputs only in new mode. On update they keep
				// the constructor's values, because those inputs are disabled.
				hyoGroup = txtHyoGroup.Text.Trim();
				cyousachi = cboCyousa.getCode();
				hikakuCode = cboHinsyu.ineCode;

				// 表コード・調査地・品種でデータが登録済みかチェック
				SQL  = "SELECT ineCode";
				SQL += "  FROM tokusei";
				SQL += " WHERE ineCode    = ?";
				SQL += "   AND hyoGroup   = ?";
				SQL += "   AND cyousachi  = ?";
				SQL += "   AND hikakuCode = ?";
				SQL += "   AND del_flag = false";
				// A failed query stops without a message; any undeleted row with the same four
				// keys blocks the insert.
				if (!oraCn.Select3(SQL, getKey())) return;
				if (oraCn.DR3.HasRows)
				{
					errMsg("表コード・調査地・品種名でデータが重複しています。", "重複");
					cboHinsyu.Focus();
					return;
				}

				// Column and value lists are built in the same order, the fixed columns first and
				// then one pair per koumoku row, so their positions line up.
				string clmn = "ineCode, hyoGroup, cyousachi, hikakuCode, cyousaBikou, kaishiNen, syuryoNen, shikenBikou, hikakuBikou, hyoujyunCode";
				string value = "'" + sqlText(ineConfig.ineCode) + "', '" + sqlText(hyoGroup) + "', '" + sqlText(cyousachi) + "', '" + sqlText(hikakuCode) + "', "
					+ "'" + sqlText(txtCyousaBikou.Text) + "', '" + sqlText(txtKaishiNen.Text) + "', '" + sqlText(txtSyuryoNen.Text) + "', "
					+ "'" + sqlText(txtShikenBikou.Text) + "', '" + sqlText(txtHikakuBikou.Text) + "', '" + sqlText(cboHyoujyun.getCode()) + "'";
				for (int i = 0; i < ctlKoumoku.Length; i++)
				{
					clmn += ", " + koumoku[i, 0];
					value += ", " + getValue(i);
				}
				SQL = "INSERT INTO tokusei (" + clmn + ") VALUES (" + value + ")";
			}
			else
			{
				// The four key columns are not in the SET list; the row is found by the key held
				// in the fields.
				SQL  = "UPDATE tokusei SET";
				SQL += "       cyousaBikou  = '" + sqlText(txtCyousaBikou.Text) + "',";
				SQL += "       kaishiNen    = '" + sqlText(txtKaishiNen.Text) + "',";
				SQL += "       syuryoNen    = '" + sqlText(txtSyuryoNen.Text) + "',";
				SQL += "       shikenBikou  = '" + sqlText(txtShikenBikou.Text) + "',";
				SQL += "       hikakuBikou  = '" + sqlText(txtHikakuBikou.Text) + "',";
				SQL += "       hyoujyunCode = '" + sqlText(cboHyoujyun.getCode()) + "'";
				for (int i = 0; i < ctlKoumoku.Length; i++)
				{
					SQL += ", " + koumoku[i, 0] + " = " + getValue(i);
				}
				SQL += " WHERE ineCode    = '" + sqlText(ineConfig.ineCode) + "'";
				SQL += "   AND hyoGroup   = '" + sqlText(hyoGroup) + "'";
				SQL += "   AND cyousachi  = '" + sqlText(cyousachi) + "'";
				SQL += "   AND hikakuCode = '" + sqlText(hikakuCode) + "'";
			}
			// The form closes only once at least one row is written; otherwise it stays open with
			// the input intact.
			sqlCount = oraCn.Execute(SQL);
			if (sqlCount < 1)
			{
				return;
			}

			Close();
		}

		// 形質の値（SQL文の値：数値の未入力は NULL）
		private string getValue(int i)
		{
			// C items quote the combo's code, and D, T and Y items quote the raw text, each
			// escaped by sqlText; only N items go out unquoted.
			switch (koumoku[i, 2])
			{
				case "C": return "'" + sqlText(((usComboBox)ctlKoumoku[i]).getCode()) + "'";
				case "N": return isCheck.COALESCE_NULL(ctlKoumoku[i].Text);
				default:  return "'" + sqlText(ctlKoumoku[i].Text) + "'";
			}
		}

		/// <summary>
		/// SQL文字列リテラル用に引用符を二重化
		/// </summary>
		private static string sqlText(string value)
		{
			// Doubling keeps, for example, it's as the single literal 'it''s'.
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}

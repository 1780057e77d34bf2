/*
 * Builds the main menu. It shows the logged-in user, fills a flow panel with one button per screen
 * in the order of the calls, and lets the user pick a target line through the search screen. The
 * chosen line's codes are written into the shared ineConfig, which each screen button reads only
 * when clicked. Buttons made through addForm open nothing until an ineCode is set. The
 * new-registration and master-maintenance buttons are added directly, so they skip that check.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// メニュー：対象系統の選択と各画面の起動
	/// </summary>
	public class frmMenu : usFrmBase
	{
		public System.Windows.Forms.Label lblUser;
		public System.Windows.Forms.Label lblIne;
		public System.Windows.Forms.Button btSearchi;
		public System.Windows.Forms.FlowLayoutPanel pnlMenu;

		public frmMenu(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			InitializeComponent();
			lblUser.Text = "利用者：" + ineConfig.userid + " " + ineConfig.shimei;

			// 各画面（系統を選んでから開く）: addForm(caption, () => new frmX(oraCn, ineConfig, ...)); one line per form
			addForm("系譜図", () => new PedigreeForm(oraCn, ineConfig.ineCode));
			addForm("データの集計", () => new frmSetKeifuzu(oraCn, ineConfig));
			addForm("文書入力", () => new frmBunsyo(oraCn, ineConfig));
			addForm("品種特性表示", () => new frmHinsyuTokusei(oraCn, ineConfig));
			addForm("依頼箇所数", () => new frmIraisu(oraCn, ineConfig));
			addForm("ファイル添付", () => new frmFileTemp(oraCn, ineConfig));
			string sqlJyukuki = "SELECT jyukukiCode, chiiki || '(' || chihou || ')' FROM jyukuki WHERE del_flag = false ORDER BY jyukukiCode";
			usComboBox cboJyukuki = new usComboBox();
			cboJyukuki.setItem(oraCn, sqlJyukuki);
			cboJyukuki.cbo.DropDown += delegate { cboJyukuki.setItem(oraCn, sqlJyukuki, cboJyukuki.getCode()); };	// マスタで追加した寒暖熟期も選べる
			addForm("品種登録特性(24)", () =>
			{
				// The form is built first and disposed when no 寒暖熟期 is chosen; addForm then sees
				// IsDisposed and shows nothing.
				Form f = new frmTourokuTokusei24(oraCn, ineConfig, cboJyukuki.getCode());
				if (cboJyukuki.getCode() == "") { errMsg("寒暖熟期を選択して下さい。"); f.Dispose(); }
				return f;
			});
			pnlMenu.Controls.Add(cboJyukuki);
			Button btNewChihou = new Button();	// 新しい系統を作るので系統の選択は要らない
			btNewChihou.Size = new System.Drawing.Size(196, 28);
			btNewChihou.Text = "新品種登録";
			btNewChihou.Click += delegate { new frmNewChihou(oraCn, ineConfig).ShowDialog(this); };
			pnlMenu.Controls.Add(btNewChihou);
			addForm("生育調査成績", () => new frmSeiiku(oraCn, ineConfig));
			addForm("収穫物調査成績", () => new frmSyukaku(oraCn, ineConfig));
			addForm("白葉枯病抵抗性", () => new frmShirahagare(oraCn, ineConfig));
			addForm("いもち病抵抗性推定遺伝子", () => new frmTeikouIdenshi(oraCn, ineConfig));
			// frmTitle is shown modally inside the creator, after addForm's ineCode check, and the
			// target form is created as soon as it closes, with whatever getHyoGroup returns.
			addForm("耐冷性検定試験 単位設定", () => { frmTitle t = new frmTitle(oraCn, ineConfig, "0020", "01"); t.ShowDialog(this); return new frmTaireiTani(oraCn, ineConfig, t.getHyoGroup()); });
			addForm("特性一覧表", () => new frmTokusei(oraCn, ineConfig));
			addForm("選抜経過", () => new frmSedai(oraCn, ineConfig));
			addForm("農林番号登録", () => new frmNourin(oraCn, ineConfig));
			addForm("表示順の指定", () => new frmNarabikae(oraCn, ineConfig));
			addForm("画像データの登録", () => new frmPictureList(oraCn, ineConfig));
			addForm("固定度", () => new frmKoteido(oraCn, ineConfig));
			// マスタメンテナンスは系統を選ばずに開く（空のデータベースでも）
			Button btMaster = new Button();
			btMaster.Size = new System.Drawing.Size(196, 28);
			btMaster.Text = "マスタメンテナンス";
			btMaster.Click += delegate { new frmMaster(oraCn, ineConfig).ShowDialog(this); };
			pnlMenu.Controls.Add(btMaster);
			// 現地 耕種概要; 奨決の抽出と単位は表グループを選んでから; 形質コード一覧は選んだ形質を表示し、次回の初期選択にする
			addForm("現地調査　耕種概要", () => new frmKousyuGen(oraCn, ineConfig));
			addForm("奨決データの抽出（成績）", () => { frmTitle t = new frmTitle(oraCn, ineConfig, "0035", "01"); t.ShowDialog(this); return new frmSyouketsuLoad(oraCn, ineConfig, t.getHyoGroup(), "0035"); });
			addForm("奨決データの抽出（耕種）", () => { frmTitle t = new frmTitle(oraCn, ineConfig, "0036", "01"); t.ShowDialog(this); return new frmSyouketsuLoad(oraCn, ineConfig, t.getHyoGroup(), "0036"); });
			addForm("奨決　単位設定", () => { frmTitle t = new frmTitle(oraCn, ineConfig, "0035", "01"); t.ShowDialog(this); return new frmSyouketsuTani(oraCn, ineConfig, t.getHyoGroup()); });
			// Carries the 形質 selection between openings: null on the first opening, then the
			// ichiran of the last closed frmKeishitsu.
			string[] keishitsu = null;
			Label lblKeishitsu = new Label();
			lblKeishitsu.AutoSize = true;
			addForm("形質コード一覧", () =>
			{
				// When ineKubun returns null for the 形質 codes, an empty 2-by-0 array is passed
				// instead.
				frmKeishitsu f = new frmKeishitsu(oraCn, ineConfig, new ineKubun(oraCn).getCode(ineKubun.keishitsuCode) ?? new string[2, 0], keishitsu);
				f.FormClosed += delegate { keishitsu = f.ichiran; lblKeishitsu.Text = f.keishitsu; };
				return f;
			});
			pnlMenu.Controls.Add(lblKeishitsu);
			// 耐虫性・耐病性・穂発芽性の検定試験（単位設定は各画面から）
			addForm("耐虫性検定試験", () => new frmTaicyu(oraCn, ineConfig));
			addForm("耐病性検定試験", () => new frmTaibyou(oraCn, ineConfig));
			addForm("穂発芽性検定試験", () => new frmHatsuga(oraCn, ineConfig));
			// 成分調査（表グループは画面の「表の切替」で選ぶ）
			addForm("成分調査", () => new frmSeibun(oraCn, ineConfig));
		}

		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.lblIne = new System.Windows.Forms.Label();
			this.btSearchi = new System.Windows.Forms.Button();
			this.pnlMenu = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			this.lblUser.Location = new System.Drawing.Point(12, 8);
			this.lblUser.Size = new System.Drawing.Size(600, 20);
			this.lblIne.Location = new System.Drawing.Point(12, 36);
			this.lblIne.Size = new System.Drawing.Size(480, 20);
			this.lblIne.Text = "系統：（未選択）";
			this.btSearchi.Location = new System.Drawing.Point(500, 30);
			this.btSearchi.Size = new System.Drawing.Size(128, 28);
			this.btSearchi.Text = "系統の選択(&S)";
			this.btSearchi.Click += new System.EventHandler(this.btSearchi_Click);
			this.pnlMenu.Location = new System.Drawing.Point(12, 68);
			this.pnlMenu.AutoScroll = true;
			this.pnlMenu.Size = new System.Drawing.Size(616, 400);
			this.ClientSize = new System.Drawing.Size(640, 530);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblUser, this.lblIne, this.btSearchi, this.pnlMenu });
			this.Text = "稲系統データベース メニュー";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		// 画面を開くボタン（系統が未選択なら開かない）
		private Button addForm(string caption, Func<Form> create)
		{
			// Every menu button gets the same size and is appended to pnlMenu, so the display
			// order follows the call order.
			Button bt = new Button();
			bt.Size = new System.Drawing.Size(196, 28);
			bt.Text = caption;
			bt.Click += delegate
			{
				// Only an empty ineCode is rejected, and the creator runs after this check, so any
				// dialog it shows also needs a line to be chosen first.
				if (ineConfig.ineCode == "")
				{
					errMsg("系統を選択して下さい。");
					return;
				}
				Form f = create();
				// A creator may dispose its form to cancel the opening.
				if (!f.IsDisposed) f.ShowDialog(this);
			};
			pnlMenu.Controls.Add(bt);
			return bt;
		}

		private void btSearchi_Click(object sender, System.EventArgs e)
		{
			frmSearchi f = new frmSearchi(oraCn);
			f.ShowDialog(this);
			setIne(f);
		}

		/// <summary>
		/// 検索画面で選んだ系統を対象にする
		/// </summary>
		public void setIne(frmSearchi f)
		{
			// A search closed without a choice leaves the previous line and its label unchanged.
			if (f.codeItem == null || f.codeItem == "") return;
			ineConfig.ineCode = f.codeItem;
			ineConfig.chihouCode = f.chihouCode;
			ineConfig.hinsyumei = f.hinsyumei;

			SQL  = "SELECT ikuseichi FROM ikuseichi";
			SQL += " WHERE ineCode = ? AND del_flag = false";
			// Sorting by ikuseiNo in descending order and reading one row takes the
			// highest-numbered ikuseichi; when there is no row, it becomes empty.
			SQL += " ORDER BY ikuseiNo DESC";
			oraCn.Select3(SQL, new PgParameter("ineCode", OdbcType.VarChar, f.codeItem, ParameterDirection.Input));
			ineConfig.ikuseichi = oraCn.DR3.Read() ? oraCn.DR3["ikuseichi"].ToString() : "";
			oraCn.Close3();

			lblIne.Text = "系統：" + f.codeItem + " " + f.chihouCode + "( " + f.hinsyumei + " )";
			// The 育成地 name is looked up only when a code was found.
			if (ineConfig.ikuseichi != "")
			{
				lblIne.Text += " 育成地：" + new ineHinsyuData(oraCn).getIkuseichi(f.codeItem, ineConfig.ikuseichi);
			}
		}
	}
}

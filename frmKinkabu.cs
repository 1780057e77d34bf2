/*
 * Shows one row per strain code given through kinkabuCode in a read-only grid: the code, name,
 * race, note and pathogenicity genes. setIchiran runs on Load and keeps only the parts that pass
 * isInt. A single query then joins kinKabu to kinIdenshi, imochi and raceHosoku, choosing this
 * line's gene and note rows when any exist. Rows come back sorted by strain, and the loop opens a
 * new grid row whenever kinCode changes.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
/// <summary>
/// 菌株の詳細
/// </summary>
namespace winIneDB
{
	/// <summary>
	/// 菌株の詳細：いもち病抵抗性推定遺伝子の一覧にある接種菌株の
	/// 菌株名・レース・補足・病原性遺伝子を表示する（系統の菌株遺伝子・レース補足、無ければ基準 00000000 のもの）
	/// </summary>
	public class frmKinkabu : usFrmBase
	{
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Filled only through the kinkabuCode setter; Load reads it, so it must be set before the
		/// form is shown.
		/// </summary>
		private string l_kinkabuCode = "";

		public frmKinkabu(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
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
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Location = new System.Drawing.Point(580, 236);
			this.btClose.TabIndex = 1;
			this.btClose.Visible = true;
			// 
			// flxIchiran
			// 
			this.flxIchiran.AllowEditing = false;
			this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
			this.flxIchiran.ColumnInfo = "5,0,0,0,0,85,Columns:0{Width:70;Caption:\"コード\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
				"1{Width:120;Caption:\"菌株名\";TextAlignFixed:CenterCenter;}\t2{Width:60;Caption:\"レース\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
				"3{Width:60;Caption:\"補足\";TextAlignFixed:CenterCenter;}\t4{Width:346;Caption:\"病原性遺伝子\";TextAlignFixed:CenterCenter;}\t";
			this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.flxIchiran.Location = new System.Drawing.Point(4, 4);
			this.flxIchiran.Name = "flxIchiran";
			this.flxIchiran.Rows.Count = 2;
			this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flxIchiran.Size = new System.Drawing.Size(660, 228);
			this.flxIchiran.TabIndex = 0;
			// 
			// frmKinkabu
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(668, 268);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.flxIchiran,
			this.btClose});
			this.Name = "frmKinkabu";
			this.Text = "菌株の詳細";
			this.Load += new System.EventHandler(this.frmKinkabu_Load);
			((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 表示する菌株のコード（カンマ区切り："12,15"）
		/// </summary>
		public string kinkabuCode
		{
			set { l_kinkabuCode = value; }
		}

		/// <summary>
		/// 菌株の詳細 ロード時
		/// </summary>
		private void frmKinkabu_Load(object sender, System.EventArgs e)
		{
			setIchiran();
		}

		/// <summary>
		/// 菌株一覧の設定（菌株ごとに１行、病原性遺伝子はカンマ区切り）
		/// </summary>
		public void setIchiran()
		{
			// Drops all data rows and keeps row 0, so calling this again rebuilds the list from
			// scratch.
			flxIchiran.Rows.Count = 1;
			// 菌株コードは整数のみ
			string codes = "";
			// Example: "12, abc,15" splits into "12", " abc" and "15"; after trimming, abc fails
			// isInt and the others pass through Convert.ToInt32, giving "12,15" for the IN list.
			foreach (string code in l_kinkabuCode.Split(','))
			{
				if (!isCheck.isInt(code.Trim()))
					continue;
				if (!codes.Equals(""))
					codes += ",";
				codes += Convert.ToInt32(code.Trim());
			}
			// With no usable code, no query runs and the grid keeps only row 0.
			if (codes.Equals(""))
				return;

			SQL = "SELECT kab.kinCode, kab.kinMeisyo, kab.viewrace, rac.hosoku, imo.idenshiCode, imo.idenshimei, imo.race";
			SQL += "  FROM kinKabu kab";
			SQL += "  LEFT JOIN kinIdenshi idn";
			SQL += "    ON kab.kinCode = idn.kinCode AND idn.del_flag = false";
			// For each strain, EXISTS picks this line's undeleted gene rows if there is at least
			// one, and the '00000000' rows otherwise; the raceHosoku join below makes the same
			// choice for the note.
			SQL += "   AND idn.ineCode = CASE WHEN EXISTS (SELECT * FROM kinIdenshi x WHERE x.kinCode = kab.kinCode AND x.ineCode = ? AND x.del_flag = false)";
			SQL += "                          THEN ? ELSE '00000000' END";
			SQL += "  LEFT JOIN imochi imo";
			SQL += "    ON idn.idenshiCode = imo.idenshiCode AND imo.del_flag = false";
			SQL += "  LEFT JOIN raceHosoku rac";
			SQL += "    ON kab.kinCode = rac.kinCode AND rac.del_flag = false";
			SQL += "   AND rac.ineCode = CASE WHEN EXISTS (SELECT * FROM raceHosoku x WHERE x.kinCode = kab.kinCode AND x.ineCode = ? AND x.del_flag = false)";
			SQL += "                          THEN ? ELSE '00000000' END";
			SQL += " WHERE kab.kinCode IN (" + codes + ")";
			SQL += "   AND kab.del_flag = false";
			SQL += " ORDER BY kab.kinCode, imo.race, imo.idenshiCode";
			PgParameter ineCode = new PgParameter("ineCode", OdbcType.VarChar, ineConfig.ineCode, ParameterDirection.Input);
			// All four ? placeholders bind by position to ineConfig.ineCode, so one parameter
			// object is passed four times.
			if (!oraCn.Select3(SQL, ineCode, ineCode, ineCode, ineCode))
				return;
			int i = 0;
			string kinCode = "";
			decimal race = 0;
			bool hasRace = false;
			while (oraCn.DR3.Read())
			{
				// Because of ORDER BY kab.kinCode, each strain's rows come back together; a new
				// kinCode opens a grid row and resets the race sum and hasRace.
				if (!kinCode.Equals(oraCn.DR3["kinCode"].ToString()))
				{
					flxIchiran.Rows.Add();
					i++;
					kinCode = oraCn.DR3["kinCode"].ToString();
					race = 0;
					hasRace = false;
					flxIchiran[i, 0] = kinCode;
					flxIchiran[i, 1] = oraCn.DR3["kinMeisyo"].ToString();
					flxIchiran[i, 2] = oraCn.DR3["viewrace"].ToString();
					flxIchiran[i, 3] = oraCn.DR3["hosoku"].ToString();
					flxIchiran[i, 4] = "";
				}
				// Thanks to the LEFT JOINs, a strain with no genes still gets its row but adds
				// nothing to columns 2 and 4.
				if (oraCn.DR3["idenshiCode"].ToString().Equals(""))
					continue;
				// レースは遺伝子のレース値の合計（表示用レースがあればそれを表示）
				decimal r;
				// Example: genes with race 1 and 2.5 sum to 3.5, shown as "003.5", but only while
				// viewrace is empty; a race that does not parse is left out of the sum.
				if (decimal.TryParse(oraCn.DR3["race"].ToString(), out r))
				{
					race += r;
					hasRace = true;
				}
				if (hasRace && oraCn.DR3["viewrace"].ToString().Equals(""))
					flxIchiran[i, 2] = race.ToString("000.0");
				// Gene names are joined with ", " in query order, by race and then idenshiCode.
				if (!flxIchiran[i, 4].ToString().Equals(""))
					flxIchiran[i, 4] += ", ";
				flxIchiran[i, 4] += oraCn.DR3["idenshimei"].ToString();
			}
			flxIchiran.Select(0, 0);
		}
	}
}

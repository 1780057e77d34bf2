/*
 * Maintains shikenchi rows keyed by site code together with setsuritsu, so one site can have
 * several rows that differ in setsuritsu. The grid lists them by code, then by setsuritsu, and
 * setData copies a row into the five boxes. Saving first checks the key, the name, and the
 * optional prefecture and ripening codes. It then inserts a new pair, or updates the name and
 * codes of an existing pair, as getToroku decides.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 育成地・試験地（shikenchi）の一覧と登録・削除：試験地ごとに設立年月の行を持つ
	/// </summary>
	public class usPnlShikenchi : usPnlBase
	{
		private usTextBox txtShikenchi;
		/// <summary>
		/// Six characters at most, and btInsert requires exactly six.
		/// </summary>
		private usTextNumber txtSetsuritsu;
		private usTextJpn txtShikenchiMei;
		private usTextBox txtKenCode;
		private usTextBox txtJyukukiCode;

		public usPnlShikenchi()
		{
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.txtShikenchi = new winIneDB.usTextBox();
			this.txtSetsuritsu = new winIneDB.usTextNumber();
			this.txtShikenchiMei = new winIneDB.usTextJpn();
			this.txtKenCode = new winIneDB.usTextBox();
			this.txtJyukukiCode = new winIneDB.usTextBox();
			this.SuspendLayout();
			// 
			// flxIchiran
			// 
			this.flxIchiran.ColumnInfo = "5,0,0,0,0,85,Columns:0{Width:70;Caption:\"コード\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
	"1{Width:80;Caption:\"設立年月\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t2{Width:240;Caption:\"試験地名\";TextAlignFixed:CenterCenter;}\t" +
	"3{Width:70;Caption:\"都道府県\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Width:70;Caption:\"寒暖熟期\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			// 
			// txtShikenchi
			// 
			this.txtShikenchi.Location = new System.Drawing.Point(120, 308);
			this.txtShikenchi.MaxLength = 5;
			this.txtShikenchi.Name = "txtShikenchi";
			this.txtShikenchi.Size = new System.Drawing.Size(64, 24);
			this.txtShikenchi.TabIndex = 1;
			// 
			// txtSetsuritsu
			// 
			this.txtSetsuritsu.Location = new System.Drawing.Point(120, 336);
			this.txtSetsuritsu.MaxLength = 6;
			this.txtSetsuritsu.Name = "txtSetsuritsu";
			this.txtSetsuritsu.Size = new System.Drawing.Size(72, 24);
			this.txtSetsuritsu.TabIndex = 2;
			// 
			// txtShikenchiMei
			// 
			this.txtShikenchiMei.Location = new System.Drawing.Point(120, 364);
			this.txtShikenchiMei.MaxLength = 40;
			this.txtShikenchiMei.Name = "txtShikenchiMei";
			this.txtShikenchiMei.Size = new System.Drawing.Size(300, 24);
			this.txtShikenchiMei.TabIndex = 3;
			// 
			// txtKenCode
			// 
			this.txtKenCode.Location = new System.Drawing.Point(120, 392);
			this.txtKenCode.MaxLength = 2;
			this.txtKenCode.Name = "txtKenCode";
			this.txtKenCode.Size = new System.Drawing.Size(40, 24);
			this.txtKenCode.TabIndex = 4;
			// 
			// txtJyukukiCode
			// 
			this.txtJyukukiCode.Location = new System.Drawing.Point(120, 420);
			this.txtJyukukiCode.MaxLength = 4;
			this.txtJyukukiCode.Name = "txtJyukukiCode";
			this.txtJyukukiCode.Size = new System.Drawing.Size(56, 24);
			this.txtJyukukiCode.TabIndex = 5;
			// 
			// usPnlShikenchi
			// 
			this.addLabel("コード", 4, 308, 112);
			this.addLabel("設立年月", 4, 336, 112);
			this.addLabel("試験地名", 4, 364, 112);
			this.addLabel("都道府県", 4, 392, 112);
			this.addLabel("寒暖熟期", 4, 420, 112);
			this.Controls.Add(this.txtShikenchi);
			this.Controls.Add(this.txtSetsuritsu);
			this.Controls.Add(this.txtShikenchiMei);
			this.Controls.Add(this.txtKenCode);
			this.Controls.Add(this.txtJyukukiCode);
			this.Name = "usPnlShikenchi";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void setIchiran()
		{
			SQL = "SELECT shikenchi, setsuritsu, shikenchiMei, kenCode, jyukukiCode";
			SQL += "  FROM shikenchi";
			SQL += " WHERE del_flag = false";
			SQL += " ORDER BY shikenchi, setsuritsu";
			if (!selectIchiran(SQL))
				return;
			while (oraCn.DR.Read())
			{
				// Columns are added in the order setData reads them back, 0 to 4.
				addIchiran(oraCn.DR["shikenchi"].ToString(), oraCn.DR["setsuritsu"].ToString(), oraCn.DR["shikenchiMei"].ToString(),
					oraCn.DR["kenCode"].ToString(), oraCn.DR["jyukukiCode"].ToString());
			}
			flxIchiran.Select(0, 0);
		}

		protected override void setData()
		{
			txtShikenchi.Text = getIchiran(0);
			txtSetsuritsu.Text = getIchiran(1);
			txtShikenchiMei.Text = getIchiran(2);
			txtKenCode.Text = getIchiran(3);
			txtJyukukiCode.Text = getIchiran(4);
			txtShikenchiMei.Focus();
		}

		protected override void setDataClear()
		{
			txtShikenchi.Text = "";
			txtSetsuritsu.Text = "";
			txtShikenchiMei.Text = "";
			txtKenCode.Text = "";
			txtJyukukiCode.Text = "";
		}

		protected override void btInsert_Click(object sender, System.EventArgs e)
		{
			if (txtShikenchi.Text.Equals(""))
			{
				errMsg("試験地コードを入力してください。", txtShikenchi);
				return;
			}
			// 系統図の集計は設立年月を品種の表示年月（YYYYMM）と比べる
			if (txtSetsuritsu.Text.Length != 6 || isCheck.getNumber(txtSetsuritsu.Text) != txtSetsuritsu.Text)
			{
				// Reached when the text is not six characters long, as with "12345", or when
				// isCheck.getNumber does not return it unchanged.
				errMsg("設立年月を６桁（YYYYMM）で入力してください。", txtSetsuritsu);
				return;
			}
			if (txtShikenchiMei.Text.Equals(""))
			{
				errMsg("試験地名を入力してください。", txtShikenchiMei);
				return;
			}
			ineHinsyuData hinsyuData = new ineHinsyuData(oraCn);
			// An empty prefecture code is allowed. A non-empty one must give a non-empty name from
			// getKenmei.
			if (!txtKenCode.Text.Equals("") && hinsyuData.getKenmei(txtKenCode.Text).Equals(""))
			{
				errMsg("都道府県に無いコードです。", txtKenCode);
				return;
			}
			// The ripening code follows the same rule and is checked through isJyukukiCode.
			if (!txtJyukukiCode.Text.Equals("") && !hinsyuData.isJyukukiCode(txtJyukukiCode.Text))
			{
				errMsg("寒暖熟期に無いコードです。", txtJyukukiCode);
				return;
			}
			string where = " WHERE shikenchi = '" + sqlText(txtShikenchi.Text) + "'";
			where += "   AND setsuritsu = '" + sqlText(txtSetsuritsu.Text) + "'";
			SQL = "SELECT shikenchi";
			SQL += "  FROM shikenchi";
			SQL += " WHERE shikenchi = ?";
			SQL += "   AND setsuritsu = ?";
			SQL += "   AND del_flag = false";
			switch (getToroku(SQL, new PgParameter("shikenchi", OdbcType.VarChar, txtShikenchi.Text, ParameterDirection.Input),
				new PgParameter("setsuritsu", OdbcType.VarChar, txtSetsuritsu.Text, ParameterDirection.Input)))
			{
				case 0:
					SQL = "INSERT INTO shikenchi (shikenchi, setsuritsu, shikenchiMei, kenCode, jyukukiCode)";
					SQL += "     VALUES ('" + sqlText(txtShikenchi.Text) + "',";
					SQL += "             '" + sqlText(txtSetsuritsu.Text) + "',";
					SQL += "             '" + sqlText(txtShikenchiMei.Text) + "',";
					SQL += "             '" + sqlText(txtKenCode.Text) + "',";
					SQL += "             '" + sqlText(txtJyukukiCode.Text) + "')";
					break;
				case 1:
					// The UPDATE uses where, which targets the exact (shikenchi, setsuritsu) pair,
					// so other setsuritsu rows of the same site are untouched.
					SQL = "UPDATE shikenchi SET";
					SQL += "       shikenchiMei = '" + sqlText(txtShikenchiMei.Text) + "',";
					SQL += "       kenCode = '" + sqlText(txtKenCode.Text) + "',";
					SQL += "       jyukukiCode = '" + sqlText(txtJyukukiCode.Text) + "'";
					SQL += where;
					break;
				default:
					return;
			}
			execute(SQL, "試験地の登録が完了しました。");
		}

		protected override void btDelete_Click(object sender, System.EventArgs e)
		{
			// Both key parts are required because the DELETE removes only the row matching the
			// pair.
			if (txtShikenchi.Text.Equals("") || txtSetsuritsu.Text.Equals(""))
			{
				errMsg("削除する試験地を選択して下さい。", txtShikenchi);
				return;
			}
			if (!isSakujyo())
				return;
			SQL = "DELETE FROM shikenchi";
			SQL += " WHERE shikenchi = '" + sqlText(txtShikenchi.Text) + "'";
			SQL += "   AND setsuritsu = '" + sqlText(txtSetsuritsu.Text) + "'";
			execute(SQL, "試験地の削除が完了しました。");
		}
	}
}

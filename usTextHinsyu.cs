/*
 * Turns the typed text into one variety code (ineCode) from inemaster. setOraCn must be called
 * before the box is validated, because txt_Validating queries through oraCn.Select3 and reads DR3.
 * Validation converts the text with isCheck.changeEng and matches it against six columns. The code
 * is kept only when exactly one distinct ineCode matches, and the hinsyu property hands it out.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace winIneDB
{
	/// <summary>
	/// 品種入力用テキストボックス（地方番号・品種名などから品種コードを求める）
	/// </summary>
	public class usTextHinsyu : winIneDB.usTextBox
	{
		private System.ComponentModel.IContainer components;

		protected PgConnect oraCn;
		/// <summary>
		/// Reset at the start of every validation, so a lookup that fails or is cancelled leaves it
		/// "".
		/// </summary>
		private string l_hinsyu = "";

		public usTextHinsyu()
		{
			// この呼び出しはデザイナで必要とされます。
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// txt
			// 
			this.txt.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txt.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// usTextHinsyu
			// 
			this.Name = "usTextHinsyu";
			this.ResumeLayout(false);

		}
		#endregion

		public void setOraCn(PgConnect oraCn)
		{
			this.oraCn = oraCn;
		}

		//入力された品種の品種コード（未入力は""）
		public string hinsyu
		{
			get
			{
				// This reads the live text, so a box emptied before Validating runs still reports
				// no variety.
				if (this.txt.Text.Equals("")) return "";
				return this.l_hinsyu;
			}
		}

		/// <summary>
		/// Looks the text up as usCboHinsyu does (regional, line, cross number, Norin name, name or
		/// kana name). No match or more than one variety keeps the focus here.
		/// </summary>
		private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.l_hinsyu = "";
			if (this.txt.Text.Equals("")) return;

			// The converted text is written back, so the box shows the same form the query uses.
			this.txt.Text = isCheck.changeEng(this.txt.Text);
			// Six copies of one parameter fill the six ? marks of the WHERE clause in order.
			PgParameter[] para = new PgParameter[6];
			for (int i = 0; i < para.Length; i++)
			{
				para[i] = new PgParameter("hinsyu", OdbcType.VarChar, this.txt.Text, ParameterDirection.Input);
			}
			string SQL = "SELECT DISTINCT i.ineCode";
			// The LEFT JOIN keeps varieties with no nourin row, and DISTINCT makes one variety
			// count once even when several nourin rows match.
			SQL += "  FROM inemaster i LEFT JOIN nourin n";
			SQL += "    ON i.ineCode = n.ineCode AND n.del_flag = false";
			SQL += " WHERE (chihouCode = ? OR keitouCode = ? OR kouhaiCode = ?";
			SQL += "    OR  nourinMei = ? OR hinsyumei = ? OR hinsyumeiKana = ?)";
			SQL += "   AND i.del_flag = false";
			// A failed query also keeps the focus here, but this code shows no message for it.
			if (!this.oraCn.Select3(SQL, para))
			{
				e.Cancel = true;
				return;
			}
			if (!this.oraCn.DR3.Read())
			{
				MessageBox.Show("入力した品種名は登録されていません。\n" +
					"品種名、または地方系統番号を入力してください。", "入力ミス",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txt.SelectAll();
				e.Cancel = true;
				return;
			}
			string ineCode = this.oraCn.DR3["ineCode"].ToString();
			// This second Read only tests whether a further code exists.
			if (this.oraCn.DR3.Read())
			{
				MessageBox.Show("品種名が複数件みつかりました。\n" +
					"品種名、または地方系統番号は正確に入力してください。", "入力ミス",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txt.SelectAll();
				e.Cancel = true;
				return;
			}
			this.l_hinsyu = ineCode;
		}
	}
}

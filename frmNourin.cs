using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

namespace winIneDB
{
	/// <summary>frmNourin の概要の説明です。</summary>
	public class frmNourin : usFrmSubBase
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private usTextBox txtNourin;
		private System.Windows.Forms.Button btInsert;
		private usTextYYYY txtNourinNen;
		private usTextYYYY txtSyubyo;
		private usTextBox txtBikou;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btReset;
		private usTextBox txtNouCode;
		private System.Windows.Forms.Label lblNouCode;

		private System.ComponentModel.IContainer components;

		public frmNourin(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn,ineConfig)
		{
			InitializeComponent();
		}

		/// <summary> 使用されているリソースをすべてクリーンアップします。</summary>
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
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。</summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtNourinNen = new usTextYYYY();
			this.txtSyubyo = new usTextYYYY();
			this.txtBikou = new usTextBox();
			this.txtNourin = new usTextBox();
			this.btInsert = new System.Windows.Forms.Button();
			this.btReset = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.txtNouCode = new usTextBox();
			this.lblNouCode = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// btClose
			// 
			btClose.Location=new Point(340,172);
			btClose.Visible=true;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 29;
			this.label1.Text = "農林コード";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.Yellow;
			this.label2.Location = new System.Drawing.Point(8, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 24);
			this.label2.TabIndex = 30;
			this.label2.Text = "農林登録番号";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Location = new System.Drawing.Point(8, 116);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 24);
			this.label3.TabIndex = 31;
			this.label3.Text = "種苗法登録年";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(8, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 24);
			this.label4.TabIndex = 32;
			this.label4.Text = "備  考";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.Yellow;
			this.label5.Location = new System.Drawing.Point(8, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 24);
			this.label5.TabIndex = 33;
			this.label5.Text = "農林登録年";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtNourinNen
			// 
			this.txtNourinNen.Location = new System.Drawing.Point(124, 88);
			this.txtNourinNen.MaxLength = 4;
			this.txtNourinNen.Name = "txtNourinNen";
			this.txtNourinNen.Size = new System.Drawing.Size(116, 24);
			this.txtNourinNen.TabIndex = 1;
			// 
			// txtSyubyo
			// 
			this.txtSyubyo.Location = new System.Drawing.Point(124, 116);
			this.txtSyubyo.MaxLength = 4;
			this.txtSyubyo.Name = "txtSyubyo";
			this.txtSyubyo.Size = new System.Drawing.Size(116, 24);
			this.txtSyubyo.TabIndex = 2;
			// 
			// txtBikou
			// 
			this.txtBikou.Location = new System.Drawing.Point(124, 144);
			this.txtBikou.MaxLength = 200;
			this.txtBikou.Name = "txtBikou";
			this.txtBikou.Size = new System.Drawing.Size(300, 24);
			this.txtBikou.TabIndex = 3;
			// 
			// txtNourin
			// 
			this.txtNourin.Location = new System.Drawing.Point(124, 60);
			this.txtNourin.MaxLength = 20;
			this.txtNourin.Name = "txtNourin";
			this.txtNourin.Size = new System.Drawing.Size(140, 24);
			this.txtNourin.TabIndex = 0;
			this.txtNourin.Enter += new System.EventHandler(this.txtNourin_Enter);
			this.txtNourin.Validated += new System.EventHandler(this.txtNourin_Validated);
			// 
			// btInsert
			// 
			this.btInsert.Location = new System.Drawing.Point(252, 172);
			this.btInsert.Name = "btInsert";
			this.btInsert.Size = new System.Drawing.Size(84, 28);
			this.btInsert.TabIndex = 5;
			this.btInsert.Text = "登　録(&A)";
			this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
			// 
			// btReset
			// 
			this.btReset.Location = new System.Drawing.Point(164, 172);
			this.btReset.Name = "btReset";
			this.btReset.Size = new System.Drawing.Size(84, 28);
			this.btReset.TabIndex = 7;
			this.btReset.TabStop = false;
			this.btReset.Text = "ﾘｾｯﾄ(&R)";
			this.btReset.Click += new System.EventHandler(this.btReset_Click);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(76, 172);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(84, 28);
			this.btDelete.TabIndex = 6;
			this.btDelete.TabStop = false;
			this.btDelete.Text = "削　除(&D)";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// txtNouCode
			// 
			this.txtNouCode.Location = new System.Drawing.Point(156, 32);
			this.txtNouCode.MaxLength = 5;
			this.txtNouCode.Name = "txtNouCode";
			this.txtNouCode.Size = new System.Drawing.Size(56, 24);
			this.txtNouCode.TabIndex = 4;
			// 
			// lblNouCode
			// 
			this.lblNouCode.BackColor = System.Drawing.Color.Silver;
			this.lblNouCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNouCode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblNouCode.Location = new System.Drawing.Point(124, 32);
			this.lblNouCode.Name = "lblNouCode";
			this.lblNouCode.Size = new System.Drawing.Size(28, 24);
			this.lblNouCode.TabIndex = 34;
			this.lblNouCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmNourin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
			this.ClientSize = new System.Drawing.Size(430, 204);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.lblNouCode,
																																	this.txtNouCode,
																																	this.btClose,
																																	this.btDelete,
																																	this.btReset,
																																	this.btInsert,
																																	this.txtNourin,
																																	this.txtBikou,
																																	this.txtSyubyo,
																																	this.txtNourinNen,
																																	this.label5,
																																	this.label4,
																																	this.label3,
																																	this.label2,
																																	this.label1});
			this.Name = "frmNourin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "農林番号登録";
			this.Load += new System.EventHandler(this.frmNourin_Load);
			this.ResumeLayout(false);

		}
		#endregion

		// SQL文字列リテラル用にシングルクォートをエスケープする
		private static string sqlEscape(string s)
		{
			// Null becomes an empty string, and "a'b" becomes "a''b".
			return s == null ? "" : s.Replace("'", "''");
		}

		private void frmNourin_Load(object sender, System.EventArgs e)
		{
			// Runs before the prefix lookup below, so the prefix from ineMaster replaces the one
			// taken from the stored code.
			setNourin();
			// Only management codes "0" and "1" may save or delete.
			switch (ineConfig.kanriCode)
			{
				case "0":
				case "1":
					break;	// OK
				default:
					btInsert.Enabled = false;
					btDelete.Enabled = false;
					break;
			}

			// 水稲陸稲区分
			SQL = "SELECT suirikuCode";
			SQL += "  FROM ineMaster";
			SQL += " WHERE ineCode = '"+sqlEscape(ineConfig.ineCode)+"'";
			SQL += "   AND del_flag = false";
			oraCn.Select(SQL);
			oraCn.DR.Read();
			// "2" maps to SUI and "8" to RIK. Any other value leaves the prefix empty, and saving
			// refuses an empty prefix.
			if (oraCn.DR["suirikuCode"].ToString() == "2")
			{
				// 水稲
				lblNouCode.Text = "SUI";
			}
			else if (oraCn.DR["suirikuCode"].ToString() == "8")
			{
				// 陸稲
				lblNouCode.Text = "RIK";
			}
			else
			{
				// どちらでもない
				errMsg("品種登録画面で水稲/陸稲の選択をしてください。");
			}
		}

		private void btInsert_Click(object sender, System.EventArgs e)
		{
			// 入力チェック
			if (lblNouCode.Text.Equals(""))
			{
				errMsg("品種登録画面で水稲/陸稲の選択をしてください。");
				return;
			}
			if (txtNourin.Text == "")
			{
				MessageBox.Show("農林登録番号を入力してください。","未入力",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtNourin.Focus();
				return;
			}
			if (txtNourin.Text.IndexOf('?')>= 0)
			{
				MessageBox.Show("'?'は数字に置き換えてください。","未入力",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtNourin.Focus();
				return;
			}

			// 半角数字→全角数字
			txtNourin.Text = isCheck.changeNumber(txtNourin.Text);
			// 数字部分を抜き出す
			string SQL;
			string number = isCheck.getNumber(txtNourin.Text);
			// The name must contain a numeric part, or the code cannot be built.
			if (number == "")
			{
				MessageBox.Show("番号が抜けている可能性があります。","未入力",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtNourin.Focus();
				return;
			}
			// 確認
			DialogResult ret = MessageBox.Show("農林登録番号のデータ更新をします。よろしいですか？","更新確認",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (ret == DialogResult.No)
			{
				return;
			}
			
			// 農林テーブル更新
			string setNourinCode = lblNouCode.Text+txtNouCode.Text;
			// コードの重複を調べる
			SQL =  "SELECT nourinCode,   nourinMei,   nourinNen, syubyouNen,  bikou";
			SQL += "  FROM nourin";
			SQL += " WHERE nourinCode =  '"+sqlEscape(setNourinCode) +"'";
			// Only rows of other varieties count as duplicates, because this variety's own row is
			// deleted and inserted again below.
			SQL += "   AND ineCode    <> '"+sqlEscape(ineConfig.ineCode)+"'";
			SQL += "   AND del_flag = false";
			oraCn.Select(SQL);
			if (oraCn.DR.HasRows)
			{
				MessageBox.Show("既に登録されている農林コードです。。","未入力",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtNourin.Focus();
				return;
			}
			// 名称の重複を調べる
			SQL =  "SELECT nourinCode,   nourinMei,   nourinNen, syubyouNen,  bikou";
			SQL += "  FROM nourin";
			SQL += " WHERE nourinMei  =  '"+sqlEscape(txtNourin.Text) +"'";
			SQL += "   AND ineCode    <> '"+sqlEscape(ineConfig.ineCode)+"'";
			SQL += "   AND del_flag = false";
			oraCn.Select(SQL);
			if (oraCn.DR.HasRows)
			{
				MessageBox.Show("既に登録されている農林登録番号です。","未入力",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtNourin.Focus();
				return;
			}
			string cmd;
			int r;
			// 削除
			cmd = "DELETE FROM nourin";
			cmd += " WHERE ineCode = '"+sqlEscape(ineConfig.ineCode)+"'";
			// Zero deleted rows is normal when the variety has no row yet, so only a negative
			// result counts as failure. The insert below must add at least one row.
			r = oraCn.Execute(cmd, true);
			if (r < 0)
			{
				MessageBox.Show("農林登録番号の更新に失敗しました。","更新エラー",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// 農林登録番号を作る
			cmd =  "INSERT INTO nourin (nourinCode,   nourinMei,   nourinNen, syubyouNen, ineCode,  bikou)";
			cmd += "            VALUES ('"  + sqlEscape(setNourinCode) + "',";
			cmd += "                    '" + sqlEscape(txtNourin.Text) + "',";
			cmd += "                    '" + sqlEscape(txtNourinNen.Text) + "',";
			cmd += "                    '" + sqlEscape(txtSyubyo.Text) + "',";
			cmd += "                    '" + sqlEscape(ineConfig.ineCode) + "',";
			cmd += "                    '" + sqlEscape(txtBikou.Text) + "')";
			r = oraCn.Execute(cmd);
			if (r < 1)
			{
				MessageBox.Show("農林登録番号の更新に失敗しました。","更新エラー",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			MessageBox.Show("正常に更新しました。","更新終了",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		/*****************************
		 * 品種と内容を入れる
		 *****************************/
		private void setNourin()
		{
			string SQL;
			SQL =  "SELECT nourinCode,   nourinMei,   nourinNen, syubyouNen,  bikou";
			SQL += "  FROM nourin";
			SQL += " WHERE ineCode = '"+sqlEscape(ineConfig.ineCode)+"'";
			SQL += "   AND del_flag = false";
			oraCn.Select(SQL);
			if(oraCn.DR.HasRows)
			{
				oraCn.DR.Read();
				try
				{
					// The first three characters of the stored code are the prefix. A shorter code
					// throws here and is only reported, leaving the label as it was.
					lblNouCode.Text = oraCn.DR["nourinCode"].ToString().Substring(0, 3);
				}
				catch(Exception ex)
				{
					errMsg(ex.ToString());
				}
				txtNourin.Text = oraCn.DR["nourinMei"].ToString();
				// Rebuilds the code box from the loaded name rather than from the stored code.
				txtNourin_Validate();
				txtNourinNen.Text = oraCn.DR["nourinNen"].ToString();
				txtSyubyo.Text = oraCn.DR["syubyouNen"].ToString();
				txtBikou.Text = oraCn.DR["bikou"].ToString();
			}
			else
			{
				SQL =  "SELECT suirikuCode, uruchiCode";
				SQL += "  FROM ineMaster";
				SQL += " WHERE ineCode = '"+sqlEscape(ineConfig.ineCode)+"'";
				SQL += "   AND del_flag = false";
				oraCn.Select(SQL);
				oraCn.DR.Read();
				if (oraCn.DR["suirikuCode"].ToString()=="2")
				{
					txtNourin.Text = "水稲農林";
				}
				else
				{
					txtNourin.Text = "陸稲農林";
				}
				if (oraCn.DR["uruchiCode"].ToString() == "8")
				{
					txtNourin.Text += "糯";
				}
				// The Enter handler selects this '?' placeholder, and saving is refused while it
				// remains.
				txtNourin.Text += "???号";
			}
		}
		private void txtNourin_Enter(object sender, System.EventArgs e)
		{
			// ????番号があるか?
			string tmp = txtNourin.Text;
			// "?"の最初の位置を取る
			if (tmp.IndexOf('?')>= 0)
			{
				// Selects from the first '?' through the last, so typing replaces the whole
				// placeholder run. In "水稲農林???号" that is start 4, length 3.
				int s = tmp.IndexOf('?');
				int e2 = tmp.IndexOf('?')+1;
				while (tmp.IndexOf('?', e2)>= 0)
				{
					e2 = tmp.IndexOf('?', e2)+1;
				}
				txtNourin.txt.Select(s,e2-s);
			}
			return;
		}

		private void btReset_Click(object sender, System.EventArgs e)
		{
			// With no stored row this resets only the name. Years, remarks and code keep what was
			// typed.
			setNourin();
		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{
			// データがあるか
			string SQL;
			SQL =  "SELECT nourinCode,   nourinMei,   nourinNen, syubyouNen,  bikou";
			SQL += "  FROM nourin";
			SQL += " WHERE ineCode = '"+sqlEscape(ineConfig.ineCode)+"'";
			SQL += "   AND del_flag = false";
			oraCn.Select(SQL);
			if (!oraCn.DR.HasRows)
			{
				return;
			}
			// 確認
			string cmd;
			int r;
			DialogResult ret = MessageBox.Show("農林登録番号のデータ削除をします。よろしいですか？","更新確認",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (ret == DialogResult.No)
			{
				return;
			}
			// 削除
			cmd = "DELETE FROM nourin";
			cmd += " WHERE ineCode = '"+sqlEscape(ineConfig.ineCode)+"'";
			r = oraCn.Execute(cmd);
			if (r < 1)
			{
				MessageBox.Show("農林登録番号のデータ削除に失敗しました。","削除エラー",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			else
			{
				MessageBox.Show("データの削除が終了しました。","削除終了",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			// Clears the fields first because setNourin's no-row branch sets only the name, so old
			// values would otherwise remain.
			txtNouCode.Text = "";
			txtNourin.Text = "";
			txtNourinNen.Text = "";
			txtSyubyo.Text = "";
			txtBikou.Text = "";
			setNourin();
		}

		// 農林登録番号から農林コードを作る
		private void txtNourin_Validate()
		{
			// 半角数字を全角数字に変換
			txtNourin.Text = isCheck.changeNumber(txtNourin.Text);
			// 数字部分を抜き出す
			string number = isCheck.getNumber(txtNourin.Text);
			// 数字部分が長すぎたら
			if (number.Length >= 5)
			{
				// With five or more characters the Substring length below would be negative, so
				// the code box is left as it was.
				errMsg("農林登録番号が間違っている可能性があります。");
				return;
			}
			// Pads the numeric part to four digits and appends "0", filling the five-character
			// code box. A two-character number "12" gives "00" + "12" + "0" = "00120", and an
			// empty one gives "00000".
			txtNouCode.Text = "00000".Substring(0, (4 - number.Length)) + number + "0";
		}
		private void txtNourin_Validated(object sender, System.EventArgs e)
		{
			txtNourin_Validate();
		}
	}
}

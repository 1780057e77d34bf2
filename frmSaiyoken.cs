/*
 * Keeps the tokuseiSaiyouken rows and one bunsyo remark for the code held in ineConfig.ineCode. On
 * load, setSaiyou fills the grid and the remark box from the database. Double-clicking a row, or
 * pressing a key in the grid, copies that row into the editors. The insert, update and delete
 * buttons build SQL from the editors, run it through oraCn and then call setSaiyou again, so the
 * grid always ends up as the database shows it. The inherited SQL, sqlCount and sqlRet fields are
 * overwritten by every query.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace winIneDB
{
	public class frmSaiyoken : usFrmBase
	{
		/// <summary>
		/// Five columns: 0 holds the area code and 1 the unit code, both hidden at load; 2 to 4
		/// show area name, spread area and unit name.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid flxIchiran;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private usComboBox cboSaiyo;
		private usComboBox cboMenseki;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btUpdate;
		private System.Windows.Forms.Button btInsert;
		private usTextNumber txtMenseki;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btBikou;
		private usTextJpn txtBikou;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The connection and config go to the base form, which exposes them to the handlers here
		/// as oraCn and ineConfig.
		/// </summary>
		public frmSaiyoken(PgConnect oraCn, ineConfigData ineConfig)
			: base(oraCn, ineConfig)
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.flxIchiran = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtMenseki = new winIneDB.usTextNumber();
			this.cboSaiyo = new winIneDB.usComboBox();
			this.cboMenseki = new winIneDB.usComboBox();
			this.btDelete = new System.Windows.Forms.Button();
			this.btUpdate = new System.Windows.Forms.Button();
			this.btInsert = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtBikou = new winIneDB.usTextJpn();
			this.btBikou = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            btClose.Location = new System.Drawing.Point(276, 340);
            btClose.TabIndex = 8;
            btClose.Visible = true;
            // 
            // flxIchiran
            // 
            this.flxIchiran.Location = new System.Drawing.Point(4, 8);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.Size = new System.Drawing.Size(356, 120);
            this.flxIchiran.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxIchiran.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxIchiran.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxIchiran.ColumnInfo = "5,0,0,0,0,85,Columns:0{Width:3;}\t1{Width:4;TextAlignFixed:CenterCenter;}\t2{Capti" +
                "on:\"採用県\";TextAlignFixed:CenterCenter;}\t3{Width:90;Caption:\"普及面積\";TextAl" +
                "ign:RightCenter;TextAlignFixed:CenterCenter;}\t4{Caption:\"面積単位\";}\t";
            this.flxIchiran.ExtendLastCol = true;
            this.flxIchiran.BackColor = System.Drawing.SystemColors.Window;
            this.flxIchiran.ForeColor = System.Drawing.SystemColors.WindowText;
            this.flxIchiran.TabIndex = 9;
            this.flxIchiran.DoubleClick += new System.EventHandler(this.flxIchiran_DoubleClick);
            this.flxIchiran.KeyDown += new System.Windows.Forms.KeyEventHandler(this.flxIchiran_KeyDown);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)),((System.Byte)(0)),((System.Byte)(192)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(4, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 52;
            this.label3.Text = "面積単位";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)),((System.Byte)(0)),((System.Byte)(192)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(4, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 54;
            this.label2.Text = "普及面積";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)),((System.Byte)(0)),((System.Byte)(192)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(4, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 55;
            this.label1.Text = "採 用 県";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMenseki
            // 
            this.txtMenseki.Location = new System.Drawing.Point(120, 160);
            this.txtMenseki.MaxLength = 7;
            this.txtMenseki.Name = "txtMenseki";
            this.txtMenseki.Size = new System.Drawing.Size(108, 24);
            this.txtMenseki.TabIndex = 1;
            // 
            // cboSaiyo
            // 
            cboSaiyo.LeaveCheck = true;
            this.cboSaiyo.Location = new System.Drawing.Point(120, 132);
            this.cboSaiyo.Name = "cboSaiyo";
            this.cboSaiyo.Size = new System.Drawing.Size(220, 24);
            cboSaiyo.SQL = null;
            this.cboSaiyo.TabIndex = 0;
            this.cboSaiyo.Load += new System.EventHandler(this.cboSaiyo_Load);
            // 
            // cboMenseki
            // 
            cboMenseki.LeaveCheck = false;
            this.cboMenseki.Location = new System.Drawing.Point(120, 188);
            this.cboMenseki.Name = "cboMenseki";
            this.cboMenseki.Size = new System.Drawing.Size(220, 24);
            cboMenseki.SQL = null;
            this.cboMenseki.TabIndex = 2;
            this.cboMenseki.Load += new System.EventHandler(this.cboMenseki_Load);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(92, 216);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(84, 28);
            this.btDelete.TabIndex = 3;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(184, 216);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(84, 28);
            this.btUpdate.TabIndex = 4;
            this.btUpdate.TabStop = false;
            this.btUpdate.Text = "更 新(&U)";
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btInsert
            // 
            this.btInsert.Location = new System.Drawing.Point(276, 216);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new System.Drawing.Size(84, 28);
            this.btInsert.TabIndex = 5;
            this.btInsert.Text = "追 加(&I)";
            this.btInsert.Click += new System.EventHandler(this.btInsert_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(4, 248);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 24);
            this.label4.TabIndex = 56;
            this.label4.Text = "備　　考";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBikou
            // 
            this.txtBikou.Location = new System.Drawing.Point(4, 276);
            this.txtBikou.MaxLength = 100;
            this.txtBikou.Name = "txtBikou";
            this.txtBikou.Size = new System.Drawing.Size(356, 28);
            this.txtBikou.TabIndex = 6;
            // 
            // btBikou
            // 
            this.btBikou.Location = new System.Drawing.Point(276, 308);
            this.btBikou.Name = "btBikou";
            this.btBikou.Size = new System.Drawing.Size(84, 28);
            this.btBikou.TabIndex = 57;
            this.btBikou.Text = "備考更新";
            this.btBikou.Click += new System.EventHandler(this.btBikou_Click);
            // 
            // frmSaiyoken
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(366, 372);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                        this.flxIchiran,
                                                                        this.btClose,
                                                                        this.btBikou,
                                                                        this.txtBikou,
                                                                        this.label4,
                                                                        this.btDelete,
                                                                        this.btUpdate,
                                                                        this.btInsert,
                                                                        this.cboMenseki,
                                                                        this.cboSaiyo,
                                                                        this.txtMenseki,
                                                                        this.label1,
                                                                        this.label2,
                                                                        this.label3});
            this.Name = "frmSaiyoken";
            this.Text = "採用県及び普及見込み面積";
            this.Load += new System.EventHandler(this.frmSaiyoken_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flxIchiran)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
		/// a'b becomes a''b. A null input returns null, which C# concatenation turns into an empty
		/// literal ''.
		/// </summary>
		private static string escapeSql(string value)
		{
			return (value == null) ? null : value.Replace("'", "''");
		}

		private void frmSaiyoken_Load(object sender, System.EventArgs e)
		{
			// Only the fixed header row is left before the columns are set up.
			flxIchiran.Rows.Count = 1;
			flxIchiran.Cols[0].Width = 0;			// コード
			flxIchiran.Cols[1].Width = 0;			// コード

			flxIchiran.Select (0, 0);

			setSaiyou();

			// The unit combo defaults to its third entry, and each clear after a save resets it to
			// the same entry.
			cboMenseki.cbo.SelectedIndex = 2;
		}

		private void cboSaiyo_Load(object sender, System.EventArgs e)
		{
			// The same union of the two area tables is used in setSaiyou, so the codes offered
			// here match the grid's join.
			SQL  = "WITH saiyoChiiki AS (";
			SQL += "         SELECT todoufuken.kencode AS saiyocode, todoufuken.kenmei AS meisyo";
			SQL += "           FROM todoufuken";
			SQL += "          WHERE del_flag = false";
			SQL += "       UNION";
			SQL += "         SELECT jyukuki.jyukukicode AS saiyocode,";
			SQL += "            ((jyukuki.chiiki || '(') || jyukuki.chihou) || ')' AS meisyo";
			SQL += "           FROM jyukuki";
			SQL += "          WHERE del_flag = false";
			SQL += ")";
			SQL += "SELECT saiyoCode, meisyo";
			SQL += "  FROM saiyoChiiki";
			SQL += " ORDER BY saiyoCode";
			
			cboSaiyo.setItem(oraCn, SQL);
		}
		private void cboMenseki_Load(object sender, System.EventArgs e)
		{
			SQL  = "SELECT code, item";
			SQL += "  FROM kubun";
			// ineKubun.mensekiCode picks which group of kubun rows supplies the unit list.
			SQL += " WHERE kubun = '" + ineKubun.mensekiCode + "'";
			SQL += "   AND del_flag = false";
			SQL += " ORDER BY Code";
			
			cboMenseki.setItem(oraCn, SQL);

		}

		private void btInsert_Click(object sender, System.EventArgs e)
		{
			// The area is the only field checked before saving; an empty area text or unit text is
			// still written.
			if (cboSaiyo.Text.ToString().Equals(""))
			{
				MessageBox.Show ("採用県を選択してください。", "未入力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cboSaiyo.Focus();
				return;
			}

			SQL  = "INSERT INTO tokuseiSaiyouken (ineCode, kenCode, fukyumenseki, mensekiCode)";
			SQL += "     VALUES ('" + escapeSql(ineConfig.ineCode)           + "',";
			// isCheck.getCode pulls the code part out of the combo's display text.
			SQL += "             '" + escapeSql(isCheck.getCode(cboSaiyo.Text)) + "',";
			SQL += "             '" + escapeSql(txtMenseki.Text)            + "',";
			SQL += "             '" + escapeSql(isCheck.getCode(cboMenseki.Text))  + "')";

			sqlCount = oraCn.Execute(SQL);
			// On a failed insert the inputs are kept, so the user can correct them and try again.
			if(sqlCount < 1) return;

			cboSaiyo.Text = "";
			txtMenseki.Text = "";
			cboMenseki.cbo.SelectedIndex = 2;
			setSaiyou();
			cboSaiyo.Focus();
		}

		/// <summary>
		/// Reloads the grid and the remark box, and is called after every change.
		/// </summary>
		private void setSaiyou ()
		{
			SQL  = "WITH saiyoChiiki AS (";
			SQL += "         SELECT todoufuken.kencode AS saiyocode, todoufuken.kenmei AS meisyo";
			SQL += "           FROM todoufuken";
			SQL += "          WHERE del_flag = false";
			SQL += "       UNION";
			SQL += "         SELECT jyukuki.jyukukicode AS saiyocode,";
			SQL += "            ((jyukuki.chiiki || '(') || jyukuki.chihou) || ')' AS meisyo";
			SQL += "           FROM jyukuki";
			SQL += "          WHERE del_flag = false";
			SQL += ")";
			SQL += "SELECT S.kenCode, S.fukyumenseki, S.mensekiCode, C.meisyo, K.item";
			// With the INNER JOIN, a saved row is hidden when its kenCode is not in either area
			// table with del_flag false. With the LEFT JOIN, a row that has no matching unit is
			// still shown, and its unit name is empty.
			SQL += "  FROM tokuseiSaiyouken S INNER JOIN saiyoChiiki C";
			SQL += "    ON S.kenCode = C.saiyoCode";
			SQL += "  LEFT JOIN kubun K";
			SQL += "    ON S.mensekiCode = K.code AND K.kubun = '" + ineKubun.mensekiCode + "' AND K.del_flag = false";
			SQL += " WHERE S.ineCode  = '" + escapeSql(ineConfig.ineCode) + "'";
			SQL += "   AND S.del_flag = false";
			
			sqlRet = oraCn.Select(SQL);
			// The grid is cleared only after a successful select, so a failed query leaves the old
			// rows on screen.
			if (!sqlRet) return;

			flxIchiran.Rows.Count = 1;
			while(oraCn.DR.Read())
			{
				flxIchiran.Rows.Add();
				flxIchiran[flxIchiran.Rows.Count-1, 0] = oraCn.DR["kenCode"].ToString();
				flxIchiran[flxIchiran.Rows.Count-1, 1] = oraCn.DR["mensekiCode"].ToString();
				flxIchiran[flxIchiran.Rows.Count-1, 2] = oraCn.DR["meisyo"].ToString();
				flxIchiran[flxIchiran.Rows.Count-1, 3] = oraCn.DR["fukyumenseki"].ToString();
				// DBNull.ToString gives an empty string, so a missing unit name appears as a blank
				// cell.
				flxIchiran[flxIchiran.Rows.Count-1, 4] = oraCn.DR["item"].ToString();
			}

			//***** 備考
			SQL  = "SELECT bunsyo";
			SQL += "  FROM bunsyo";
			// These fixed key values are the same ones btBikou_Click deletes and inserts under.
			SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
			SQL += "   AND hyoCode    = '0001'";
			SQL += "   AND hyoGroup   = '01'";
			SQL += "   AND bunsyoCode = 'B901'";
			SQL += "   AND bunsyoNo   = 1";
			SQL += "   AND del_flag = false";

			sqlRet = oraCn.Select(SQL);
			// When no remark row exists, txtBikou keeps whatever text it already holds.
			if((!sqlRet) || (!oraCn.DR.HasRows)) return;

			oraCn.DR.Read();
			txtBikou.Text = oraCn.DR["bunsyo"].ToString();
		}

		private void flxIchiran_DoubleClick(object sender, System.EventArgs e)
		{
			// Codes from the hidden columns select the combo entries, and the displayed area value
			// goes straight into the text box.
			cboSaiyo.setCode(flxIchiran[flxIchiran.Row, 0].ToString());
			txtMenseki.Text = flxIchiran[flxIchiran.Row, 3].ToString();
			cboMenseki.setCode(flxIchiran[flxIchiran.Row, 1].ToString());
		}
		private void flxIchiran_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			cboSaiyo.setCode(flxIchiran[flxIchiran.Row, 0].ToString());
			txtMenseki.Text = flxIchiran[flxIchiran.Row, 3].ToString();
			cboMenseki.setCode(flxIchiran[flxIchiran.Row, 1].ToString());
		}

		private void btUpdate_Click(object sender, System.EventArgs e)
		{
			if (cboSaiyo.Text.ToString().Equals(""))
			{
				MessageBox.Show ("採用県を選択してください。", "未入力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cboSaiyo.Focus();
				return;
			}

			// An update is a delete followed by an insert, keyed on ineCode and kenCode. Because
			// the handler stops only on a negative count, deleting zero rows still leads to the
			// insert, so updating a new area works like adding it.
			SQL  = "DELETE FROM tokuseiSaiyouken";
			SQL += " WHERE ineCode = '" + escapeSql(ineConfig.ineCode)                + "'";
			SQL += "   AND kenCode = '" + escapeSql(isCheck.getCode(cboSaiyo.Text)) + "'";
			sqlCount = oraCn.Execute(SQL, true);
			if (sqlCount < 0) return;

			SQL  = "INSERT INTO tokuseiSaiyouken (ineCode, kenCode, fukyumenseki, mensekiCode)";
			SQL += "     VALUES ('" + escapeSql(ineConfig.ineCode)                        + "',";
			SQL += "             '" + escapeSql(isCheck.getCode(cboSaiyo.Text))   + "',";
			SQL += "             '" + escapeSql(txtMenseki.Text)                   + "',";
			SQL += "             '" + escapeSql(isCheck.getCode(cboMenseki.Text)) + "')";
			sqlCount = oraCn.Execute(SQL);
			if(sqlCount < 1) return;


			// The grid is rebuilt afterwards by the setSaiyou call below.
			for (int i=1; i<flxIchiran.Rows.Count; i++)
			{
				flxIchiran[i, 0] = isCheck.getCode(cboSaiyo.Text);
				flxIchiran[i, 1] = isCheck.getCode(cboMenseki.Text);
				flxIchiran[i, 2] = isCheck.getCode(cboSaiyo.Text, ':', 1);
				flxIchiran[i, 3] = txtMenseki.Text;
				flxIchiran[i, 4] = isCheck.getCode(cboMenseki.Text, ':', 1);
			}

			cboSaiyo.Text = "";
			txtMenseki.Text = "";
			cboMenseki.cbo.SelectedIndex = 2;
			setSaiyou();
			cboSaiyo.Focus();
		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{
			if (cboSaiyo.Text.ToString().Equals(""))
			{
				MessageBox.Show ("採用県を選択してください。", "未入力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cboSaiyo.Focus();
				return;
			}

			// Removes every row with this ineCode and the chosen area code. No unit or area value
			// is compared.
			SQL  = "DELETE FROM tokuseiSaiyouken";
			SQL += " WHERE ineCode = '" + escapeSql(ineConfig.ineCode)                + "'";
			SQL += "   AND kenCode = '" + escapeSql(isCheck.getCode(cboSaiyo.Text)) + "'";

			sqlCount = oraCn.Execute(SQL);
			if (sqlCount < 0) return;

			for (int i=1; i<flxIchiran.Rows.Count; i++)
			{
				flxIchiran.Rows.Remove(i);
			}

			cboSaiyo.Text = "";
			txtMenseki.Text = "";
			cboMenseki.cbo.SelectedIndex = 2;
			// Reloading from the database sets the final grid contents, whatever rows remain after
			// the loop above.
			setSaiyou();
			cboSaiyo.Focus();
		}

		/// <summary>
		/// Saves the remark as one bunsyo row by deleting the row with the fixed key and inserting
		/// it again with the text from txtBikou. As in btUpdate_Click, deleting zero rows still
		/// leads to the insert.
		/// </summary>
		private void btBikou_Click(object sender, System.EventArgs e)
		{
			//***** 備考
			SQL = "DELETE FROM bunsyo";
			SQL += " WHERE ineCode    = '" + escapeSql(ineConfig.ineCode) + "'";
			SQL += "   AND hyoCode    = '0001'";
			SQL += "   AND hyoGroup   = '01'";
			SQL += "   AND bunsyoCode = 'B901'";
			SQL += "   AND bunsyoNo   = 1"; 
			sqlCount = oraCn.Execute(SQL, true);
			if((sqlCount < 0)) return;

			SQL  = "INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo)";
			SQL += "     VALUES ('" + escapeSql(ineConfig.ineCode) + "',";
			SQL += "             '0001',";
			SQL += "             '01',";
			SQL += "             'B901',";
			SQL += "             1,";
			SQL += "             '" + escapeSql(txtBikou.Text)      + "')";
			sqlCount = oraCn.Execute(SQL);
		}
	}
}

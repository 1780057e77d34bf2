/*
 * Maintains growth-survey records in table seiiku for the configured ineCode and the current
 * hyoGroup, showing them in a grid and editing one record at a time in the controls below it. On
 * Load, setTani reads the group's seiikuTani unit row, which shapes the grid's extra columns and
 * the rating lists; only then does setIchiran fill the grid from v_seiiku. Choosing a grid row
 * runs setDataClear then setData, which loads the record by the key in the zero-width grid columns
 * 0-2 and stores that row in flxRow. btInsert treats flxRow 0 as a new record and any other value
 * as a replacement of the loaded one. The methods share the SQL string and the single oraCn.DR
 * reader, so each query must be read fully before the next one starts.
 */
namespace winIneDB
{
    using C1.Win.C1FlexGrid;
    using System;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Editing form for seiiku rows. A record's key is ineCode, hyoGroup, cyousachi (survey site),
    /// ikuseiNen (a year, or an "A" plus three digits for an averaged entry) and hikakuCode
    /// (variety). SQL, sqlRet, sqlCount and msgRet act as scratch state: every query overwrites
    /// SQL, and the reader in oraCn.DR belongs to whichever Select ran last.
    /// </summary>
    public class frmSeiiku : usFrmSubBase
    {
        private System.Windows.Forms.Button btCyusyaku;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btExcelIn;
        private System.Windows.Forms.Button btExcelOut;
        private System.Windows.Forms.Button btInsert;
        private Button btKakudai;
        private Button btNew;
        private Button btSetAvg;
        private Button btTani;
        private Button btWebPreview;
        private Button btChgHyo;
        private CheckBox chkHeikin;
        private CheckBox chkKakusu;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// cboCyousa, cboHinsyu and, through txtShiken or chkHeikin, the ikuseiNen value together
        /// form the record key. setData locks them while a stored record is loaded.
        /// </summary>
        private usComboBox cboCyousa;
        private usCboHinsyu cboHinsyu;
        private usComboBox cboDatsuryu;
        private usComboBox cboGoma;
        private usComboBox cboHaimochi;
        private usComboBox cboHoimochi;
        private usComboBox cboInewaika;
        private usComboBox cboIsyoku;
        private usComboBox cboMongare;
        private usComboBox cboNae;
        private usComboBox cboSakuki;
        private usComboBox cboSehiCode;
        private usComboBox cboShima;
        private usComboBox cboShira;
        private usComboBox cboTaito;
        private usComboBox cboTahata;
        /// <summary>
        /// This field, the other rating-code strings through shimaha, and kancyou and mongare
        /// below, are filled by setTani from the seiikuTani row. The rating codes become the lists
        /// of the matching combo boxes; kancyou, hocyou and hosu become the unit captions beside
        /// those three text boxes.
        /// </summary>
        private string datsuryu = "";
        private string goma = "";
        private string haimochi = "";
        private string hocyou = "";
        private string hoimochi = "";
        private const string hyoCode = "0007";
        /// <summary>
        /// The group passed to every query. It starts at "01" and is replaced only by
        /// btChgHyo_Click.
        /// </summary>
        private string hyoGroup = "01";
        private string hosu = "";
        private string inewaika = "";
        private string toufuku = "";
        private string shiraha = "";
        private string shimaha = "";
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label3;
        private Label label36;
        private Label label37;
        private Label label4;
        private Label label40;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblCyusyaku;
        /// <summary>
        /// Zero-size-visible label that carries the ikuseiNen key of the loaded record, or of an
        /// average entry, between setData, btSetAvg, btInsert and btDelete.
        /// </summary>
        private Label lblHeikin;
        private Label lblHocyo;
        private Label lblHosu;
        private Label lblKancyo;
        private Label lblSubTitle;
        private Label lblToujyuku;
        private Label lblWaremomi;
        /// <summary>
        /// The ten lblYobi/txtYobi pairs start hidden; setYobiMei shows a pair only when the unit
        /// row gives that extra item a name.
        /// </summary>
        private Label lblYobi1;
        private Label lblYobi10;
        private Label lblYobi2;
        private Label lblYobi3;
        private Label lblYobi4;
        private Label lblYobi5;
        private Label lblYobi6;
        private Label lblYobi7;
        private Label lblYobi8;
        private Label lblYobi9;
        private C1FlexGrid flxIchiran;
        /// <summary>
        /// Grid row of the record loaded into the editor. 0 means a new entry, since row 0 is the
        /// header; setData sets it, setDataClear and a successful insert reset it.
        /// </summary>
        private int flxRow;
        private string kancyou = "";
        private string mongare = "";
        /// <summary>
        /// Ten slots, one per extra item: slot n-1 holds the grid column of item n, or 0 when that
        /// item has no column. setTani replaces the array on every call, and setIchiran skips slots
        /// that are 0.
        /// </summary>
        private int[] yobiCel;
        private usTextJpn txtBikou;
        private usTextNumber txtHocyo;
        private usTextNumber txtHosu;
        private usTextNumber txtkancyo;
        private usTextMMDD txtSeijyuku;
        private usTextYYYY txtShiken;
        private usTextMMDD txtSyusui;
        private usTextNumber txtWaremomi;
        private usTextJpn txtYobi1;
        private usTextJpn txtYobi10;
        private usTextJpn txtYobi2;
        private usTextJpn txtYobi3;
        private usTextJpn txtYobi4;
        private usTextJpn txtYobi5;
        private usTextJpn txtYobi6;
        private usTextJpn txtYobi7;
        private usTextJpn txtYobi8;
        private usTextJpn txtYobi9;

        /// <summary>
        /// Only builds the controls; nothing is read from the database until the Load event.
        /// </summary>
        public frmSeiiku(PgConnect oraCn, ineConfigData ineConfig) : base(oraCn, ineConfig)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the annotation dialog modally for table "0007" and the current group, then reloads
        /// the annotation label so edits show at once.
        /// </summary>
        private void btCyusyaku_Click(object sender, EventArgs e)
        {
            frmCyusyaku raku = new frmCyusyaku(this.oraCn, this.ineConfig, "0007", this.hyoGroup);
            raku.ShowDialog();
            this.setCyusyaku();
        }

        /// <summary>
        /// Deletes the record that is in the editor. The key comes from the controls and lblHeikin,
        /// so it is the key setData loaded, not the grid's current selection.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            this.msgRet = MessageBox.Show("データの削除をします。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (this.msgRet != DialogResult.No)
            {
                // PgConnect.Execute turns this DELETE into setting del_flag on the live rows (kept as
                // history).
                this.SQL = "DELETE FROM seiiku";
                this.SQL += " WHERE ineCode     = '" + this.ineConfig.ineCode + "'";
                this.SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
                this.SQL += "   AND cyousachi   = '" + sqlText(this.cboCyousa.getCode()) + "'";
                this.SQL += "   AND ikuseiNen   = '" + sqlText(this.lblHeikin.Text) + "'";
                this.SQL += "   AND hikakuCode  = '" + sqlText(this.cboHinsyu.ineCode) + "'";
                this.sqlCount = this.oraCn.Execute(this.SQL, new bool[0]);
                // The grid is reloaded before the editor is cleared, and clearing returns flxRow
                // to 0 so the next save counts as a new record.
                this.setIchiran();
                this.setDataClear();
            }
        }

        /// <summary>
        /// Imports survey data through ExcelSeiiku, then rebuilds the title, columns, grid and
        /// annotations, because the import may have changed the unit row as well as the records.
        /// </summary>
        private void btExcelIn_Click(object sender, EventArgs e)
        {
            ExcelSeiiku seiiku = new ExcelSeiiku(this.oraCn, this.ineConfig, "0007");
            seiiku.researchDataLoad();
            // The helper is dropped and a collection forced right away instead of being left to a
            // later collection.
            seiiku = null;
            GC.Collect();
            this.setTitle();
            if (this.setTani())
            {
                this.setIchiran();
                this.setDataClear();
                this.setCyusyaku();
            }
        }

        /// <summary>
        /// Exports through ExcelSeiiku; nothing on the form changes, so nothing is reloaded.
        /// </summary>
        private void btExcelOut_Click(object sender, EventArgs e)
        {
            ExcelSeiiku seiiku = new ExcelSeiiku(this.oraCn, this.ineConfig, "0007");
            seiiku.researchDataSave();
            seiiku = null;
            GC.Collect();
        }

        /// <summary>
        /// Lets the user pick another table group. The new group must be stored, and pushed into
        /// cboHinsyu, before setTitle and setTani, since both query by hyoGroup.
        /// </summary>
        private void btChgHyo_Click(object sender, EventArgs e)
        {
            frmTitle title = new frmTitle(this.oraCn, this.ineConfig, "0007", this.hyoGroup);
            title.ShowDialog();
            this.hyoGroup = title.getHyoGroup();
            this.cboHinsyu.hyoGroup = this.hyoGroup;
            this.cboHinsyu.ineCode = this.ineConfig.ineCode;
            this.setTitle();
            // If the new group has no unit row even after the unit dialog, setTani closes the form
            // and the reload is skipped.
            if (this.setTani())
            {
                this.setIchiran();
                this.setDataClear();
                this.setCyusyaku();
            }
        }

        /// <summary>
        /// Opens the unit dialog for the current group so the item names and units can be changed.
        /// </summary>
        private void btTani_Click(object sender, EventArgs e)
        {
            frmSeiikuTani tani = new frmSeiikuTani(this.oraCn, this.ineConfig, this.hyoGroup);
            tani.ShowDialog();
            // setTani rebuilds the extra-item columns, so the list rows are loaded again under them.
            // If no unit row remains, setTani closes the form.
            if (this.setTani())
            {
                this.setIchiran();
            }
        }

        /// <summary>
        /// Opens the web preview page through ineConfig.OpenURL with the key "seiiku".
        /// </summary>
        private void btWebPreview_Click(object sender, EventArgs e)
        {
            this.ineConfig.OpenURL("seiiku");
        }

        /// <summary>
        /// Saves the editor. It checks the required key fields, works out the ikuseiNen key,
        /// refuses a key that a live row already uses, and then either inserts a new row (flxRow 0)
        /// or replaces the loaded row by deleting its old key and inserting. On success it reloads
        /// the grid and keeps site and variety for the next entry.
        /// </summary>
        private void btInsert_Click(object sender, EventArgs e)
        {
            DialogResult result;
            string ikuseiNen;
            string tahataCode = this.cboTahata.getCode();
            string sakukiCode = this.cboSakuki.getCode();
            string naeCode = this.cboNae.getCode();
            string isyokuCode = this.cboIsyoku.getCode();
            string sehiCode = this.cboSehiCode.getCode();
            // Empty classification codes are stored as "0" rather than as empty text.
            if (tahataCode.Equals(""))
            {
                tahataCode = "0";
            }
            if (sakukiCode.Equals(""))
            {
                sakukiCode = "0";
            }
            if (naeCode.Equals(""))
            {
                naeCode = "0";
            }
            if (isyokuCode.Equals(""))
            {
                isyokuCode = "0";
            }
            if (sehiCode.Equals(""))
            {
                sehiCode = "0";
            }
            if (this.cboCyousa.getCode().Equals(""))
            {
                base.errMsg("調査地を入力してください。", "未入力");
                this.cboCyousa.Focus();
            }
            else if (this.txtShiken.Text.Equals("") && (!this.chkHeikin.Checked && this.chkHeikin.Enabled))
            {
                base.errMsg("試験年次を入力してください。", "未入力");
                this.txtShiken.Focus();
            }
            else if (this.cboHinsyu.ineCode.Equals(""))
            {
                base.errMsg("品種を入力してください。", "未入力");
                this.cboHinsyu.Focus();
            }
            else
            {
                // Works out the key: an average entry uses "A" plus three digits, and a yearly
                // entry uses the year text.
                if (this.chkHeikin.Checked)
                {
                    // A new average entry takes the next free number for this site and variety.
                    // Example: the highest live key is "A007", so Substring(1, 3) gives "007", 7 +
                    // 1 = 8, padding gives "008", and the key is "A008". With no average rows,
                    // COALESCE yields 'A000', which leads to "A001". Only the last three digits
                    // are kept, so after "A999" the result is "A000".
                    if (this.lblHeikin.Text.Equals(""))
                    {
                        this.SQL = "SELECT COALESCE(MAX(ikuseiNen), 'A000') ikuseiNen";
                        this.SQL += "  FROM seiiku";
                        this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
                        this.SQL += "   AND hyoGroup   = '" + this.hyoGroup + "'";
                        this.SQL += "   AND cyousachi  = '" + sqlText(this.cboCyousa.getCode()) + "'";
                        this.SQL += "   AND ikuseiNen  LIKE 'A%'";
                        this.SQL += "   AND hikakuCode = '" + sqlText(this.cboHinsyu.ineCode) + "'";
                        this.SQL += "   AND del_flag = false";
                        this.sqlRet = this.oraCn.Select(this.SQL);
                        if (!this.sqlRet)
                        {
                            return;
                        }
                        // MAX without GROUP BY returns one row, so the else branch serves only as
                        // a fallback.
                        if (this.oraCn.DR.HasRows)
                        {
                            this.oraCn.DR.Read();
                            ikuseiNen = this.oraCn.DR["ikuseiNen"].ToString().Substring(1, 3);
                            ikuseiNen = Convert.ToString(Convert.ToInt32(ikuseiNen) + 1);
                            ikuseiNen = "00" + ikuseiNen;
                            ikuseiNen = ikuseiNen.Substring(ikuseiNen.Length - 3, 3);
                            ikuseiNen = "A" + ikuseiNen;
                        }
                        else
                        {
                            ikuseiNen = "A001";
                        }
                    }
                    else
                    {
                        // An average entry that is already loaded keeps its own key.
                        ikuseiNen = this.lblHeikin.Text;
                    }
                }
                else if (this.txtShiken.Text.Equals(""))
                {
                    // With no year typed and averaging off, the key held in lblHeikin is used.
                    ikuseiNen = this.lblHeikin.Text;
                }
                else
                {
                    ikuseiNen = this.txtShiken.Text;
                }
                // New record: a live row with the same site, key and variety stops the save before
                // the user is asked to confirm.
                if (this.flxRow == 0)
                {
                    this.SQL = "SELECT ineCode";
                    this.SQL += "  FROM seiiku";
                    this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
                    this.SQL += "   AND hyoGroup   = '" + this.hyoGroup + "'";
                    this.SQL += "   AND cyousachi  = '" + sqlText(this.cboCyousa.getCode()) + "'";
                    this.SQL += "   AND ikuseiNen  = '" + sqlText(ikuseiNen) + "'";
                    this.SQL += "   AND hikakuCode = '" + sqlText(this.cboHinsyu.ineCode) + "'";
                    this.SQL += "   AND del_flag = false";
                    this.sqlRet = this.oraCn.Select(this.SQL);
                    if (!this.sqlRet)
                    {
                        return;
                    }
                    if (this.oraCn.DR.HasRows)
                    {
                        base.errMsg("調査地、品種名、試験年次で項目が重複します。", "重複");
                        return;
                    }
                    result = MessageBox.Show("新規登録します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    result = MessageBox.Show("データの更新をします。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    // The duplicate check runs only when the key in the controls differs from the
                    // loaded row's zero-width columns 0-2. Otherwise the only match would be the
                    // row being replaced.
                    if (!(this.flxIchiran[this.flxRow, 0].ToString().Equals(this.cboCyousa.getCode()) && this.flxIchiran[this.flxRow, 1].ToString().Equals(ikuseiNen) && this.flxIchiran[this.flxRow, 2].ToString().Equals(this.cboHinsyu.ineCode)))
                    {
                        this.SQL = "SELECT ineCode";
                        this.SQL += "  FROM seiiku";
                        this.SQL += " WHERE ineCode    = '" + this.ineConfig.ineCode + "'";
                        this.SQL += "   AND hyoGroup   = '" + this.hyoGroup + "'";
                        this.SQL += "   AND cyousachi  = '" + sqlText(this.cboCyousa.getCode()) + "'";
                        this.SQL += "   AND ikuseiNen  = '" + sqlText(ikuseiNen) + "'";
                        this.SQL += "   AND hikakuCode = '" + sqlText(this.cboHinsyu.ineCode) + "'";
                        this.SQL += "   AND del_flag = false";
                        this.sqlRet = this.oraCn.Select(this.SQL);
                        if (!this.sqlRet)
                        {
                            return;
                        }
                        if (this.oraCn.DR.HasRows)
                        {
                            base.errMsg("調査地、品種名、試験年次で項目が重複します。", "重複");
                            return;
                        }
                    }
                    // An update is carried out as a delete of the old key followed by the insert
                    // below. The old key is taken from the hidden grid columns 0-2, not from the
                    // controls. PgConnect.Execute only sets del_flag on the live rows with that key.
                    this.SQL = "DELETE ";
                    this.SQL += "  FROM seiiku";
                    this.SQL += " WHERE ineCode     = '" + this.ineConfig.ineCode + "'";
                    this.SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
                    this.SQL += "   AND cyousachi   = '" + sqlText(this.flxIchiran[this.flxRow, 0].ToString()) + "'";
                    this.SQL += "   AND ikuseiNen   = '" + sqlText(this.flxIchiran[this.flxRow, 1].ToString()) + "'";
                    this.SQL += "   AND hikakuCode  = '" + sqlText(this.flxIchiran[this.flxRow, 2].ToString()) + "'";
                    // A negative count ends the save here, so the insert below never runs after a
                    // failed delete.
                    this.sqlCount = this.oraCn.Execute(this.SQL, new bool[] { true });
                    if (this.sqlCount < 0)
                    {
                        return;
                    }
                }
                // The column list and the VALUES list must stay in the same order. Text columns
                // are quoted and passed through sqlText. The numeric columns kancyou, hocyou, hosu
                // and waremomiBuai are written unquoted through isCheck.COALESCE_NULL.
                this.SQL = "INSERT INTO seiiku (";
                this.SQL += "                ineCode,      hyoGroup,    cyousachi,   ikuseiNen,  hikakuCode,";
                this.SQL += "                tahataCode,   sakukiCode,  byousyuCode, isyokuCode, sehi,";
                this.SQL += "                syusuiki,     seijyukuki,  kancyou,     hocyou,     hosu,";
                this.SQL += "                toufukuteido, datsuryusei, haimochi,    hoimochi,   shirahagare,";
                this.SQL += "                shimahagare,  inewaika,    mongare,     gomahagare, waremomiBuai,";
                this.SQL += "                yobi01,       yobi02,      yobi03,      yobi04,     yobi05,";
                this.SQL += "                yobi06,       yobi07,      yobi08,      yobi09,     yobi10, bikou)";
                this.SQL += "            VALUES (";
                this.SQL += "                '" + this.ineConfig.ineCode + "',";
                this.SQL += "                '" + this.hyoGroup + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboCyousa.getCode()) + "',";
                this.SQL += "                '" + sqlText(ikuseiNen) + "',";
                this.SQL += "                '" + sqlText(this.cboHinsyu.ineCode) + "',";
                this.SQL += "                '" + sqlText(tahataCode) + "',";
                this.SQL += "                '" + sqlText(sakukiCode) + "',";
                this.SQL += "                '" + sqlText(naeCode) + "',";
                this.SQL += "                '" + sqlText(isyokuCode) + "',";
                this.SQL += "                '" + sqlText(sehiCode) + "',";
                this.SQL += "                '" + sqlText(this.txtSyusui.Text) + "',";
                this.SQL += "                '" + sqlText(this.txtSeijyuku.Text) + "',";
                this.SQL = this.SQL + "                " + isCheck.COALESCE_NULL(this.txtkancyo.Text) + ",";
                this.SQL = this.SQL + "                " + isCheck.COALESCE_NULL(this.txtHocyo.Text) + ",";
                this.SQL = this.SQL + "                " + isCheck.COALESCE_NULL(this.txtHosu.Text) + ",";
                this.SQL = this.SQL + "                '" + sqlText(this.cboTaito.getCode()) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboDatsuryu.getCode()) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboHaimochi.getCode()) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboHoimochi.getCode()) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboShira.getCode()) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboShima.getCode()) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboInewaika.getCode()) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboMongare.getCode()) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.cboGoma.getCode()) + "',";
                this.SQL = this.SQL + "                " + isCheck.COALESCE_NULL(this.txtWaremomi.Text) + ",";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi1.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi2.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi3.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi4.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi5.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi6.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi7.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi8.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi9.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtYobi10.Text) + "',";
                this.SQL = this.SQL + "                '" + sqlText(this.txtBikou.Text) + "')";
                this.sqlCount = this.oraCn.Execute(this.SQL, new bool[0]);
                // The reset runs only when the insert reports at least one row; on failure the
                // editor keeps its values so the user can retry.
                if (this.sqlCount >= 1)
                {
                    this.setIchiran();
                    this.cboCyousa.Enabled = true;
                    this.txtShiken.Enabled = true;
                    this.chkHeikin.Enabled = true;
                    this.cboHinsyu.Enabled = true;
                    // A typed year moves on by one (for example "2019" becomes "2020"). Site,
                    // variety and the five classification combos are not cleared, so the next
                    // year's entry for the same site and variety needs only the measurements.
                    if (!this.txtShiken.Text.Equals(""))
                    {
                        this.txtShiken.Text = Convert.ToString((int)(Convert.ToInt32(this.txtShiken.Text) + 1));
                    }
                    this.chkHeikin.Checked = false;
                    this.lblHeikin.Text = "";
                    this.txtSyusui.Text = "";
                    this.txtSeijyuku.Text = "";
                    this.lblToujyuku.Text = "";
                    this.txtkancyo.Text = "";
                    this.txtHocyo.Text = "";
                    this.txtHosu.Text = "";
                    this.cboTaito.Text = "";
                    this.cboDatsuryu.Text = "";
                    this.cboHaimochi.Text = "";
                    this.cboHoimochi.Text = "";
                    this.cboShira.Text = "";
                    this.cboShima.Text = "";
                    this.cboInewaika.Text = "";
                    this.cboMongare.Text = "";
                    this.cboGoma.Text = "";
                    this.txtWaremomi.Text = "";
                    this.txtYobi1.Text = "";
                    this.txtYobi2.Text = "";
                    this.txtYobi3.Text = "";
                    this.txtYobi4.Text = "";
                    this.txtYobi5.Text = "";
                    this.txtYobi6.Text = "";
                    this.txtYobi7.Text = "";
                    this.txtYobi8.Text = "";
                    this.txtYobi9.Text = "";
                    this.txtYobi10.Text = "";
                    this.txtBikou.Text = "";
                    // Back to new-entry mode, so the next save inserts instead of replacing.
                    this.flxRow = 0;
                    this.cboCyousa.Focus();
                }
            }
        }

        /// <summary>
        /// Shows the list in a larger window. The grid object itself is handed over, together with
        /// the window title, subtitle and annotation text.
        /// </summary>
        private void btKakudai_Click(object sender, EventArgs e)
        {
            frmIchiran ichiran = new frmIchiran();
            ichiran.barTitle = this.Text;
            ichiran.subTitle = this.lblSubTitle.Text;
            ichiran.ichiran = this.flxIchiran;
            ichiran.cyusyaku = this.lblCyusyaku.Text;
            ichiran.ShowDialog();
        }

        /// <summary>
        /// Clears the editor and returns to new-entry mode.
        /// </summary>
        private void btNew_Click(object sender, EventArgs e)
        {
            this.setDataClear();
        }

        /// <summary>
        /// Fills the editor with averages of this site's and variety's yearly rows (keys not
        /// starting with "A") so they can be saved as an average entry. Site and variety must be
        /// chosen first.
        /// </summary>
        private void btSetAvg_Click(object sender, EventArgs e)
        {
            if (this.cboCyousa.getCode().Equals(""))
            {
                base.errMsg("調査地を入力してください。", "未入力");
                this.cboCyousa.Focus();
            }
            else if (this.cboHinsyu.ineCode.Equals(""))
            {
                base.errMsg("品種を入力してください。", "未入力");
                this.cboHinsyu.Focus();
            }
            else
            {
                // Checking the box also disables txtShiken through chkHeikin_CheckedChanged.
                this.chkHeikin.Checked = true;
                // A loaded year row keeps its own key; the averages are saved as a new "A" entry.
                if (!this.lblHeikin.Text.StartsWith("A"))
                {
                    this.lblHeikin.Text = "";
                    this.flxRow = 0;
                }
                // Heading and maturity dates are averaged through the database functions getNisu
                // and setNisu. Rating columns are stored as text and go through TO_NUMBER, with
                // empty text counted as '0', so a blank rating pulls the average down rather than
                // being skipped.
                this.SQL = "SELECT setNisu(AVG(getNisu(syusuiki))) AS syusuiki,";
                this.SQL += "       setNisu(AVG(getNisu(seijyukuki))) AS seijyukuki,";
                this.SQL += "       TO_CHAR(AVG(kancyou), '9999.99') AS kancyou,";
                this.SQL += "       TO_CHAR(AVG(hocyou), '9999.99') AS hocyou,";
                this.SQL += "       TO_CHAR(AVG(hosu), '9999.99') AS hosu,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE toufukuteido WHEN '' THEN '0' ELSE toufukuteido END,'99999.99')), '9990.99') AS toufukuteido,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE datsuryusei WHEN '' THEN '0' ELSE datsuryusei END,'99999.99')), '9990.99') AS datsuryusei,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE haimochi WHEN '' THEN '0' ELSE haimochi END,'99999.99')), '9990.99') AS haimochi,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE hoimochi WHEN '' THEN '0' ELSE hoimochi END,'99999.99')), '9990.99') AS hoimochi,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE shirahagare WHEN '' THEN '0' ELSE shirahagare END,'99999.99')), '9990.99') AS shirahagare,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE shimahagare WHEN '' THEN '0' ELSE shimahagare END,'99999.99')), '9990.99') AS shimahagare,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE inewaika WHEN '' THEN '0' ELSE inewaika END,'99999.99')), '9990.99') AS inewaika,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE mongare WHEN '' THEN '0' ELSE mongare END,'99999.99')), '9990.99') AS mongare,";
                this.SQL += "       TO_CHAR(AVG(TO_NUMBER(CASE gomahagare WHEN '' THEN '0' ELSE gomahagare END,'99999.99')), '9990.99') AS gomahagare,";
                this.SQL += "       TO_CHAR(AVG(waremomiBuai), '9999.99') AS waremomiBuai";
                this.SQL += "  FROM seiiku";
                this.SQL += " WHERE ineCode     = '" + this.ineConfig.ineCode + "'";
                this.SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
                this.SQL += "   AND cyousachi   = '" + sqlText(this.cboCyousa.getCode()) + "'";
                this.SQL += "   AND ikuseiNen   NOT LIKE 'A%'";
                this.SQL += "   AND hikakuCode  = '" + sqlText(this.cboHinsyu.ineCode) + "'";
                this.SQL += "   AND del_flag = false";
                this.sqlRet = this.oraCn.Select(this.SQL);
                // With no yearly rows the aggregate row still comes back, and AVG gives null for
                // each column.
                if (this.sqlRet && this.oraCn.DR.HasRows)
                {
                    this.oraCn.DR.Read();
                    this.txtSyusui.Text = this.oraCn.DR["syusuiki"].ToString();
                    this.txtSeijyuku.Text = this.oraCn.DR["seijyukuki"].ToString();
                    this.lblToujyuku.Text = this.setToujyuku(this.oraCn.DR["syusuiki"].ToString(), this.oraCn.DR["seijyukuki"].ToString()).ToString();
                    // Lengths are shown with one decimal and hosu as a whole number. The rating
                    // averages go through setCode here, while setData assigns the combo Text
                    // directly.
                    this.txtkancyo.Text = isCheck.getFormatNumber(this.oraCn.DR["kancyou"].ToString(), "0.0");
                    this.txtHocyo.Text = isCheck.getFormatNumber(this.oraCn.DR["hocyou"].ToString(), "0.0");
                    this.txtHosu.Text = isCheck.getFormatNumber(this.oraCn.DR["hosu"].ToString(), "###0");
                    this.cboTaito.setCode(isCheck.getFormatNumber(this.oraCn.DR["toufukuteido"].ToString(), "0.0"));
                    this.cboDatsuryu.setCode(isCheck.getFormatNumber(this.oraCn.DR["datsuryusei"].ToString(), "0.0"));
                    this.cboHaimochi.setCode(isCheck.getFormatNumber(this.oraCn.DR["haimochi"].ToString(), "0.0"));
                    this.cboHoimochi.setCode(isCheck.getFormatNumber(this.oraCn.DR["hoimochi"].ToString(), "0.0"));
                    this.cboShira.setCode(isCheck.getFormatNumber(this.oraCn.DR["shirahagare"].ToString(), "0.0"));
                    this.cboShima.setCode(isCheck.getFormatNumber(this.oraCn.DR["shimahagare"].ToString(), "0.0"));
                    this.cboInewaika.setCode(isCheck.getFormatNumber(this.oraCn.DR["inewaika"].ToString(), "0.0"));
                    this.cboMongare.setCode(isCheck.getFormatNumber(this.oraCn.DR["mongare"].ToString(), "0.0"));
                    this.cboGoma.setCode(isCheck.getFormatNumber(this.oraCn.DR["gomahagare"].ToString(), "0.0"));
                    this.txtWaremomi.Text = isCheck.getFormatNumber(this.oraCn.DR["waremomiBuai"].ToString(), "0.0");
                }
            }
        }

        /// <summary>
        /// Prepares the form for the current group and returns true when a seiikuTani unit row
        /// exists. It resets yobiCel and the grid to its 29 base columns, dropping any extra-item
        /// columns from an earlier call. It opens the unit dialog when the group has no row, then
        /// reads the row to add extra columns, fill the rating lists and set the unit captions. If
        /// there is still no row it closes the form and returns false; a failed first query returns
        /// false without closing.
        /// </summary>
        private bool setTani()
        {
            ineKubun kubun = new ineKubun(this.oraCn);
            frmSeiikuTani tani;
            this.yobiCel = new int[10];
            this.flxIchiran.Cols.Count = 29;
            this.SQL = "SELECT ineCode";
            this.SQL += "  FROM seiikuTani";
            this.SQL += " WHERE ineCode  = '" + this.ineConfig.ineCode + "'";
            this.SQL += "   AND hyoGroup = '" + this.hyoGroup + "'";
            this.SQL += "   AND del_flag = false";
            this.sqlRet = this.oraCn.Select(this.SQL);
            if (!this.sqlRet)
            {
                return false;
            }
            if (!this.oraCn.DR.HasRows)
            {
                // The form is dimmed while the modal unit dialog is open and restored afterwards.
                this.Opacity = 0.5;
                tani = new frmSeiikuTani(this.oraCn, this.ineConfig, this.hyoGroup);
                tani.ShowDialog();
                this.Opacity = 1.0;
            }
            this.SQL = "SELECT ineCode,     kancyou,   hocyou,     hosu,         toufukuteido,";
            this.SQL += "       datsuryusei, haimochi,  hoimochi,   shirahagare,  shimahagare,";
            this.SQL += "       inewaika,    mongare,   gomahagare, yobimei01,";
            this.SQL += "       yobi01,      yobimei02, yobi02,     yobimei03,    yobi03,    yobimei04, yobi04,";
            this.SQL += "       yobimei05,   yobi05,    yobimei06,  yobi06,       yobimei07, yobi07,    yobimei08,";
            this.SQL += "       yobi08,      yobimei09, yobi09,     yobimei10,    yobi10";
            this.SQL += "  FROM seiikuTani";
            this.SQL += " WHERE ineCode  = '" + this.ineConfig.ineCode + "'";
            this.SQL += "   AND hyoGroup = '" + this.hyoGroup + "'";
            this.SQL += "   AND del_flag = false";
            this.sqlRet = this.oraCn.Select(this.SQL);
            // The reader is held locally because setItemKbn and kubun.getCode receive the same
            // connection while this row is being read.
            OdbcDataReader dR = this.oraCn.DR;
            if (this.sqlRet && dR.HasRows)
            {
                dR.Read();
                this.kancyou = dR["kancyou"].ToString();
                this.hocyou = dR["hocyou"].ToString();
                this.hosu = dR["hosu"].ToString();
                this.toufuku = dR["toufukuteido"].ToString();
                this.datsuryu = dR["datsuryusei"].ToString();
                this.haimochi = dR["haimochi"].ToString();
                this.hoimochi = dR["hoimochi"].ToString();
                this.shiraha = dR["shirahagare"].ToString();
                this.shimaha = dR["shimahagare"].ToString();
                this.inewaika = dR["inewaika"].ToString();
                this.mongare = dR["mongare"].ToString();
                this.goma = dR["gomahagare"].ToString();
                this.setYobiMei(dR["yobimei01"].ToString(), this.lblYobi1, this.txtYobi1);
                this.setYobiMei(dR["yobimei02"].ToString(), this.lblYobi2, this.txtYobi2);
                this.setYobiMei(dR["yobimei03"].ToString(), this.lblYobi3, this.txtYobi3);
                this.setYobiMei(dR["yobimei04"].ToString(), this.lblYobi4, this.txtYobi4);
                this.setYobiMei(dR["yobimei05"].ToString(), this.lblYobi5, this.txtYobi5);
                this.setYobiMei(dR["yobimei06"].ToString(), this.lblYobi6, this.txtYobi6);
                this.setYobiMei(dR["yobimei07"].ToString(), this.lblYobi7, this.txtYobi7);
                this.setYobiMei(dR["yobimei08"].ToString(), this.lblYobi8, this.txtYobi8);
                this.setYobiMei(dR["yobimei09"].ToString(), this.lblYobi9, this.txtYobi9);
                this.setYobiMei(dR["yobimei10"].ToString(), this.lblYobi10, this.txtYobi10);
                // After setYobiMei has added columns, the last column is always the remark column;
                // with no extra items it is column 28.
                this.flxIchiran[0, this.flxIchiran.Cols.Count - 1] = "備考";
                this.cboTaito.setItemKbn(this.oraCn, this.toufuku);
                this.cboDatsuryu.setItemKbn(this.oraCn, this.datsuryu);
                this.cboHaimochi.setItemKbn(this.oraCn, this.haimochi);
                this.cboHoimochi.setItemKbn(this.oraCn, this.hoimochi);
                this.cboShira.setItemKbn(this.oraCn, this.shiraha);
                this.cboShima.setItemKbn(this.oraCn, this.shimaha);
                this.cboInewaika.setItemKbn(this.oraCn, this.inewaika);
                this.cboMongare.setItemKbn(this.oraCn, this.mongare);
                this.cboGoma.setItemKbn(this.oraCn, this.goma);
                // Lengths use the nagasaCode unit list and hosu the taniEtcCode list.
                this.lblKancyo.Text = kubun.getCode(ineKubun.nagasaCode, this.kancyou);
                this.lblHocyo.Text = kubun.getCode(ineKubun.nagasaCode, this.hocyou);
                this.lblHosu.Text = kubun.getCode(ineKubun.taniEtcCode, this.hosu);
                // Columns 0-3 hold cyousachi, ikuseiNen, hikakuCode and sortNo. They are zero
                // width, but setData, btInsert and btDelete still read the key from them.
                this.flxIchiran.Cols[0].Width = 0;
                this.flxIchiran.Cols[1].Width = 0;
                this.flxIchiran.Cols[2].Width = 0;
                this.flxIchiran.Cols[3].Width = 0;
                // Site and variety cells merge down the rows, because the grid allows free merging
                // and the list is sorted by sortNo, site and variety.
                this.flxIchiran.Cols[4].AllowMerging = true;
                this.flxIchiran.Cols[5].AllowMerging = true;
                return true;
            }
            base.Close();
            return false;
        }

        /// <summary>
        /// While averaging, the year box is disabled; its text is left as it is.
        /// </summary>
        private void chkHeikin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkHeikin.Checked)
            {
                this.txtShiken.Enabled = false;
            }
            else
            {
                this.txtShiken.Enabled = true;
            }
        }

        /// <summary>
        /// Enter moves focus to the next control and Shift+Enter to the previous one. Marking the
        /// key handled stops the checkbox from processing it further.
        /// </summary>
        private void chkHeikin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && (e.KeyCode == Keys.Return))
            {
                base.SelectNextControl(this.chkHeikin, false, true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                base.SelectNextControl(this.chkHeikin, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Re-applies column hiding whenever the option is toggled.
        /// </summary>
        private void chkKakusu_CheckedChanged(object sender, EventArgs e)
        {
            this.flxKakusu();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor is cleared before loading, so fields that the chosen record leaves empty do
        /// not keep values from the previous record.
        /// </summary>
        private void flxIchiran_DoubleClick(object sender, EventArgs e)
        {
            this.setDataClear();
            this.setData();
        }

        /// <summary>
        /// Enter does the same as a double-click; the grid's own Enter action is turned off, so the
        /// selection does not move first.
        /// </summary>
        private void flxIchiran_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.setDataClear();
                this.setData();
            }
        }

        /// <summary>
        /// When the option is on, each column from 7 onwards is hidden unless at least one data row
        /// has a non-empty value; the header row is not examined. Columns 0-6 keep their own state.
        /// With no data rows, every column from 7 onwards is hidden. Turning the option off shows
        /// all columns from 7 onwards again.
        /// </summary>
        private void flxKakusu()
        {
            int col;
            bool visible;
            if (this.chkKakusu.Checked)
            {
                for (col = 7; col < this.flxIchiran.Cols.Count; col++)
                {
                    visible = false;
                    for (int row = 1; row < this.flxIchiran.Rows.Count; row++)
                    {
                        if ((this.flxIchiran[row, col] != null) && !this.flxIchiran[row, col].ToString().Equals(""))
                        {
                            visible = true;
                            break;
                        }
                    }
                    this.flxIchiran.Cols[col].Visible = visible;
                }
            }
            else
            {
                for (col = 7; col < this.flxIchiran.Cols.Count; col++)
                {
                    this.flxIchiran.Cols[col].Visible = true;
                }
            }
        }

        /// <summary>
        /// Editing buttons stay enabled only when kanriCode is "0" or "1". A null or any other
        /// value disables the unit, delete, save, clear and annotation buttons; export, import,
        /// group change and enlarged view stay enabled.
        /// </summary>
        private void frmSeiiku_Load(object sender, EventArgs e)
        {
            string kanriCode = this.ineConfig.kanriCode;
            string key = kanriCode;
            if (((kanriCode == null) || (!(key == "0") && !(key == "1"))))
            {
                this.btTani.Enabled = false;
                this.btDelete.Enabled = false;
                this.btInsert.Enabled = false;
                this.btNew.Enabled = false;
                this.btCyusyaku.Enabled = false;
            }
            this.cboTahata.setItemKbn(this.oraCn, ineKubun.tahataCode);
            this.cboSakuki.setItemKbn(this.oraCn, ineKubun.sakukiCode);
            this.cboNae.setItemKbn(this.oraCn, ineKubun.byosyuCode);
            this.cboIsyoku.setItemKbn(this.oraCn, ineKubun.isyokuCode);
            this.cboSehiCode.setItemKbn(this.oraCn, ineKubun.sehiCode);
            // cboHinsyu needs the connection, table code, group and ineCode before its list can be
            // built for this table.
            this.cboHinsyu.setOraCn(this.oraCn);
            this.cboHinsyu.hyoCode = "0007";
            this.cboHinsyu.hyoGroup = this.hyoGroup;
            this.cboHinsyu.ineCode = this.ineConfig.ineCode;
            this.cboCyousa.setItem(this.oraCn, this.ineConfig.shikenchi, 2, this.ineConfig.ikuseichi);
            // setTani must run before setIchiran, because it creates the extra-item columns and
            // the yobiCel map that setIchiran writes into. If it closes the form, nothing more is
            // loaded.
            if (this.setTani())
            {
                this.setIchiran();
                this.setCyusyaku();
                this.setTitle();
            }
        }

        /// <summary>
        /// Creates and places every control. The grid's ColumnInfo defines the 29 base columns that
        /// setTani resets to. The extra-item pairs and lblHeikin start hidden. The date boxes'
        /// Validated events refresh the maturation-days label, and the grid's DoubleClick and
        /// KeyDown events load a record into the editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtYobi10 = new usTextJpn();
            this.lblYobi10 = new Label();
            this.txtYobi9 = new usTextJpn();
            this.txtYobi8 = new usTextJpn();
            this.txtYobi7 = new usTextJpn();
            this.txtYobi6 = new usTextJpn();
            this.txtYobi5 = new usTextJpn();
            this.txtYobi4 = new usTextJpn();
            this.txtYobi3 = new usTextJpn();
            this.txtYobi2 = new usTextJpn();
            this.txtYobi1 = new usTextJpn();
            this.lblYobi9 = new Label();
            this.lblYobi8 = new Label();
            this.lblYobi7 = new Label();
            this.lblYobi6 = new Label();
            this.lblYobi5 = new Label();
            this.lblYobi4 = new Label();
            this.lblYobi3 = new Label();
            this.lblYobi2 = new Label();
            this.lblYobi1 = new Label();
            this.label6 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.cboCyousa = new usComboBox();
            this.txtShiken = new usTextYYYY();
            this.cboHinsyu = new usCboHinsyu();
            this.lblHosu = new Label();
            this.lblHocyo = new Label();
            this.lblKancyo = new Label();
            this.txtHosu = new usTextNumber();
            this.txtHocyo = new usTextNumber();
            this.txtkancyo = new usTextNumber();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label7 = new Label();
            this.txtSeijyuku = new usTextMMDD();
            this.txtSyusui = new usTextMMDD();
            this.label8 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.flxIchiran = new C1FlexGrid();
            this.btTani = new Button();
            this.cboTaito = new usComboBox();
            this.cboDatsuryu = new usComboBox();
            this.cboHaimochi = new usComboBox();
            this.cboHoimochi = new usComboBox();
            this.cboShima = new usComboBox();
            this.cboInewaika = new usComboBox();
            this.cboGoma = new usComboBox();
            this.cboShira = new usComboBox();
            this.cboMongare = new usComboBox();
            this.btChgHyo = new Button();
            this.lblSubTitle = new Label();
            this.lblWaremomi = new Label();
            this.txtWaremomi = new usTextNumber();
            this.txtBikou = new usTextJpn();
            this.label19 = new Label();
            this.chkHeikin = new CheckBox();
            this.btNew = new Button();
            this.btCyusyaku = new Button();
            this.btDelete = new Button();
            this.btInsert = new Button();
            this.lblCyusyaku = new Label();
            this.lblHeikin = new Label();
            this.lblToujyuku = new Label();
            this.btSetAvg = new Button();
            this.cboTahata = new usComboBox();
            this.label40 = new Label();
            this.cboNae = new usComboBox();
            this.label20 = new Label();
            this.cboSakuki = new usComboBox();
            this.label21 = new Label();
            this.cboSehiCode = new usComboBox();
            this.label37 = new Label();
            this.cboIsyoku = new usComboBox();
            this.label36 = new Label();
            this.chkKakusu = new CheckBox();
            this.btKakudai = new Button();
            this.btExcelOut = new Button();
            this.btExcelIn = new Button();
            this.btWebPreview = new Button();
            ((System.ComponentModel.ISupportInitialize)this.flxIchiran).BeginInit();
            base.SuspendLayout();
            this.btClose.ForeColor = Color.Black;
            this.btClose.Location = new Point(872, 576);
            this.btClose.TabIndex = 40;
            this.btClose.Visible = true;
            this.label1.BackColor = Color.FromArgb(0, 0, 192);
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(4, 204);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 24);
            this.label1.TabIndex = 47;
            this.label1.Text = "調 査 地";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.BackColor = Color.FromArgb(0, 0, 192);
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(600, 228);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 24);
            this.label2.TabIndex = 46;
            this.label2.Text = "試験年次";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.BackColor = Color.FromArgb(0, 0, 192);
            this.label3.BorderStyle = BorderStyle.Fixed3D;
            this.label3.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label3.ForeColor = Color.Yellow;
            this.label3.Location = new Point(4, 232);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 24);
            this.label3.TabIndex = 48;
            this.label3.Text = "品種名";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.txtYobi10.Location = new Point(864, 488);
            this.txtYobi10.MaxLength = 40;
            this.txtYobi10.Name = "txtYobi10";
            this.txtYobi10.Size = new Size(92, 24);
            this.txtYobi10.TabIndex = 34;
            this.txtYobi10.Visible = false;
            this.lblYobi10.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi10.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi10.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi10.ForeColor = Color.Yellow;
            this.lblYobi10.Location = new Point(772, 488);
            this.lblYobi10.Name = "lblYobi10";
            this.lblYobi10.Size = new Size(88, 24);
            this.lblYobi10.TabIndex = 78;
            this.lblYobi10.Text = "予備項目10";
            this.lblYobi10.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi10.Visible = false;
            this.txtYobi9.Location = new Point(672, 488);
            this.txtYobi9.MaxLength = 40;
            this.txtYobi9.Name = "txtYobi9";
            this.txtYobi9.Size = new Size(92, 24);
            this.txtYobi9.TabIndex = 33;
            this.txtYobi9.Visible = false;
            this.txtYobi8.Location = new Point(480, 488);
            this.txtYobi8.MaxLength = 40;
            this.txtYobi8.Name = "txtYobi8";
            this.txtYobi8.Size = new Size(92, 24);
            this.txtYobi8.TabIndex = 32;
            this.txtYobi8.Visible = false;
            this.txtYobi7.Location = new Point(288, 488);
            this.txtYobi7.MaxLength = 40;
            this.txtYobi7.Name = "txtYobi7";
            this.txtYobi7.Size = new Size(92, 24);
            this.txtYobi7.TabIndex = 31;
            this.txtYobi7.Visible = false;
            this.txtYobi6.Location = new Point(96, 488);
            this.txtYobi6.MaxLength = 40;
            this.txtYobi6.Name = "txtYobi6";
            this.txtYobi6.Size = new Size(92, 24);
            this.txtYobi6.TabIndex = 30;
            this.txtYobi6.Visible = false;
            this.txtYobi5.Location = new Point(864, 460);
            this.txtYobi5.MaxLength = 40;
            this.txtYobi5.Name = "txtYobi5";
            this.txtYobi5.Size = new Size(92, 24);
            this.txtYobi5.TabIndex = 29;
            this.txtYobi5.Visible = false;
            this.txtYobi4.Location = new Point(672, 460);
            this.txtYobi4.MaxLength = 40;
            this.txtYobi4.Name = "txtYobi4";
            this.txtYobi4.Size = new Size(92, 24);
            this.txtYobi4.TabIndex = 28;
            this.txtYobi4.Visible = false;
            this.txtYobi3.Location = new Point(480, 460);
            this.txtYobi3.MaxLength = 40;
            this.txtYobi3.Name = "txtYobi3";
            this.txtYobi3.Size = new Size(92, 24);
            this.txtYobi3.TabIndex = 27;
            this.txtYobi3.Visible = false;
            this.txtYobi2.Location = new Point(288, 460);
            this.txtYobi2.MaxLength = 40;
            this.txtYobi2.Name = "txtYobi2";
            this.txtYobi2.Size = new Size(92, 24);
            this.txtYobi2.TabIndex = 26;
            this.txtYobi2.Visible = false;
            this.txtYobi1.Location = new Point(96, 460);
            this.txtYobi1.MaxLength = 40;
            this.txtYobi1.Name = "txtYobi1";
            this.txtYobi1.Size = new Size(92, 24);
            this.txtYobi1.TabIndex = 25;
            this.txtYobi1.Visible = false;
            this.lblYobi9.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi9.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi9.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi9.ForeColor = Color.Yellow;
            this.lblYobi9.Location = new Point(580, 488);
            this.lblYobi9.Name = "lblYobi9";
            this.lblYobi9.Size = new Size(88, 24);
            this.lblYobi9.TabIndex = 52;
            this.lblYobi9.Text = "予備項目９";
            this.lblYobi9.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi9.Visible = false;
            this.lblYobi8.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi8.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi8.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi8.ForeColor = Color.Yellow;
            this.lblYobi8.Location = new Point(388, 488);
            this.lblYobi8.Name = "lblYobi8";
            this.lblYobi8.Size = new Size(88, 24);
            this.lblYobi8.TabIndex = 83;
            this.lblYobi8.Text = "予備項目８";
            this.lblYobi8.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi8.Visible = false;
            this.lblYobi7.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi7.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi7.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi7.ForeColor = Color.Yellow;
            this.lblYobi7.Location = new Point(196, 488);
            this.lblYobi7.Name = "lblYobi7";
            this.lblYobi7.Size = new Size(88, 24);
            this.lblYobi7.TabIndex = 79;
            this.lblYobi7.Text = "予備項目７";
            this.lblYobi7.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi7.Visible = false;
            this.lblYobi6.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi6.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi6.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi6.ForeColor = Color.Yellow;
            this.lblYobi6.Location = new Point(4, 488);
            this.lblYobi6.Name = "lblYobi6";
            this.lblYobi6.Size = new Size(88, 24);
            this.lblYobi6.TabIndex = 77;
            this.lblYobi6.Text = "予備項目６";
            this.lblYobi6.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi6.Visible = false;
            this.lblYobi5.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi5.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi5.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi5.ForeColor = Color.Yellow;
            this.lblYobi5.Location = new Point(772, 460);
            this.lblYobi5.Name = "lblYobi5";
            this.lblYobi5.Size = new Size(88, 24);
            this.lblYobi5.TabIndex = 53;
            this.lblYobi5.Text = "予備項目５";
            this.lblYobi5.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi5.Visible = false;
            this.lblYobi4.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi4.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi4.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi4.ForeColor = Color.Yellow;
            this.lblYobi4.Location = new Point(580, 460);
            this.lblYobi4.Name = "lblYobi4";
            this.lblYobi4.Size = new Size(88, 24);
            this.lblYobi4.TabIndex = 82;
            this.lblYobi4.Text = "予備項目４";
            this.lblYobi4.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi4.Visible = false;
            this.lblYobi3.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi3.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi3.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi3.ForeColor = Color.Yellow;
            this.lblYobi3.Location = new Point(388, 460);
            this.lblYobi3.Name = "lblYobi3";
            this.lblYobi3.Size = new Size(88, 24);
            this.lblYobi3.TabIndex = 80;
            this.lblYobi3.Text = "予備項目３";
            this.lblYobi3.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi3.Visible = false;
            this.lblYobi2.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi2.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi2.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi2.ForeColor = Color.Yellow;
            this.lblYobi2.Location = new Point(196, 460);
            this.lblYobi2.Name = "lblYobi2";
            this.lblYobi2.Size = new Size(88, 24);
            this.lblYobi2.TabIndex = 76;
            this.lblYobi2.Text = "予備項目２";
            this.lblYobi2.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi2.Visible = false;
            this.lblYobi1.BackColor = Color.FromArgb(0, 0, 192);
            this.lblYobi1.BorderStyle = BorderStyle.Fixed3D;
            this.lblYobi1.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblYobi1.ForeColor = Color.Yellow;
            this.lblYobi1.Location = new Point(4, 460);
            this.lblYobi1.Name = "lblYobi1";
            this.lblYobi1.Size = new Size(88, 24);
            this.lblYobi1.TabIndex = 54;
            this.lblYobi1.Text = "予備項目１";
            this.lblYobi1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblYobi1.Visible = false;
            this.label6.BackColor = Color.FromArgb(0, 0, 192);
            this.label6.BorderStyle = BorderStyle.Fixed3D;
            this.label6.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label6.ForeColor = Color.Yellow;
            this.label6.Location = new Point(4, 344);
            this.label6.Name = "label6";
            this.label6.Size = new Size(112, 24);
            this.label6.TabIndex = 58;
            this.label6.Text = "倒伏程度";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.label9.BackColor = Color.FromArgb(0, 0, 192);
            this.label9.BorderStyle = BorderStyle.Fixed3D;
            this.label9.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label9.ForeColor = Color.Yellow;
            this.label9.Location = new Point(304, 344);
            this.label9.Name = "label9";
            this.label9.Size = new Size(112, 24);
            this.label9.TabIndex = 72;
            this.label9.Text = "脱粒性";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            this.label10.BackColor = Color.FromArgb(0, 0, 192);
            this.label10.BorderStyle = BorderStyle.Fixed3D;
            this.label10.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label10.ForeColor = Color.Yellow;
            this.label10.Location = new Point(4, 372);
            this.label10.Name = "label10";
            this.label10.Size = new Size(112, 24);
            this.label10.TabIndex = 56;
            this.label10.Text = "葉いもち病程度";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            this.label11.BackColor = Color.FromArgb(0, 0, 192);
            this.label11.BorderStyle = BorderStyle.Fixed3D;
            this.label11.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label11.ForeColor = Color.Yellow;
            this.label11.Location = new Point(304, 372);
            this.label11.Name = "label11";
            this.label11.Size = new Size(112, 24);
            this.label11.TabIndex = 73;
            this.label11.Text = "穂いもち病程度";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            this.label12.BackColor = Color.FromArgb(0, 0, 192);
            this.label12.BorderStyle = BorderStyle.Fixed3D;
            this.label12.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label12.ForeColor = Color.Yellow;
            this.label12.Location = new Point(604, 372);
            this.label12.Name = "label12";
            this.label12.Size = new Size(112, 24);
            this.label12.TabIndex = 85;
            this.label12.Text = "白葉枯病程度";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            this.label13.BackColor = Color.FromArgb(0, 0, 192);
            this.label13.BorderStyle = BorderStyle.Fixed3D;
            this.label13.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label13.ForeColor = Color.Yellow;
            this.label13.Location = new Point(4, 400);
            this.label13.Name = "label13";
            this.label13.Size = new Size(112, 24);
            this.label13.TabIndex = 57;
            this.label13.Text = "縞葉枯病程度";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            this.cboCyousa.LeaveCheck = true;
            this.cboCyousa.Location = new Point(120, 204);
            this.cboCyousa.Name = "cboCyousa";
            this.cboCyousa.Size = new Size(372, 24);
            this.cboCyousa.SQL = null;
            this.cboCyousa.TabIndex = 1;
            this.txtShiken.Location = new Point(680, 228);
            this.txtShiken.MaxLength = 4;
            this.txtShiken.Name = "txtShiken";
            this.txtShiken.Size = new Size(100, 24);
            this.txtShiken.TabIndex = 3;
            this.cboHinsyu.hinsyu = "";
            this.cboHinsyu.ImeMode = ImeMode.On;
            this.cboHinsyu.ineCode = "";
            this.cboHinsyu.Location = new Point(80, 232);
            this.cboHinsyu.Name = "cboHinsyu";
            this.cboHinsyu.Size = new Size(512, 24);
            this.cboHinsyu.TabIndex = 2;
            this.cboHinsyu.Tag = "";
            this.lblHosu.Location = new Point(856, 320);
            this.lblHosu.Name = "lblHosu";
            this.lblHosu.Size = new Size(44, 20);
            this.lblHosu.TabIndex = 71;
            this.lblHosu.TextAlign = ContentAlignment.BottomLeft;
            this.lblHocyo.Location = new Point(696, 320);
            this.lblHocyo.Name = "lblHocyo";
            this.lblHocyo.Size = new Size(24, 20);
            this.lblHocyo.TabIndex = 70;
            this.lblHocyo.TextAlign = ContentAlignment.BottomLeft;
            this.lblKancyo.Location = new Point(536, 320);
            this.lblKancyo.Name = "lblKancyo";
            this.lblKancyo.Size = new Size(24, 20);
            this.lblKancyo.TabIndex = 67;
            this.lblKancyo.TextAlign = ContentAlignment.BottomLeft;
            this.txtHosu.Location = new Point(800, 316);
            this.txtHosu.MaxLength = 4;
            this.txtHosu.Name = "txtHosu";
            this.txtHosu.Size = new Size(52, 24);
            this.txtHosu.TabIndex = 14;
            this.txtHocyo.Location = new Point(640, 316);
            this.txtHocyo.MaxLength = 4;
            this.txtHocyo.Name = "txtHocyo";
            this.txtHocyo.Size = new Size(52, 24);
            this.txtHocyo.TabIndex = 13;
            this.txtkancyo.Location = new Point(480, 316);
            this.txtkancyo.MaxLength = 4;
            this.txtkancyo.Name = "txtkancyo";
            this.txtkancyo.Size = new Size(52, 24);
            this.txtkancyo.TabIndex = 12;
            this.label4.BackColor = Color.FromArgb(0, 0, 192);
            this.label4.BorderStyle = BorderStyle.Fixed3D;
            this.label4.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label4.ForeColor = Color.Yellow;
            this.label4.Location = new Point(724, 316);
            this.label4.Name = "label4";
            this.label4.Size = new Size(72, 24);
            this.label4.TabIndex = 69;
            this.label4.Text = "穂　数";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label5.BackColor = Color.FromArgb(0, 0, 192);
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label5.ForeColor = Color.Yellow;
            this.label5.Location = new Point(564, 316);
            this.label5.Name = "label5";
            this.label5.Size = new Size(72, 24);
            this.label5.TabIndex = 68;
            this.label5.Text = "穂　長";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            this.label7.BackColor = Color.FromArgb(0, 0, 192);
            this.label7.BorderStyle = BorderStyle.Fixed3D;
            this.label7.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label7.ForeColor = Color.Yellow;
            this.label7.Location = new Point(404, 316);
            this.label7.Name = "label7";
            this.label7.Size = new Size(72, 24);
            this.label7.TabIndex = 66;
            this.label7.Text = "稈　長";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.txtSeijyuku.Location = new Point(232, 316);
            this.txtSeijyuku.MaxLength = 7;
            this.txtSeijyuku.Name = "txtSeijyuku";
            this.txtSeijyuku.Size = new Size(68, 24);
            this.txtSeijyuku.TabIndex = 11;
            this.txtSeijyuku.Validated += new EventHandler(this.txtSeijyuku_Validated);
            this.txtSyusui.Location = new Point(84, 316);
            this.txtSyusui.MaxLength = 7;
            this.txtSyusui.Name = "txtSyusui";
            this.txtSyusui.Size = new Size(68, 24);
            this.txtSyusui.TabIndex = 10;
            this.txtSyusui.Validated += new EventHandler(this.txtSyusui_Validated);
            this.label8.BackColor = Color.FromArgb(0, 0, 192);
            this.label8.BorderStyle = BorderStyle.Fixed3D;
            this.label8.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label8.ForeColor = Color.Yellow;
            this.label8.Location = new Point(156, 316);
            this.label8.Name = "label8";
            this.label8.Size = new Size(72, 24);
            this.label8.TabIndex = 62;
            this.label8.Text = "成 熟 期";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            this.label14.BackColor = Color.FromArgb(0, 0, 192);
            this.label14.BorderStyle = BorderStyle.Fixed3D;
            this.label14.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label14.ForeColor = Color.Yellow;
            this.label14.Location = new Point(4, 316);
            this.label14.Name = "label14";
            this.label14.Size = new Size(76, 24);
            this.label14.TabIndex = 59;
            this.label14.Text = "出 穂 期";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            this.label15.BackColor = Color.FromArgb(0, 0, 192);
            this.label15.BorderStyle = BorderStyle.Fixed3D;
            this.label15.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label15.ForeColor = Color.Yellow;
            this.label15.Location = new Point(304, 400);
            this.label15.Name = "label15";
            this.label15.Size = new Size(112, 24);
            this.label15.TabIndex = 74;
            this.label15.Text = "イネわい化病程度";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            this.label16.BackColor = Color.FromArgb(0, 0, 192);
            this.label16.BorderStyle = BorderStyle.Fixed3D;
            this.label16.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label16.ForeColor = Color.Yellow;
            this.label16.Location = new Point(604, 400);
            this.label16.Name = "label16";
            this.label16.Size = new Size(112, 24);
            this.label16.TabIndex = 84;
            this.label16.Text = "紋枯病程度";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            this.label17.BackColor = Color.FromArgb(0, 0, 192);
            this.label17.BorderStyle = BorderStyle.Fixed3D;
            this.label17.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label17.ForeColor = Color.Yellow;
            this.label17.Location = new Point(4, 428);
            this.label17.Name = "label17";
            this.label17.Size = new Size(112, 24);
            this.label17.TabIndex = 55;
            this.label17.Text = "ごま葉枯病程度";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            this.label18.BackColor = Color.FromArgb(0, 0, 192);
            this.label18.BorderStyle = BorderStyle.Fixed3D;
            this.label18.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label18.ForeColor = Color.Yellow;
            this.label18.Location = new Point(304, 428);
            this.label18.Name = "label18";
            this.label18.Size = new Size(112, 24);
            this.label18.TabIndex = 75;
            this.label18.Text = "割籾歩合";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            this.flxIchiran.AllowEditing = false;
            this.flxIchiran.AllowMerging = AllowMergingEnum.Free;
            this.flxIchiran.AllowSorting = AllowSortingEnum.None;
            this.flxIchiran.BackColor = SystemColors.Window;
            this.flxIchiran.ColumnInfo = "29,7,0,0,0,85,Columns:0{Width:4;}\t1{Width:4;TextAlignFixed:CenterCenter;}\t2{Width:4;}\t3{Width:3;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Width:160;Caption:\"調査地\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t5{Width:144;Caption:\"品種名\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t6{Width:65;Caption:\"試験年次\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Width:65;Caption:\"田畑\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t8{Width:65;Caption:\"作期\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Width:65;Caption:\"苗の種類\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t10{Width:65;Caption:\"移植法\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t11{Width:65;Caption:\"施肥水準\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t12{Width:57;Caption:\"出穂期\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t13{Width:56;Caption:\"成熟期\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t14{Width:62;Caption:\"登熟日数\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t15{Width:50;Caption:\"稈長\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t16{Width:50;Caption:\"穂長\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t17{Width:50;Caption:\"穂数\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t18{Width:80;Caption:\"倒伏程度\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t19{Width:63;Caption:\"脱粒性\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t20{Width:64;Caption:\"葉いもち\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t21{Width:64;Caption:\"穂いもち\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t22{Width:60;Caption:\"白葉枯\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t23{Width:61;Caption:\"縞葉枯\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t24{Width:70;Caption:\"イネわい化\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t25{Width:66;Caption:\"紋枯\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t26{Width:69;Caption:\"ごま葉枯\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t27{Width:67;Caption:\"割籾歩合\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t28{Caption:\"縞葉枯\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this.flxIchiran.KeyActionEnter = KeyActionEnum.None;
            this.flxIchiran.Location = new Point(4, 64);
            this.flxIchiran.Name = "flxIchiran";
            this.flxIchiran.Rows.Count = 2;
            this.flxIchiran.SelectionMode = SelectionModeEnum.Row;
            this.flxIchiran.Size = new Size(952, 136);
            this.flxIchiran.Styles = new CellStyleCollection("Normal{Font:ＭＳ ゴシック, 9.75pt;ForeColor:ControlText;}\tFixed{BackColor:Control;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.flxIchiran.TabIndex = 0;
            this.flxIchiran.DoubleClick += new EventHandler(this.flxIchiran_DoubleClick);
            this.flxIchiran.KeyDown += new KeyEventHandler(this.flxIchiran_KeyDown);
            this.btTani.Location = new Point(860, 4);
            this.btTani.Name = "btTani";
            this.btTani.Size = new Size(96, 28);
            this.btTani.TabIndex = 41;
            this.btTani.TabStop = false;
            this.btTani.Text = "単位登録(&T)";
            this.btTani.Click += new EventHandler(this.btTani_Click);
            this.cboTaito.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboTaito.LeaveCheck = true;
            this.cboTaito.Location = new Point(120, 344);
            this.cboTaito.Name = "cboTaito";
            this.cboTaito.Size = new Size(176, 24);
            this.cboTaito.SQL = null;
            this.cboTaito.TabIndex = 15;
            this.cboDatsuryu.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboDatsuryu.LeaveCheck = true;
            this.cboDatsuryu.Location = new Point(420, 344);
            this.cboDatsuryu.Name = "cboDatsuryu";
            this.cboDatsuryu.Size = new Size(176, 24);
            this.cboDatsuryu.SQL = null;
            this.cboDatsuryu.TabIndex = 16;
            this.cboHaimochi.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboHaimochi.LeaveCheck = true;
            this.cboHaimochi.Location = new Point(120, 372);
            this.cboHaimochi.Name = "cboHaimochi";
            this.cboHaimochi.Size = new Size(176, 24);
            this.cboHaimochi.SQL = null;
            this.cboHaimochi.TabIndex = 17;
            this.cboHoimochi.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboHoimochi.LeaveCheck = true;
            this.cboHoimochi.Location = new Point(420, 372);
            this.cboHoimochi.Name = "cboHoimochi";
            this.cboHoimochi.Size = new Size(176, 24);
            this.cboHoimochi.SQL = null;
            this.cboHoimochi.TabIndex = 18;
            this.cboShima.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboShima.LeaveCheck = true;
            this.cboShima.Location = new Point(120, 400);
            this.cboShima.Name = "cboShima";
            this.cboShima.Size = new Size(176, 24);
            this.cboShima.SQL = null;
            this.cboShima.TabIndex = 20;
            this.cboInewaika.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboInewaika.LeaveCheck = true;
            this.cboInewaika.Location = new Point(420, 400);
            this.cboInewaika.Name = "cboInewaika";
            this.cboInewaika.Size = new Size(176, 24);
            this.cboInewaika.SQL = null;
            this.cboInewaika.TabIndex = 21;
            this.cboGoma.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboGoma.LeaveCheck = true;
            this.cboGoma.Location = new Point(120, 428);
            this.cboGoma.Name = "cboGoma";
            this.cboGoma.Size = new Size(176, 24);
            this.cboGoma.SQL = null;
            this.cboGoma.TabIndex = 23;
            this.cboShira.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboShira.LeaveCheck = true;
            this.cboShira.Location = new Point(720, 372);
            this.cboShira.Name = "cboShira";
            this.cboShira.Size = new Size(176, 24);
            this.cboShira.SQL = null;
            this.cboShira.TabIndex = 19;
            this.cboMongare.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboMongare.LeaveCheck = true;
            this.cboMongare.Location = new Point(720, 400);
            this.cboMongare.Name = "cboMongare";
            this.cboMongare.Size = new Size(176, 24);
            this.cboMongare.SQL = null;
            this.cboMongare.TabIndex = 22;
            this.btChgHyo.Location = new Point(760, 4);
            this.btChgHyo.Name = "btChgHyo";
            this.btChgHyo.Size = new Size(96, 28);
            this.btChgHyo.TabIndex = 42;
            this.btChgHyo.TabStop = false;
            this.btChgHyo.Text = "表の切替(&H)";
            this.btChgHyo.Click += new EventHandler(this.btChgHyo_Click);
            this.lblSubTitle.BackColor = Color.White;
            this.lblSubTitle.BorderStyle = BorderStyle.Fixed3D;
            this.lblSubTitle.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblSubTitle.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblSubTitle.Location = new Point(300, 4);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new Size(456, 24);
            this.lblSubTitle.TabIndex = 44;
            this.lblSubTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblWaremomi.Location = new Point(472, 432);
            this.lblWaremomi.Name = "lblWaremomi";
            this.lblWaremomi.Size = new Size(16, 20);
            this.lblWaremomi.TabIndex = 81;
            this.lblWaremomi.Text = "%";
            this.lblWaremomi.TextAlign = ContentAlignment.BottomLeft;
            this.txtWaremomi.Location = new Point(420, 428);
            this.txtWaremomi.MaxLength = 4;
            this.txtWaremomi.Name = "txtWaremomi";
            this.txtWaremomi.Size = new Size(52, 24);
            this.txtWaremomi.TabIndex = 24;
            this.txtBikou.Location = new Point(120, 516);
            this.txtBikou.MaxLength = 200;
            this.txtBikou.Name = "txtBikou";
            this.txtBikou.Size = new Size(780, 24);
            this.txtBikou.TabIndex = 35;
            this.label19.BackColor = Color.FromArgb(0, 0, 192);
            this.label19.BorderStyle = BorderStyle.Fixed3D;
            this.label19.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label19.ForeColor = Color.Yellow;
            this.label19.Location = new Point(4, 516);
            this.label19.Name = "label19";
            this.label19.Size = new Size(112, 24);
            this.label19.TabIndex = 51;
            this.label19.Text = "備　　考";
            this.label19.TextAlign = ContentAlignment.MiddleCenter;
            this.chkHeikin.Location = new Point(780, 232);
            this.chkHeikin.Name = "chkHeikin";
            this.chkHeikin.Size = new Size(120, 20);
            this.chkHeikin.TabIndex = 4;
            this.chkHeikin.Text = "平均を入力する";
            this.chkHeikin.KeyDown += new KeyEventHandler(this.chkHeikin_KeyDown);
            this.chkHeikin.CheckedChanged += new EventHandler(this.chkHeikin_CheckedChanged);
            this.btNew.Location = new Point(872, 544);
            this.btNew.Name = "btNew";
            this.btNew.Size = new Size(84, 28);
            this.btNew.TabIndex = 38;
            this.btNew.TabStop = false;
            this.btNew.Text = "クリア(&C)";
            this.btNew.Click += new EventHandler(this.btNew_Click);
            this.btCyusyaku.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.btCyusyaku.Location = new Point(688, 576);
            this.btCyusyaku.Name = "btCyusyaku";
            this.btCyusyaku.Size = new Size(88, 28);
            this.btCyusyaku.TabIndex = 39;
            this.btCyusyaku.TabStop = false;
            this.btCyusyaku.Text = "注釈登録(&T)";
            this.btCyusyaku.Click += new EventHandler(this.btCyusyaku_Click);
            this.btDelete.Location = new Point(688, 544);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(84, 28);
            this.btDelete.TabIndex = 36;
            this.btDelete.TabStop = false;
            this.btDelete.Text = "削　除(&D)";
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            this.btInsert.Location = new Point(780, 544);
            this.btInsert.Name = "btInsert";
            this.btInsert.Size = new Size(84, 28);
            this.btInsert.TabIndex = 37;
            this.btInsert.Text = "登　録(&A)";
            this.btInsert.Click += new EventHandler(this.btInsert_Click);
            this.lblCyusyaku.BorderStyle = BorderStyle.FixedSingle;
            this.lblCyusyaku.Location = new Point(4, 544);
            this.lblCyusyaku.Name = "lblCyusyaku";
            this.lblCyusyaku.Size = new Size(676, 60);
            this.lblCyusyaku.TabIndex = 50;
            this.lblHeikin.Location = new Point(820, 232);
            this.lblHeikin.Name = "lblHeikin";
            this.lblHeikin.Size = new Size(40, 20);
            this.lblHeikin.TabIndex = 49;
            this.lblHeikin.Visible = false;
            this.lblToujyuku.BorderStyle = BorderStyle.FixedSingle;
            this.lblToujyuku.Cursor = Cursors.Default;
            this.lblToujyuku.Location = new Point(300, 316);
            this.lblToujyuku.Name = "lblToujyuku";
            this.lblToujyuku.Size = new Size(96, 24);
            this.lblToujyuku.TabIndex = 65;
            this.lblToujyuku.TextAlign = ContentAlignment.MiddleLeft;
            this.btSetAvg.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.btSetAvg.Location = new Point(812, 204);
            this.btSetAvg.Name = "btSetAvg";
            this.btSetAvg.Size = new Size(84, 20);
            this.btSetAvg.TabIndex = 43;
            this.btSetAvg.TabStop = false;
            this.btSetAvg.Text = "平均値計算";
            this.btSetAvg.Click += new EventHandler(this.btSetAvg_Click);
            this.cboTahata.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboTahata.LeaveCheck = true;
            this.cboTahata.Location = new Point(84, 260);
            this.cboTahata.Name = "cboTahata";
            this.cboTahata.Size = new Size(156, 24);
            this.cboTahata.SQL = null;
            this.cboTahata.TabIndex = 5;
            this.label40.BackColor = Color.FromArgb(0, 0, 192);
            this.label40.BorderStyle = BorderStyle.Fixed3D;
            this.label40.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label40.ForeColor = Color.Yellow;
            this.label40.Location = new Point(4, 260);
            this.label40.Name = "label40";
            this.label40.Size = new Size(76, 24);
            this.label40.TabIndex = 61;
            this.label40.Text = "田畑の別";
            this.label40.TextAlign = ContentAlignment.MiddleCenter;
            this.cboNae.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboNae.LeaveCheck = true;
            this.cboNae.Location = new Point(548, 260);
            this.cboNae.Name = "cboNae";
            this.cboNae.Size = new Size(152, 24);
            this.cboNae.SQL = null;
            this.cboNae.TabIndex = 7;
            this.label20.BackColor = Color.FromArgb(0, 0, 192);
            this.label20.BorderStyle = BorderStyle.Fixed3D;
            this.label20.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label20.ForeColor = Color.Yellow;
            this.label20.Location = new Point(472, 260);
            this.label20.Name = "label20";
            this.label20.Size = new Size(72, 24);
            this.label20.TabIndex = 45;
            this.label20.Text = "苗の種類";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            this.cboSakuki.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboSakuki.LeaveCheck = true;
            this.cboSakuki.Location = new Point(308, 260);
            this.cboSakuki.Name = "cboSakuki";
            this.cboSakuki.Size = new Size(156, 24);
            this.cboSakuki.SQL = null;
            this.cboSakuki.TabIndex = 6;
            this.label21.BackColor = Color.FromArgb(0, 0, 192);
            this.label21.BorderStyle = BorderStyle.Fixed3D;
            this.label21.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label21.ForeColor = Color.Yellow;
            this.label21.Location = new Point(248, 260);
            this.label21.Name = "label21";
            this.label21.Size = new Size(56, 24);
            this.label21.TabIndex = 63;
            this.label21.Text = "作 期";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            this.cboSehiCode.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboSehiCode.LeaveCheck = true;
            this.cboSehiCode.Location = new Point(392, 288);
            this.cboSehiCode.Name = "cboSehiCode";
            this.cboSehiCode.Size = new Size(156, 24);
            this.cboSehiCode.SQL = null;
            this.cboSehiCode.TabIndex = 9;
            this.label37.BackColor = Color.FromArgb(0, 0, 192);
            this.label37.BorderStyle = BorderStyle.Fixed3D;
            this.label37.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label37.ForeColor = Color.Yellow;
            this.label37.Location = new Point(312, 288);
            this.label37.Name = "label37";
            this.label37.Size = new Size(76, 24);
            this.label37.TabIndex = 64;
            this.label37.Text = "施肥水準";
            this.label37.TextAlign = ContentAlignment.MiddleCenter;
            this.cboIsyoku.Font = new Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cboIsyoku.LeaveCheck = true;
            this.cboIsyoku.Location = new Point(84, 288);
            this.cboIsyoku.Name = "cboIsyoku";
            this.cboIsyoku.Size = new Size(220, 24);
            this.cboIsyoku.SQL = null;
            this.cboIsyoku.TabIndex = 8;
            this.label36.BackColor = Color.FromArgb(0, 0, 192);
            this.label36.BorderStyle = BorderStyle.Fixed3D;
            this.label36.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label36.ForeColor = Color.Yellow;
            this.label36.Location = new Point(4, 288);
            this.label36.Name = "label36";
            this.label36.Size = new Size(76, 24);
            this.label36.TabIndex = 60;
            this.label36.Text = "移 植 法";
            this.label36.TextAlign = ContentAlignment.MiddleCenter;
            this.chkKakusu.Location = new Point(460, 40);
            this.chkKakusu.Name = "chkKakusu";
            this.chkKakusu.Size = new Size(204, 20);
            this.chkKakusu.TabIndex = 186;
            this.chkKakusu.TabStop = false;
            this.chkKakusu.Text = "入力されていない項目を隠す";
            this.chkKakusu.CheckedChanged += new EventHandler(this.chkKakusu_CheckedChanged);
            this.btKakudai.Location = new Point(816, 36);
            this.btKakudai.Name = "btKakudai";
            this.btKakudai.Size = new Size(140, 24);
            this.btKakudai.TabIndex = 187;
            this.btKakudai.TabStop = false;
            this.btKakudai.Text = "一覧を拡大表示";
            this.btKakudai.Click += new EventHandler(this.btKakudai_Click);
            this.btExcelOut.Location = new Point(4, 36);
            this.btExcelOut.Name = "btExcelOut";
            this.btExcelOut.Size = new Size(116, 24);
            this.btExcelOut.TabIndex = 187;
            this.btExcelOut.TabStop = false;
            this.btExcelOut.Text = "Excelに出力";
            this.btExcelOut.Click += new EventHandler(this.btExcelOut_Click);
            this.btExcelIn.Location = new Point(128, 36);
            this.btExcelIn.Name = "btExcelIn";
            this.btExcelIn.Size = new Size(116, 24);
            this.btExcelIn.TabIndex = 187;
            this.btExcelIn.TabStop = false;
            this.btExcelIn.Text = "Excelから取込";
            this.btExcelIn.Click += new EventHandler(this.btExcelIn_Click);
            this.btWebPreview.Location = new Point(672, 36);
            this.btWebPreview.Name = "btWebPreview";
            this.btWebPreview.Size = new Size(140, 24);
            this.btWebPreview.TabIndex = 188;
            this.btWebPreview.TabStop = false;
            this.btWebPreview.Text = "Webでﾌﾟﾚﾋﾞｭｰ表示";
            this.btWebPreview.Click += new EventHandler(this.btWebPreview_Click);
            this.AutoScaleBaseSize = new Size(7, 13);
            base.ClientSize = new Size(962, 608);
            base.Controls.AddRange(new Control[] { this.btClose, this.flxIchiran, this.btWebPreview, this.btKakudai, this.chkKakusu, this.cboSehiCode, this.label37, this.cboIsyoku, this.label36, this.cboTahata, this.label40, this.cboNae, this.label20, this.cboSakuki, this.label21, this.btSetAvg, this.lblToujyuku, this.lblCyusyaku, this.btCyusyaku, this.btDelete, this.btInsert, this.btNew, this.chkHeikin,
                this.txtBikou, this.label19, this.lblWaremomi, this.txtWaremomi, this.lblSubTitle, this.btChgHyo, this.cboMongare, this.cboShira, this.cboGoma, this.cboInewaika, this.cboShima, this.cboHoimochi, this.cboHaimochi, this.cboDatsuryu, this.cboTaito, this.btTani, this.label18, this.label17, this.label16, this.label15, this.txtSeijyuku, this.txtSyusui, this.label8, this.label14, this.lblHosu,
                this.lblHocyo, this.lblKancyo, this.txtHosu, this.txtHocyo, this.txtkancyo, this.label4, this.label5, this.label7, this.cboHinsyu, this.txtShiken, this.cboCyousa, this.label13, this.label12, this.label11,
                this.label10, this.label9, this.label6, this.txtYobi10, this.lblYobi10, this.txtYobi9, this.txtYobi8, this.txtYobi7, this.txtYobi6, this.txtYobi5, this.txtYobi4, this.txtYobi3, this.txtYobi2, this.txtYobi1, this.lblYobi9, this.lblYobi8, this.lblYobi7, this.lblYobi6,
                this.lblYobi5, this.lblYobi4, this.lblYobi3, this.lblYobi2, this.lblYobi1, this.label3, this.label2, this.label1, this.lblHeikin, this.btExcelOut, this.btExcelIn }
            );
            base.Name = "frmSeiiku";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "生育調査成績";
            base.Load += new EventHandler(this.frmSeiiku_Load);
            ((System.ComponentModel.ISupportInitialize)this.flxIchiran).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the annotation text for this table and group. The label is emptied first, so
        /// repeated calls do not accumulate text. Each bunsyo row whose code starts with "B1" and
        /// matches a live kubun 'C002' entry adds two lines, the item name and then its text, in
        /// bunSyono order.
        /// </summary>
        private void setCyusyaku()
        {
            this.lblCyusyaku.Text = "";
            this.SQL = "SELECT k.item, b.bunsyo";
            this.SQL += "  FROM bunsyo b,";
            this.SQL += "       kubun  k";
            this.SQL += " WHERE b.ineCode    =    '" + this.ineConfig.ineCode + "'";
            this.SQL += "   AND b.hyoCode    =    '0007'";
            this.SQL += "   AND b.hyoGroup   =    '" + this.hyoGroup + "'";
            this.SQL += "   AND b.bunSyocode LIKE 'B1%'";
            this.SQL += "   AND k.kubun      =    'C002'";
            this.SQL += "   AND b.bunSyocode =    k.code";
            this.SQL += "   AND b.del_flag = false";
            this.SQL += "   AND k.del_flag = false";
            this.SQL += " ORDER BY bunSyono";
            this.sqlRet = this.oraCn.Select(this.SQL);
            if (this.sqlRet && this.oraCn.DR.HasRows)
            {
                while (this.oraCn.DR.Read())
                {
                    // The local reference points at the same label, so appending through it
                    // changes the form's label.
                    Label lblCyusyaku = this.lblCyusyaku;
                    lblCyusyaku.Text = lblCyusyaku.Text + this.oraCn.DR["item"].ToString() + "\n";
                    lblCyusyaku = this.lblCyusyaku;
                    lblCyusyaku.Text = lblCyusyaku.Text + this.oraCn.DR["bunsyo"].ToString() + "\n";
                }
            }
        }

        /// <summary>
        /// Loads the record for the selected grid row, skipping the header row 0, using the key in
        /// the zero-width columns 0-2. If no live row matches, the editor stays cleared and flxRow
        /// stays 0.
        /// </summary>
        private void setData()
        {
            if (this.flxIchiran.Row >= 1)
            {
                this.SQL = "SELECT ineCode,      hyoGroup,    cyousachi,   ikuseiNen,  hikakuCode,";
                this.SQL += "       tahataCode,   sakukiCode,  byousyuCode, isyokuCode, sehi,";
                this.SQL += "       syusuiki,     seijyukuki,  kancyou,     hocyou,     hosu,";
                this.SQL += "       toufukuteido, datsuryusei, haimochi,    hoimochi,   shirahagare,";
                this.SQL += "       shimahagare,  inewaika,    mongare,     gomahagare, waremomiBuai,";
                this.SQL += "       yobi01,       yobi02,      yobi03,      yobi04,     yobi05,";
                this.SQL += "       yobi06,       yobi07,      yobi08,      yobi09,     yobi10, bikou";
                this.SQL += "  FROM seiiku";
                this.SQL += " WHERE ineCode     = '" + this.ineConfig.ineCode + "'";
                this.SQL += "   AND hyoGroup    = '" + this.hyoGroup + "'";
                this.SQL += "   AND cyousachi   = '" + sqlText(this.flxIchiran[this.flxIchiran.Row, 0].ToString()) + "'";
                this.SQL += "   AND ikuseiNen   = '" + sqlText(this.flxIchiran[this.flxIchiran.Row, 1].ToString()) + "'";
                this.SQL += "   AND hikakuCode  = '" + sqlText(this.flxIchiran[this.flxIchiran.Row, 2].ToString()) + "'";
                this.SQL += "   AND del_flag = false";
                this.sqlRet = this.oraCn.Select(this.SQL);
                if (this.sqlRet && this.oraCn.DR.HasRows)
                {
                    this.oraCn.DR.Read();
                    this.cboCyousa.setCode(this.oraCn.DR["cyousachi"].ToString());
                    // A key starting with "A" is an average entry: the box is checked and the key
                    // goes only to lblHeikin. A yearly key goes to both the year box and
                    // lblHeikin, which btDelete and btInsert read.
                    if (this.oraCn.DR["ikuseiNen"].ToString().Substring(0, 1).Equals("A"))
                    {
                        this.chkHeikin.Checked = true;
                        this.lblHeikin.Text = this.oraCn.DR["ikuseiNen"].ToString();
                    }
                    else
                    {
                        this.txtShiken.Text = this.oraCn.DR["ikuseiNen"].ToString();
                        this.lblHeikin.Text = this.oraCn.DR["ikuseiNen"].ToString();
                    }
                    this.cboTahata.setCode(this.oraCn.DR["tahataCode"].ToString());
                    this.cboSakuki.setCode(this.oraCn.DR["sakukiCode"].ToString());
                    this.cboNae.setCode(this.oraCn.DR["byousyuCode"].ToString());
                    this.cboIsyoku.setCode(this.oraCn.DR["isyokuCode"].ToString());
                    this.cboSehiCode.setCode(this.oraCn.DR["sehi"].ToString());
                    this.txtSyusui.Text = this.oraCn.DR["syusuiki"].ToString();
                    this.txtSeijyuku.Text = this.oraCn.DR["seijyukuki"].ToString();
                    this.lblToujyuku.Text = this.setToujyuku(this.oraCn.DR["syusuiki"].ToString(), this.oraCn.DR["seijyukuki"].ToString()).ToString();
                    this.txtkancyo.Text = isCheck.getFormatNumber(this.oraCn.DR["kancyou"].ToString(), "0.0");
                    this.txtHocyo.Text = isCheck.getFormatNumber(this.oraCn.DR["hocyou"].ToString(), "0.0");
                    this.txtHosu.Text = isCheck.getFormatNumber(this.oraCn.DR["hosu"].ToString(), "###0");
                    // Rating combos receive the formatted number as Text; btSetAvg uses setCode
                    // instead.
                    this.cboTaito.Text = isCheck.getFormatNumber(this.oraCn.DR["toufukuteido"].ToString(), "0.0");
                    this.cboDatsuryu.Text = isCheck.getFormatNumber(this.oraCn.DR["datsuryusei"].ToString(), "0.0");
                    this.cboHaimochi.Text = isCheck.getFormatNumber(this.oraCn.DR["haimochi"].ToString(), "0.0");
                    this.cboHoimochi.Text = isCheck.getFormatNumber(this.oraCn.DR["hoimochi"].ToString(), "0.0");
                    this.cboShira.Text = isCheck.getFormatNumber(this.oraCn.DR["shirahagare"].ToString(), "0.0");
                    this.cboShima.Text = isCheck.getFormatNumber(this.oraCn.DR["shimahagare"].ToString(), "0.0");
                    this.cboInewaika.Text = isCheck.getFormatNumber(this.oraCn.DR["inewaika"].ToString(), "0.0");
                    this.cboMongare.Text = isCheck.getFormatNumber(this.oraCn.DR["mongare"].ToString(), "0.0");
                    this.cboGoma.Text = isCheck.getFormatNumber(this.oraCn.DR["gomahagare"].ToString(), "0.0");
                    this.txtWaremomi.Text = isCheck.getFormatNumber(this.oraCn.DR["waremomiBuai"].ToString(), "0.0");
                    this.txtYobi1.Text = this.oraCn.DR["yobi01"].ToString();
                    this.txtYobi2.Text = this.oraCn.DR["yobi02"].ToString();
                    this.txtYobi3.Text = this.oraCn.DR["yobi03"].ToString();
                    this.txtYobi4.Text = this.oraCn.DR["yobi04"].ToString();
                    this.txtYobi5.Text = this.oraCn.DR["yobi05"].ToString();
                    this.txtYobi6.Text = this.oraCn.DR["yobi06"].ToString();
                    this.txtYobi7.Text = this.oraCn.DR["yobi07"].ToString();
                    this.txtYobi8.Text = this.oraCn.DR["yobi08"].ToString();
                    this.txtYobi9.Text = this.oraCn.DR["yobi09"].ToString();
                    this.txtYobi10.Text = this.oraCn.DR["yobi10"].ToString();
                    this.txtBikou.Text = this.oraCn.DR["bikou"].ToString();
                    this.cboHinsyu.hinsyu = this.oraCn.DR["hikakuCode"].ToString();
                    // The key controls are locked while a stored record is loaded, and flxRow
                    // records the grid row, which tells btInsert to replace this record instead of
                    // adding a new one.
                    this.cboCyousa.Enabled = false;
                    this.txtShiken.Enabled = false;
                    this.chkHeikin.Enabled = false;
                    this.cboHinsyu.Enabled = false;
                    this.flxRow = this.flxIchiran.Row;
                    this.txtSyusui.Focus();
                }
            }
        }

        /// <summary>
        /// Returns the editor to new-entry mode. The key controls are unlocked and the site is
        /// reset to ineConfig.ikuseichi; its text is emptied first so that any value setCode does
        /// not match stays blank.
        /// </summary>
        private void setDataClear()
        {
            this.cboCyousa.Enabled = true;
            this.txtShiken.Enabled = true;
            this.chkHeikin.Enabled = true;
            this.cboHinsyu.Enabled = true;
            this.cboCyousa.Text = "";
            this.cboCyousa.setCode(this.ineConfig.ikuseichi);
            this.txtShiken.Text = "";
            this.chkHeikin.Checked = false;
            this.lblHeikin.Text = "";
            this.cboHinsyu.hinsyu = "";
            this.cboTahata.Text = "";
            this.cboSakuki.Text = "";
            this.cboNae.Text = "";
            this.cboIsyoku.Text = "";
            this.cboSehiCode.Text = "";
            this.txtSyusui.Text = "";
            this.txtSeijyuku.Text = "";
            this.lblToujyuku.Text = "";
            this.txtkancyo.Text = "";
            this.txtHocyo.Text = "";
            this.txtHosu.Text = "";
            this.cboTaito.Text = "";
            this.cboDatsuryu.Text = "";
            this.cboHaimochi.Text = "";
            this.cboHoimochi.Text = "";
            this.cboShira.Text = "";
            this.cboShima.Text = "";
            this.cboInewaika.Text = "";
            this.cboMongare.Text = "";
            this.cboGoma.Text = "";
            this.txtWaremomi.Text = "";
            this.txtYobi1.Text = "";
            this.txtYobi2.Text = "";
            this.txtYobi3.Text = "";
            this.txtYobi4.Text = "";
            this.txtYobi5.Text = "";
            this.txtYobi6.Text = "";
            this.txtYobi7.Text = "";
            this.txtYobi8.Text = "";
            this.txtYobi9.Text = "";
            this.txtYobi10.Text = "";
            this.txtBikou.Text = "";
            this.flxRow = 0;
        }

        /// <summary>
        /// Refills the grid from v_seiiku for this ineCode and group, sorted by sortNo, site,
        /// variety and key. Only the header row is kept, so earlier rows are discarded. When the
        /// query fails, the grid is left with just the header.
        /// </summary>
        private void setIchiran()
        {
            ineKubun kubun = new ineKubun(this.oraCn);
            ineHinsyuData data = new ineHinsyuData(this.oraCn);
            this.flxIchiran.Rows.Count = 1;
            this.SQL = "SELECT ineCode,      hyoGroup,     ikuseiNen,   sortNo,     cyousachi,";
            this.SQL += "       kenmei,       cyousachimei, hikakuCode,  hinsyumei,";
            this.SQL += "       tahataCode,   sakukiCode,   byousyuCode, isyokuCode, sehi,";
            this.SQL += "       syusuiki,     seijyukuki,   kancyou,     hocyou,     hosu,";
            this.SQL += "       toufukuteido, datsuryusei,  haimochi,    hoimochi,   shirahagare,";
            this.SQL += "       shimahagare,  inewaika,     mongare,     gomahagare, waremomiBuai,";
            this.SQL += "       yobi01,       yobi02,       yobi03,      yobi04,     yobi05,";
            this.SQL += "       yobi06,       yobi07,       yobi08,      yobi09,     yobi10, bikou";
            this.SQL += "  FROM v_seiiku";
            this.SQL += " WHERE ineCode  = '" + this.ineConfig.ineCode + "'";
            this.SQL += "   AND hyoGroup = '" + this.hyoGroup + "'";
            this.SQL += " ORDER BY sortNo, cyousachi, hikakuCode, ikuseiNen";
            this.sqlRet = this.oraCn.Select(this.SQL);
            if (this.sqlRet)
            {
                // row counts rows as they are added, so it matches the grid row index of the data,
                // with row 0 being the header.
                int row = 0;
                while (this.oraCn.DR.Read())
                {
                    this.flxIchiran.Rows.Add();
                    row++;
                    string syusuiki = this.oraCn.DR["syusuiki"].ToString();
                    string seijyukuki = this.oraCn.DR["seijyukuki"].ToString();
                    this.flxIchiran[row, 0] = this.oraCn.DR["cyousachi"].ToString();
                    this.flxIchiran[row, 1] = this.oraCn.DR["ikuseiNen"].ToString();
                    this.flxIchiran[row, 2] = this.oraCn.DR["hikakuCode"].ToString();
                    this.flxIchiran[row, 3] = this.oraCn.DR["sortNo"].ToString();
                    this.flxIchiran[row, 4] = this.oraCn.DR["kenmei"].ToString() + " " + this.oraCn.DR["cyousachimei"].ToString();
                    this.flxIchiran[row, 5] = this.oraCn.DR["hinsyumei"].ToString();
                    // The year column shows the key through checkDate.setDateAvg, so average keys
                    // such as "A001" are displayed in a form other than the raw key.
                    this.flxIchiran[row, 6] = checkDate.setDateAvg(this.oraCn.DR["ikuseiNen"].ToString());
                    this.flxIchiran[row, 7] = this.oraCn.DR["tahataCode"].ToString();
                    this.flxIchiran[row, 8] = this.oraCn.DR["sakukiCode"].ToString();
                    this.flxIchiran[row, 9] = this.oraCn.DR["byousyuCode"].ToString();
                    this.flxIchiran[row, 10] = this.oraCn.DR["isyokuCode"].ToString();
                    this.flxIchiran[row, 11] = this.oraCn.DR["sehi"].ToString();
                    // Dates are stored as four leading characters, month then day, so "0915" is
                    // shown as "09/15". An empty date leaves the cell empty.
                    if (!syusuiki.Equals(""))
                    {
                        this.flxIchiran[row, 12] = syusuiki.Substring(0, 2) + "/" + syusuiki.Substring(2, 2);
                    }
                    if (!seijyukuki.Equals(""))
                    {
                        this.flxIchiran[row, 13] = seijyukuki.Substring(0, 2) + "/" + seijyukuki.Substring(2, 2);
                    }
                    // The days column takes the plain integer from checkDate.setToujyuku, not the
                    // captioned text that the editor's label uses.
                    this.flxIchiran[row, 14] = checkDate.setToujyuku(syusuiki, seijyukuki).ToString();
                    this.flxIchiran[row, 15] = isCheck.getFormatNumber(this.oraCn.DR["kancyou"].ToString(), "0.0");
                    this.flxIchiran[row, 16] = isCheck.getFormatNumber(this.oraCn.DR["hocyou"].ToString(), "0.0");
                    this.flxIchiran[row, 17] = isCheck.getFormatNumber(this.oraCn.DR["hosu"].ToString(), "###0");
                    this.flxIchiran[row, 18] = isCheck.getFormatNumber(this.oraCn.DR["toufukuteido"].ToString(), "0.0");
                    this.flxIchiran[row, 19] = isCheck.getFormatNumber(this.oraCn.DR["datsuryusei"].ToString(), "0.0");
                    this.flxIchiran[row, 20] = isCheck.getFormatNumber(this.oraCn.DR["haimochi"].ToString(), "0.0");
                    this.flxIchiran[row, 21] = isCheck.getFormatNumber(this.oraCn.DR["hoimochi"].ToString(), "0.0");
                    this.flxIchiran[row, 22] = isCheck.getFormatNumber(this.oraCn.DR["shirahagare"].ToString(), "0.0");
                    this.flxIchiran[row, 23] = isCheck.getFormatNumber(this.oraCn.DR["shimahagare"].ToString(), "0.0");
                    this.flxIchiran[row, 24] = isCheck.getFormatNumber(this.oraCn.DR["inewaika"].ToString(), "0.0");
                    this.flxIchiran[row, 25] = isCheck.getFormatNumber(this.oraCn.DR["mongare"].ToString(), "0.0");
                    this.flxIchiran[row, 26] = isCheck.getFormatNumber(this.oraCn.DR["gomahagare"].ToString(), "0.0");
                    this.flxIchiran[row, 27] = isCheck.getFormatNumber(this.oraCn.DR["waremomiBuai"].ToString(), "0.0");
                    // An extra item is written only when setTani gave it a column; otherwise the
                    // value stays in the database and is not shown.
                    if (this.yobiCel[0] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[0]] = this.oraCn.DR["yobi01"].ToString();
                    }
                    if (this.yobiCel[1] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[1]] = this.oraCn.DR["yobi02"].ToString();
                    }
                    if (this.yobiCel[2] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[2]] = this.oraCn.DR["yobi03"].ToString();
                    }
                    if (this.yobiCel[3] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[3]] = this.oraCn.DR["yobi04"].ToString();
                    }
                    if (this.yobiCel[4] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[4]] = this.oraCn.DR["yobi05"].ToString();
                    }
                    if (this.yobiCel[5] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[5]] = this.oraCn.DR["yobi06"].ToString();
                    }
                    if (this.yobiCel[6] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[6]] = this.oraCn.DR["yobi07"].ToString();
                    }
                    if (this.yobiCel[7] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[7]] = this.oraCn.DR["yobi08"].ToString();
                    }
                    if (this.yobiCel[8] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[8]] = this.oraCn.DR["yobi09"].ToString();
                    }
                    if (this.yobiCel[9] != 0)
                    {
                        this.flxIchiran[row, this.yobiCel[9]] = this.oraCn.DR["yobi10"].ToString();
                    }
                    // The remark always goes to the last column, which sits after any extra-item
                    // columns.
                    this.flxIchiran[row, this.flxIchiran.Cols.Count - 1] = this.oraCn.DR["bikou"].ToString();
                }
                // Hiding is applied again because the new rows may have filled or emptied columns.
                // Selecting cell 0,0 leaves no data row chosen.
                this.flxKakusu();
                this.flxIchiran.Select(0, 0);
            }
        }

        /// <summary>
        /// Builds the subtitle from a fixed prefix plus the title text that frmTitle works out for
        /// this table and group; the frmTitle instance is created only for that and is never shown.
        /// </summary>
        private void setTitle()
        {
            this.lblSubTitle.Text = "生育調査成績　";
            this.lblSubTitle.Text += new frmTitle(this.oraCn, this.ineConfig, "0007", this.hyoGroup).setTitle();
        }

        /// <summary>
        /// Adds a grid column for a named extra item and shows its label and text box. The new
        /// column goes on the end, the former last column takes the item's header, and the new last
        /// column becomes the remark column. Example: starting from 29 columns, item 1 adds column
        /// 29 and uses column 28, then item 2 adds column 30 and uses column 29, leaving the remark
        /// in column 30. The slot comes from the label's Name through isCheck.getNumber, so the
        /// lblYobi names decide which yobiCel entry is filled.
        /// </summary>
        private void setYobiMei(string yobiMei, Label lblYobi, usTextJpn txtYobi)
        {
            if (!yobiMei.Equals(""))
            {
                lblYobi.Text = yobiMei;
                this.flxIchiran.Cols.Add();
                this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].TextAlign = TextAlignEnum.CenterCenter;
                this.flxIchiran.Cols[this.flxIchiran.Cols.Count - 1].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.flxIchiran[0, this.flxIchiran.Cols.Count - 2] = lblYobi.Text;
                int yobiNo = Convert.ToInt32(isCheck.getNumber(lblYobi.Name));
                this.yobiCel[yobiNo - 1] = this.flxIchiran.Cols.Count - 2;
                lblYobi.Visible = true;
                txtYobi.Visible = true;
            }
            else
            {
                lblYobi.Visible = false;
                txtYobi.Visible = false;
            }
        }

        /// <summary>
        /// Turns null into empty text and doubles each single quote so the value stays inside its
        /// SQL literal: a'b becomes a''b.
        /// </summary>
        private static string sqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Caption for the maturation-days label: just the caption when checkDate.setToujyuku
        /// returns 0, otherwise the caption with the day count, e.g. 45 gives "登熟日数 45日".
        /// </summary>
        private string setToujyuku(string syusui, string seijyuku)
        {
            int nissu = checkDate.setToujyuku(syusui, seijyuku);
            if (nissu == 0)
            {
                return "登熟日数";
            }
            return ("登熟日数 " + nissu + "日");
        }

        /// <summary>
        /// Either date changing recomputes the days from both boxes, so the label always reflects
        /// the current pair.
        /// </summary>
        private void txtSeijyuku_Validated(object sender, EventArgs e)
        {
            this.lblToujyuku.Text = this.setToujyuku(this.txtSyusui.Text, this.txtSeijyuku.Text);
        }

        private void txtSyusui_Validated(object sender, EventArgs e)
        {
            this.lblToujyuku.Text = this.setToujyuku(this.txtSyusui.Text, this.txtSeijyuku.Text);
        }
    }
}

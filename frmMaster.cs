/*
 * A master-data maintenance form in which a tree menu on the left picks which of seven editor
 * panels fills the shared area to its right. On load, the tree is built from fixed nodes plus rows
 * read from the kubun table for two group codes, and every panel receives the connection and
 * config. Selecting a node hides all panels and then shows the one whose name matches the node's
 * Tag, re-initializing it. Any other four-character tag opens the generic kubun panel with that
 * tag as its code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace winIneDB
{
    public class frmMaster : usFrmBase
    {
        private System.Windows.Forms.TreeView treeMenu;
        /// <summary>
        /// All panels sit at (228, 4) in the same area and start hidden, so treeMenu_AfterSelect
        /// leaves at most one visible.
        /// </summary>
        private usPnlTodoufuken pnlTodoufuken;
        private usPnlShikenchi pnlShikenchi;
        private usPunlJyukuki pnlJyukuki;
        private usPnlChihouKeitou pnlChihouKeitou;
        private usPnlImochi pnlImochi;
        private usPnlKubun pnlKubun;
        private usPnlIneuser pnlIneuser;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes the connection and config to the base form; frmMaster_Load later hands oraCn and
        /// ineConfig on to each panel.
        /// </summary>
        public frmMaster( PgConnect oraCn, ineConfigData ineConfig) : base ( oraCn, ineConfig )
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.treeMenu = new System.Windows.Forms.TreeView();
            this.pnlTodoufuken = new winIneDB.usPnlTodoufuken();
            this.pnlJyukuki = new winIneDB.usPunlJyukuki();
            this.pnlShikenchi = new winIneDB.usPnlShikenchi();
            this.pnlChihouKeitou = new winIneDB.usPnlChihouKeitou();
            this.pnlImochi = new winIneDB.usPnlImochi();
            this.pnlKubun = new winIneDB.usPnlKubun();
            this.pnlIneuser = new winIneDB.usPnlIneuser();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(720, 532);
            this.btClose.Visible = true;
            // 
            // treeMenu
            // 
            this.treeMenu.ImageIndex = -1;
            this.treeMenu.Location = new System.Drawing.Point(4, 4);
            this.treeMenu.Name = "treeMenu";
            this.treeMenu.SelectedImageIndex = -1;
            this.treeMenu.Size = new System.Drawing.Size(220, 556);
            this.treeMenu.TabIndex = 29;
            this.treeMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMenu_AfterSelect);
            // 
            // pnlTodoufuken
            // 
            this.pnlTodoufuken.Location = new System.Drawing.Point(228, 4);
            this.pnlTodoufuken.Name = "pnlTodoufuken";
            this.pnlTodoufuken.Size = new System.Drawing.Size(580, 524);
            this.pnlTodoufuken.TabIndex = 30;
            this.pnlTodoufuken.Visible = false;
            // 
            // pnlJyukuki
            // 
            this.pnlJyukuki.Location = new System.Drawing.Point(228, 4);
            this.pnlJyukuki.Name = "pnlJyukuki";
            this.pnlJyukuki.Size = new System.Drawing.Size(580, 532);
            this.pnlJyukuki.TabIndex = 31;
            this.pnlJyukuki.Visible = false;
            // 
            // pnlShikenchi
            // 
            this.pnlShikenchi.Location = new System.Drawing.Point(228, 4);
            this.pnlShikenchi.Name = "pnlShikenchi";
            this.pnlShikenchi.Size = new System.Drawing.Size(580, 528);
            this.pnlShikenchi.TabIndex = 32;
            this.pnlShikenchi.Visible = false;
            // 
            // pnlChihouKeitou
            // 
            this.pnlChihouKeitou.Location = new System.Drawing.Point(228, 4);
            this.pnlChihouKeitou.Name = "pnlChihouKeitou";
            this.pnlChihouKeitou.Size = new System.Drawing.Size(580, 528);
            this.pnlChihouKeitou.TabIndex = 33;
            this.pnlChihouKeitou.Visible = false;
            // 
            // pnlImochi
            // 
            this.pnlImochi.Location = new System.Drawing.Point(228, 4);
            this.pnlImochi.Name = "pnlImochi";
            this.pnlImochi.Size = new System.Drawing.Size(580, 528);
            this.pnlImochi.TabIndex = 34;
            this.pnlImochi.Visible = false;
            // 
            // pnlKubun
            // 
            this.pnlKubun.Location = new System.Drawing.Point(228, 4);
            this.pnlKubun.Name = "pnlKubun";
            this.pnlKubun.Size = new System.Drawing.Size(576, 524);
            this.pnlKubun.TabIndex = 35;
            this.pnlKubun.Visible = false;
            // 
            // pnlIneuser
            // 
            this.pnlIneuser.Location = new System.Drawing.Point(228, 4);
            this.pnlIneuser.Name = "pnlIneuser";
            this.pnlIneuser.Size = new System.Drawing.Size(580, 528);
            this.pnlIneuser.TabIndex = 36;
            this.pnlIneuser.Visible = false;
            // 
            // frmMaster
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 13);
            this.ClientSize = new System.Drawing.Size(810, 564);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btClose,
            this.pnlIneuser,
            this.treeMenu,
            this.pnlTodoufuken,
            this.pnlShikenchi,
            this.pnlKubun,
            this.pnlImochi,
            this.pnlChihouKeitou,
            this.pnlJyukuki});
            this.Name = "frmMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "マスタメンテナンス";
            this.Load += new System.EventHandler(this.frmMaster_Load);
            this.ResumeLayout(false);

        }

        #endregion
        #region privateメソッド
        private void frmMaster_Load(object sender, EventArgs e)
        {
            TreeNode fromNode;
            TreeNode ItmNode;
            TreeNode han;

            // ツリーをメンテナンス項目で初期化
            fromNode = this.treeMenu.Nodes.Add("稲DBマスターデータ");
            // "root" is four characters long, so the final check in treeMenu_AfterSelect has to
            // exclude it explicitly, or selecting the root would open the kubun panel.
            fromNode.Tag = "root";
            // Group nodes reuse the Tag of their first child, so selecting a group opens the same
            // panel as that child.
            ItmNode = fromNode.Nodes.Add("育成地・地域情報");
            ItmNode.Tag = "shikenchi";
            ItmNode.Nodes.Add("育成地・試験地").Tag = "shikenchi";
            ItmNode.Nodes.Add("地方系統名").Tag = "keitou";
            ItmNode.Nodes.Add("都道府県").Tag = "todoufuken";
            // "C034" and the T-codes below match no named panel; being four characters, they open
            // pnlKubun with that code.
            ItmNode.Nodes.Add("地方").Tag = "C034";
            ItmNode.Nodes.Add("寒暖熟期").Tag = "jyukuki";

            ItmNode = fromNode.Nodes.Add("単位");
            ItmNode.Tag = "T001";
            ItmNode.Nodes.Add("長さ").Tag = "T001";
            ItmNode.Nodes.Add("重さ").Tag = "T002";
            ItmNode.Nodes.Add("面積").Tag = "T003";
            ItmNode.Nodes.Add("面積(株)").Tag = "T006";
            ItmNode.Nodes.Add("体積").Tag = "T004";
            ItmNode.Nodes.Add("数値形式").Tag = "T005";
            ItmNode.Nodes.Add("その他").Tag = "T999";

            ItmNode = fromNode.Nodes.Add("いもち病");
            ItmNode.Tag = "imochiDNA";
            ItmNode.Nodes.Add("遺伝子コード").Tag = "imochiDNA";
            ItmNode.Nodes.Add("基準品種").Tag = "C007";

            // "ineSystem" matches no name and is not four characters, so selecting this group, or
            // 稲特性分類 below, leaves every panel hidden.
            ItmNode = fromNode.Nodes.Add("稲DBシステムコード");
            ItmNode.Tag = "ineSystem";

            // Each active row of group C000 becomes a child node, in code order, with item as its
            // text and code as its Tag. A code of any other length than four opens no panel.
            SQL = "SELECT code, item";
            SQL += "  FROM kubun";
            SQL += " WHERE kubun  = 'C000'";
            SQL += "   AND del_flag = false";
            SQL += " ORDER BY code";

            // If Select fails, no children are added and the form still finishes loading.
            if (oraCn.Select(SQL)) {
                while (oraCn.DR.Read())
                {
               han = ItmNode.Nodes.Add(oraCn.DR["item"].ToString());
               han.Tag  = oraCn.DR["code"].ToString();
                }
            }

            ItmNode = fromNode.Nodes.Add("稲特性分類");
            ItmNode.Tag = "ineSystem";

            // Same as above, but for group C003.
            SQL = "SELECT code, item";
            SQL += "  FROM kubun";
            SQL += " WHERE kubun  = 'C003'";
            SQL += "   AND del_flag = false";
            SQL += " ORDER BY code";

            if (oraCn.Select(SQL)) {
                while (oraCn.DR.Read())
                {
               han = ItmNode.Nodes.Add(oraCn.DR["item"].ToString());
               han.Tag  = oraCn.DR["code"].ToString();
                }
            }

            ItmNode = fromNode.Nodes.Add("利用ユーザ");
            ItmNode.Tag = "user";

            fromNode.Expand();

            // The panels get the connection here, before any user selection can call setPnlInit on
            // them.
            pnlTodoufuken.setOraCn(oraCn, ineConfig);
            pnlJyukuki.setOraCn(oraCn, ineConfig);
            pnlShikenchi.setOraCn(oraCn, ineConfig);
            pnlChihouKeitou.setOraCn(oraCn, ineConfig);
            pnlImochi.setOraCn(oraCn, ineConfig);
            pnlKubun.setOraCn(oraCn, ineConfig);
            pnlIneuser.setOraCn(oraCn, ineConfig);
        }

        private void treeMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
           // All panels are hidden first, so the previous panel disappears even when the new tag
           // matches nothing.
           pnlTodoufuken.Visible = false;
           pnlJyukuki.Visible = false;
           pnlShikenchi.Visible = false;
           pnlChihouKeitou.Visible = false;
           pnlImochi.Visible = false;
           pnlKubun.Visible = false;
           pnlIneuser.Visible = false;

            // Every node added in frmMaster_Load gets a Tag, and these ToString calls rely on
            // that.
            if (e.Node.Tag.ToString().Equals("todoufuken")) {
                pnlTodoufuken.Visible = true;
                pnlTodoufuken.setPnlInit();
                return;
            } 

            if (e.Node.Tag.ToString().Equals("jyukuki")) {
                pnlJyukuki.Visible = true;
                pnlJyukuki.setPnlInit();
                return;
            } 

            if (e.Node.Tag.ToString().Equals("shikenchi")) {
                pnlShikenchi.Visible = true;
                pnlShikenchi.setPnlInit();
                return;
            }

            if (e.Node.Tag.ToString().Equals("keitou")) {
                pnlChihouKeitou.Visible = true;
                pnlChihouKeitou.setPnlInit();
                return;
            }

            if (e.Node.Tag.ToString().Equals("imochiDNA")) {
                pnlImochi.Visible = true;
                pnlImochi.setPnlInit();
                return;
            }

            // "user" is also four characters, so this check must stay before the length test, or
            // the user node would open pnlKubun.
            if (e.Node.Tag.ToString().Equals("user")) {
                pnlIneuser.Visible = true;
                pnlIneuser.setPnlInit();
                return;
            }

            // For example, "T002" reaches this point and calls pnlKubun.setPnlInit("T002").
            if (e.Node.Tag.ToString().Length == 4 && !e.Node.Tag.ToString().Equals("root"))
            {
                pnlKubun.Visible = true;
                pnlKubun.setPnlInit (e.Node.Tag.ToString());
            }

        }
        #endregion
    }
}

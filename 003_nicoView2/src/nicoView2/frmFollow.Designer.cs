namespace nicoView2 {
    partial class frmFollow {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.すべてオフToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反転させるToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cat_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lvFollow = new GartaRex.BufferedListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ツールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startConnect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.自動ギフトカウントで開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.cat_tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.startConnect.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.すべてオフToolStripMenuItem,
            this.反転させるToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(156, 48);
            // 
            // すべてオフToolStripMenuItem
            // 
            this.すべてオフToolStripMenuItem.Name = "すべてオフToolStripMenuItem";
            this.すべてオフToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.すべてオフToolStripMenuItem.Text = "すべて通知しない";
            this.すべてオフToolStripMenuItem.Click += new System.EventHandler(this.すべてオフToolStripMenuItem_Click);
            // 
            // 反転させるToolStripMenuItem
            // 
            this.反転させるToolStripMenuItem.Name = "反転させるToolStripMenuItem";
            this.反転させるToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.反転させるToolStripMenuItem.Text = "反転させる";
            this.反転させるToolStripMenuItem.Click += new System.EventHandler(this.反転させるToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(210, 118);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cat_tabControl
            // 
            this.cat_tabControl.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.cat_tabControl.Controls.Add(this.tabPage1);
            this.cat_tabControl.Controls.Add(this.tabPage2);
            this.cat_tabControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cat_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cat_tabControl.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cat_tabControl.HotTrack = true;
            this.cat_tabControl.Location = new System.Drawing.Point(0, 0);
            this.cat_tabControl.Multiline = true;
            this.cat_tabControl.Name = "cat_tabControl";
            this.cat_tabControl.Padding = new System.Drawing.Point(0, 0);
            this.cat_tabControl.SelectedIndex = 0;
            this.cat_tabControl.Size = new System.Drawing.Size(683, 310);
            this.cat_tabControl.TabIndex = 1;
            this.cat_tabControl.Visible = false;
            this.cat_tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.cat_tabControl_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lvFollow);
            this.tabPage1.Location = new System.Drawing.Point(24, 4);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(655, 302);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lvFollow
            // 
            this.lvFollow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvFollow.ContextMenuStrip = this.contextMenuStrip1;
            this.lvFollow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFollow.FullRowSelect = true;
            this.lvFollow.HideSelection = false;
            this.lvFollow.LargeImageList = this.imageList1;
            this.lvFollow.Location = new System.Drawing.Point(0, 0);
            this.lvFollow.Margin = new System.Windows.Forms.Padding(0);
            this.lvFollow.MultiSelect = false;
            this.lvFollow.Name = "lvFollow";
            this.lvFollow.OwnerDraw = true;
            this.lvFollow.Size = new System.Drawing.Size(655, 302);
            this.lvFollow.SmallImageList = this.imageList1;
            this.lvFollow.TabIndex = 0;
            this.lvFollow.TileSize = new System.Drawing.Size(400, 122);
            this.lvFollow.UseCompatibleStateImageBehavior = false;
            this.lvFollow.View = System.Windows.Forms.View.Details;
            this.lvFollow.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvFollow_DrawItem);
            this.lvFollow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvFollow_MouseClick);
            this.lvFollow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvFollow_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "roomid";
            this.columnHeader1.Width = 400;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "タイトル";
            this.columnHeader2.Width = 300;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "詳細";
            this.columnHeader3.Width = 210;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(24, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(655, 278);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ツールToolStripMenuItem
            // 
            this.ツールToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.ツールToolStripMenuItem.Name = "ツールToolStripMenuItem";
            this.ツールToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.ツールToolStripMenuItem.Text = "ほしたべよ？";
            this.ツールToolStripMenuItem.Click += new System.EventHandler(this.自動巡回ToolStripMenuItem1_Click);
            // 
            // startConnect
            // 
            this.startConnect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.開くToolStripMenuItem,
            this.debugToolStripMenuItem,
            this.自動ギフトカウントで開くToolStripMenuItem});
            this.startConnect.Name = "startConnect";
            this.startConnect.Size = new System.Drawing.Size(195, 92);
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.Image = global::nicoView2.Properties.Resources.nico_on;
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.開くToolStripMenuItem.Text = "開く";
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.debugToolStripMenuItem.Text = "debug";
            this.debugToolStripMenuItem.Click += new System.EventHandler(this.debugToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cat_tabControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(683, 310);
            this.panel1.TabIndex = 3;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ツールToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(683, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // 自動ギフトカウントで開くToolStripMenuItem
            // 
            this.自動ギフトカウントで開くToolStripMenuItem.Name = "自動ギフトカウントで開くToolStripMenuItem";
            this.自動ギフトカウントで開くToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.自動ギフトカウントで開くToolStripMenuItem.Text = "自動ギフト・カウントで開く";
            this.自動ギフトカウントで開くToolStripMenuItem.Click += new System.EventHandler(this.自動ギフトカウントで開くToolStripMenuItem_Click);
            // 
            // frmFollow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 310);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmFollow";
            this.Text = "フォロー管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFollow_FormClosing);
            this.Load += new System.EventHandler(this.FrmFollow_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.cat_tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.startConnect.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GartaRex.BufferedListView lvFollow;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem すべてオフToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反転させるToolStripMenuItem;
        private System.Windows.Forms.TabControl cat_tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ContextMenuStrip startConnect;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ツールToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自動ギフトカウントで開くToolStripMenuItem;
    }
}

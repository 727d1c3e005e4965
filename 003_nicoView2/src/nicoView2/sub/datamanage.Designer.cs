namespace nicoView2.sub
{
    partial class datamanage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(datamanage));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.リストアToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.エクスポートToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.すべてのユーザを削除するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.匿名ユーザを削除するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.すべてのコメントを削除するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.データベース複製ユーザだけ残すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.データベース容量圧縮ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.データベース初期化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選択SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.選択した項目を削除するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.名前を変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.この放送の過去ログを開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iDをコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameをコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataをコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.wikiLinkLabel9 = new WikiLinkLabel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.btn_user = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeGridView1 = new AdvancedDataGridView.TreeGridView();
            this.IDColumn = new AdvancedDataGridView.TreeGridColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.操作OToolStripMenuItem,
            this.選択SToolStripMenuItem,
            this.toolStripComboBox1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(536, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.リストアToolStripMenuItem,
            this.エクスポートToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // リストアToolStripMenuItem
            // 
            this.リストアToolStripMenuItem.Name = "リストアToolStripMenuItem";
            this.リストアToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.リストアToolStripMenuItem.Text = "インポート";
            this.リストアToolStripMenuItem.Click += new System.EventHandler(this.リストアToolStripMenuItem_Click);
            // 
            // エクスポートToolStripMenuItem
            // 
            this.エクスポートToolStripMenuItem.Name = "エクスポートToolStripMenuItem";
            this.エクスポートToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.エクスポートToolStripMenuItem.Text = "エクスポート";
            this.エクスポートToolStripMenuItem.Click += new System.EventHandler(this.エクスポートToolStripMenuItem_Click);
            // 
            // 操作OToolStripMenuItem
            // 
            this.操作OToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.すべてのユーザを削除するToolStripMenuItem,
            this.匿名ユーザを削除するToolStripMenuItem,
            this.すべてのコメントを削除するToolStripMenuItem,
            this.toolStripSeparator1,
            this.データベース複製ユーザだけ残すToolStripMenuItem,
            this.データベース容量圧縮ToolStripMenuItem,
            this.toolStripSeparator4,
            this.データベース初期化ToolStripMenuItem});
            this.操作OToolStripMenuItem.Name = "操作OToolStripMenuItem";
            this.操作OToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.操作OToolStripMenuItem.Text = "操作(&O)";
            // 
            // すべてのユーザを削除するToolStripMenuItem
            // 
            this.すべてのユーザを削除するToolStripMenuItem.Name = "すべてのユーザを削除するToolStripMenuItem";
            this.すべてのユーザを削除するToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.すべてのユーザを削除するToolStripMenuItem.Text = "すべてのユーザを削除する";
            this.すべてのユーザを削除するToolStripMenuItem.Click += new System.EventHandler(this.すべてのユーザを削除するToolStripMenuItem_Click);
            // 
            // 匿名ユーザを削除するToolStripMenuItem
            // 
            this.匿名ユーザを削除するToolStripMenuItem.Name = "匿名ユーザを削除するToolStripMenuItem";
            this.匿名ユーザを削除するToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.匿名ユーザを削除するToolStripMenuItem.Text = "匿名ユーザを削除する";
            this.匿名ユーザを削除するToolStripMenuItem.Click += new System.EventHandler(this.匿名ユーザを削除するToolStripMenuItem_Click);
            // 
            // すべてのコメントを削除するToolStripMenuItem
            // 
            this.すべてのコメントを削除するToolStripMenuItem.Name = "すべてのコメントを削除するToolStripMenuItem";
            this.すべてのコメントを削除するToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.すべてのコメントを削除するToolStripMenuItem.Text = "すべてのコメントを削除する";
            this.すべてのコメントを削除するToolStripMenuItem.Click += new System.EventHandler(this.すべてのコメントを削除するToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(228, 6);
            // 
            // データベース複製ユーザだけ残すToolStripMenuItem
            // 
            this.データベース複製ユーザだけ残すToolStripMenuItem.Name = "データベース複製ユーザだけ残すToolStripMenuItem";
            this.データベース複製ユーザだけ残すToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.データベース複製ユーザだけ残すToolStripMenuItem.Text = "データベース複製＆ユーザだけ残す";
            this.データベース複製ユーザだけ残すToolStripMenuItem.Click += new System.EventHandler(this.データベース複製ユーザだけ残すToolStripMenuItem_Click);
            // 
            // データベース容量圧縮ToolStripMenuItem
            // 
            this.データベース容量圧縮ToolStripMenuItem.Name = "データベース容量圧縮ToolStripMenuItem";
            this.データベース容量圧縮ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.データベース容量圧縮ToolStripMenuItem.Text = "データベース容量圧縮";
            this.データベース容量圧縮ToolStripMenuItem.Click += new System.EventHandler(this.データベース容量圧縮ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(228, 6);
            // 
            // データベース初期化ToolStripMenuItem
            // 
            this.データベース初期化ToolStripMenuItem.Name = "データベース初期化ToolStripMenuItem";
            this.データベース初期化ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.データベース初期化ToolStripMenuItem.Text = "データベース初期化";
            this.データベース初期化ToolStripMenuItem.Click += new System.EventHandler(this.データベース初期化ToolStripMenuItem_Click);
            // 
            // 選択SToolStripMenuItem
            // 
            this.選択SToolStripMenuItem.Name = "選択SToolStripMenuItem";
            this.選択SToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.選択SToolStripMenuItem.Text = "選択(&S)";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "データベース",
            "サーバ"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 23);
            this.toolStripComboBox1.ToolTipText = "ログデータをサーバから取得するかを選択できます";
            this.toolStripComboBox1.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.選択した項目を削除するToolStripMenuItem,
            this.toolStripSeparator2,
            this.名前を変更ToolStripMenuItem,
            this.この放送の過去ログを開くToolStripMenuItem,
            this.iDをコピーToolStripMenuItem,
            this.nameをコピーToolStripMenuItem,
            this.dataをコピーToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(197, 142);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 選択した項目を削除するToolStripMenuItem
            // 
            this.選択した項目を削除するToolStripMenuItem.Name = "選択した項目を削除するToolStripMenuItem";
            this.選択した項目を削除するToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.選択した項目を削除するToolStripMenuItem.Text = "選択した項目を削除する";
            this.選択した項目を削除するToolStripMenuItem.Click += new System.EventHandler(this.選択した項目を削除するToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // 名前を変更ToolStripMenuItem
            // 
            this.名前を変更ToolStripMenuItem.Name = "名前を変更ToolStripMenuItem";
            this.名前を変更ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.名前を変更ToolStripMenuItem.Text = "ユーザー情報変更";
            this.名前を変更ToolStripMenuItem.Click += new System.EventHandler(this.名前を変更ToolStripMenuItem_Click);
            // 
            // この放送の過去ログを開くToolStripMenuItem
            // 
            this.この放送の過去ログを開くToolStripMenuItem.Name = "この放送の過去ログを開くToolStripMenuItem";
            this.この放送の過去ログを開くToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.この放送の過去ログを開くToolStripMenuItem.Text = "この放送の過去ログを開く";
            this.この放送の過去ログを開くToolStripMenuItem.Click += new System.EventHandler(this.この放送の過去ログを開くToolStripMenuItem_Click);
            // 
            // iDをコピーToolStripMenuItem
            // 
            this.iDをコピーToolStripMenuItem.Name = "iDをコピーToolStripMenuItem";
            this.iDをコピーToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.iDをコピーToolStripMenuItem.Text = "IDをコピー";
            this.iDをコピーToolStripMenuItem.Click += new System.EventHandler(this.iDをコピーToolStripMenuItem_Click);
            // 
            // nameをコピーToolStripMenuItem
            // 
            this.nameをコピーToolStripMenuItem.Name = "nameをコピーToolStripMenuItem";
            this.nameをコピーToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.nameをコピーToolStripMenuItem.Text = "Nameをコピー";
            this.nameをコピーToolStripMenuItem.Click += new System.EventHandler(this.nameをコピーToolStripMenuItem_Click);
            // 
            // dataをコピーToolStripMenuItem
            // 
            this.dataをコピーToolStripMenuItem.Name = "dataをコピーToolStripMenuItem";
            this.dataをコピーToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.dataをコピーToolStripMenuItem.Text = "Dataをコピー";
            this.dataをコピーToolStripMenuItem.Click += new System.EventHandler(this.dataをコピーToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.wikiLinkLabel9);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.btn_user);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(536, 24);
            this.panel1.TabIndex = 2;
            // 
            // wikiLinkLabel9
            // 
            this.wikiLinkLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wikiLinkLabel9.AutoSize = true;
            this.wikiLinkLabel9.ContentTitle = "データベース管理";
            this.wikiLinkLabel9.Location = new System.Drawing.Point(459, 5);
            this.wikiLinkLabel9.Name = "wikiLinkLabel9";
            this.wikiLinkLabel9.Size = new System.Drawing.Size(17, 12);
            this.wikiLinkLabel9.TabIndex = 63;
            this.wikiLinkLabel9.TabStop = true;
            this.wikiLinkLabel9.Text = "？";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(3, 5);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(77, 16);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "ユーザ管理";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // btn_user
            // 
            this.btn_user.AutoSize = true;
            this.btn_user.Location = new System.Drawing.Point(86, 5);
            this.btn_user.Name = "btn_user";
            this.btn_user.Size = new System.Drawing.Size(71, 16);
            this.btn_user.TabIndex = 2;
            this.btn_user.Text = "番組管理";
            this.btn_user.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(482, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(51, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "更新";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(188, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 282);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(536, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "star.png");
            this.imageList1.Images.SetKeyName(1, "cake.png");
            this.imageList1.Images.SetKeyName(2, "status_online.png");
            this.imageList1.Images.SetKeyName(3, "comment.png");
            this.imageList1.Images.SetKeyName(4, "tag_blue.png");
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToOrderColumns = true;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDColumn,
            this.NameColumn,
            this.DateColumn});
            this.treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView1.ImageList = this.imageList1;
            this.treeGridView1.Location = new System.Drawing.Point(0, 48);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.Size = new System.Drawing.Size(536, 234);
            this.treeGridView1.TabIndex = 7;
            this.treeGridView1.VirtualNodes = true;
            this.treeGridView1.NodeExpanding += new AdvancedDataGridView.ExpandingEventHandler(this.treeGridView1_NodeExpanding);
            this.treeGridView1.NodeExpanded += new AdvancedDataGridView.ExpandedEventHandler(this.treeGridView1_NodeExpanded);
            this.treeGridView1.NodeCollapsing += new AdvancedDataGridView.CollapsingEventHandler(this.treeGridView1_NodeCollapsing);
            this.treeGridView1.NodeCollapsed += new AdvancedDataGridView.CollapsedEventHandler(this.treeGridView1_NodeCollapsed);
            this.treeGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.treeGridView1_ColumnHeaderMouseClick);
            // 
            // IDColumn
            // 
            this.IDColumn.DefaultNodeImage = null;
            this.IDColumn.HeaderText = "ID";
            this.IDColumn.Name = "IDColumn";
            this.IDColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IDColumn.Width = 200;
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NameColumn.Width = 200;
            // 
            // DateColumn
            // 
            this.DateColumn.HeaderText = "Data";
            this.DateColumn.Name = "DateColumn";
            this.DateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DateColumn.Width = 200;
            // 
            // datamanage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 304);
            this.Controls.Add(this.treeGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "datamanage";
            this.Text = "データベース管理";
            this.Load += new System.EventHandler(this.datamanage_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 操作OToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem データベース容量圧縮ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem データベース初期化ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton btn_user;
        private System.Windows.Forms.ToolStripMenuItem 選択した項目を削除するToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 名前を変更ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem この放送の過去ログを開くToolStripMenuItem;
        private AdvancedDataGridView.TreeGridView treeGridView1;
        private AdvancedDataGridView.TreeGridColumn IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateColumn;
        private System.Windows.Forms.ToolStripMenuItem リストアToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem エクスポートToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iDをコピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nameをコピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataをコピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 選択SToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem すべてのユーザを削除するToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem すべてのコメントを削除するToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 匿名ユーザを削除するToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripMenuItem データベース複製ユーザだけ残すToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private WikiLinkLabel wikiLinkLabel9;
    }
}

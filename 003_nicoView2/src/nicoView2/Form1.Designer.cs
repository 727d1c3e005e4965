namespace nicoView2
{
    partial class Form1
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.接続ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接続するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ログインToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切断ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全て閉じるToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.roomBox = new System.Windows.Forms.ToolStripComboBox();
            this.connectButton = new System.Windows.Forms.ToolStripButton();
            this.disconnectButton = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.commentBox = new System.Windows.Forms.TextBox();
            this.postButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.talkLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.chatMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.接続ToolStripMenuItem,
            this.ツールToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // 接続ToolStripMenuItem
            // 
            this.接続ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.接続するToolStripMenuItem,
            this.ログインToolStripMenuItem,
            this.切断ToolStripMenuItem,
            this.全て閉じるToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.終了ToolStripMenuItem});
            this.接続ToolStripMenuItem.Text = "接続(&C)";
            this.接続するToolStripMenuItem.Text = "接続";
            this.接続するToolStripMenuItem.Click += new System.EventHandler(this.connectButton_Click);
            this.ログインToolStripMenuItem.Text = "ログイン...";
            this.ログインToolStripMenuItem.Click += new System.EventHandler(this.ログインToolStripMenuItem_Click);
            this.切断ToolStripMenuItem.Text = "切断/閉じる";
            this.切断ToolStripMenuItem.Click += new System.EventHandler(this.disconnectButton_Click);
            this.全て閉じるToolStripMenuItem.Text = "全て閉じる";
            this.全て閉じるToolStripMenuItem.Click += new System.EventHandler(this.全て閉じるToolStripMenuItem_Click);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // ツールToolStripMenuItem (各画面の項目はその画面が足す)
            // 
            this.ツールToolStripMenuItem.Text = "ツール(&T)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.roomBox,
            this.connectButton,
            this.disconnectButton});
            this.toolStrip1.Name = "toolStrip1";
            this.roomBox.Name = "roomBox";
            this.roomBox.Size = new System.Drawing.Size(300, 23);
            this.roomBox.ToolTipText = "ルームのURLかroom_url_key";
            this.connectButton.Text = "接続";
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            this.disconnectButton.Text = "切断";
            this.disconnectButton.Click += new System.EventHandler(this.disconnectButton_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(60, 36);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.commentBox);
            this.panel1.Controls.Add(this.postButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 26;
            this.panel1.Name = "panel1";
            this.commentBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commentBox.Name = "commentBox";
            this.commentBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.commentBox_KeyDown);
            this.postButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.postButton.Name = "postButton";
            this.postButton.Text = "送信";
            this.postButton.Click += new System.EventHandler(this.postButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.talkLabel});
            this.statusStrip1.Name = "statusStrip1";
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chatMenu
            // 
            this.chatMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.コピーToolStripMenuItem});
            this.chatMenu.Name = "chatMenu";
            this.コピーToolStripMenuItem.Text = "コメントをコピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // checkTimer
            // 
            this.checkTimer.Interval = 30000;
            this.checkTimer.Tick += new System.EventHandler(this.checkTimer_Tick);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "castviewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
        }

        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem 接続ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 接続するToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ログインToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 切断ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 全て閉じるToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ツールToolStripMenuItem;
        internal System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripComboBox roomBox;
        internal System.Windows.Forms.ToolStripButton connectButton;
        internal System.Windows.Forms.ToolStripButton disconnectButton;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.TextBox commentBox;
        internal System.Windows.Forms.Button postButton;
        internal System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel statusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel talkLabel;
        internal System.Windows.Forms.ContextMenuStrip chatMenu;
        internal System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        internal System.Windows.Forms.Timer checkTimer;
    }
}

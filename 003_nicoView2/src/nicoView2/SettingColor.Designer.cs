namespace nicoView2
{
    partial class SettingColor
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "にゃああ",
            "てすう"}, -1);
            this.GroupBox26 = new System.Windows.Forms.GroupBox();
            this.autocolor_Brightness_r = new System.Windows.Forms.TrackBar();
            this.label72 = new System.Windows.Forms.Label();
            this.Label50 = new System.Windows.Forms.Label();
            this.Button47 = new System.Windows.Forms.Button();
            this.Button46 = new System.Windows.Forms.Button();
            this.PictureBox5 = new System.Windows.Forms.PictureBox();
            this.TextBox6 = new System.Windows.Forms.TextBox();
            this.TextBox4 = new System.Windows.Forms.TextBox();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.TextBox5 = new System.Windows.Forms.TextBox();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Label98 = new System.Windows.Forms.Label();
            this.Label95 = new System.Windows.Forms.Label();
            this.Label92 = new System.Windows.Forms.Label();
            this.Label97 = new System.Windows.Forms.Label();
            this.Label94 = new System.Windows.Forms.Label();
            this.Label91 = new System.Windows.Forms.Label();
            this.Label96 = new System.Windows.Forms.Label();
            this.Label93 = new System.Windows.Forms.Label();
            this.Label90 = new System.Windows.Forms.Label();
            this.autocolor_Chroma_r = new System.Windows.Forms.TrackBar();
            this.autocolor_HueInc_r = new System.Windows.Forms.TrackBar();
            this.autocolor_Brightness_const = new System.Windows.Forms.TrackBar();
            this.autocolor_Chroma_const = new System.Windows.Forms.TrackBar();
            this.autocolor_HueInc_const = new System.Windows.Forms.TrackBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.BroadCasterMode = new nicoView2.sub.ToggleSwitch();
            this.label74 = new System.Windows.Forms.Label();
            this.dblclickEdit = new System.Windows.Forms.CheckBox();
            this.NotUseQuickStartup = new System.Windows.Forms.CheckBox();
            this.ssblock = new System.Windows.Forms.CheckBox();
            this.DuplicateActive = new System.Windows.Forms.CheckBox();
            this.button11 = new System.Windows.Forms.Button();
            this.allowRelVerup = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.liteMode = new System.Windows.Forms.CheckBox();
            this.MultiConnectNotUse = new System.Windows.Forms.CheckBox();
            this.noUseHistry = new System.Windows.Forms.CheckBox();
            this.nicolive_play = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label68 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fontset = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.castInfoList = new nicoView2.cls.dragListBox();
            this.castInfoList_MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progressPosition = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.useEndTimeListener = new System.Windows.Forms.CheckBox();
            this.assistName = new System.Windows.Forms.TextBox();
            this.BroadCasterMode_Label = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.UseWallImage = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.wallBackColorFromImage = new System.Windows.Forms.CheckBox();
            this.wallImageluminance = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.wallImageImageLayout = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.wallImage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.wallBackColor = new System.Windows.Forms.Panel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label87 = new System.Windows.Forms.Label();
            this.cvCellBorderStyle = new System.Windows.Forms.ComboBox();
            this.newStyle = new System.Windows.Forms.CheckBox();
            this.Color_NameColor_only = new System.Windows.Forms.CheckBox();
            this.savefont = new System.Windows.Forms.CheckBox();
            this.useUsrTexColor = new System.Windows.Forms.CheckBox();
            this.useAlternationRowColor = new System.Windows.Forms.CheckBox();
            this.color_chat_Nouse = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btlLoad = new System.Windows.Forms.Button();
            this.optList = new System.Windows.Forms.RadioButton();
            this.optFile = new System.Windows.Forms.RadioButton();
            this.selcolor = new System.Windows.Forms.ComboBox();
            this.Color_NameColor = new System.Windows.Forms.CheckBox();
            this.color_NoUsechatColor = new System.Windows.Forms.CheckBox();
            this.bufferedDataGridView1 = new GartaRex.BufferedDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.文字色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.色変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.背景色を透明にするToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.フォントToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.破線の色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.addName184 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.autocolor_newlistener = new System.Windows.Forms.CheckBox();
            this.userManage_comumember = new System.Windows.Forms.CheckBox();
            this.showLastupdate = new System.Windows.Forms.CheckBox();
            this.listenCastCheckDisp = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.listenCastCheck = new System.Windows.Forms.CheckBox();
            this.userManage_NoPreLoad = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.dispProfileName = new System.Windows.Forms.CheckBox();
            this.dispUserid = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.NoDisplayNumComment = new System.Windows.Forms.CheckBox();
            this.label77 = new System.Windows.Forms.Label();
            this.limitCommentLen = new System.Windows.Forms.NumericUpDown();
            this.localeDisp = new System.Windows.Forms.ComboBox();
            this.limitCommentTimeNotify = new System.Windows.Forms.CheckBox();
            this.limitCommentTime = new System.Windows.Forms.NumericUpDown();
            this.limitCommentCount = new System.Windows.Forms.NumericUpDown();
            this.label100 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.limitCommentSec = new System.Windows.Forms.NumericUpDown();
            this.CommentUseToolTip = new System.Windows.Forms.CheckBox();
            this.LineFeedNG = new System.Windows.Forms.CheckBox();
            this.chat_first = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.fitMaximumHeight = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.AddMode = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.wrapLineCount = new System.Windows.Forms.NumericUpDown();
            this.wrapLineSpace = new System.Windows.Forms.NumericUpDown();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.auto_countcomment = new System.Windows.Forms.TextBox();
            this.auto_countcommentenable = new System.Windows.Forms.CheckBox();
            this.auto_counttime = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.NotifyRcvGiftText = new System.Windows.Forms.TextBox();
            this.NotifyRcvGift = new System.Windows.Forms.CheckBox();
            this.auto_giftsendmin = new System.Windows.Forms.CheckBox();
            this.auto_giftsendtime = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.autoGift = new System.Windows.Forms.CheckBox();
            this.use_roomalert_followonly = new System.Windows.Forms.CheckBox();
            this.ra_connect_action = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ra_alarm_sound = new System.Windows.Forms.ComboBox();
            this.buttonTest = new System.Windows.Forms.Button();
            this.ra_alarm_volume = new System.Windows.Forms.TrackBar();
            this.buttonFile = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.ra_popup = new System.Windows.Forms.CheckBox();
            this.ra_alarm = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.use_roomalert_browseropen = new System.Windows.Forms.CheckBox();
            this.use_roomalert_time = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.use_roomalert = new System.Windows.Forms.CheckBox();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.webServiceMethod = new System.Windows.Forms.ComboBox();
            this.normCmd = new System.Windows.Forms.RadioButton();
            this.uneiCmd = new System.Windows.Forms.RadioButton();
            this.exe_radio = new System.Windows.Forms.RadioButton();
            this.ext_icon = new System.Windows.Forms.PictureBox();
            this.ext_enabled = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.ext_use_cmd = new System.Windows.Forms.CheckBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.webServiceResponse = new System.Windows.Forms.CheckBox();
            this.ext_disp_chatmenu = new System.Windows.Forms.CheckBox();
            this.ext_disp_menu = new System.Windows.Forms.CheckBox();
            this.ext_disp_icon = new System.Windows.Forms.CheckBox();
            this.btnext_IconPath = new System.Windows.Forms.Button();
            this.btnext_exePath = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.ext_ExeParameter = new System.Windows.Forms.TextBox();
            this.ext_exePath = new System.Windows.Forms.TextBox();
            this.ext_description = new System.Windows.Forms.TextBox();
            this.ext_IconPath = new System.Windows.Forms.TextBox();
            this.ext_title = new System.Windows.Forms.TextBox();
            this.ext_no = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.ext_OnStart = new System.Windows.Forms.CheckBox();
            this.ext_OnExtended = new System.Windows.Forms.CheckBox();
            this.ext_OnChange = new System.Windows.Forms.CheckBox();
            this.ext_OnComment = new System.Windows.Forms.CheckBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.label47 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.shortcutlist = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.useCustomPath = new System.Windows.Forms.CheckBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.button15 = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.skinPathBtn = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.IconCachePathBtn = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.AppDataPathBtn = new System.Windows.Forms.Button();
            this.skinPath = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.IconCachePath = new System.Windows.Forms.TextBox();
            this.PluginPathbtn = new System.Windows.Forms.Button();
            this.AppDataPath = new System.Windows.Forms.TextBox();
            this.DataPathBtn = new System.Windows.Forms.Button();
            this.PluginPath = new System.Windows.Forms.TextBox();
            this.DataPath = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.chat_premium_gv = new GartaRex.BufferedDataGridView();
            this.Premium_textBox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.premiumText_TextBox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.chat_dispunei = new System.Windows.Forms.CheckBox();
            this.dispBSPComment = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.button13 = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.chat_NoDispunei = new System.Windows.Forms.TextBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.openBrowser_default_user_para = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label65 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.openBrowser_waku = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.openBrowser_comupage = new System.Windows.Forms.ComboBox();
            this.openBrowser_userpage = new System.Windows.Forms.ComboBox();
            this.openBrowser_chatLink = new System.Windows.Forms.ComboBox();
            this.openBrowser_default = new System.Windows.Forms.CheckBox();
            this.button14 = new System.Windows.Forms.Button();
            this.openBrowser_default_user = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.useCloudbackup = new System.Windows.Forms.CheckBox();
            this.Cloudbackup = new System.Windows.Forms.GroupBox();
            this.label85 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.miniBackup = new System.Windows.Forms.CheckBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.Backup5 = new System.Windows.Forms.CheckBox();
            this.Backup4 = new System.Windows.Forms.CheckBox();
            this.Backup3 = new System.Windows.Forms.CheckBox();
            this.Backup2 = new System.Windows.Forms.CheckBox();
            this.Backup1 = new System.Windows.Forms.CheckBox();
            this.withoutPlugin = new System.Windows.Forms.CheckBox();
            this.withoutDb = new System.Windows.Forms.CheckBox();
            this.withoutConf = new System.Windows.Forms.CheckBox();
            this.allBackup = new System.Windows.Forms.CheckBox();
            this.autoClose = new System.Windows.Forms.CheckBox();
            this.autoshutdown = new System.Windows.Forms.CheckBox();
            this.autoStart = new System.Windows.Forms.CheckBox();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.message_setting = new GartaRex.BufferedDataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.wikiLinkLabel9 = new nicoView2.sub.WikiLinkLabel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ra_endafterclose = new System.Windows.Forms.CheckBox();
            this.GroupBox26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_Brightness_r)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_Chroma_r)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_HueInc_r)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_Brightness_const)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_Chroma_const)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_HueInc_const)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.castInfoList_MenuStrip.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wallImageluminance)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bufferedDataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitCommentLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitCommentTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitCommentCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitCommentSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapLineCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapLineSpace)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auto_counttime)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auto_giftsendtime)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ra_alarm_volume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.use_roomalert_time)).BeginInit();
            this.tabPage10.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ext_icon)).BeginInit();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chat_premium_gv)).BeginInit();
            this.tabPage13.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.Cloudbackup.SuspendLayout();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.message_setting)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox26
            // 
            this.GroupBox26.BackColor = System.Drawing.Color.Transparent;
            this.GroupBox26.Controls.Add(this.autocolor_Brightness_r);
            this.GroupBox26.Controls.Add(this.label72);
            this.GroupBox26.Controls.Add(this.Label50);
            this.GroupBox26.Controls.Add(this.Button47);
            this.GroupBox26.Controls.Add(this.Button46);
            this.GroupBox26.Controls.Add(this.PictureBox5);
            this.GroupBox26.Controls.Add(this.TextBox6);
            this.GroupBox26.Controls.Add(this.TextBox4);
            this.GroupBox26.Controls.Add(this.TextBox2);
            this.GroupBox26.Controls.Add(this.TextBox5);
            this.GroupBox26.Controls.Add(this.TextBox3);
            this.GroupBox26.Controls.Add(this.TextBox1);
            this.GroupBox26.Controls.Add(this.Label98);
            this.GroupBox26.Controls.Add(this.Label95);
            this.GroupBox26.Controls.Add(this.Label92);
            this.GroupBox26.Controls.Add(this.Label97);
            this.GroupBox26.Controls.Add(this.Label94);
            this.GroupBox26.Controls.Add(this.Label91);
            this.GroupBox26.Controls.Add(this.Label96);
            this.GroupBox26.Controls.Add(this.Label93);
            this.GroupBox26.Controls.Add(this.Label90);
            this.GroupBox26.Controls.Add(this.autocolor_Chroma_r);
            this.GroupBox26.Controls.Add(this.autocolor_HueInc_r);
            this.GroupBox26.Controls.Add(this.autocolor_Brightness_const);
            this.GroupBox26.Controls.Add(this.autocolor_Chroma_const);
            this.GroupBox26.Controls.Add(this.autocolor_HueInc_const);
            this.GroupBox26.Location = new System.Drawing.Point(6, 6);
            this.GroupBox26.Name = "GroupBox26";
            this.GroupBox26.Size = new System.Drawing.Size(589, 154);
            this.GroupBox26.TabIndex = 50;
            this.GroupBox26.TabStop = false;
            this.GroupBox26.Text = "ダブルクリック時の色つけ方法";
            // 
            // autocolor_Brightness_r
            // 
            this.autocolor_Brightness_r.Location = new System.Drawing.Point(390, 50);
            this.autocolor_Brightness_r.Maximum = 100;
            this.autocolor_Brightness_r.Name = "autocolor_Brightness_r";
            this.autocolor_Brightness_r.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.autocolor_Brightness_r.Size = new System.Drawing.Size(45, 71);
            this.autocolor_Brightness_r.SmallChange = 10;
            this.autocolor_Brightness_r.TabIndex = 0;
            this.autocolor_Brightness_r.TickFrequency = 10;
            this.autocolor_Brightness_r.Scroll += new System.EventHandler(this.autocolor_Brightness_r_Scroll);
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(431, 15);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(152, 55);
            this.label72.TabIndex = 8;
            this.label72.Text = "基本タブの「ダブルクリックでユーザ編集」に☑されているとこの機能は動きません。\r\n";
            // 
            // Label50
            // 
            this.Label50.AutoSize = true;
            this.Label50.Location = new System.Drawing.Point(6, 15);
            this.Label50.Name = "Label50";
            this.Label50.Size = new System.Drawing.Size(43, 12);
            this.Label50.TabIndex = 7;
            this.Label50.Text = "サンプル";
            // 
            // Button47
            // 
            this.Button47.Location = new System.Drawing.Point(6, 102);
            this.Button47.Name = "Button47";
            this.Button47.Size = new System.Drawing.Size(133, 23);
            this.Button47.TabIndex = 6;
            this.Button47.Text = "初期化";
            this.Button47.UseVisualStyleBackColor = true;
            this.Button47.Click += new System.EventHandler(this.Button47_Click);
            // 
            // Button46
            // 
            this.Button46.Location = new System.Drawing.Point(6, 73);
            this.Button46.Name = "Button46";
            this.Button46.Size = new System.Drawing.Size(133, 23);
            this.Button46.TabIndex = 5;
            this.Button46.Text = "テスト";
            this.Button46.UseVisualStyleBackColor = true;
            this.Button46.Click += new System.EventHandler(this.Button46_Click);
            // 
            // PictureBox5
            // 
            this.PictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBox5.Location = new System.Drawing.Point(6, 35);
            this.PictureBox5.Name = "PictureBox5";
            this.PictureBox5.Size = new System.Drawing.Size(133, 30);
            this.PictureBox5.TabIndex = 4;
            this.PictureBox5.TabStop = false;
            // 
            // TextBox6
            // 
            this.TextBox6.Location = new System.Drawing.Point(391, 120);
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.ReadOnly = true;
            this.TextBox6.Size = new System.Drawing.Size(40, 19);
            this.TextBox6.TabIndex = 3;
            // 
            // TextBox4
            // 
            this.TextBox4.Location = new System.Drawing.Point(292, 120);
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.ReadOnly = true;
            this.TextBox4.Size = new System.Drawing.Size(40, 19);
            this.TextBox4.TabIndex = 3;
            // 
            // TextBox2
            // 
            this.TextBox2.Location = new System.Drawing.Point(193, 120);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.ReadOnly = true;
            this.TextBox2.Size = new System.Drawing.Size(40, 19);
            this.TextBox2.TabIndex = 3;
            // 
            // TextBox5
            // 
            this.TextBox5.Location = new System.Drawing.Point(345, 120);
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.ReadOnly = true;
            this.TextBox5.Size = new System.Drawing.Size(40, 19);
            this.TextBox5.TabIndex = 3;
            // 
            // TextBox3
            // 
            this.TextBox3.Location = new System.Drawing.Point(246, 120);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.ReadOnly = true;
            this.TextBox3.Size = new System.Drawing.Size(40, 19);
            this.TextBox3.TabIndex = 3;
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(147, 120);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.ReadOnly = true;
            this.TextBox1.Size = new System.Drawing.Size(40, 19);
            this.TextBox1.TabIndex = 3;
            // 
            // Label98
            // 
            this.Label98.AutoSize = true;
            this.Label98.Location = new System.Drawing.Point(391, 35);
            this.Label98.Name = "Label98";
            this.Label98.Size = new System.Drawing.Size(29, 12);
            this.Label98.TabIndex = 2;
            this.Label98.Text = "係数";
            // 
            // Label95
            // 
            this.Label95.AutoSize = true;
            this.Label95.Location = new System.Drawing.Point(292, 35);
            this.Label95.Name = "Label95";
            this.Label95.Size = new System.Drawing.Size(29, 12);
            this.Label95.TabIndex = 2;
            this.Label95.Text = "係数";
            // 
            // Label92
            // 
            this.Label92.AutoSize = true;
            this.Label92.Location = new System.Drawing.Point(193, 35);
            this.Label92.Name = "Label92";
            this.Label92.Size = new System.Drawing.Size(29, 12);
            this.Label92.TabIndex = 2;
            this.Label92.Text = "係数";
            // 
            // Label97
            // 
            this.Label97.AutoSize = true;
            this.Label97.Location = new System.Drawing.Point(343, 35);
            this.Label97.Name = "Label97";
            this.Label97.Size = new System.Drawing.Size(29, 12);
            this.Label97.TabIndex = 2;
            this.Label97.Text = "定数";
            // 
            // Label94
            // 
            this.Label94.AutoSize = true;
            this.Label94.Location = new System.Drawing.Point(244, 35);
            this.Label94.Name = "Label94";
            this.Label94.Size = new System.Drawing.Size(29, 12);
            this.Label94.TabIndex = 2;
            this.Label94.Text = "定数";
            // 
            // Label91
            // 
            this.Label91.AutoSize = true;
            this.Label91.Location = new System.Drawing.Point(145, 35);
            this.Label91.Name = "Label91";
            this.Label91.Size = new System.Drawing.Size(29, 12);
            this.Label91.TabIndex = 2;
            this.Label91.Text = "定数";
            // 
            // Label96
            // 
            this.Label96.AutoSize = true;
            this.Label96.Location = new System.Drawing.Point(343, 15);
            this.Label96.Name = "Label96";
            this.Label96.Size = new System.Drawing.Size(29, 12);
            this.Label96.TabIndex = 1;
            this.Label96.Text = "明度";
            // 
            // Label93
            // 
            this.Label93.AutoSize = true;
            this.Label93.Location = new System.Drawing.Point(244, 15);
            this.Label93.Name = "Label93";
            this.Label93.Size = new System.Drawing.Size(29, 12);
            this.Label93.TabIndex = 1;
            this.Label93.Text = "彩度";
            // 
            // Label90
            // 
            this.Label90.AutoSize = true;
            this.Label90.Location = new System.Drawing.Point(145, 15);
            this.Label90.Name = "Label90";
            this.Label90.Size = new System.Drawing.Size(65, 12);
            this.Label90.TabIndex = 1;
            this.Label90.Text = "色相増加量";
            // 
            // autocolor_Chroma_r
            // 
            this.autocolor_Chroma_r.Location = new System.Drawing.Point(291, 50);
            this.autocolor_Chroma_r.Maximum = 100;
            this.autocolor_Chroma_r.Name = "autocolor_Chroma_r";
            this.autocolor_Chroma_r.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.autocolor_Chroma_r.Size = new System.Drawing.Size(45, 71);
            this.autocolor_Chroma_r.SmallChange = 10;
            this.autocolor_Chroma_r.TabIndex = 0;
            this.autocolor_Chroma_r.TickFrequency = 10;
            this.autocolor_Chroma_r.Scroll += new System.EventHandler(this.autocolor_Chroma_r_Scroll);
            // 
            // autocolor_HueInc_r
            // 
            this.autocolor_HueInc_r.Location = new System.Drawing.Point(192, 50);
            this.autocolor_HueInc_r.Maximum = 360;
            this.autocolor_HueInc_r.Name = "autocolor_HueInc_r";
            this.autocolor_HueInc_r.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.autocolor_HueInc_r.Size = new System.Drawing.Size(45, 71);
            this.autocolor_HueInc_r.SmallChange = 10;
            this.autocolor_HueInc_r.TabIndex = 0;
            this.autocolor_HueInc_r.TickFrequency = 30;
            this.autocolor_HueInc_r.Scroll += new System.EventHandler(this.autocolor_HueInc_r_Scroll);
            // 
            // autocolor_Brightness_const
            // 
            this.autocolor_Brightness_const.Location = new System.Drawing.Point(345, 50);
            this.autocolor_Brightness_const.Maximum = 100;
            this.autocolor_Brightness_const.Name = "autocolor_Brightness_const";
            this.autocolor_Brightness_const.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.autocolor_Brightness_const.Size = new System.Drawing.Size(45, 71);
            this.autocolor_Brightness_const.SmallChange = 10;
            this.autocolor_Brightness_const.TabIndex = 0;
            this.autocolor_Brightness_const.TickFrequency = 10;
            this.autocolor_Brightness_const.Scroll += new System.EventHandler(this.autocolor_Brightness_const_Scroll);
            // 
            // autocolor_Chroma_const
            // 
            this.autocolor_Chroma_const.Location = new System.Drawing.Point(246, 50);
            this.autocolor_Chroma_const.Maximum = 100;
            this.autocolor_Chroma_const.Name = "autocolor_Chroma_const";
            this.autocolor_Chroma_const.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.autocolor_Chroma_const.Size = new System.Drawing.Size(45, 71);
            this.autocolor_Chroma_const.SmallChange = 10;
            this.autocolor_Chroma_const.TabIndex = 0;
            this.autocolor_Chroma_const.TickFrequency = 10;
            this.autocolor_Chroma_const.Scroll += new System.EventHandler(this.autocolor_Chroma_const_Scroll);
            // 
            // autocolor_HueInc_const
            // 
            this.autocolor_HueInc_const.Location = new System.Drawing.Point(147, 50);
            this.autocolor_HueInc_const.Maximum = 360;
            this.autocolor_HueInc_const.Name = "autocolor_HueInc_const";
            this.autocolor_HueInc_const.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.autocolor_HueInc_const.Size = new System.Drawing.Size(45, 71);
            this.autocolor_HueInc_const.SmallChange = 10;
            this.autocolor_HueInc_const.TabIndex = 0;
            this.autocolor_HueInc_const.TickFrequency = 30;
            this.autocolor_HueInc_const.Scroll += new System.EventHandler(this.autocolor_HueInc_const_Scroll);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage14);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(617, 434);
            this.tabControl1.TabIndex = 51;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage8
            // 
            this.tabPage8.AutoScroll = true;
            this.tabPage8.Controls.Add(this.BroadCasterMode);
            this.tabPage8.Controls.Add(this.label74);
            this.tabPage8.Controls.Add(this.dblclickEdit);
            this.tabPage8.Controls.Add(this.NotUseQuickStartup);
            this.tabPage8.Controls.Add(this.ssblock);
            this.tabPage8.Controls.Add(this.DuplicateActive);
            this.tabPage8.Controls.Add(this.button11);
            this.tabPage8.Controls.Add(this.allowRelVerup);
            this.tabPage8.Controls.Add(this.label44);
            this.tabPage8.Controls.Add(this.liteMode);
            this.tabPage8.Controls.Add(this.MultiConnectNotUse);
            this.tabPage8.Controls.Add(this.noUseHistry);
            this.tabPage8.Controls.Add(this.nicolive_play);
            this.tabPage8.Controls.Add(this.groupBox3);
            this.tabPage8.Controls.Add(this.progressPosition);
            this.tabPage8.Controls.Add(this.label25);
            this.tabPage8.Controls.Add(this.useEndTimeListener);
            this.tabPage8.Controls.Add(this.assistName);
            this.tabPage8.Controls.Add(this.BroadCasterMode_Label);
            this.tabPage8.Controls.Add(this.label24);
            this.tabPage8.Location = new System.Drawing.Point(4, 40);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(609, 390);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "基本";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // BroadCasterMode
            // 
            this.BroadCasterMode.BackColor = System.Drawing.SystemColors.Control;
            this.BroadCasterMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BroadCasterMode.ButtonFont = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BroadCasterMode.Checked = false;
            this.BroadCasterMode.Location = new System.Drawing.Point(117, 3);
            this.BroadCasterMode.Margin = new System.Windows.Forms.Padding(0);
            this.BroadCasterMode.Name = "BroadCasterMode";
            this.BroadCasterMode.OffColor = System.Drawing.Color.Red;
            this.BroadCasterMode.OffText = "×";
            this.BroadCasterMode.OnColor = System.Drawing.Color.LightGreen;
            this.BroadCasterMode.OnText = "○";
            this.BroadCasterMode.Size = new System.Drawing.Size(56, 24);
            this.BroadCasterMode.TabIndex = 55;
            this.BroadCasterMode.ToggleChange += new nicoView2.sub.ToggleChangeEventHandler(this.BroadCasterMode_ToggleChange);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label74.Location = new System.Drawing.Point(8, 10);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(63, 12);
            this.label74.TabIndex = 17;
            this.label74.Text = "設定レベル";
            // 
            // dblclickEdit
            // 
            this.dblclickEdit.AutoSize = true;
            this.dblclickEdit.Location = new System.Drawing.Point(294, 147);
            this.dblclickEdit.Name = "dblclickEdit";
            this.dblclickEdit.Size = new System.Drawing.Size(282, 16);
            this.dblclickEdit.TabIndex = 16;
            this.dblclickEdit.Text = "ダブルクリックでユーザ編集（デフォルト自動色設定です）";
            this.dblclickEdit.UseVisualStyleBackColor = true;
            // 
            // NotUseQuickStartup
            // 
            this.NotUseQuickStartup.AutoSize = true;
            this.NotUseQuickStartup.Location = new System.Drawing.Point(10, 169);
            this.NotUseQuickStartup.Name = "NotUseQuickStartup";
            this.NotUseQuickStartup.Size = new System.Drawing.Size(123, 16);
            this.NotUseQuickStartup.TabIndex = 15;
            this.NotUseQuickStartup.Text = "起動高速化はしない";
            this.toolTip1.SetToolTip(this.NotUseQuickStartup, "高速化させると利用できなくなるプラグインある場合に✔にします");
            this.NotUseQuickStartup.UseVisualStyleBackColor = true;
            // 
            // ssblock
            // 
            this.ssblock.AutoSize = true;
            this.ssblock.Location = new System.Drawing.Point(294, 169);
            this.ssblock.Name = "ssblock";
            this.ssblock.Size = new System.Drawing.Size(238, 16);
            this.ssblock.TabIndex = 14;
            this.ssblock.Text = "放送接続中はスクリーンセーバを起動させない";
            this.ssblock.UseVisualStyleBackColor = true;
            // 
            // DuplicateActive
            // 
            this.DuplicateActive.AutoSize = true;
            this.DuplicateActive.Location = new System.Drawing.Point(10, 147);
            this.DuplicateActive.Name = "DuplicateActive";
            this.DuplicateActive.Size = new System.Drawing.Size(180, 16);
            this.DuplicateActive.TabIndex = 14;
            this.DuplicateActive.Text = "2重起動の場合はアクティブにする";
            this.toolTip1.SetToolTip(this.DuplicateActive, "システムトレイに入っていても、FMEA等から読み出された場合はアクティブにする");
            this.DuplicateActive.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(367, 359);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 23);
            this.button11.TabIndex = 13;
            this.button11.Text = "変更する";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // allowRelVerup
            // 
            this.allowRelVerup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.allowRelVerup.FormattingEnabled = true;
            this.allowRelVerup.Items.AddRange(new object[] {
            "影響が大きい場合のみ",
            "いつも実施"});
            this.allowRelVerup.Location = new System.Drawing.Point(140, 361);
            this.allowRelVerup.Name = "allowRelVerup";
            this.allowRelVerup.Size = new System.Drawing.Size(221, 20);
            this.allowRelVerup.TabIndex = 12;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(7, 364);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(82, 12);
            this.label44.TabIndex = 10;
            this.label44.Text = "自動アップデート";
            // 
            // liteMode
            // 
            this.liteMode.AutoSize = true;
            this.liteMode.Location = new System.Drawing.Point(10, 337);
            this.liteMode.Name = "liteMode";
            this.liteMode.Size = new System.Drawing.Size(430, 16);
            this.liteMode.TabIndex = 8;
            this.liteMode.Text = "いろんな統計処理をしないようにして軽くします。1Getの統計など信頼度はなくなります。";
            this.liteMode.UseVisualStyleBackColor = true;
            // 
            // MultiConnectNotUse
            // 
            this.MultiConnectNotUse.AutoSize = true;
            this.MultiConnectNotUse.Location = new System.Drawing.Point(10, 125);
            this.MultiConnectNotUse.Name = "MultiConnectNotUse";
            this.MultiConnectNotUse.Size = new System.Drawing.Size(429, 16);
            this.MultiConnectNotUse.TabIndex = 7;
            this.MultiConnectNotUse.Text = "新規番組接続時は既存の接続はクリアする（番組視聴履歴がたまらないようになります)";
            this.MultiConnectNotUse.UseVisualStyleBackColor = true;
            // 
            // noUseHistry
            // 
            this.noUseHistry.AutoSize = true;
            this.noUseHistry.Location = new System.Drawing.Point(10, 103);
            this.noUseHistry.Name = "noUseHistry";
            this.noUseHistry.Size = new System.Drawing.Size(193, 16);
            this.noUseHistry.TabIndex = 6;
            this.noUseHistry.Text = "放送接続時に過去履歴を取得する";
            this.noUseHistry.UseVisualStyleBackColor = true;
            // 
            // nicolive_play
            // 
            this.nicolive_play.AutoSize = true;
            this.nicolive_play.Enabled = false;
            this.nicolive_play.Location = new System.Drawing.Point(10, 81);
            this.nicolive_play.Name = "nicolive_play";
            this.nicolive_play.Size = new System.Drawing.Size(316, 16);
            this.nicolive_play.TabIndex = 5;
            this.nicolive_play.Text = "にららPを使用時は放送はブラウザで開かずににららPを使用する";
            this.toolTip1.SetToolTip(this.nicolive_play, "「にららP」とは [ツール(T)] - [リスナープレイヤー(P)] で開かれる放送視聴用のプレイヤーです");
            this.nicolive_play.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label68);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.castInfoList);
            this.groupBox3.Location = new System.Drawing.Point(10, 192);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(578, 139);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "放送情報の項目";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(206, 71);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(335, 12);
            this.label68.TabIndex = 58;
            this.label68.Text = "各種項目の値だけフォントの変更と12ポイントぐらいまで大きくできます。";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fontset);
            this.groupBox1.Location = new System.Drawing.Point(208, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 44);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "フォント名をクリックしてください";
            // 
            // fontset
            // 
            this.fontset.AutoSize = true;
            this.fontset.Location = new System.Drawing.Point(6, 15);
            this.fontset.Name = "fontset";
            this.fontset.Size = new System.Drawing.Size(35, 12);
            this.fontset.TabIndex = 56;
            this.fontset.Text = "label1";
            this.fontset.Click += new System.EventHandler(this.fontset_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(296, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(254, 48);
            this.label1.TabIndex = 2;
            this.label1.Text = "移動したい項目をマウスでクリックしながら、移動したい\r\n場所でマウスのボタンから指を離すと移動できます\r\n表示したくない項目は、右クリックで表示からチェックを\r\n外せば表示" +
    "されなくなります";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(208, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "リセット";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // castInfoList
            // 
            this.castInfoList.ContextMenuStrip = this.castInfoList_MenuStrip;
            this.castInfoList.FormattingEnabled = true;
            this.castInfoList.ItemHeight = 12;
            this.castInfoList.Location = new System.Drawing.Point(3, 18);
            this.castInfoList.Name = "castInfoList";
            this.castInfoList.Size = new System.Drawing.Size(190, 112);
            this.castInfoList.TabIndex = 2;
            // 
            // castInfoList_MenuStrip
            // 
            this.castInfoList_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.表示ToolStripMenuItem});
            this.castInfoList_MenuStrip.Name = "castInfoList_MenuStrip";
            this.castInfoList_MenuStrip.Size = new System.Drawing.Size(99, 26);
            this.castInfoList_MenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.castInfoList_MenuStrip_Opening);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.表示ToolStripMenuItem.Text = "表示";
            this.表示ToolStripMenuItem.Click += new System.EventHandler(this.表示ToolStripMenuItem_Click);
            // 
            // progressPosition
            // 
            this.progressPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.progressPosition.FormattingEnabled = true;
            this.progressPosition.Location = new System.Drawing.Point(448, 30);
            this.progressPosition.Name = "progressPosition";
            this.progressPosition.Size = new System.Drawing.Size(132, 20);
            this.progressPosition.TabIndex = 4;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(292, 33);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 12);
            this.label25.TabIndex = 3;
            this.label25.Text = "処理中ウインドウの表示位置";
            // 
            // useEndTimeListener
            // 
            this.useEndTimeListener.AutoSize = true;
            this.useEndTimeListener.Location = new System.Drawing.Point(10, 59);
            this.useEndTimeListener.Name = "useEndTimeListener";
            this.useEndTimeListener.Size = new System.Drawing.Size(534, 16);
            this.useEndTimeListener.TabIndex = 2;
            this.useEndTimeListener.Text = "リスナーの時も終了時間を表示（延長のタイミングでカーソルが奪われたり、コメントできなくなることがあります。）";
            this.useEndTimeListener.UseVisualStyleBackColor = true;
            // 
            // assistName
            // 
            this.assistName.Location = new System.Drawing.Point(117, 30);
            this.assistName.Name = "assistName";
            this.assistName.Size = new System.Drawing.Size(157, 19);
            this.assistName.TabIndex = 1;
            this.toolTip1.SetToolTip(this.assistName, "時間通知などアンコちゃんが運営コメントをする場合の名前を指定できます。");
            // 
            // BroadCasterMode_Label
            // 
            this.BroadCasterMode_Label.AutoSize = true;
            this.BroadCasterMode_Label.Location = new System.Drawing.Point(176, 10);
            this.BroadCasterMode_Label.Name = "BroadCasterMode_Label";
            this.BroadCasterMode_Label.Size = new System.Drawing.Size(92, 12);
            this.BroadCasterMode_Label.TabIndex = 0;
            this.BroadCasterMode_Label.Text = "アシスタントの名前";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(92, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "アシスタントの名前";
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.UseWallImage);
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.wallBackColor);
            this.tabPage4.Location = new System.Drawing.Point(4, 40);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(609, 390);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "壁紙";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // UseWallImage
            // 
            this.UseWallImage.AutoSize = true;
            this.UseWallImage.Location = new System.Drawing.Point(12, 13);
            this.UseWallImage.Name = "UseWallImage";
            this.UseWallImage.Size = new System.Drawing.Size(76, 16);
            this.UseWallImage.TabIndex = 1;
            this.UseWallImage.Text = "壁紙を使う";
            this.UseWallImage.UseVisualStyleBackColor = true;
            this.UseWallImage.CheckedChanged += new System.EventHandler(this.UseWallImage_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.wallBackColorFromImage);
            this.groupBox4.Controls.Add(this.wallImageluminance);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.panel2);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.wallImageImageLayout);
            this.groupBox4.Controls.Add(this.button3);
            this.groupBox4.Controls.Add(this.wallImage);
            this.groupBox4.Enabled = false;
            this.groupBox4.Location = new System.Drawing.Point(6, 37);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(579, 329);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "壁紙";
            // 
            // wallBackColorFromImage
            // 
            this.wallBackColorFromImage.AutoSize = true;
            this.wallBackColorFromImage.Location = new System.Drawing.Point(6, 42);
            this.wallBackColorFromImage.Name = "wallBackColorFromImage";
            this.wallBackColorFromImage.Size = new System.Drawing.Size(162, 16);
            this.wallBackColorFromImage.TabIndex = 7;
            this.wallBackColorFromImage.Text = "画像の左はじを背景色に使う";
            this.wallBackColorFromImage.UseVisualStyleBackColor = true;
            this.wallBackColorFromImage.CheckedChanged += new System.EventHandler(this.wallBackColorFromImage_CheckedChanged);
            // 
            // wallImageluminance
            // 
            this.wallImageluminance.DecimalPlaces = 2;
            this.wallImageluminance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.wallImageluminance.Location = new System.Drawing.Point(476, 41);
            this.wallImageluminance.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.wallImageluminance.Name = "wallImageluminance";
            this.wallImageluminance.Size = new System.Drawing.Size(66, 19);
            this.wallImageluminance.TabIndex = 2;
            this.wallImageluminance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.wallImageluminance.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.wallImageluminance.ValueChanged += new System.EventHandler(this.wallImageluminance_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(405, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "画像の濃さ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "レイアウト";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(6, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(560, 242);
            this.panel2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "壁紙ファイルまたはURL";
            // 
            // wallImageImageLayout
            // 
            this.wallImageImageLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wallImageImageLayout.FormattingEnabled = true;
            this.wallImageImageLayout.Location = new System.Drawing.Point(250, 40);
            this.wallImageImageLayout.Name = "wallImageImageLayout";
            this.wallImageImageLayout.Size = new System.Drawing.Size(126, 20);
            this.wallImageImageLayout.TabIndex = 3;
            this.wallImageImageLayout.SelectedIndexChanged += new System.EventHandler(this.wallImageImageLayout_SelectedIndexChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(527, 13);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(32, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // wallImage
            // 
            this.wallImage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.wallImage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllUrl;
            this.wallImage.Location = new System.Drawing.Point(121, 15);
            this.wallImage.Name = "wallImage";
            this.wallImage.Size = new System.Drawing.Size(392, 19);
            this.wallImage.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(125, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "背景色";
            // 
            // wallBackColor
            // 
            this.wallBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wallBackColor.Location = new System.Drawing.Point(172, 11);
            this.wallBackColor.Name = "wallBackColor";
            this.wallBackColor.Size = new System.Drawing.Size(58, 20);
            this.wallBackColor.TabIndex = 5;
            this.wallBackColor.Click += new System.EventHandler(this.wallBackColor_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label87);
            this.tabPage1.Controls.Add(this.cvCellBorderStyle);
            this.tabPage1.Controls.Add(this.newStyle);
            this.tabPage1.Controls.Add(this.Color_NameColor_only);
            this.tabPage1.Controls.Add(this.savefont);
            this.tabPage1.Controls.Add(this.useUsrTexColor);
            this.tabPage1.Controls.Add(this.useAlternationRowColor);
            this.tabPage1.Controls.Add(this.color_chat_Nouse);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.GroupBox26);
            this.tabPage1.Controls.Add(this.Color_NameColor);
            this.tabPage1.Controls.Add(this.color_NoUsechatColor);
            this.tabPage1.Controls.Add(this.bufferedDataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 40);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(609, 390);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "自動色つけ/色";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(359, 289);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(73, 12);
            this.label87.TabIndex = 63;
            this.label87.Text = "グリッドスタイル";
            // 
            // cvCellBorderStyle
            // 
            this.cvCellBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cvCellBorderStyle.FormattingEnabled = true;
            this.cvCellBorderStyle.Location = new System.Drawing.Point(439, 286);
            this.cvCellBorderStyle.Name = "cvCellBorderStyle";
            this.cvCellBorderStyle.Size = new System.Drawing.Size(156, 20);
            this.cvCellBorderStyle.TabIndex = 62;
            // 
            // newStyle
            // 
            this.newStyle.AutoSize = true;
            this.newStyle.Location = new System.Drawing.Point(6, 368);
            this.newStyle.Name = "newStyle";
            this.newStyle.Size = new System.Drawing.Size(172, 16);
            this.newStyle.TabIndex = 61;
            this.newStyle.Text = "タイトルバーを背景色にあわせる";
            this.newStyle.UseVisualStyleBackColor = true;
            // 
            // Color_NameColor_only
            // 
            this.Color_NameColor_only.AutoSize = true;
            this.Color_NameColor_only.Location = new System.Drawing.Point(534, 198);
            this.Color_NameColor_only.Name = "Color_NameColor_only";
            this.Color_NameColor_only.Size = new System.Drawing.Size(67, 16);
            this.Color_NameColor_only.TabIndex = 61;
            this.Color_NameColor_only.Text = "名前だけ";
            this.Color_NameColor_only.UseVisualStyleBackColor = true;
            // 
            // savefont
            // 
            this.savefont.AutoSize = true;
            this.savefont.Location = new System.Drawing.Point(361, 264);
            this.savefont.Name = "savefont";
            this.savefont.Size = new System.Drawing.Size(232, 16);
            this.savefont.TabIndex = 60;
            this.savefont.Text = "立ち見ウインドウ毎にフォント情報を保存する";
            this.savefont.UseVisualStyleBackColor = true;
            this.savefont.CheckedChanged += new System.EventHandler(this.useUsrTexColor_CheckedChanged);
            // 
            // useUsrTexColor
            // 
            this.useUsrTexColor.AutoSize = true;
            this.useUsrTexColor.Location = new System.Drawing.Point(361, 242);
            this.useUsrTexColor.Name = "useUsrTexColor";
            this.useUsrTexColor.Size = new System.Drawing.Size(173, 16);
            this.useUsrTexColor.TabIndex = 60;
            this.useUsrTexColor.Text = "ユーザ毎の文字色を有効にする";
            this.toolTip1.SetToolTip(this.useUsrTexColor, "コテハン、国識別が無効になります。");
            this.useUsrTexColor.UseVisualStyleBackColor = true;
            this.useUsrTexColor.CheckedChanged += new System.EventHandler(this.useUsrTexColor_CheckedChanged);
            // 
            // useAlternationRowColor
            // 
            this.useAlternationRowColor.AutoSize = true;
            this.useAlternationRowColor.Location = new System.Drawing.Point(361, 220);
            this.useAlternationRowColor.Name = "useAlternationRowColor";
            this.useAlternationRowColor.Size = new System.Drawing.Size(145, 16);
            this.useAlternationRowColor.TabIndex = 60;
            this.useAlternationRowColor.Text = "奇数行の背景色を変える";
            this.useAlternationRowColor.UseVisualStyleBackColor = true;
            // 
            // color_chat_Nouse
            // 
            this.color_chat_Nouse.AutoSize = true;
            this.color_chat_Nouse.Location = new System.Drawing.Point(6, 350);
            this.color_chat_Nouse.Name = "color_chat_Nouse";
            this.color_chat_Nouse.Size = new System.Drawing.Size(201, 16);
            this.color_chat_Nouse.TabIndex = 59;
            this.color_chat_Nouse.Text = "席の色を、コメント番号、席名につける";
            this.color_chat_Nouse.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnWrite);
            this.groupBox2.Controls.Add(this.btlLoad);
            this.groupBox2.Controls.Add(this.optList);
            this.groupBox2.Controls.Add(this.optFile);
            this.groupBox2.Controls.Add(this.selcolor);
            this.groupBox2.Location = new System.Drawing.Point(353, 310);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(242, 74);
            this.groupBox2.TabIndex = 58;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "スタイル";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(166, 43);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(53, 23);
            this.btnWrite.TabIndex = 4;
            this.btnWrite.Text = "出力";
            this.toolTip1.SetToolTip(this.btnWrite, "現在の設定をスタイルファイルに書き出します。\r\nファイルを編集することで詳細に設定できます。");
            this.btnWrite.UseVisualStyleBackColor = true;
            // 
            // btlLoad
            // 
            this.btlLoad.Location = new System.Drawing.Point(105, 43);
            this.btlLoad.Name = "btlLoad";
            this.btlLoad.Size = new System.Drawing.Size(55, 23);
            this.btlLoad.TabIndex = 3;
            this.btlLoad.Text = "再読込";
            this.toolTip1.SetToolTip(this.btlLoad, "ファイルから再度読み込みます");
            this.btlLoad.UseVisualStyleBackColor = true;
            // 
            // optList
            // 
            this.optList.AutoSize = true;
            this.optList.Location = new System.Drawing.Point(8, 18);
            this.optList.Name = "optList";
            this.optList.Size = new System.Drawing.Size(65, 16);
            this.optList.TabIndex = 2;
            this.optList.TabStop = true;
            this.optList.Text = "リストから";
            this.optList.UseVisualStyleBackColor = true;
            this.optList.CheckedChanged += new System.EventHandler(this.optList_CheckedChanged);
            // 
            // optFile
            // 
            this.optFile.AutoSize = true;
            this.optFile.Location = new System.Drawing.Point(8, 43);
            this.optFile.Name = "optFile";
            this.optFile.Size = new System.Drawing.Size(91, 16);
            this.optFile.TabIndex = 1;
            this.optFile.TabStop = true;
            this.optFile.Text = "ファイルで指定";
            this.optFile.UseVisualStyleBackColor = true;
            // 
            // selcolor
            // 
            this.selcolor.AutoCompleteCustomSource.AddRange(new string[] {
            "red/white",
            "orange/black",
            "yellow/black",
            "green/white",
            "blue/white",
            "indigo/white",
            "violet/white",
            "black/white"});
            this.selcolor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.selcolor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selcolor.Enabled = false;
            this.selcolor.FormattingEnabled = true;
            this.selcolor.ItemHeight = 16;
            this.selcolor.Items.AddRange(new object[] {
            "window/black/default",
            "#1a2020/white/black+white",
            "red/black/red+black",
            "orange/black/orange+black",
            "yellow/black/yellow+black",
            "green/seashell/green+seashell",
            "blue/cornsilk/blue+cornsilk",
            "indigo/lightcyan/indigo+lightcyan",
            "violet/mistyrose/violet+mistyrose",
            "black/red/black+red"});
            this.selcolor.Location = new System.Drawing.Point(79, 17);
            this.selcolor.Name = "selcolor";
            this.selcolor.Size = new System.Drawing.Size(146, 22);
            this.selcolor.TabIndex = 0;
            this.selcolor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.selcolor_DrawItem);
            // 
            // Color_NameColor
            // 
            this.Color_NameColor.AutoSize = true;
            this.Color_NameColor.Enabled = false;
            this.Color_NameColor.Location = new System.Drawing.Point(361, 198);
            this.Color_NameColor.Name = "Color_NameColor";
            this.Color_NameColor.Size = new System.Drawing.Size(161, 16);
            this.Color_NameColor.TabIndex = 46;
            this.Color_NameColor.Text = "コテハン変更したものを色つけ";
            this.Color_NameColor.UseVisualStyleBackColor = true;
            // 
            // color_NoUsechatColor
            // 
            this.color_NoUsechatColor.AutoSize = true;
            this.color_NoUsechatColor.Location = new System.Drawing.Point(361, 176);
            this.color_NoUsechatColor.Name = "color_NoUsechatColor";
            this.color_NoUsechatColor.Size = new System.Drawing.Size(135, 16);
            this.color_NoUsechatColor.TabIndex = 57;
            this.color_NoUsechatColor.Text = "チャットの色指定を無視";
            this.color_NoUsechatColor.UseVisualStyleBackColor = true;
            this.color_NoUsechatColor.CheckedChanged += new System.EventHandler(this.color_NoUsechatColor_CheckedChanged);
            // 
            // bufferedDataGridView1
            // 
            this.bufferedDataGridView1.AllowUserToAddRows = false;
            this.bufferedDataGridView1.AllowUserToDeleteRows = false;
            this.bufferedDataGridView1.AllowUserToResizeColumns = false;
            this.bufferedDataGridView1.AllowUserToResizeRows = false;
            this.bufferedDataGridView1.BackColorFromImage = true;
            this.bufferedDataGridView1.backImage = global::nicoView2.Properties.Resources.nekomimi;
            this.bufferedDataGridView1.BackImageLayout = GartaRex.CustImageLayout.Zoom;
            this.bufferedDataGridView1.backImageluminance = 0.5F;
            this.bufferedDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bufferedDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.bufferedDataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.bufferedDataGridView1.Location = new System.Drawing.Point(6, 166);
            this.bufferedDataGridView1.Name = "bufferedDataGridView1";
            this.bufferedDataGridView1.ReadOnly = true;
            this.bufferedDataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            this.bufferedDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.bufferedDataGridView1.RowTemplate.Height = 21;
            this.bufferedDataGridView1.RowTemplate.ReadOnly = true;
            this.bufferedDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bufferedDataGridView1.Size = new System.Drawing.Size(336, 178);
            this.bufferedDataGridView1.TabIndex = 55;
            this.bufferedDataGridView1.VirtualMode = true;
            this.bufferedDataGridView1.wallImageEnable = false;
            this.bufferedDataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.bufferedDataGridView1_CellFormatting);
            this.bufferedDataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.bufferedDataGridView1_CellValueNeeded);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "色をつける対象";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 400;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文字色ToolStripMenuItem,
            this.色変更ToolStripMenuItem,
            this.背景色を透明にするToolStripMenuItem,
            this.フォントToolStripMenuItem,
            this.破線の色ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(172, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 文字色ToolStripMenuItem
            // 
            this.文字色ToolStripMenuItem.Name = "文字色ToolStripMenuItem";
            this.文字色ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.文字色ToolStripMenuItem.Text = "文字色";
            this.文字色ToolStripMenuItem.Click += new System.EventHandler(this.文字色ToolStripMenuItem_Click);
            // 
            // 色変更ToolStripMenuItem
            // 
            this.色変更ToolStripMenuItem.Name = "色変更ToolStripMenuItem";
            this.色変更ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.色変更ToolStripMenuItem.Text = "背景色";
            this.色変更ToolStripMenuItem.Click += new System.EventHandler(this.色変更ToolStripMenuItem_Click);
            // 
            // 背景色を透明にするToolStripMenuItem
            // 
            this.背景色を透明にするToolStripMenuItem.Name = "背景色を透明にするToolStripMenuItem";
            this.背景色を透明にするToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.背景色を透明にするToolStripMenuItem.Text = "背景色を透明にする";
            this.背景色を透明にするToolStripMenuItem.Click += new System.EventHandler(this.背景色を透明にするToolStripMenuItem_Click);
            // 
            // フォントToolStripMenuItem
            // 
            this.フォントToolStripMenuItem.Name = "フォントToolStripMenuItem";
            this.フォントToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.フォントToolStripMenuItem.Text = "フォント";
            this.フォントToolStripMenuItem.Click += new System.EventHandler(this.フォントToolStripMenuItem_Click);
            // 
            // 破線の色ToolStripMenuItem
            // 
            this.破線の色ToolStripMenuItem.Name = "破線の色ToolStripMenuItem";
            this.破線の色ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.破線の色ToolStripMenuItem.Text = "破線の色";
            this.破線の色ToolStripMenuItem.Click += new System.EventHandler(this.文字色ToolStripMenuItem_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.addName184);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.autocolor_newlistener);
            this.tabPage2.Controls.Add(this.userManage_comumember);
            this.tabPage2.Controls.Add(this.showLastupdate);
            this.tabPage2.Controls.Add(this.listenCastCheckDisp);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.listenCastCheck);
            this.tabPage2.Controls.Add(this.userManage_NoPreLoad);
            this.tabPage2.Location = new System.Drawing.Point(4, 40);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(609, 390);
            this.tabPage2.TabIndex = 7;
            this.tabPage2.Text = "ユーザ管理";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // addName184
            // 
            this.addName184.Location = new System.Drawing.Point(166, 130);
            this.addName184.Name = "addName184";
            this.addName184.Size = new System.Drawing.Size(131, 19);
            this.addName184.TabIndex = 22;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(303, 133);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(192, 12);
            this.label27.TabIndex = 21;
            this.label27.Text = "付けないときは　なし　と入力してください";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 133);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(117, 12);
            this.label26.TabIndex = 21;
            this.label26.Text = "184さんに追加する文字";
            // 
            // autocolor_newlistener
            // 
            this.autocolor_newlistener.AutoSize = true;
            this.autocolor_newlistener.Location = new System.Drawing.Point(11, 105);
            this.autocolor_newlistener.Name = "autocolor_newlistener";
            this.autocolor_newlistener.Size = new System.Drawing.Size(131, 16);
            this.autocolor_newlistener.TabIndex = 20;
            this.autocolor_newlistener.Text = "自動で背景色をつける";
            this.autocolor_newlistener.UseVisualStyleBackColor = true;
            // 
            // userManage_comumember
            // 
            this.userManage_comumember.AutoSize = true;
            this.userManage_comumember.Enabled = false;
            this.userManage_comumember.Location = new System.Drawing.Point(11, 81);
            this.userManage_comumember.Name = "userManage_comumember";
            this.userManage_comumember.Size = new System.Drawing.Size(206, 16);
            this.userManage_comumember.TabIndex = 18;
            this.userManage_comumember.Text = "コミュメンバーの時太字にする（主限定）";
            this.userManage_comumember.UseVisualStyleBackColor = true;
            // 
            // showLastupdate
            // 
            this.showLastupdate.AutoSize = true;
            this.showLastupdate.Location = new System.Drawing.Point(11, 59);
            this.showLastupdate.Name = "showLastupdate";
            this.showLastupdate.Size = new System.Drawing.Size(307, 16);
            this.showLastupdate.TabIndex = 17;
            this.showLastupdate.Text = "初見詐欺防止(初見、24時間以前のユーザの通知をします)";
            this.showLastupdate.UseVisualStyleBackColor = true;
            // 
            // listenCastCheckDisp
            // 
            this.listenCastCheckDisp.Enabled = false;
            this.listenCastCheckDisp.Location = new System.Drawing.Point(461, 34);
            this.listenCastCheckDisp.Name = "listenCastCheckDisp";
            this.listenCastCheckDisp.Size = new System.Drawing.Size(100, 19);
            this.listenCastCheckDisp.TabIndex = 16;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Enabled = false;
            this.label20.Location = new System.Drawing.Point(371, 37);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(75, 12);
            this.label20.TabIndex = 15;
            this.label20.Text = "すれ違いマーク";
            // 
            // listenCastCheck
            // 
            this.listenCastCheck.AutoSize = true;
            this.listenCastCheck.Location = new System.Drawing.Point(11, 37);
            this.listenCastCheck.Name = "listenCastCheck";
            this.listenCastCheck.Size = new System.Drawing.Size(344, 16);
            this.listenCastCheck.TabIndex = 14;
            this.listenCastCheck.Text = "すれ違いチェック(別枠で見かけたことがあるか確認する。遅くなります）";
            this.listenCastCheck.UseVisualStyleBackColor = true;
            this.listenCastCheck.CheckedChanged += new System.EventHandler(this.listenCastCheck_CheckedChanged);
            // 
            // userManage_NoPreLoad
            // 
            this.userManage_NoPreLoad.AutoSize = true;
            this.userManage_NoPreLoad.Location = new System.Drawing.Point(11, 15);
            this.userManage_NoPreLoad.Name = "userManage_NoPreLoad";
            this.userManage_NoPreLoad.Size = new System.Drawing.Size(493, 16);
            this.userManage_NoPreLoad.TabIndex = 13;
            this.userManage_NoPreLoad.Text = "コミュニティー単位で読み込まず都度データベースから読み込む(184ユーザの多い放送の場合に有効)";
            this.userManage_NoPreLoad.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox12);
            this.tabPage5.Controls.Add(this.groupBox11);
            this.tabPage5.Location = new System.Drawing.Point(4, 40);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(609, 390);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "コメント";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.dispProfileName);
            this.groupBox12.Controls.Add(this.dispUserid);
            this.groupBox12.Location = new System.Drawing.Point(8, 306);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(584, 66);
            this.groupBox12.TabIndex = 10;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "ユーザーID/コテハンの表示方法";
            // 
            // dispProfileName
            // 
            this.dispProfileName.AutoSize = true;
            this.dispProfileName.Location = new System.Drawing.Point(6, 40);
            this.dispProfileName.Name = "dispProfileName";
            this.dispProfileName.Size = new System.Drawing.Size(491, 16);
            this.dispProfileName.TabIndex = 1;
            this.dispProfileName.Text = "Name/ユーザーIDにプロフィール名を表示(定期的に更新されるので、初回発言は、ななしになります)";
            this.dispProfileName.UseVisualStyleBackColor = true;
            // 
            // dispUserid
            // 
            this.dispUserid.AutoSize = true;
            this.dispUserid.Location = new System.Drawing.Point(6, 18);
            this.dispUserid.Name = "dispUserid";
            this.dispUserid.Size = new System.Drawing.Size(203, 16);
            this.dispUserid.TabIndex = 0;
            this.dispUserid.Text = "コテハンが無いときはユーザーIDを表示";
            this.dispUserid.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.NoDisplayNumComment);
            this.groupBox11.Controls.Add(this.label77);
            this.groupBox11.Controls.Add(this.limitCommentLen);
            this.groupBox11.Controls.Add(this.localeDisp);
            this.groupBox11.Controls.Add(this.limitCommentTimeNotify);
            this.groupBox11.Controls.Add(this.limitCommentTime);
            this.groupBox11.Controls.Add(this.limitCommentCount);
            this.groupBox11.Controls.Add(this.label100);
            this.groupBox11.Controls.Add(this.label71);
            this.groupBox11.Controls.Add(this.label70);
            this.groupBox11.Controls.Add(this.label69);
            this.groupBox11.Controls.Add(this.limitCommentSec);
            this.groupBox11.Controls.Add(this.CommentUseToolTip);
            this.groupBox11.Controls.Add(this.LineFeedNG);
            this.groupBox11.Controls.Add(this.chat_first);
            this.groupBox11.Controls.Add(this.label6);
            this.groupBox11.Controls.Add(this.fitMaximumHeight);
            this.groupBox11.Controls.Add(this.label23);
            this.groupBox11.Controls.Add(this.label7);
            this.groupBox11.Controls.Add(this.AddMode);
            this.groupBox11.Controls.Add(this.label8);
            this.groupBox11.Controls.Add(this.label73);
            this.groupBox11.Controls.Add(this.label9);
            this.groupBox11.Controls.Add(this.wrapLineCount);
            this.groupBox11.Controls.Add(this.wrapLineSpace);
            this.groupBox11.Location = new System.Drawing.Point(8, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(584, 248);
            this.groupBox11.TabIndex = 9;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "コメント表示方法について";
            // 
            // NoDisplayNumComment
            // 
            this.NoDisplayNumComment.AutoSize = true;
            this.NoDisplayNumComment.Location = new System.Drawing.Point(6, 110);
            this.NoDisplayNumComment.Name = "NoDisplayNumComment";
            this.NoDisplayNumComment.Size = new System.Drawing.Size(173, 16);
            this.NoDisplayNumComment.TabIndex = 81;
            this.NoDisplayNumComment.Text = "数字だけのコメントは表示しない";
            this.NoDisplayNumComment.UseVisualStyleBackColor = true;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(380, 155);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(198, 12);
            this.label77.TabIndex = 80;
            this.label77.Text = "文字を超過した分のコメントは表示しない";
            // 
            // limitCommentLen
            // 
            this.limitCommentLen.Location = new System.Drawing.Point(309, 153);
            this.limitCommentLen.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.limitCommentLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.limitCommentLen.Name = "limitCommentLen";
            this.limitCommentLen.Size = new System.Drawing.Size(66, 19);
            this.limitCommentLen.TabIndex = 79;
            this.limitCommentLen.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // localeDisp
            // 
            this.localeDisp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.localeDisp.FormattingEnabled = true;
            this.localeDisp.Items.AddRange(new object[] {
            "code",
            "日本語",
            "English"});
            this.localeDisp.Location = new System.Drawing.Point(320, 200);
            this.localeDisp.Name = "localeDisp";
            this.localeDisp.Size = new System.Drawing.Size(99, 20);
            this.localeDisp.TabIndex = 78;
            // 
            // limitCommentTimeNotify
            // 
            this.limitCommentTimeNotify.AutoSize = true;
            this.limitCommentTimeNotify.Location = new System.Drawing.Point(527, 178);
            this.limitCommentTimeNotify.Name = "limitCommentTimeNotify";
            this.limitCommentTimeNotify.Size = new System.Drawing.Size(48, 16);
            this.limitCommentTimeNotify.TabIndex = 77;
            this.limitCommentTimeNotify.Text = "通知";
            this.limitCommentTimeNotify.UseVisualStyleBackColor = true;
            // 
            // limitCommentTime
            // 
            this.limitCommentTime.Location = new System.Drawing.Point(411, 177);
            this.limitCommentTime.Maximum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.limitCommentTime.Name = "limitCommentTime";
            this.limitCommentTime.Size = new System.Drawing.Size(56, 19);
            this.limitCommentTime.TabIndex = 76;
            // 
            // limitCommentCount
            // 
            this.limitCommentCount.Location = new System.Drawing.Point(261, 177);
            this.limitCommentCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.limitCommentCount.Name = "limitCommentCount";
            this.limitCommentCount.Size = new System.Drawing.Size(52, 19);
            this.limitCommentCount.TabIndex = 76;
            this.limitCommentCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(468, 179);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(53, 12);
            this.label100.TabIndex = 75;
            this.label100.Text = "秒間継続";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(321, 179);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(84, 12);
            this.label71.TabIndex = 75;
            this.label71.Text = "コメントで非表示";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(146, 179);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(109, 12);
            this.label70.TabIndex = 75;
            this.label70.Text = "秒（0で制限なし）間に";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(9, 179);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(53, 12);
            this.label69.TabIndex = 75;
            this.label69.Text = "表示規制";
            // 
            // limitCommentSec
            // 
            this.limitCommentSec.Location = new System.Drawing.Point(87, 177);
            this.limitCommentSec.Name = "limitCommentSec";
            this.limitCommentSec.Size = new System.Drawing.Size(53, 19);
            this.limitCommentSec.TabIndex = 74;
            // 
            // CommentUseToolTip
            // 
            this.CommentUseToolTip.AutoSize = true;
            this.CommentUseToolTip.Location = new System.Drawing.Point(6, 132);
            this.CommentUseToolTip.Name = "CommentUseToolTip";
            this.CommentUseToolTip.Size = new System.Drawing.Size(252, 16);
            this.CommentUseToolTip.TabIndex = 73;
            this.CommentUseToolTip.Text = "コメントにカーソルを合わせるとコメント全体を表示";
            this.CommentUseToolTip.UseVisualStyleBackColor = true;
            // 
            // LineFeedNG
            // 
            this.LineFeedNG.AutoSize = true;
            this.LineFeedNG.Location = new System.Drawing.Point(6, 154);
            this.LineFeedNG.Name = "LineFeedNG";
            this.LineFeedNG.Size = new System.Drawing.Size(287, 16);
            this.LineFeedNG.TabIndex = 72;
            this.LineFeedNG.Text = "改行のあるコメントは表示しない(弾幕を非表示にします)";
            this.LineFeedNG.UseVisualStyleBackColor = true;
            // 
            // chat_first
            // 
            this.chat_first.Location = new System.Drawing.Point(327, 86);
            this.chat_first.Name = "chat_first";
            this.chat_first.Size = new System.Drawing.Size(100, 19);
            this.chat_first.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(224, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "初回コメントマーク";
            // 
            // fitMaximumHeight
            // 
            this.fitMaximumHeight.AutoSize = true;
            this.fitMaximumHeight.Location = new System.Drawing.Point(6, 18);
            this.fitMaximumHeight.Name = "fitMaximumHeight";
            this.fitMaximumHeight.Size = new System.Drawing.Size(500, 16);
            this.fitMaximumHeight.TabIndex = 6;
            this.fitMaximumHeight.Text = "サムネイルに合わせて全て同じ高さにする(有効にすると、下記の折り返しに関する設定が無視されます)";
            this.fitMaximumHeight.UseVisualStyleBackColor = true;
            this.fitMaximumHeight.CheckedChanged += new System.EventHandler(this.fitMaximumHeight_CheckedChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(4, 44);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(292, 12);
            this.label23.TabIndex = 2;
            this.label23.Text = "設定>複数行コメントをすべて表示が有効な場合の詳細設定";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "改行する場合の行数制限";
            this.toolTip1.SetToolTip(this.label7, "改行して表示するときに最大何行まで許容するか指定できます。0の時は無制限、正確な行数ではなく目安です");
            // 
            // AddMode
            // 
            this.AddMode.AutoSize = true;
            this.AddMode.Location = new System.Drawing.Point(6, 88);
            this.AddMode.Name = "AddMode";
            this.AddMode.Size = new System.Drawing.Size(151, 16);
            this.AddMode.TabIndex = 5;
            this.AddMode.Text = "新しいコメントを上から追加";
            this.AddMode.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(231, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "0で無制限";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(255, 203);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(29, 12);
            this.label73.TabIndex = 4;
            this.label73.Text = "地域";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(354, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "行余白";
            this.toolTip1.SetToolTip(this.label9, "標準の行間では見づらいときに指定するとこで、行間に余白が入ります");
            // 
            // wrapLineCount
            // 
            this.wrapLineCount.Location = new System.Drawing.Point(176, 64);
            this.wrapLineCount.Name = "wrapLineCount";
            this.wrapLineCount.Size = new System.Drawing.Size(49, 19);
            this.wrapLineCount.TabIndex = 3;
            // 
            // wrapLineSpace
            // 
            this.wrapLineSpace.Location = new System.Drawing.Point(401, 64);
            this.wrapLineSpace.Name = "wrapLineSpace";
            this.wrapLineSpace.Size = new System.Drawing.Size(49, 19);
            this.wrapLineSpace.TabIndex = 3;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox8);
            this.tabPage9.Controls.Add(this.groupBox7);
            this.tabPage9.Controls.Add(this.groupBox6);
            this.tabPage9.Location = new System.Drawing.Point(4, 40);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(609, 390);
            this.tabPage9.TabIndex = 10;
            this.tabPage9.Text = "サポート";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(6, 171);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(595, 78);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "フォロー管理";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.auto_countcomment);
            this.groupBox7.Controls.Add(this.auto_countcommentenable);
            this.groupBox7.Controls.Add(this.auto_counttime);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Location = new System.Drawing.Point(8, 97);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(593, 68);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "自動カウント";
            // 
            // auto_countcomment
            // 
            this.auto_countcomment.Enabled = false;
            this.auto_countcomment.Location = new System.Drawing.Point(130, 36);
            this.auto_countcomment.Name = "auto_countcomment";
            this.auto_countcomment.Size = new System.Drawing.Size(457, 19);
            this.auto_countcomment.TabIndex = 4;
            // 
            // auto_countcommentenable
            // 
            this.auto_countcommentenable.AutoSize = true;
            this.auto_countcommentenable.Location = new System.Drawing.Point(8, 38);
            this.auto_countcommentenable.Name = "auto_countcommentenable";
            this.auto_countcommentenable.Size = new System.Drawing.Size(116, 16);
            this.auto_countcommentenable.TabIndex = 3;
            this.auto_countcommentenable.Text = "50カウント目コメント";
            this.auto_countcommentenable.UseVisualStyleBackColor = true;
            this.auto_countcommentenable.CheckedChanged += new System.EventHandler(this.auto_countcommentenable_CheckedChanged);
            // 
            // auto_counttime
            // 
            this.auto_counttime.Location = new System.Drawing.Point(81, 13);
            this.auto_counttime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.auto_counttime.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.auto_counttime.Name = "auto_counttime";
            this.auto_counttime.Size = new System.Drawing.Size(79, 19);
            this.auto_counttime.TabIndex = 1;
            this.auto_counttime.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(166, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(117, 12);
            this.label21.TabIndex = 0;
            this.label21.Text = "ミリ秒(1000ミリ秒で1秒)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 15);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "送信間隔";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.NotifyRcvGiftText);
            this.groupBox6.Controls.Add(this.NotifyRcvGift);
            this.groupBox6.Controls.Add(this.auto_giftsendmin);
            this.groupBox6.Controls.Add(this.auto_giftsendtime);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Location = new System.Drawing.Point(8, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(593, 85);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "ギフト";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(173, 62);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(274, 12);
            this.label29.TabIndex = 7;
            this.label29.Text = "空欄にしておくとサーバからのメッセージをそのまま読み上げ";
            // 
            // NotifyRcvGiftText
            // 
            this.NotifyRcvGiftText.Enabled = false;
            this.NotifyRcvGiftText.Location = new System.Drawing.Point(175, 40);
            this.NotifyRcvGiftText.Name = "NotifyRcvGiftText";
            this.NotifyRcvGiftText.Size = new System.Drawing.Size(411, 19);
            this.NotifyRcvGiftText.TabIndex = 6;
            // 
            // NotifyRcvGift
            // 
            this.NotifyRcvGift.AutoSize = true;
            this.NotifyRcvGift.Location = new System.Drawing.Point(7, 42);
            this.NotifyRcvGift.Name = "NotifyRcvGift";
            this.NotifyRcvGift.Size = new System.Drawing.Size(162, 16);
            this.NotifyRcvGift.TabIndex = 5;
            this.NotifyRcvGift.Text = "ギフト受け取り時音声で通知";
            this.NotifyRcvGift.UseVisualStyleBackColor = true;
            this.NotifyRcvGift.CheckedChanged += new System.EventHandler(this.NotifyRcvGift_CheckedChanged);
            // 
            // auto_giftsendmin
            // 
            this.auto_giftsendmin.AutoSize = true;
            this.auto_giftsendmin.Location = new System.Drawing.Point(318, 14);
            this.auto_giftsendmin.Name = "auto_giftsendmin";
            this.auto_giftsendmin.Size = new System.Drawing.Size(173, 16);
            this.auto_giftsendmin.TabIndex = 2;
            this.auto_giftsendmin.Text = "10個より少ない場合は投げない";
            this.auto_giftsendmin.UseVisualStyleBackColor = true;
            // 
            // auto_giftsendtime
            // 
            this.auto_giftsendtime.Location = new System.Drawing.Point(81, 13);
            this.auto_giftsendtime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.auto_giftsendtime.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.auto_giftsendtime.Name = "auto_giftsendtime";
            this.auto_giftsendtime.Size = new System.Drawing.Size(79, 19);
            this.auto_giftsendtime.TabIndex = 1;
            this.auto_giftsendtime.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(166, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(117, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "ミリ秒(1000ミリ秒で1秒)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "送信間隔";
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Controls.Add(this.groupBox5);
            this.tabPage7.Controls.Add(this.label11);
            this.tabPage7.Controls.Add(this.use_roomalert);
            this.tabPage7.Location = new System.Drawing.Point(4, 40);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(609, 390);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "配信アラート";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ra_endafterclose);
            this.groupBox5.Controls.Add(this.autoGift);
            this.groupBox5.Controls.Add(this.use_roomalert_followonly);
            this.groupBox5.Controls.Add(this.ra_connect_action);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.ra_alarm_sound);
            this.groupBox5.Controls.Add(this.buttonTest);
            this.groupBox5.Controls.Add(this.ra_alarm_volume);
            this.groupBox5.Controls.Add(this.buttonFile);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.ra_popup);
            this.groupBox5.Controls.Add(this.ra_alarm);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.use_roomalert_browseropen);
            this.groupBox5.Controls.Add(this.use_roomalert_time);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Location = new System.Drawing.Point(6, 43);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(593, 230);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            // 
            // autoGift
            // 
            this.autoGift.AutoSize = true;
            this.autoGift.Location = new System.Drawing.Point(339, 194);
            this.autoGift.Name = "autoGift";
            this.autoGift.Size = new System.Drawing.Size(207, 16);
            this.autoGift.TabIndex = 38;
            this.autoGift.Text = "対象ならつないだ時に自動でgift投げる";
            this.autoGift.UseVisualStyleBackColor = true;
            // 
            // use_roomalert_followonly
            // 
            this.use_roomalert_followonly.AutoSize = true;
            this.use_roomalert_followonly.Location = new System.Drawing.Point(8, 13);
            this.use_roomalert_followonly.Name = "use_roomalert_followonly";
            this.use_roomalert_followonly.Size = new System.Drawing.Size(228, 16);
            this.use_roomalert_followonly.TabIndex = 37;
            this.use_roomalert_followonly.Text = "フォローしている配信のみメニューに表示する";
            this.use_roomalert_followonly.UseVisualStyleBackColor = true;
            // 
            // ra_connect_action
            // 
            this.ra_connect_action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ra_connect_action.FormattingEnabled = true;
            this.ra_connect_action.Items.AddRange(new object[] {
            "(none)",
            "しょころを接続しブラウザを開く",
            "ポップアップメニューを表示する",
            "しょころのみ接続する"});
            this.ra_connect_action.Location = new System.Drawing.Point(152, 168);
            this.ra_connect_action.Name = "ra_connect_action";
            this.ra_connect_action.Size = new System.Drawing.Size(394, 20);
            this.ra_connect_action.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(24, 171);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(78, 12);
            this.label17.TabIndex = 36;
            this.label17.Text = "そのほかの動作";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Enabled = false;
            this.label15.Location = new System.Drawing.Point(150, 110);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 12);
            this.label15.TabIndex = 36;
            this.label15.Text = "ファイル名";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "通知方法";
            // 
            // ra_alarm_sound
            // 
            this.ra_alarm_sound.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ra_alarm_sound.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.ra_alarm_sound.Enabled = false;
            this.ra_alarm_sound.FormattingEnabled = true;
            this.ra_alarm_sound.Location = new System.Drawing.Point(207, 107);
            this.ra_alarm_sound.Name = "ra_alarm_sound";
            this.ra_alarm_sound.Size = new System.Drawing.Size(259, 20);
            this.ra_alarm_sound.TabIndex = 35;
            // 
            // buttonTest
            // 
            this.buttonTest.Enabled = false;
            this.buttonTest.Location = new System.Drawing.Point(530, 105);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(34, 23);
            this.buttonTest.TabIndex = 34;
            this.buttonTest.Text = "♪";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // ra_alarm_volume
            // 
            this.ra_alarm_volume.AutoSize = false;
            this.ra_alarm_volume.Enabled = false;
            this.ra_alarm_volume.Location = new System.Drawing.Point(207, 133);
            this.ra_alarm_volume.Maximum = 1000;
            this.ra_alarm_volume.Name = "ra_alarm_volume";
            this.ra_alarm_volume.Size = new System.Drawing.Size(309, 34);
            this.ra_alarm_volume.TabIndex = 33;
            this.ra_alarm_volume.TickFrequency = 100;
            this.ra_alarm_volume.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // 
            // buttonFile
            // 
            this.buttonFile.Enabled = false;
            this.buttonFile.Location = new System.Drawing.Point(472, 105);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(52, 23);
            this.buttonFile.TabIndex = 32;
            this.buttonFile.Text = "参照";
            this.buttonFile.UseVisualStyleBackColor = true;
            this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Enabled = false;
            this.label14.Location = new System.Drawing.Point(150, 143);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 31;
            this.label14.Text = "音量";
            // 
            // ra_popup
            // 
            this.ra_popup.AutoSize = true;
            this.ra_popup.Location = new System.Drawing.Point(24, 87);
            this.ra_popup.Name = "ra_popup";
            this.ra_popup.Size = new System.Drawing.Size(75, 16);
            this.ra_popup.TabIndex = 5;
            this.ra_popup.Text = "ポップアップ";
            this.ra_popup.UseVisualStyleBackColor = true;
            this.ra_popup.CheckedChanged += new System.EventHandler(this.ra_popup_CheckedChanged);
            // 
            // ra_alarm
            // 
            this.ra_alarm.AutoSize = true;
            this.ra_alarm.Location = new System.Drawing.Point(24, 109);
            this.ra_alarm.Name = "ra_alarm";
            this.ra_alarm.Size = new System.Drawing.Size(75, 16);
            this.ra_alarm.TabIndex = 5;
            this.ra_alarm.Text = "音を鳴らす";
            this.ra_alarm.UseVisualStyleBackColor = true;
            this.ra_alarm.CheckedChanged += new System.EventHandler(this.ra_alarm_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "監視間隔";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(269, 37);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "10秒～180秒";
            // 
            // use_roomalert_browseropen
            // 
            this.use_roomalert_browseropen.AutoSize = true;
            this.use_roomalert_browseropen.Enabled = false;
            this.use_roomalert_browseropen.Location = new System.Drawing.Point(152, 85);
            this.use_roomalert_browseropen.Name = "use_roomalert_browseropen";
            this.use_roomalert_browseropen.Size = new System.Drawing.Size(188, 16);
            this.use_roomalert_browseropen.TabIndex = 3;
            this.use_roomalert_browseropen.Text = "選択したときにブラウザを同時に開く";
            this.use_roomalert_browseropen.UseVisualStyleBackColor = true;
            // 
            // use_roomalert_time
            // 
            this.use_roomalert_time.Location = new System.Drawing.Point(152, 35);
            this.use_roomalert_time.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.use_roomalert_time.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.use_roomalert_time.Name = "use_roomalert_time";
            this.use_roomalert_time.Size = new System.Drawing.Size(59, 19);
            this.use_roomalert_time.TabIndex = 2;
            this.use_roomalert_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.use_roomalert_time.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(230, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "秒";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(179, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(254, 24);
            this.label11.TabIndex = 4;
            this.label11.Text = "配信中の放送をメニューから選択できます。\r\nフォローしている配信が開始されたら知らせてくれます。\r\n";
            // 
            // use_roomalert
            // 
            this.use_roomalert.AutoSize = true;
            this.use_roomalert.Location = new System.Drawing.Point(8, 15);
            this.use_roomalert.Name = "use_roomalert";
            this.use_roomalert.Size = new System.Drawing.Size(135, 16);
            this.use_roomalert.TabIndex = 0;
            this.use_roomalert.Text = "配信アラートを使用する";
            this.use_roomalert.UseVisualStyleBackColor = true;
            this.use_roomalert.CheckedChanged += new System.EventHandler(this.use_roomalert_CheckedChanged);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.groupBox18);
            this.tabPage10.Controls.Add(this.label37);
            this.tabPage10.Controls.Add(this.ext_OnStart);
            this.tabPage10.Controls.Add(this.ext_OnExtended);
            this.tabPage10.Controls.Add(this.ext_OnChange);
            this.tabPage10.Controls.Add(this.ext_OnComment);
            this.tabPage10.Location = new System.Drawing.Point(4, 40);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(609, 390);
            this.tabPage10.TabIndex = 11;
            this.tabPage10.Text = "外部ツール";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.webServiceMethod);
            this.groupBox18.Controls.Add(this.normCmd);
            this.groupBox18.Controls.Add(this.uneiCmd);
            this.groupBox18.Controls.Add(this.exe_radio);
            this.groupBox18.Controls.Add(this.ext_icon);
            this.groupBox18.Controls.Add(this.ext_enabled);
            this.groupBox18.Controls.Add(this.label41);
            this.groupBox18.Controls.Add(this.label40);
            this.groupBox18.Controls.Add(this.label42);
            this.groupBox18.Controls.Add(this.label39);
            this.groupBox18.Controls.Add(this.label38);
            this.groupBox18.Controls.Add(this.ext_use_cmd);
            this.groupBox18.Controls.Add(this.label102);
            this.groupBox18.Controls.Add(this.label101);
            this.groupBox18.Controls.Add(this.label36);
            this.groupBox18.Controls.Add(this.webServiceResponse);
            this.groupBox18.Controls.Add(this.ext_disp_chatmenu);
            this.groupBox18.Controls.Add(this.ext_disp_menu);
            this.groupBox18.Controls.Add(this.ext_disp_icon);
            this.groupBox18.Controls.Add(this.btnext_IconPath);
            this.groupBox18.Controls.Add(this.btnext_exePath);
            this.groupBox18.Controls.Add(this.button10);
            this.groupBox18.Controls.Add(this.button9);
            this.groupBox18.Controls.Add(this.button8);
            this.groupBox18.Controls.Add(this.ext_ExeParameter);
            this.groupBox18.Controls.Add(this.ext_exePath);
            this.groupBox18.Controls.Add(this.ext_description);
            this.groupBox18.Controls.Add(this.ext_IconPath);
            this.groupBox18.Controls.Add(this.ext_title);
            this.groupBox18.Controls.Add(this.ext_no);
            this.groupBox18.Location = new System.Drawing.Point(6, 6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(588, 294);
            this.groupBox18.TabIndex = 48;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "外部ツールの登録";
            // 
            // webServiceMethod
            // 
            this.webServiceMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.webServiceMethod.FormattingEnabled = true;
            this.webServiceMethod.Items.AddRange(new object[] {
            "GET",
            "POST"});
            this.webServiceMethod.Location = new System.Drawing.Point(199, 140);
            this.webServiceMethod.Name = "webServiceMethod";
            this.webServiceMethod.Size = new System.Drawing.Size(103, 20);
            this.webServiceMethod.TabIndex = 24;
            // 
            // normCmd
            // 
            this.normCmd.AutoSize = true;
            this.normCmd.Location = new System.Drawing.Point(290, 268);
            this.normCmd.Name = "normCmd";
            this.normCmd.Size = new System.Drawing.Size(80, 16);
            this.normCmd.TabIndex = 23;
            this.normCmd.TabStop = true;
            this.normCmd.Text = "通常コメント";
            this.normCmd.UseVisualStyleBackColor = true;
            // 
            // uneiCmd
            // 
            this.uneiCmd.AutoSize = true;
            this.uneiCmd.Location = new System.Drawing.Point(190, 268);
            this.uneiCmd.Name = "uneiCmd";
            this.uneiCmd.Size = new System.Drawing.Size(82, 16);
            this.uneiCmd.TabIndex = 23;
            this.uneiCmd.TabStop = true;
            this.uneiCmd.Text = "運営コマンド";
            this.uneiCmd.UseVisualStyleBackColor = true;
            // 
            // exe_radio
            // 
            this.exe_radio.AutoSize = true;
            this.exe_radio.Location = new System.Drawing.Point(83, 268);
            this.exe_radio.Name = "exe_radio";
            this.exe_radio.Size = new System.Drawing.Size(92, 16);
            this.exe_radio.TabIndex = 22;
            this.exe_radio.TabStop = true;
            this.exe_radio.Text = "プログラム実行";
            this.exe_radio.UseVisualStyleBackColor = true;
            // 
            // ext_icon
            // 
            this.ext_icon.Location = new System.Drawing.Point(8, 15);
            this.ext_icon.Name = "ext_icon";
            this.ext_icon.Size = new System.Drawing.Size(49, 50);
            this.ext_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ext_icon.TabIndex = 21;
            this.ext_icon.TabStop = false;
            // 
            // ext_enabled
            // 
            this.ext_enabled.AutoSize = true;
            this.ext_enabled.Location = new System.Drawing.Point(83, 41);
            this.ext_enabled.Name = "ext_enabled";
            this.ext_enabled.Size = new System.Drawing.Size(48, 16);
            this.ext_enabled.TabIndex = 20;
            this.ext_enabled.Text = "有効";
            this.ext_enabled.UseVisualStyleBackColor = true;
            this.ext_enabled.CheckedChanged += new System.EventHandler(this.ext_enabled_CheckedChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 94);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(29, 12);
            this.label41.TabIndex = 19;
            this.label41.Text = "説明";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 68);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 12);
            this.label40.TabIndex = 19;
            this.label40.Text = "表題";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 163);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(74, 12);
            this.label42.TabIndex = 18;
            this.label42.Text = "アイコンファイル";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 120);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(63, 24);
            this.label39.TabIndex = 18;
            this.label39.Text = "実行ファイル\r\nまたはURL";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 186);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 12);
            this.label38.TabIndex = 17;
            this.label38.Text = "パラメータ";
            // 
            // ext_use_cmd
            // 
            this.ext_use_cmd.AutoSize = true;
            this.ext_use_cmd.Enabled = false;
            this.ext_use_cmd.Location = new System.Drawing.Point(425, 246);
            this.ext_use_cmd.Name = "ext_use_cmd";
            this.ext_use_cmd.Size = new System.Drawing.Size(119, 16);
            this.ext_use_cmd.TabIndex = 16;
            this.ext_use_cmd.Text = "コマンドラインで起動";
            this.ext_use_cmd.UseVisualStyleBackColor = true;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(318, 143);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(140, 12);
            this.label102.TabIndex = 12;
            this.label102.Text = "戻り値を簡易ブラウザで表示";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(81, 143);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(112, 12);
            this.label101.TabIndex = 12;
            this.label101.Text = "URLのときの呼出方法";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 247);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(48, 12);
            this.label36.TabIndex = 12;
            this.label36.Text = "オプション";
            // 
            // webServiceResponse
            // 
            this.webServiceResponse.AutoSize = true;
            this.webServiceResponse.Enabled = false;
            this.webServiceResponse.Location = new System.Drawing.Point(470, 142);
            this.webServiceResponse.Name = "webServiceResponse";
            this.webServiceResponse.Size = new System.Drawing.Size(15, 14);
            this.webServiceResponse.TabIndex = 10;
            this.webServiceResponse.UseVisualStyleBackColor = true;
            // 
            // ext_disp_chatmenu
            // 
            this.ext_disp_chatmenu.AutoSize = true;
            this.ext_disp_chatmenu.Enabled = false;
            this.ext_disp_chatmenu.Location = new System.Drawing.Point(276, 246);
            this.ext_disp_chatmenu.Name = "ext_disp_chatmenu";
            this.ext_disp_chatmenu.Size = new System.Drawing.Size(125, 16);
            this.ext_disp_chatmenu.TabIndex = 10;
            this.ext_disp_chatmenu.Text = "右クリックメニュー表示";
            this.ext_disp_chatmenu.UseVisualStyleBackColor = true;
            // 
            // ext_disp_menu
            // 
            this.ext_disp_menu.AutoSize = true;
            this.ext_disp_menu.Enabled = false;
            this.ext_disp_menu.Location = new System.Drawing.Point(176, 246);
            this.ext_disp_menu.Name = "ext_disp_menu";
            this.ext_disp_menu.Size = new System.Drawing.Size(83, 16);
            this.ext_disp_menu.TabIndex = 10;
            this.ext_disp_menu.Text = "メニュー表示";
            this.ext_disp_menu.UseVisualStyleBackColor = true;
            // 
            // ext_disp_icon
            // 
            this.ext_disp_icon.AutoSize = true;
            this.ext_disp_icon.Enabled = false;
            this.ext_disp_icon.Location = new System.Drawing.Point(83, 246);
            this.ext_disp_icon.Name = "ext_disp_icon";
            this.ext_disp_icon.Size = new System.Drawing.Size(75, 16);
            this.ext_disp_icon.TabIndex = 9;
            this.ext_disp_icon.Text = "ボタン表示";
            this.ext_disp_icon.UseVisualStyleBackColor = true;
            // 
            // btnext_IconPath
            // 
            this.btnext_IconPath.Enabled = false;
            this.btnext_IconPath.Location = new System.Drawing.Point(550, 158);
            this.btnext_IconPath.Name = "btnext_IconPath";
            this.btnext_IconPath.Size = new System.Drawing.Size(31, 23);
            this.btnext_IconPath.TabIndex = 8;
            this.btnext_IconPath.Text = "…";
            this.btnext_IconPath.UseVisualStyleBackColor = true;
            this.btnext_IconPath.Click += new System.EventHandler(this.btnext_IconPath_Click);
            // 
            // btnext_exePath
            // 
            this.btnext_exePath.Enabled = false;
            this.btnext_exePath.Location = new System.Drawing.Point(550, 115);
            this.btnext_exePath.Name = "btnext_exePath";
            this.btnext_exePath.Size = new System.Drawing.Size(31, 23);
            this.btnext_exePath.TabIndex = 8;
            this.btnext_exePath.Text = "…";
            this.btnext_exePath.UseVisualStyleBackColor = true;
            this.btnext_exePath.Click += new System.EventHandler(this.btnext_exePath_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(498, 37);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(83, 23);
            this.button10.TabIndex = 8;
            this.button10.Text = "削除";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(320, 37);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(83, 23);
            this.button9.TabIndex = 8;
            this.button9.Text = "更新";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(409, 37);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(83, 23);
            this.button8.TabIndex = 8;
            this.button8.Text = "追加";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // ext_ExeParameter
            // 
            this.ext_ExeParameter.Enabled = false;
            this.ext_ExeParameter.Location = new System.Drawing.Point(83, 186);
            this.ext_ExeParameter.Multiline = true;
            this.ext_ExeParameter.Name = "ext_ExeParameter";
            this.ext_ExeParameter.Size = new System.Drawing.Size(498, 55);
            this.ext_ExeParameter.TabIndex = 1;
            // 
            // ext_exePath
            // 
            this.ext_exePath.Enabled = false;
            this.ext_exePath.Location = new System.Drawing.Point(83, 117);
            this.ext_exePath.Name = "ext_exePath";
            this.ext_exePath.Size = new System.Drawing.Size(461, 19);
            this.ext_exePath.TabIndex = 1;
            // 
            // ext_description
            // 
            this.ext_description.Enabled = false;
            this.ext_description.Location = new System.Drawing.Point(83, 91);
            this.ext_description.Name = "ext_description";
            this.ext_description.Size = new System.Drawing.Size(498, 19);
            this.ext_description.TabIndex = 1;
            // 
            // ext_IconPath
            // 
            this.ext_IconPath.Enabled = false;
            this.ext_IconPath.Location = new System.Drawing.Point(83, 162);
            this.ext_IconPath.Name = "ext_IconPath";
            this.ext_IconPath.Size = new System.Drawing.Size(461, 19);
            this.ext_IconPath.TabIndex = 1;
            // 
            // ext_title
            // 
            this.ext_title.Enabled = false;
            this.ext_title.Location = new System.Drawing.Point(83, 65);
            this.ext_title.Name = "ext_title";
            this.ext_title.Size = new System.Drawing.Size(498, 19);
            this.ext_title.TabIndex = 1;
            // 
            // ext_no
            // 
            this.ext_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ext_no.FormattingEnabled = true;
            this.ext_no.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.ext_no.Location = new System.Drawing.Point(83, 15);
            this.ext_no.Name = "ext_no";
            this.ext_no.Size = new System.Drawing.Size(498, 20);
            this.ext_no.TabIndex = 0;
            this.ext_no.SelectedIndexChanged += new System.EventHandler(this.ext_no_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(87, 363);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(71, 12);
            this.label37.TabIndex = 13;
            this.label37.Text = "起動タイミング";
            this.label37.Visible = false;
            // 
            // ext_OnStart
            // 
            this.ext_OnStart.AutoSize = true;
            this.ext_OnStart.Enabled = false;
            this.ext_OnStart.Location = new System.Drawing.Point(164, 362);
            this.ext_OnStart.Name = "ext_OnStart";
            this.ext_OnStart.Size = new System.Drawing.Size(84, 16);
            this.ext_OnStart.TabIndex = 11;
            this.ext_OnStart.Text = "放送開始時";
            this.ext_OnStart.UseVisualStyleBackColor = true;
            this.ext_OnStart.Visible = false;
            // 
            // ext_OnExtended
            // 
            this.ext_OnExtended.AutoSize = true;
            this.ext_OnExtended.Enabled = false;
            this.ext_OnExtended.Location = new System.Drawing.Point(257, 362);
            this.ext_OnExtended.Name = "ext_OnExtended";
            this.ext_OnExtended.Size = new System.Drawing.Size(60, 16);
            this.ext_OnExtended.TabIndex = 14;
            this.ext_OnExtended.Text = "延長時";
            this.ext_OnExtended.UseVisualStyleBackColor = true;
            this.ext_OnExtended.Visible = false;
            // 
            // ext_OnChange
            // 
            this.ext_OnChange.AutoSize = true;
            this.ext_OnChange.Enabled = false;
            this.ext_OnChange.Location = new System.Drawing.Point(352, 362);
            this.ext_OnChange.Name = "ext_OnChange";
            this.ext_OnChange.Size = new System.Drawing.Size(60, 16);
            this.ext_OnChange.TabIndex = 15;
            this.ext_OnChange.Text = "切替時";
            this.ext_OnChange.UseVisualStyleBackColor = true;
            this.ext_OnChange.Visible = false;
            // 
            // ext_OnComment
            // 
            this.ext_OnComment.AutoSize = true;
            this.ext_OnComment.Enabled = false;
            this.ext_OnComment.Location = new System.Drawing.Point(450, 362);
            this.ext_OnComment.Name = "ext_OnComment";
            this.ext_OnComment.Size = new System.Drawing.Size(81, 16);
            this.ext_OnComment.TabIndex = 16;
            this.ext_OnComment.Text = "コメント受信";
            this.ext_OnComment.UseVisualStyleBackColor = true;
            this.ext_OnComment.Visible = false;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.label47);
            this.tabPage11.Controls.Add(this.label45);
            this.tabPage11.Controls.Add(this.shortcutlist);
            this.tabPage11.Location = new System.Drawing.Point(4, 40);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(609, 390);
            this.tabPage11.TabIndex = 12;
            this.tabPage11.Text = "ショートカット";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 229);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(151, 12);
            this.label47.TabIndex = 4;
            this.label47.Text = "グレイのものは変更できません。";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 18);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(298, 12);
            this.label45.TabIndex = 4;
            this.label45.Text = "ショートカットキー/ダブルクリックで変更ウインドウが表示されます";
            // 
            // shortcutlist
            // 
            this.shortcutlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.shortcutlist.FullRowSelect = true;
            this.shortcutlist.HideSelection = false;
            this.shortcutlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.shortcutlist.Location = new System.Drawing.Point(3, 33);
            this.shortcutlist.Name = "shortcutlist";
            this.shortcutlist.Size = new System.Drawing.Size(578, 193);
            this.shortcutlist.TabIndex = 14;
            this.shortcutlist.UseCompatibleStateImageBehavior = false;
            this.shortcutlist.View = System.Windows.Forms.View.Details;
            this.shortcutlist.DoubleClick += new System.EventHandler(this.shortcutlist_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "メニュー";
            this.columnHeader1.Width = 147;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "機能";
            this.columnHeader2.Width = 134;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Ctrl";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Shift";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Alt";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "文字";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.useCustomPath);
            this.tabPage12.Controls.Add(this.groupBox19);
            this.tabPage12.Controls.Add(this.label55);
            this.tabPage12.Controls.Add(this.chat_premium_gv);
            this.tabPage12.Location = new System.Drawing.Point(4, 40);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(609, 390);
            this.tabPage12.TabIndex = 13;
            this.tabPage12.Text = "上級者設定１";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // useCustomPath
            // 
            this.useCustomPath.AutoSize = true;
            this.useCustomPath.Location = new System.Drawing.Point(6, 6);
            this.useCustomPath.Name = "useCustomPath";
            this.useCustomPath.Size = new System.Drawing.Size(157, 16);
            this.useCustomPath.TabIndex = 4;
            this.useCustomPath.Text = "保存場所を自分仕様にする";
            this.useCustomPath.UseVisualStyleBackColor = true;
            this.useCustomPath.CheckedChanged += new System.EventHandler(this.useCustomPath_CheckedChanged);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.button15);
            this.groupBox19.Controls.Add(this.label53);
            this.groupBox19.Controls.Add(this.skinPathBtn);
            this.groupBox19.Controls.Add(this.label52);
            this.groupBox19.Controls.Add(this.IconCachePathBtn);
            this.groupBox19.Controls.Add(this.label51);
            this.groupBox19.Controls.Add(this.AppDataPathBtn);
            this.groupBox19.Controls.Add(this.skinPath);
            this.groupBox19.Controls.Add(this.label49);
            this.groupBox19.Controls.Add(this.IconCachePath);
            this.groupBox19.Controls.Add(this.PluginPathbtn);
            this.groupBox19.Controls.Add(this.AppDataPath);
            this.groupBox19.Controls.Add(this.DataPathBtn);
            this.groupBox19.Controls.Add(this.PluginPath);
            this.groupBox19.Controls.Add(this.DataPath);
            this.groupBox19.Controls.Add(this.label48);
            this.groupBox19.Enabled = false;
            this.groupBox19.Location = new System.Drawing.Point(3, 27);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(603, 204);
            this.groupBox19.TabIndex = 0;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "各種保存場所";
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(547, 67);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(53, 23);
            this.button15.TabIndex = 4;
            this.button15.Text = "初期化";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label53.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label53.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label53.Location = new System.Drawing.Point(6, 163);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(141, 12);
            this.label53.TabIndex = 3;
            this.label53.Text = "スタイルフォルダー(アイコン等)";
            this.label53.Click += new System.EventHandler(this.label53_Click);
            // 
            // skinPathBtn
            // 
            this.skinPathBtn.Location = new System.Drawing.Point(513, 176);
            this.skinPathBtn.Name = "skinPathBtn";
            this.skinPathBtn.Size = new System.Drawing.Size(30, 23);
            this.skinPathBtn.TabIndex = 2;
            this.skinPathBtn.Text = "...";
            this.skinPathBtn.UseVisualStyleBackColor = true;
            this.skinPathBtn.Click += new System.EventHandler(this.skinPathBtn_Click);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label52.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label52.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label52.Location = new System.Drawing.Point(7, 126);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(123, 12);
            this.label52.TabIndex = 3;
            this.label52.Text = "サムネイル保存フォルダー";
            this.label52.Click += new System.EventHandler(this.label52_Click);
            // 
            // IconCachePathBtn
            // 
            this.IconCachePathBtn.Location = new System.Drawing.Point(513, 139);
            this.IconCachePathBtn.Name = "IconCachePathBtn";
            this.IconCachePathBtn.Size = new System.Drawing.Size(30, 23);
            this.IconCachePathBtn.TabIndex = 2;
            this.IconCachePathBtn.Text = "...";
            this.IconCachePathBtn.UseVisualStyleBackColor = true;
            this.IconCachePathBtn.Click += new System.EventHandler(this.IconCachePathBtn_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label51.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label51.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label51.Location = new System.Drawing.Point(6, 89);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(122, 12);
            this.label51.TabIndex = 3;
            this.label51.Text = "プラグインデータフォルダー";
            this.label51.Click += new System.EventHandler(this.label51_Click);
            // 
            // AppDataPathBtn
            // 
            this.AppDataPathBtn.Location = new System.Drawing.Point(513, 102);
            this.AppDataPathBtn.Name = "AppDataPathBtn";
            this.AppDataPathBtn.Size = new System.Drawing.Size(30, 23);
            this.AppDataPathBtn.TabIndex = 2;
            this.AppDataPathBtn.Text = "...";
            this.AppDataPathBtn.UseVisualStyleBackColor = true;
            this.AppDataPathBtn.Click += new System.EventHandler(this.AppDataPathBtn_Click);
            // 
            // skinPath
            // 
            this.skinPath.Location = new System.Drawing.Point(8, 178);
            this.skinPath.Name = "skinPath";
            this.skinPath.Size = new System.Drawing.Size(499, 19);
            this.skinPath.TabIndex = 1;
            this.toolTip1.SetToolTip(this.skinPath, "アイコンセットを格納したフォルダー");
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label49.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label49.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label49.Location = new System.Drawing.Point(6, 52);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(94, 12);
            this.label49.TabIndex = 3;
            this.label49.Text = "プラグインフォルダー";
            this.label49.Click += new System.EventHandler(this.label49_Click);
            // 
            // IconCachePath
            // 
            this.IconCachePath.Location = new System.Drawing.Point(8, 141);
            this.IconCachePath.Name = "IconCachePath";
            this.IconCachePath.Size = new System.Drawing.Size(499, 19);
            this.IconCachePath.TabIndex = 1;
            this.toolTip1.SetToolTip(this.IconCachePath, "サムネイル保存を入れるフォルダーを指定、十分容量のあるディスクにしてください");
            // 
            // PluginPathbtn
            // 
            this.PluginPathbtn.Location = new System.Drawing.Point(513, 67);
            this.PluginPathbtn.Name = "PluginPathbtn";
            this.PluginPathbtn.Size = new System.Drawing.Size(30, 23);
            this.PluginPathbtn.TabIndex = 2;
            this.PluginPathbtn.Text = "...";
            this.PluginPathbtn.UseVisualStyleBackColor = true;
            this.PluginPathbtn.Click += new System.EventHandler(this.PluginPathbtn_Click);
            // 
            // AppDataPath
            // 
            this.AppDataPath.Location = new System.Drawing.Point(8, 104);
            this.AppDataPath.Name = "AppDataPath";
            this.AppDataPath.Size = new System.Drawing.Size(499, 19);
            this.AppDataPath.TabIndex = 1;
            this.toolTip1.SetToolTip(this.AppDataPath, "プラグインのデータを格納するフォルダーを指定");
            // 
            // DataPathBtn
            // 
            this.DataPathBtn.Location = new System.Drawing.Point(513, 28);
            this.DataPathBtn.Name = "DataPathBtn";
            this.DataPathBtn.Size = new System.Drawing.Size(30, 23);
            this.DataPathBtn.TabIndex = 2;
            this.DataPathBtn.Text = "...";
            this.DataPathBtn.UseVisualStyleBackColor = true;
            this.DataPathBtn.Click += new System.EventHandler(this.DataPathBtn_Click);
            // 
            // PluginPath
            // 
            this.PluginPath.Location = new System.Drawing.Point(8, 67);
            this.PluginPath.Name = "PluginPath";
            this.PluginPath.Size = new System.Drawing.Size(499, 19);
            this.PluginPath.TabIndex = 1;
            this.toolTip1.SetToolTip(this.PluginPath, "プラグインを格納するフォルダーを指定");
            // 
            // DataPath
            // 
            this.DataPath.Location = new System.Drawing.Point(8, 30);
            this.DataPath.Name = "DataPath";
            this.DataPath.Size = new System.Drawing.Size(499, 19);
            this.DataPath.TabIndex = 1;
            this.toolTip1.SetToolTip(this.DataPath, "データベースを入れるフォルダーを指定、十分容量のあるディスクにしてください");
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label48.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label48.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label48.Location = new System.Drawing.Point(6, 15);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(78, 12);
            this.label48.TabIndex = 0;
            this.label48.Text = "データフォルダー";
            this.label48.Click += new System.EventHandler(this.label48_Click);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(4, 237);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(73, 12);
            this.label55.TabIndex = 3;
            this.label55.Text = "Premium表示";
            // 
            // chat_premium_gv
            // 
            this.chat_premium_gv.AllowUserToAddRows = false;
            this.chat_premium_gv.AllowUserToDeleteRows = false;
            this.chat_premium_gv.AllowUserToResizeRows = false;
            this.chat_premium_gv.BackColorFromImage = false;
            this.chat_premium_gv.backImage = null;
            this.chat_premium_gv.BackImageLayout = GartaRex.CustImageLayout.NoControl;
            this.chat_premium_gv.backImageluminance = 0.5F;
            this.chat_premium_gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.chat_premium_gv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Premium_textBox,
            this.premiumText_TextBox});
            this.chat_premium_gv.Location = new System.Drawing.Point(103, 237);
            this.chat_premium_gv.MultiSelect = false;
            this.chat_premium_gv.Name = "chat_premium_gv";
            this.chat_premium_gv.RowHeadersVisible = false;
            this.chat_premium_gv.RowTemplate.Height = 21;
            this.chat_premium_gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.chat_premium_gv.Size = new System.Drawing.Size(184, 147);
            this.chat_premium_gv.TabIndex = 2;
            this.chat_premium_gv.wallImageEnable = false;
            // 
            // Premium_textBox
            // 
            this.Premium_textBox.HeaderText = "Premium";
            this.Premium_textBox.Name = "Premium_textBox";
            this.Premium_textBox.ReadOnly = true;
            this.Premium_textBox.Width = 60;
            // 
            // premiumText_TextBox
            // 
            this.premiumText_TextBox.HeaderText = "表記";
            this.premiumText_TextBox.Name = "premiumText_TextBox";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.groupBox20);
            this.tabPage13.Controls.Add(this.groupBox21);
            this.tabPage13.Location = new System.Drawing.Point(4, 40);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(609, 390);
            this.tabPage13.TabIndex = 14;
            this.tabPage13.Text = "上級者設定２";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.chat_dispunei);
            this.groupBox20.Controls.Add(this.dispBSPComment);
            this.groupBox20.Controls.Add(this.label56);
            this.groupBox20.Controls.Add(this.button13);
            this.groupBox20.Controls.Add(this.label54);
            this.groupBox20.Controls.Add(this.chat_NoDispunei);
            this.groupBox20.Location = new System.Drawing.Point(8, 203);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(593, 164);
            this.groupBox20.TabIndex = 0;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "コメント関係";
            // 
            // chat_dispunei
            // 
            this.chat_dispunei.AutoSize = true;
            this.chat_dispunei.Location = new System.Drawing.Point(372, 66);
            this.chat_dispunei.Name = "chat_dispunei";
            this.chat_dispunei.Size = new System.Drawing.Size(107, 16);
            this.chat_dispunei.TabIndex = 75;
            this.chat_dispunei.Text = "運営コマンド表示";
            this.toolTip1.SetToolTip(this.chat_dispunei, "視認性悪化につながるコマンドを削除せず、そのまま表示します。(上級者設定３の設定内容が一部反映されなくなります)");
            this.chat_dispunei.UseVisualStyleBackColor = true;
            // 
            // dispBSPComment
            // 
            this.dispBSPComment.Location = new System.Drawing.Point(372, 30);
            this.dispBSPComment.Name = "dispBSPComment";
            this.dispBSPComment.Size = new System.Drawing.Size(214, 19);
            this.dispBSPComment.TabIndex = 74;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(370, 15);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(94, 12);
            this.label56.TabIndex = 73;
            this.label56.Text = "BSPコメントの説明";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(319, 125);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(47, 23);
            this.button13.TabIndex = 6;
            this.button13.Text = "実行";
            this.button13.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(6, 15);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(107, 12);
            this.label54.TabIndex = 3;
            this.label54.Text = "破棄する運営コマンド";
            // 
            // chat_NoDispunei
            // 
            this.chat_NoDispunei.Location = new System.Drawing.Point(6, 30);
            this.chat_NoDispunei.Multiline = true;
            this.chat_NoDispunei.Name = "chat_NoDispunei";
            this.chat_NoDispunei.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.chat_NoDispunei.Size = new System.Drawing.Size(170, 52);
            this.chat_NoDispunei.TabIndex = 1;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.openBrowser_default_user_para);
            this.groupBox21.Controls.Add(this.label104);
            this.groupBox21.Controls.Add(this.label103);
            this.groupBox21.Controls.Add(this.panel3);
            this.groupBox21.Controls.Add(this.openBrowser_default);
            this.groupBox21.Controls.Add(this.button14);
            this.groupBox21.Controls.Add(this.openBrowser_default_user);
            this.groupBox21.Controls.Add(this.label61);
            this.groupBox21.Location = new System.Drawing.Point(8, 6);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(595, 147);
            this.groupBox21.TabIndex = 0;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "ブラウザ";
            // 
            // openBrowser_default_user_para
            // 
            this.openBrowser_default_user_para.Location = new System.Drawing.Point(86, 53);
            this.openBrowser_default_user_para.Name = "openBrowser_default_user_para";
            this.openBrowser_default_user_para.Size = new System.Drawing.Size(465, 19);
            this.openBrowser_default_user_para.TabIndex = 5;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(8, 34);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(63, 12);
            this.label104.TabIndex = 4;
            this.label104.Text = "実行ファイル";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(8, 56);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(49, 12);
            this.label103.TabIndex = 4;
            this.label103.Text = "パラメータ";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label65);
            this.panel3.Controls.Add(this.label62);
            this.panel3.Controls.Add(this.label64);
            this.panel3.Controls.Add(this.openBrowser_waku);
            this.panel3.Controls.Add(this.label63);
            this.panel3.Controls.Add(this.openBrowser_comupage);
            this.panel3.Controls.Add(this.openBrowser_userpage);
            this.panel3.Controls.Add(this.openBrowser_chatLink);
            this.panel3.Enabled = false;
            this.panel3.Location = new System.Drawing.Point(5, 94);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(581, 47);
            this.panel3.TabIndex = 2;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(445, 5);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(37, 12);
            this.label65.TabIndex = 8;
            this.label65.Text = "チャット";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(3, 5);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(37, 12);
            this.label62.TabIndex = 5;
            this.label62.Text = "枠取り";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(297, 5);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(75, 12);
            this.label64.TabIndex = 7;
            this.label64.Text = "ユーザーページ";
            // 
            // openBrowser_waku
            // 
            this.openBrowser_waku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.openBrowser_waku.FormattingEnabled = true;
            this.openBrowser_waku.Location = new System.Drawing.Point(3, 20);
            this.openBrowser_waku.Name = "openBrowser_waku";
            this.openBrowser_waku.Size = new System.Drawing.Size(121, 20);
            this.openBrowser_waku.TabIndex = 4;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(149, 5);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(53, 12);
            this.label63.TabIndex = 6;
            this.label63.Text = "コミュニティ";
            // 
            // openBrowser_comupage
            // 
            this.openBrowser_comupage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.openBrowser_comupage.FormattingEnabled = true;
            this.openBrowser_comupage.Location = new System.Drawing.Point(151, 20);
            this.openBrowser_comupage.Name = "openBrowser_comupage";
            this.openBrowser_comupage.Size = new System.Drawing.Size(121, 20);
            this.openBrowser_comupage.TabIndex = 4;
            // 
            // openBrowser_userpage
            // 
            this.openBrowser_userpage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.openBrowser_userpage.FormattingEnabled = true;
            this.openBrowser_userpage.Location = new System.Drawing.Point(299, 20);
            this.openBrowser_userpage.Name = "openBrowser_userpage";
            this.openBrowser_userpage.Size = new System.Drawing.Size(121, 20);
            this.openBrowser_userpage.TabIndex = 4;
            // 
            // openBrowser_chatLink
            // 
            this.openBrowser_chatLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.openBrowser_chatLink.FormattingEnabled = true;
            this.openBrowser_chatLink.Location = new System.Drawing.Point(447, 20);
            this.openBrowser_chatLink.Name = "openBrowser_chatLink";
            this.openBrowser_chatLink.Size = new System.Drawing.Size(121, 20);
            this.openBrowser_chatLink.TabIndex = 4;
            // 
            // openBrowser_default
            // 
            this.openBrowser_default.AutoSize = true;
            this.openBrowser_default.Location = new System.Drawing.Point(5, 77);
            this.openBrowser_default.Name = "openBrowser_default";
            this.openBrowser_default.Size = new System.Drawing.Size(146, 16);
            this.openBrowser_default.TabIndex = 0;
            this.openBrowser_default.Text = "ブラウザは個別に指定する";
            this.openBrowser_default.UseVisualStyleBackColor = true;
            this.openBrowser_default.CheckedChanged += new System.EventHandler(this.openBrowser_default_CheckedChanged);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(557, 29);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(29, 23);
            this.button14.TabIndex = 3;
            this.button14.Text = "...";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // openBrowser_default_user
            // 
            this.openBrowser_default_user.Location = new System.Drawing.Point(86, 31);
            this.openBrowser_default_user.Name = "openBrowser_default_user";
            this.openBrowser_default_user.Size = new System.Drawing.Size(465, 19);
            this.openBrowser_default_user.TabIndex = 2;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(4, 14);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(346, 12);
            this.label61.TabIndex = 1;
            this.label61.Text = "ブラウザを指定する(空白にしておくと、デフォルトのブラウザが使用されます)";
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.useCloudbackup);
            this.tabPage14.Controls.Add(this.Cloudbackup);
            this.tabPage14.Controls.Add(this.groupBox23);
            this.tabPage14.Location = new System.Drawing.Point(4, 40);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(609, 390);
            this.tabPage14.TabIndex = 15;
            this.tabPage14.Text = "上級者設定３";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // useCloudbackup
            // 
            this.useCloudbackup.AutoSize = true;
            this.useCloudbackup.Location = new System.Drawing.Point(108, 261);
            this.useCloudbackup.Name = "useCloudbackup";
            this.useCloudbackup.Size = new System.Drawing.Size(171, 16);
            this.useCloudbackup.TabIndex = 7;
            this.useCloudbackup.Text = "終了時にバックアップを開始する";
            this.useCloudbackup.UseVisualStyleBackColor = true;
            this.useCloudbackup.CheckedChanged += new System.EventHandler(this.useCloudbackup_CheckedChanged);
            // 
            // Cloudbackup
            // 
            this.Cloudbackup.Controls.Add(this.label85);
            this.Cloudbackup.Controls.Add(this.button1);
            this.Cloudbackup.Controls.Add(this.linkLabel1);
            this.Cloudbackup.Controls.Add(this.miniBackup);
            this.Cloudbackup.Controls.Add(this.label84);
            this.Cloudbackup.Controls.Add(this.label83);
            this.Cloudbackup.Controls.Add(this.Backup5);
            this.Cloudbackup.Controls.Add(this.Backup4);
            this.Cloudbackup.Controls.Add(this.Backup3);
            this.Cloudbackup.Controls.Add(this.Backup2);
            this.Cloudbackup.Controls.Add(this.Backup1);
            this.Cloudbackup.Controls.Add(this.withoutPlugin);
            this.Cloudbackup.Controls.Add(this.withoutDb);
            this.Cloudbackup.Controls.Add(this.withoutConf);
            this.Cloudbackup.Controls.Add(this.allBackup);
            this.Cloudbackup.Controls.Add(this.autoClose);
            this.Cloudbackup.Controls.Add(this.autoshutdown);
            this.Cloudbackup.Controls.Add(this.autoStart);
            this.Cloudbackup.Enabled = false;
            this.Cloudbackup.Location = new System.Drawing.Point(11, 261);
            this.Cloudbackup.Name = "Cloudbackup";
            this.Cloudbackup.Size = new System.Drawing.Size(593, 106);
            this.Cloudbackup.TabIndex = 6;
            this.Cloudbackup.TabStop = false;
            this.Cloudbackup.Text = "バックアップ";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(6, 88);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(439, 12);
            this.label85.TabIndex = 8;
            this.label85.Text = "はじめてお使いになるときは、一度起動してGoogleDriveを使用する準備をしておいてください。";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(197, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "バックアップユーティリティーを起動";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.White;
            this.linkLabel1.Location = new System.Drawing.Point(295, 1);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(94, 12);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "GoogleDriveを開く";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // miniBackup
            // 
            this.miniBackup.AutoSize = true;
            this.miniBackup.Location = new System.Drawing.Point(146, 18);
            this.miniBackup.Name = "miniBackup";
            this.miniBackup.Size = new System.Drawing.Size(94, 16);
            this.miniBackup.TabIndex = 5;
            this.miniBackup.Text = "最小化で起動";
            this.miniBackup.UseVisualStyleBackColor = true;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(295, 42);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(69, 12);
            this.label84.TabIndex = 4;
            this.label84.Text = "対象から外す";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(295, 19);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(57, 12);
            this.label83.TabIndex = 4;
            this.label83.Text = "対象モード";
            // 
            // Backup5
            // 
            this.Backup5.AutoSize = true;
            this.Backup5.Location = new System.Drawing.Point(556, 18);
            this.Backup5.Name = "Backup5";
            this.Backup5.Size = new System.Drawing.Size(30, 16);
            this.Backup5.TabIndex = 3;
            this.Backup5.Text = "5";
            this.Backup5.UseVisualStyleBackColor = true;
            this.Backup5.CheckedChanged += new System.EventHandler(this.allBackup_CheckedChanged);
            // 
            // Backup4
            // 
            this.Backup4.AutoSize = true;
            this.Backup4.Location = new System.Drawing.Point(520, 18);
            this.Backup4.Name = "Backup4";
            this.Backup4.Size = new System.Drawing.Size(30, 16);
            this.Backup4.TabIndex = 3;
            this.Backup4.Text = "4";
            this.Backup4.UseVisualStyleBackColor = true;
            this.Backup4.CheckedChanged += new System.EventHandler(this.allBackup_CheckedChanged);
            // 
            // Backup3
            // 
            this.Backup3.AutoSize = true;
            this.Backup3.Location = new System.Drawing.Point(484, 18);
            this.Backup3.Name = "Backup3";
            this.Backup3.Size = new System.Drawing.Size(30, 16);
            this.Backup3.TabIndex = 3;
            this.Backup3.Text = "3";
            this.Backup3.UseVisualStyleBackColor = true;
            this.Backup3.CheckedChanged += new System.EventHandler(this.allBackup_CheckedChanged);
            // 
            // Backup2
            // 
            this.Backup2.AutoSize = true;
            this.Backup2.Location = new System.Drawing.Point(448, 18);
            this.Backup2.Name = "Backup2";
            this.Backup2.Size = new System.Drawing.Size(30, 16);
            this.Backup2.TabIndex = 3;
            this.Backup2.Text = "2";
            this.Backup2.UseVisualStyleBackColor = true;
            this.Backup2.CheckedChanged += new System.EventHandler(this.allBackup_CheckedChanged);
            // 
            // Backup1
            // 
            this.Backup1.AutoSize = true;
            this.Backup1.Location = new System.Drawing.Point(412, 18);
            this.Backup1.Name = "Backup1";
            this.Backup1.Size = new System.Drawing.Size(30, 16);
            this.Backup1.TabIndex = 3;
            this.Backup1.Text = "1";
            this.Backup1.UseVisualStyleBackColor = true;
            this.Backup1.CheckedChanged += new System.EventHandler(this.allBackup_CheckedChanged);
            // 
            // withoutPlugin
            // 
            this.withoutPlugin.AutoSize = true;
            this.withoutPlugin.Location = new System.Drawing.Point(520, 41);
            this.withoutPlugin.Name = "withoutPlugin";
            this.withoutPlugin.Size = new System.Drawing.Size(55, 16);
            this.withoutPlugin.TabIndex = 2;
            this.withoutPlugin.Text = "Plugin";
            this.withoutPlugin.UseVisualStyleBackColor = true;
            // 
            // withoutDb
            // 
            this.withoutDb.AutoSize = true;
            this.withoutDb.Location = new System.Drawing.Point(448, 41);
            this.withoutDb.Name = "withoutDb";
            this.withoutDb.Size = new System.Drawing.Size(40, 16);
            this.withoutDb.TabIndex = 2;
            this.withoutDb.Text = "DB";
            this.withoutDb.UseVisualStyleBackColor = true;
            // 
            // withoutConf
            // 
            this.withoutConf.AutoSize = true;
            this.withoutConf.Location = new System.Drawing.Point(370, 42);
            this.withoutConf.Name = "withoutConf";
            this.withoutConf.Size = new System.Drawing.Size(46, 16);
            this.withoutConf.TabIndex = 2;
            this.withoutConf.Text = "conf";
            this.withoutConf.UseVisualStyleBackColor = true;
            // 
            // allBackup
            // 
            this.allBackup.AutoSize = true;
            this.allBackup.Location = new System.Drawing.Point(370, 18);
            this.allBackup.Name = "allBackup";
            this.allBackup.Size = new System.Drawing.Size(36, 16);
            this.allBackup.TabIndex = 2;
            this.allBackup.Text = "全";
            this.allBackup.UseVisualStyleBackColor = true;
            this.allBackup.CheckedChanged += new System.EventHandler(this.allBackup_CheckedChanged);
            // 
            // autoClose
            // 
            this.autoClose.AutoSize = true;
            this.autoClose.Location = new System.Drawing.Point(146, 41);
            this.autoClose.Name = "autoClose";
            this.autoClose.Size = new System.Drawing.Size(122, 16);
            this.autoClose.TabIndex = 1;
            this.autoClose.Text = "終了したら自動終了";
            this.autoClose.UseVisualStyleBackColor = true;
            // 
            // autoshutdown
            // 
            this.autoshutdown.AutoSize = true;
            this.autoshutdown.Location = new System.Drawing.Point(6, 41);
            this.autoshutdown.Name = "autoshutdown";
            this.autoshutdown.Size = new System.Drawing.Size(134, 16);
            this.autoshutdown.TabIndex = 1;
            this.autoshutdown.Text = "終了したらシャットダウン";
            this.autoshutdown.UseVisualStyleBackColor = true;
            // 
            // autoStart
            // 
            this.autoStart.AutoSize = true;
            this.autoStart.Location = new System.Drawing.Point(6, 18);
            this.autoStart.Name = "autoStart";
            this.autoStart.Size = new System.Drawing.Size(72, 16);
            this.autoStart.TabIndex = 0;
            this.autoStart.Text = "自動開始";
            this.autoStart.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.message_setting);
            this.groupBox23.Location = new System.Drawing.Point(8, 6);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(593, 249);
            this.groupBox23.TabIndex = 5;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "いろんなメッセージの変更";
            // 
            // message_setting
            // 
            this.message_setting.AllowUserToAddRows = false;
            this.message_setting.AllowUserToDeleteRows = false;
            this.message_setting.AllowUserToResizeRows = false;
            this.message_setting.BackColorFromImage = false;
            this.message_setting.backImage = null;
            this.message_setting.BackImageLayout = GartaRex.CustImageLayout.NoControl;
            this.message_setting.backImageluminance = 0.5F;
            this.message_setting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.message_setting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.message_setting.Location = new System.Drawing.Point(6, 18);
            this.message_setting.MultiSelect = false;
            this.message_setting.Name = "message_setting";
            this.message_setting.RowHeadersVisible = false;
            this.message_setting.RowTemplate.Height = 21;
            this.message_setting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.message_setting.Size = new System.Drawing.Size(581, 225);
            this.message_setting.TabIndex = 3;
            this.message_setting.wallImageEnable = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "項目";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "メッセージ";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 400;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.削除ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(99, 26);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.削除ToolStripMenuItem.Text = "削除";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.wikiLinkLabel9);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 434);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(617, 38);
            this.panel1.TabIndex = 52;
            // 
            // wikiLinkLabel9
            // 
            this.wikiLinkLabel9.AutoSize = true;
            this.wikiLinkLabel9.ContentTitle = "設定-基本";
            this.wikiLinkLabel9.Location = new System.Drawing.Point(8, 11);
            this.wikiLinkLabel9.Name = "wikiLinkLabel9";
            this.wikiLinkLabel9.Size = new System.Drawing.Size(17, 12);
            this.wikiLinkLabel9.TabIndex = 58;
            this.wikiLinkLabel9.TabStop = true;
            this.wikiLinkLabel9.Text = "？";
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(452, 6);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(533, 6);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "色をつける対象";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // ra_endafterclose
            // 
            this.ra_endafterclose.AutoSize = true;
            this.ra_endafterclose.Location = new System.Drawing.Point(339, 216);
            this.ra_endafterclose.Name = "ra_endafterclose";
            this.ra_endafterclose.Size = new System.Drawing.Size(233, 16);
            this.ra_endafterclose.TabIndex = 6;
            this.ra_endafterclose.Text = "自動で開いたブラウザを配信終了時に閉じる";
            this.ra_endafterclose.UseVisualStyleBackColor = true;
            // 
            // SettingColor
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(617, 472);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.SettingColor_Load);
            this.GroupBox26.ResumeLayout(false);
            this.GroupBox26.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_Brightness_r)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_Chroma_r)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_HueInc_r)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_Brightness_const)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_Chroma_const)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autocolor_HueInc_const)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.castInfoList_MenuStrip.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wallImageluminance)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bufferedDataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitCommentLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitCommentTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitCommentCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitCommentSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapLineCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapLineSpace)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auto_counttime)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auto_giftsendtime)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ra_alarm_volume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.use_roomalert_time)).EndInit();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ext_icon)).EndInit();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chat_premium_gv)).EndInit();
            this.tabPage13.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.Cloudbackup.ResumeLayout(false);
            this.Cloudbackup.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.message_setting)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox GroupBox26;
        internal System.Windows.Forms.TrackBar autocolor_Brightness_r;
        internal System.Windows.Forms.Label label72;
        internal System.Windows.Forms.Label Label50;
        internal System.Windows.Forms.Button Button47;
        internal System.Windows.Forms.Button Button46;
        internal System.Windows.Forms.PictureBox PictureBox5;
        internal System.Windows.Forms.TextBox TextBox6;
        internal System.Windows.Forms.TextBox TextBox4;
        internal System.Windows.Forms.TextBox TextBox2;
        internal System.Windows.Forms.TextBox TextBox5;
        internal System.Windows.Forms.TextBox TextBox3;
        internal System.Windows.Forms.TextBox TextBox1;
        internal System.Windows.Forms.Label Label98;
        internal System.Windows.Forms.Label Label95;
        internal System.Windows.Forms.Label Label92;
        internal System.Windows.Forms.Label Label97;
        internal System.Windows.Forms.Label Label94;
        internal System.Windows.Forms.Label Label91;
        internal System.Windows.Forms.Label Label96;
        internal System.Windows.Forms.Label Label93;
        internal System.Windows.Forms.Label Label90;
        internal System.Windows.Forms.TrackBar autocolor_Chroma_r;
        internal System.Windows.Forms.TrackBar autocolor_HueInc_r;
        internal System.Windows.Forms.TrackBar autocolor_Brightness_const;
        internal System.Windows.Forms.TrackBar autocolor_Chroma_const;
        internal System.Windows.Forms.TrackBar autocolor_HueInc_const;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage tabPage11;
        internal System.Windows.Forms.Label label47;
        internal System.Windows.Forms.Label label45;
        public System.Windows.Forms.ListView shortcutlist;
        internal System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.ColumnHeader columnHeader3;
        internal System.Windows.Forms.ColumnHeader columnHeader4;
        internal System.Windows.Forms.ColumnHeader columnHeader5;
        internal System.Windows.Forms.ColumnHeader columnHeader6;
        internal System.Windows.Forms.TabPage tabPage12;
        internal System.Windows.Forms.CheckBox useCustomPath;
        internal System.Windows.Forms.GroupBox groupBox19;
        internal System.Windows.Forms.Button button15;
        internal System.Windows.Forms.Label label53;
        internal System.Windows.Forms.Button skinPathBtn;
        internal System.Windows.Forms.Label label52;
        internal System.Windows.Forms.Button IconCachePathBtn;
        internal System.Windows.Forms.Label label51;
        internal System.Windows.Forms.Button AppDataPathBtn;
        internal System.Windows.Forms.TextBox skinPath;
        internal System.Windows.Forms.Label label49;
        internal System.Windows.Forms.TextBox IconCachePath;
        internal System.Windows.Forms.Button PluginPathbtn;
        internal System.Windows.Forms.TextBox AppDataPath;
        internal System.Windows.Forms.Button DataPathBtn;
        internal System.Windows.Forms.TextBox PluginPath;
        internal System.Windows.Forms.TextBox DataPath;
        internal System.Windows.Forms.Label label48;
        internal System.Windows.Forms.Label label55;
        public GartaRex.BufferedDataGridView chat_premium_gv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Premium_textBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn premiumText_TextBox;
        internal System.Windows.Forms.TabPage tabPage13;
        internal System.Windows.Forms.GroupBox groupBox20;
        internal System.Windows.Forms.CheckBox chat_dispunei;
        internal System.Windows.Forms.TextBox dispBSPComment;
        internal System.Windows.Forms.Label label56;
        internal System.Windows.Forms.Button button13;
        internal System.Windows.Forms.Label label54;
        internal System.Windows.Forms.TextBox chat_NoDispunei;
        internal System.Windows.Forms.GroupBox groupBox21;
        internal System.Windows.Forms.TextBox openBrowser_default_user_para;
        internal System.Windows.Forms.Label label104;
        internal System.Windows.Forms.Label label103;
        internal System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label label65;
        internal System.Windows.Forms.Label label62;
        internal System.Windows.Forms.Label label64;
        internal System.Windows.Forms.ComboBox openBrowser_waku;
        internal System.Windows.Forms.Label label63;
        internal System.Windows.Forms.ComboBox openBrowser_comupage;
        internal System.Windows.Forms.ComboBox openBrowser_userpage;
        internal System.Windows.Forms.ComboBox openBrowser_chatLink;
        internal System.Windows.Forms.CheckBox openBrowser_default;
        internal System.Windows.Forms.Button button14;
        internal System.Windows.Forms.TextBox openBrowser_default_user;
        internal System.Windows.Forms.Label label61;
        internal System.Windows.Forms.TabPage tabPage14;
        internal System.Windows.Forms.CheckBox useCloudbackup;
        internal System.Windows.Forms.GroupBox Cloudbackup;
        internal System.Windows.Forms.Label label85;
        internal System.Windows.Forms.Button button1;
        internal System.Windows.Forms.LinkLabel linkLabel1;
        internal System.Windows.Forms.CheckBox miniBackup;
        internal System.Windows.Forms.Label label84;
        internal System.Windows.Forms.Label label83;
        internal System.Windows.Forms.CheckBox Backup5;
        internal System.Windows.Forms.CheckBox Backup4;
        internal System.Windows.Forms.CheckBox Backup3;
        internal System.Windows.Forms.CheckBox Backup2;
        internal System.Windows.Forms.CheckBox Backup1;
        internal System.Windows.Forms.CheckBox withoutPlugin;
        internal System.Windows.Forms.CheckBox withoutDb;
        internal System.Windows.Forms.CheckBox withoutConf;
        internal System.Windows.Forms.CheckBox allBackup;
        internal System.Windows.Forms.CheckBox autoClose;
        internal System.Windows.Forms.CheckBox autoshutdown;
        internal System.Windows.Forms.CheckBox autoStart;
        internal System.Windows.Forms.GroupBox groupBox23;
        internal GartaRex.BufferedDataGridView message_setting;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        internal System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        internal sub.WikiLinkLabel wikiLinkLabel9;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        internal System.Windows.Forms.CheckBox wallBackColorFromImage;
        internal System.Windows.Forms.NumericUpDown wallImageluminance;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox wallImageImageLayout;
        internal System.Windows.Forms.Button button3;
        internal System.Windows.Forms.TextBox wallImage;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Panel wallBackColor;
        internal System.Windows.Forms.CheckBox UseWallImage;
        internal System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.Label label87;
        internal System.Windows.Forms.ComboBox cvCellBorderStyle;
        internal System.Windows.Forms.CheckBox newStyle;
        internal System.Windows.Forms.CheckBox Color_NameColor_only;
        internal System.Windows.Forms.CheckBox savefont;
        internal System.Windows.Forms.CheckBox useUsrTexColor;
        internal System.Windows.Forms.CheckBox useAlternationRowColor;
        internal System.Windows.Forms.CheckBox color_chat_Nouse;
        internal System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.Button btnWrite;
        internal System.Windows.Forms.Button btlLoad;
        internal System.Windows.Forms.RadioButton optList;
        internal System.Windows.Forms.RadioButton optFile;
        internal System.Windows.Forms.ComboBox selcolor;
        internal System.Windows.Forms.CheckBox Color_NameColor;
        internal System.Windows.Forms.CheckBox color_NoUsechatColor;
        public GartaRex.BufferedDataGridView bufferedDataGridView1;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem 文字色ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 色変更ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 背景色を透明にするToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem フォントToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 破線の色ToolStripMenuItem;
        internal System.Windows.Forms.TabPage tabPage2;
        internal System.Windows.Forms.TextBox addName184;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.CheckBox autocolor_newlistener;
        internal System.Windows.Forms.CheckBox userManage_comumember;
        internal System.Windows.Forms.CheckBox showLastupdate;
        internal System.Windows.Forms.TextBox listenCastCheckDisp;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.CheckBox listenCastCheck;
        internal System.Windows.Forms.CheckBox userManage_NoPreLoad;
        internal System.Windows.Forms.TabPage tabPage5;
        internal System.Windows.Forms.GroupBox groupBox12;
        internal System.Windows.Forms.CheckBox dispProfileName;
        internal System.Windows.Forms.CheckBox dispUserid;
        internal System.Windows.Forms.GroupBox groupBox11;
        internal System.Windows.Forms.CheckBox NoDisplayNumComment;
        internal System.Windows.Forms.Label label77;
        internal System.Windows.Forms.NumericUpDown limitCommentLen;
        internal System.Windows.Forms.ComboBox localeDisp;
        internal System.Windows.Forms.CheckBox limitCommentTimeNotify;
        internal System.Windows.Forms.NumericUpDown limitCommentTime;
        internal System.Windows.Forms.NumericUpDown limitCommentCount;
        internal System.Windows.Forms.Label label100;
        internal System.Windows.Forms.Label label71;
        internal System.Windows.Forms.Label label70;
        internal System.Windows.Forms.Label label69;
        internal System.Windows.Forms.NumericUpDown limitCommentSec;
        internal System.Windows.Forms.CheckBox CommentUseToolTip;
        internal System.Windows.Forms.CheckBox LineFeedNG;
        internal System.Windows.Forms.TextBox chat_first;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.CheckBox fitMaximumHeight;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.CheckBox AddMode;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label73;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.NumericUpDown wrapLineCount;
        internal System.Windows.Forms.NumericUpDown wrapLineSpace;
        internal System.Windows.Forms.TabPage tabPage9;
        internal System.Windows.Forms.GroupBox groupBox8;
        internal System.Windows.Forms.GroupBox groupBox7;
        internal System.Windows.Forms.TextBox auto_countcomment;
        internal System.Windows.Forms.CheckBox auto_countcommentenable;
        internal System.Windows.Forms.NumericUpDown auto_counttime;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.GroupBox groupBox6;
        internal System.Windows.Forms.Label label29;
        internal System.Windows.Forms.TextBox NotifyRcvGiftText;
        internal System.Windows.Forms.CheckBox NotifyRcvGift;
        internal System.Windows.Forms.CheckBox auto_giftsendmin;
        internal System.Windows.Forms.NumericUpDown auto_giftsendtime;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.TabPage tabPage7;
        internal System.Windows.Forms.GroupBox groupBox5;
        internal System.Windows.Forms.CheckBox autoGift;
        internal System.Windows.Forms.CheckBox use_roomalert_followonly;
        internal System.Windows.Forms.ComboBox ra_connect_action;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.ComboBox ra_alarm_sound;
        internal System.Windows.Forms.Button buttonTest;
        internal System.Windows.Forms.TrackBar ra_alarm_volume;
        internal System.Windows.Forms.Button buttonFile;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.CheckBox ra_popup;
        internal System.Windows.Forms.CheckBox ra_alarm;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.CheckBox use_roomalert_browseropen;
        internal System.Windows.Forms.NumericUpDown use_roomalert_time;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.CheckBox use_roomalert;
        internal System.Windows.Forms.TabPage tabPage10;
        internal System.Windows.Forms.GroupBox groupBox18;
        internal System.Windows.Forms.ComboBox webServiceMethod;
        internal System.Windows.Forms.RadioButton normCmd;
        internal System.Windows.Forms.RadioButton uneiCmd;
        internal System.Windows.Forms.RadioButton exe_radio;
        internal System.Windows.Forms.PictureBox ext_icon;
        internal System.Windows.Forms.CheckBox ext_enabled;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label40;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.Label label39;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.CheckBox ext_use_cmd;
        internal System.Windows.Forms.Label label102;
        internal System.Windows.Forms.Label label101;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.CheckBox webServiceResponse;
        internal System.Windows.Forms.CheckBox ext_disp_chatmenu;
        internal System.Windows.Forms.CheckBox ext_disp_menu;
        internal System.Windows.Forms.CheckBox ext_disp_icon;
        internal System.Windows.Forms.Button btnext_IconPath;
        internal System.Windows.Forms.Button btnext_exePath;
        internal System.Windows.Forms.Button button10;
        internal System.Windows.Forms.Button button9;
        internal System.Windows.Forms.Button button8;
        internal System.Windows.Forms.TextBox ext_ExeParameter;
        internal System.Windows.Forms.TextBox ext_exePath;
        internal System.Windows.Forms.TextBox ext_description;
        internal System.Windows.Forms.TextBox ext_IconPath;
        internal System.Windows.Forms.TextBox ext_title;
        internal System.Windows.Forms.ComboBox ext_no;
        internal System.Windows.Forms.Label label37;
        internal System.Windows.Forms.CheckBox ext_OnStart;
        internal System.Windows.Forms.CheckBox ext_OnExtended;
        internal System.Windows.Forms.CheckBox ext_OnChange;
        internal System.Windows.Forms.CheckBox ext_OnComment;
        internal System.Windows.Forms.TabPage tabPage4;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button button2;
        internal cls.dragListBox castInfoList;
        internal System.Windows.Forms.ComboBox progressPosition;
        internal System.Windows.Forms.Label label25;
        internal System.Windows.Forms.CheckBox useEndTimeListener;
        internal System.Windows.Forms.TextBox assistName;
        internal System.Windows.Forms.Label BroadCasterMode_Label;
        internal System.Windows.Forms.Label label24;
        internal System.Windows.Forms.TabPage tabPage8;
        internal System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.CheckBox dblclickEdit;
        internal System.Windows.Forms.CheckBox NotUseQuickStartup;
        internal System.Windows.Forms.CheckBox ssblock;
        internal System.Windows.Forms.CheckBox DuplicateActive;
        internal System.Windows.Forms.Button button11;
        internal System.Windows.Forms.ComboBox allowRelVerup;
        internal System.Windows.Forms.Label label44;
        internal System.Windows.Forms.CheckBox liteMode;
        internal System.Windows.Forms.CheckBox MultiConnectNotUse;
        internal System.Windows.Forms.CheckBox noUseHistry;
        internal System.Windows.Forms.Label label68;
        internal System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Label fontset;
        internal System.Windows.Forms.CheckBox nicolive_play;
        private System.Windows.Forms.ContextMenuStrip castInfoList_MenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private nicoView2.sub.ToggleSwitch BroadCasterMode;
        internal System.Windows.Forms.Label label74;
        internal System.Windows.Forms.CheckBox ra_endafterclose;
    }
}

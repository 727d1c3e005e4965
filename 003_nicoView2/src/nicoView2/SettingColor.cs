using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using valrodexPlugin2;
using nicoView2.cls;
using nicoView2;
using GartaRex;
using SnkLib.App.CookieGetter;
using CookieGetter;

using System.Data.SqlTypes;
using Microsoft.Win32;
using nicoView2.cls.castInfo;
using Trinet.Core.IO.Ntfs;
using nicoView2.cls.ra;

namespace nicoView2
{
    public partial class SettingColor : Form
    {
        /// <summary>
        /// Preview entries keyed by string; a key that is used twice replaces the earlier entry.
        /// </summary>
        private Dictionary<string, _chattest> _chats;

        /// <summary>
        /// Public so the caller can read or set the chat area size that was in effect when the
        /// dialog opened.
        /// </summary>
        public Size OrgChatSize;
        private IPluginHost _host;
        private AppSetting _setting;
        private Ext_tools _ext_tool = null;
        /// <summary>
        /// The order matters: combo box indexes map to these entries, so a reorder changes the
        /// meaning of saved selections.
        /// </summary>
        private string[] browserSelect = new string[] { "デフォルト", "ユーザ指定", "プラグイン", "開かない" };

        /// <summary>
        /// Filled in the constructor. switchBroadCaster walks through it to show or hide
        /// broadcaster-only controls that sit on pages shown in every mode.
        /// </summary>
        private Control[] BroadCasterItems;

        private IContainer components;
        internal GroupBox GroupBox26;
        internal Label Label50;
        internal Button Button47;
        internal Button Button46;
        internal PictureBox PictureBox5;
        internal TextBox TextBox6;
        internal TextBox TextBox4;
        internal TextBox TextBox2;
        internal TextBox TextBox5;
        internal TextBox TextBox3;
        internal TextBox TextBox1;
        internal Label Label98;
        internal Label Label95;
        internal Label Label92;
        internal Label Label97;
        internal Label Label94;
        internal Label Label91;
        internal Label Label96;
        internal Label Label93;
        internal Label Label90;
        internal TrackBar autocolor_Brightness_r;
        internal TrackBar autocolor_Chroma_r;
        internal TrackBar autocolor_HueInc_r;
        internal TrackBar autocolor_Brightness_const;
        internal TrackBar autocolor_Chroma_const;
        internal TrackBar autocolor_HueInc_const;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panel1;
        internal CheckBox Color_NameColor;
        private Button button_cancel;
        private Button button_ok;
        private BufferedDataGridView bufferedDataGridView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 色変更ToolStripMenuItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column1;
        private CheckBox color_NoUsechatColor;
        private ToolStripMenuItem 文字色ToolStripMenuItem;
        private ToolStripMenuItem 背景色を透明にするToolStripMenuItem;
        private GroupBox groupBox2;
        private RadioButton optList;
        private RadioButton optFile;
        private ComboBox selcolor;
        internal Button btnWrite;
        private ToolTip toolTip1;
        internal Button btlLoad;
        private GroupBox groupBox3;
        private dragListBox castInfoList;
        private Button button2;
        private Label label1;
        private TabPage tabPage4;
        private CheckBox UseWallImage;
        private GroupBox groupBox4;
        private TextBox wallImage;
        private Panel panel2;
        private Button button3;
        private Label label3;
        private Label label2;
        private ComboBox wallImageImageLayout;
        private Panel wallBackColor;
        private Label label4;
        private NumericUpDown wallImageluminance;
        private Label label5;
        private CheckBox wallBackColorFromImage;
        private TabPage tabPage5;
        private Label label9;
        private NumericUpDown wrapLineSpace;
        private NumericUpDown wrapLineCount;
        private Label label8;
        private Label label7;
        private CheckBox AddMode;
        private CheckBox fitMaximumHeight;
        private TabPage tabPage7;
        private GroupBox groupBox11;
        private TextBox chat_first;
        private Label label6;
        private GroupBox groupBox12;
        private CheckBox dispUserid;
        private CheckBox dispProfileName;
        private TabPage tabPage2;
        private CheckBox listenCastCheck;
        private CheckBox userManage_NoPreLoad;
        private TextBox listenCastCheckDisp;
        private Label label20;
        private CheckBox showLastupdate;
        private CheckBox userManage_comumember;
        internal CheckBox autocolor_newlistener;
        private Label label23;
        private TabPage tabPage8;
        private CheckBox useEndTimeListener;
        private TextBox assistName;
        private Label label24;
        private ComboBox progressPosition;
        private Label label25;
        private CheckBox nicolive_play;
        private CheckBox color_chat_Nouse;
        private TextBox addName184;
        private Label label27;
        private Label label26;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 削除ToolStripMenuItem;
        private TabPage tabPage9;
        private nicoView2.sub.WikiLinkLabel wikiLinkLabel9;
        private CheckBox MultiConnectNotUse;
        private TabPage tabPage10;
        private CheckBox ext_disp_menu;
        private GroupBox groupBox18;
        private CheckBox ext_disp_icon;
        private Button button8;
        private TextBox ext_ExeParameter;
        private TextBox ext_IconPath;
        private TextBox ext_title;
        private ComboBox ext_no;
        private CheckBox ext_enabled;
        private Label label40;
        private Label label39;
        private Label label38;
        private CheckBox ext_OnComment;
        private CheckBox ext_OnChange;
        private CheckBox ext_OnExtended;
        private Label label37;
        private Label label36;
        private CheckBox ext_OnStart;
        private Button btnext_exePath;
        private Button button10;
        private Button button9;
        private Label label42;
        private Button btnext_IconPath;
        private TextBox ext_exePath;
        private Label label41;
        private TextBox ext_description;
        private CheckBox ext_use_cmd;
        private PictureBox ext_icon;
        private CheckBox ext_disp_chatmenu;
        private CheckBox liteMode;
        private ContextMenuStrip castInfoList_MenuStrip;
        private ToolStripMenuItem 表示ToolStripMenuItem;
        private Label label44;
        private ComboBox allowRelVerup;
        private Button button11;
        private Label label45;
        internal ListView shortcutlist;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private TabPage tabPage11;
        private CheckBox DuplicateActive;
        private CheckBox NotUseQuickStartup;
        private Label label47;
        private TabPage tabPage12;
        private GroupBox groupBox19;
        private TextBox DataPath;
        private Label label48;
        private Button DataPathBtn;
        private Label label49;
        private Button PluginPathbtn;
        private TextBox PluginPath;
        private Label label51;
        private Button AppDataPathBtn;
        private TextBox AppDataPath;
        private Label label52;
        private Button IconCachePathBtn;
        private TextBox IconCachePath;
        private Label label53;
        private Button skinPathBtn;
        private TextBox skinPath;
        private BufferedDataGridView chat_premium_gv;
        private TextBox chat_NoDispunei;
        private GroupBox groupBox20;
        private Label label54;
        private Label label55;
        private DataGridViewTextBoxColumn Premium_textBox;
        private DataGridViewTextBoxColumn premiumText_TextBox;
        private Button button13;
        private TabPage tabPage13;
        private GroupBox groupBox21;
        private CheckBox openBrowser_default;
        private TextBox openBrowser_default_user;
        private Label label61;
        private Button button14;
        private ComboBox openBrowser_waku;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private ComboBox openBrowser_chatLink;
        private ComboBox openBrowser_userpage;
        private ComboBox openBrowser_comupage;
        private Button button15;
        private RadioButton uneiCmd;
        private RadioButton exe_radio;
        private RadioButton normCmd;
        private CheckBox chat_dispunei;
        private TextBox dispBSPComment;
        private Label label56;
        private GroupBox groupBox1;
        private Label fontset;
        private Label label68;
        private TabPage tabPage14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        internal BufferedDataGridView message_setting;
        private GroupBox groupBox23;
        private CheckBox LineFeedNG;
        private CheckBox CommentUseToolTip;
        private NumericUpDown limitCommentCount;
        private Label label71;
        private Label label70;
        private Label label69;
        private NumericUpDown limitCommentSec;
        private CheckBox ssblock;
        private CheckBox dblclickEdit;
        private Label label72;
        private CheckBox useAlternationRowColor;
        private CheckBox useUsrTexColor;
        private ComboBox localeDisp;
        private Label label73;
        private Label label74;
        private Label label77;
        private NumericUpDown limitCommentLen;
        private CheckBox useCustomPath;
        private Panel panel3;
        private CheckBox useCloudbackup;
        private GroupBox Cloudbackup;
        private Label label83;
        private CheckBox Backup5;
        private CheckBox Backup4;
        private CheckBox Backup3;
        private CheckBox Backup2;
        private CheckBox Backup1;
        private CheckBox allBackup;
        private CheckBox autoClose;
        private CheckBox autoshutdown;
        private CheckBox autoStart;
        private CheckBox miniBackup;
        private Label label84;
        private CheckBox withoutPlugin;
        private CheckBox withoutDb;
        private CheckBox withoutConf;
        private LinkLabel linkLabel1;
        private Label label85;
        private Button button1;
        private CheckBox Color_NameColor_only;
        private ToolStripMenuItem フォントToolStripMenuItem;
        private CheckBox noUseHistry;
        private ToolStripMenuItem 破線の色ToolStripMenuItem;
        private nicoView2.sub.ToggleSwitch BroadCasterMode;
        private Label BroadCasterMode_Label;
        private CheckBox savefont;
        private Label label87;
        private ComboBox cvCellBorderStyle;
        private NumericUpDown limitCommentTime;
        private Label label100;
        private CheckBox limitCommentTimeNotify;
        private CheckBox newStyle;
        private ComboBox webServiceMethod;
        private Label label101;
        private Label label102;
        private CheckBox webServiceResponse;
        private TextBox openBrowser_default_user_para;
        private Label label104;
        private Label label103;
        private CheckBox NoDisplayNumComment;
        private CheckBox use_roomalert_browseropen;
        private NumericUpDown use_roomalert_time;
        private Label label10;
        private CheckBox use_roomalert;
        private Label label11;
        private Label label13;
        private Label label12;
        private GroupBox groupBox5;
        private Label label15;
        private Label label16;
        internal ComboBox ra_alarm_sound;
        private Button buttonTest;
        internal TrackBar ra_alarm_volume;
        private Button buttonFile;
        private Label label14;
        private CheckBox ra_popup;
        private CheckBox ra_alarm;
        private ComboBox ra_connect_action;
        private Label label17;
        private CheckBox use_roomalert_followonly;
        private GroupBox groupBox7;
        private CheckBox auto_countcommentenable;
        private NumericUpDown auto_counttime;
        private Label label21;
        private Label label22;
        private GroupBox groupBox6;
        private CheckBox auto_giftsendmin;
        private NumericUpDown auto_giftsendtime;
        private Label label19;
        private Label label18;
        private TextBox auto_countcomment;
        private TextBox NotifyRcvGiftText;
        private CheckBox NotifyRcvGift;
        private Label label29;
        private GroupBox groupBox8;
        private CheckBox autoGift;
        private CheckBox ra_endafterclose;

        /// <summary>
        /// Host, settings and external tool list are stored before InitializeComponent, so anything
        /// the designer code sets off can already reach them.
        /// </summary>
        public SettingColor(IPluginHost host ,AppSetting setting, Ext_tools tool)
        {
            _setting = setting;
            _host = host;
            _ext_tool = tool;
            InitializeComponent();
            // Chat preview samples are keyed by name. The dictionary starts empty for each dialog
            // instance.
            _chats = new Dictionary<string, _chattest>();

            // All four "open with" combo boxes share one option list, so an index chosen in one
            // means the same browser choice in the others.
            openBrowser_waku.Items.AddRange(browserSelect);
            openBrowser_comupage.Items.AddRange(browserSelect);
            openBrowser_userpage.Items.AddRange(browserSelect);
            openBrowser_chatLink.Items.AddRange(browserSelect);

            // Only these two controls are toggled by the broadcaster switch; every other control
            // on the shared pages stays visible whatever the mode.
            BroadCasterItems = new Control[] { groupBox3, userManage_comumember };

            // Lists every DataGridViewCellBorderStyle name so the combo box always matches the
            // enum, rather than keeping a hand-written list.
            var dv = Enum.GetNames(typeof(DataGridViewCellBorderStyle));
            // The designer may already have filled the combo box, so it is cleared first to keep
            // each name from showing twice.
            cvCellBorderStyle.Items.Clear();
            // "Custom" is left out of the choices, so the combo box offers every border style
            // except that one.
            cvCellBorderStyle.Items.AddRange(dv.Where(c => !c.Equals("Custom")).ToArray());
        }
        /// <summary>
        /// Shows or hides the broadcaster-only tab pages and controls to match the BroadCasterMode
        /// toggle. Pages are detached from the TabControl rather than hidden, since a TabPage's
        /// Visible property does not hide its tab header.
        /// </summary>
        private void switchBroadCaster()
        {
            tabControlEdit(BroadCasterMode.Checked, tabPage7);
            tabControlEdit(BroadCasterMode.Checked, tabPage9);
            tabControlEdit(BroadCasterMode.Checked, tabPage10);
            tabControlEdit(BroadCasterMode.Checked, tabPage11);
            tabControlEdit(BroadCasterMode.Checked, tabPage12);
            tabControlEdit(BroadCasterMode.Checked, tabPage13);
            tabControlEdit(BroadCasterMode.Checked, tabPage14);
            foreach (var item in BroadCasterItems)
            {
                item.Visible = BroadCasterMode.Checked;
            }
        }
        /// <summary>
        /// Adds or removes a page from tabControl1 without duplicating it. The Contains check makes
        /// repeated calls harmless, so the switch can be applied any number of times. A re-added
        /// page is appended at the end, so its tab position can differ from the designer order.
        /// </summary>
        private void tabControlEdit(bool add,TabPage tab)
        {
            if (add)
            {
                if (!tabControl1.Controls.Contains(tab))
                    tabControl1.Controls.Add(tab);
            }
            else
            {
                if (tabControl1.Controls.Contains(tab))
                    tabControl1.Controls.Remove(tab);
            }
        }

        private bool _isConnecting = false;
        /// <summary>
        /// While a connection is active, AddMode is disabled so it cannot be changed mid-session;
        /// clearing the flag turns it back on. Only the setter touches the control, so the control
        /// and the flag stay in step only when changes go through this property.
        /// </summary>
        public bool isConnecting
        {
            get
            {
                return _isConnecting;
            }
            set
            {
                _isConnecting = value;
                if (_isConnecting)
                {
                    AddMode.Enabled = false;
                }
                else
                {
                    AddMode.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Brushes kept for drawing the colour preview. SolidBrush holds a GDI handle, so these
        /// need disposing once they are no longer used.
        /// </summary>
        private Queue<SolidBrush> _samplebrushs = new Queue<SolidBrush>();

        /// <summary>
        /// Order matters: load_setting fills the controls from the stored settings before
        /// PaintPreView draws the preview from them.
        /// </summary>
        private void SettingColor_Load(object sender, EventArgs e)
        {
            load_setting();
            PaintPreView();

            // The release-update choice is not kept in AppSetting. It is taken from whether the
            // marker file allowRelVerup.txt exists in the config folder: present selects index 1,
            // absent selects index 0.
            if (File.Exists(Path.Combine(Program.ConfigPath, "allowRelVerup.txt")))
                allowRelVerup.SelectedIndex = 1;
            else
                allowRelVerup.SelectedIndex = 0;
        }
    }
}

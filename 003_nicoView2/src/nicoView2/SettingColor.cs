/*
 * A settings dialog that keeps the plugin host, the app settings object and the external tools
 * object it receives, and fills its choice lists when it is built. Broadcaster mode adds or
 * removes a fixed set of tab pages and shows or hides some controls, depending on one check box.
 * The isConnecting property turns AddMode on or off. On load it applies the stored settings and
 * draws the preview. Then it picks an allowRelVerup entry depending on whether a marker file
 * exists.
 */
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

using System.Data.SqlTypes;
using Microsoft.Win32;

namespace nicoView2
{
    public partial class SettingColor : Form
    {
        private Dictionary<string, _chattest> _chats;

        public Size OrgChatSize;
        private IPluginHost _host;
        private AppSetting _setting;
        private Ext_tools _ext_tool = null;
        /// <summary>
        /// The same four entries fill all four open-browser combo boxes, so a given SelectedIndex
        /// means the same choice in each of them.
        /// </summary>
        private string[] browserSelect = new string[] { "デフォルト", "ユーザ指定", "プラグイン", "開かない" };

        private Control[] BroadCasterItems;

        public SettingColor(IPluginHost host ,AppSetting setting, Ext_tools tool)
        {
            _setting = setting;
            _host = host;
            _ext_tool = tool;
            // InitializeComponent must run before the lines below, because they use the combo
            // boxes and group boxes it creates.
            InitializeComponent();
            _chats = new Dictionary<string, _chattest>();

            openBrowser_waku.Items.AddRange(browserSelect);
            openBrowser_comupage.Items.AddRange(browserSelect);
            openBrowser_userpage.Items.AddRange(browserSelect);
            openBrowser_chatLink.Items.AddRange(browserSelect);

            BroadCasterItems = new Control[] { groupBox3, userManage_comumember };

            var borderStyleNames = Enum.GetNames(typeof(DataGridViewCellBorderStyle));
            cvCellBorderStyle.Items.Clear();
            // Custom is left out of the list, so positions in the combo box need not match the
            // enum's numeric values.
            cvCellBorderStyle.Items.AddRange(borderStyleNames.Where(c => !c.Equals("Custom")).ToArray());
        }
        /// <summary>
        /// When the box is checked, the seven pages are added and the items are shown. When it is
        /// unchecked, the pages are removed and the items are hidden.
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
        /// Checking Contains first means repeated calls in the same state neither add a page twice
        /// nor remove one that is absent. A page that is added back goes to the end of the tab
        /// strip.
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

        private Queue<SolidBrush> _sampleBrushes = new Queue<SolidBrush>();

        private void SettingColor_Load(object sender, EventArgs e)
        {
            load_setting();
            PaintPreView();

            // This runs after load_setting, so whether allowRelVerup.txt exists in the config
            // folder decides the choice: index 1 if it exists, index 0 if not.
            if (File.Exists(Path.Combine(Program.ConfigPath, "allowRelVerup.txt")))
                allowRelVerup.SelectedIndex = 1;
            else
                allowRelVerup.SelectedIndex = 0;
        }
    }
}

/*
 * Sets up the plugin menu and two chat context-menu entries, and provides the user editing and
 * per-user comment views that plugins also reach through the host. LoadPlugins creates one
 * instance per discovered plugin, passing this form as host, and keeps it in the menu item's Tag.
 * The DropDownOpening handler reads those Tags back to refresh each item's text and check mark.
 * SelectedUser turns the current chat row into a UserInfo, which EditUserProfile and
 * DispUserComment then use.
 */
using System.Windows.Forms;
using GartaRex;
using nicoView2.data;
using nicoView2.sub;
using valrodexPlugin2;

namespace nicoView2
{
    public partial class Form1
    {
        /// <summary>
        /// Created at field initialization, so the settings screen can compare a menu item's
        /// OwnerItem against it to mark plugin entries.
        /// </summary>
        internal ToolStripMenuItem プラグインToolStripMenuItem = new ToolStripMenuItem("プラグイン(&P)");

        /// <summary>
        /// プラグインフォルダーのプラグインを作り(hostを渡す)、「プラグイン」メニューに並べる。項目はRun()。
        /// InitializedはShown、PluginDisposeはFormClosingで送る
        /// </summary>
        void LoadPlugins()
        {
            // コメント欄の右クリック: 選んだコメントのユーザーを、プラグインに渡すのと同じ口で
            chatMenu.Items.Add("ユーザー情報を編集...", null, (s, e) => { var u = SelectedUser(); if (u != null) EditUserProfile(u); });
            // Both context-menu handlers do nothing when the selected row has no user.
            chatMenu.Items.Add("ユーザーのコメントを表示", null, (s, e) => { var u = SelectedUser(); if (u != null) DispUserComment(u); });
            foreach (var info in PluginInfo.FindPlugins(_setting.PluginPath))
            {
                var plugin = info.CreateInstance(this);
                // The selector is only used here for its DisplayMember text.
                var sel = new PluginSelector(plugin.Name, plugin.Name, info.Location, false, "", info.ClassName);
                var item = new ToolStripMenuItem(sel.DisplayMember) { Tag = plugin, ToolTipText = plugin.Description };
                // Each click handler captures its own plugin instance.
                item.Click += (s, e) => plugin.Run();
                プラグインToolStripMenuItem.DropDownItems.Add(item);
            }
            // 名前や動作中(IsAlive)は設定で変わる
            プラグインToolStripMenuItem.DropDownOpening += (s, e) =>
            {
                // Each entry in this drop-down is cast to ToolStripMenuItem with an IPlugin Tag,
                // so only plugin items may be added to it.
                foreach (ToolStripMenuItem item in プラグインToolStripMenuItem.DropDownItems)
                {
                    item.Text = ((IPlugin)item.Tag).Name;
                    item.Checked = ((IPlugin)item.Tag).IsAlive;
                }
            };
            menuStrip1.Items.Add(プラグインToolStripMenuItem);
        }

        /// <summary>選んだコメントのユーザー(ルームはその放送のもの)。ユーザーのないコメントならnull</summary>
        UserInfo SelectedUser()
        {
            var c = GetSelectedChat();
            // The room comes from the chat's cast; it is null when the chat has no cast.
            return string.IsNullOrEmpty(c?.UserId) ? null : new UserInfo(c) { Coid = c.cast?.default_community };
        }

        /// <summary>ユーザー(保存してあればその情報)をuserFrmで編集させ、OKならUserDAOに保存する</summary>
        public void EditUserProfile(UserInfo userInfo)
        {
            // The stored record is preferred; when none exists the passed object is edited and
            // saved instead.
            var info = userDAO.selectOne(userInfo.Coid, userInfo.userid, false, false) ?? userInfo;
            using (var f = new userFrm())
            {
                f.SetUserInfo(info);
                if (f.ShowDialog(this) != DialogResult.OK) return;
                // Order matters: fields are written back, the record is persisted, then the open
                // grids are refreshed.
                f.GetUserInfo(info);
                userDAO.updateUser(info);
                UserChanged(info);
            }
        }

        /// <summary>ユーザーの(そのルームの)保存したコメントを全放送分(除く放送なし: 0)、保存ログと同じ窓に出す</summary>
        public void DispUserComment(UserInfo userInfo)
        {
            ShowChats(userInfo.DisplayName + " のコメント", clsDatabase.LoadChatByUser(userInfo.userid, userInfo.Coid, 0), this);
        }
    }
}

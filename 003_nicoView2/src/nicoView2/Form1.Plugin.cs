using System.Windows.Forms;
using valrodexPlugin2;

namespace nicoView2
{
    public partial class Form1
    {
        internal ToolStripMenuItem プラグインToolStripMenuItem = new ToolStripMenuItem("プラグイン(&P)");

        /// <summary>
        /// プラグインフォルダーのプラグインを作り(hostを渡す)、「プラグイン」メニューに並べる。項目はRun()。
        /// InitializedはShown、PluginDisposeはFormClosingで送る
        /// </summary>
        void LoadPlugins()
        {
            foreach (var info in PluginInfo.FindPlugins(_setting.PluginPath))
            {
                var plugin = info.CreateInstance(this);
                var sel = new PluginSelector(plugin.Name, plugin.Name, info.Location, false, "", info.ClassName);
                var item = new ToolStripMenuItem(sel.DisplayMember) { Tag = plugin, ToolTipText = plugin.Description };
                item.Click += (s, e) => plugin.Run();
                プラグインToolStripMenuItem.DropDownItems.Add(item);
            }
            // 名前や動作中(IsAlive)は設定で変わる
            プラグインToolStripMenuItem.DropDownOpening += (s, e) =>
            {
                foreach (ToolStripMenuItem item in プラグインToolStripMenuItem.DropDownItems)
                {
                    item.Text = ((IPlugin)item.Tag).Name;
                    item.Checked = ((IPlugin)item.Tag).IsAlive;
                }
            };
            menuStrip1.Items.Add(プラグインToolStripMenuItem);
        }
    }
}

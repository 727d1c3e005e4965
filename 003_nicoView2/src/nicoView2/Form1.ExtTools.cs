/*
 * Builds toolbar buttons, tool-menu items and chat context-menu items for each enabled external
 * tool in ext_tools, and starts tools either from those items or when a trigger test matches.
 * extToolItems records every item added, so ApplyExtTools can remove its own entries before
 * rebuilding and repeated calls do not duplicate them. RunExtTool starts the executable directly,
 * or through /bin/sh on Unix or cmd.exe elsewhere when use_cmd is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace nicoView2
{
    /// <summary>
    /// 外部ツール(ext_tools.xml)。有効なものを、ボタン表示はツールバー、メニュー表示はツールメニュー、
    /// 右クリックメニュー表示はコメントの右クリックメニューに出す。放送開始時・コメント受信ではひとりでに起動する
    /// </summary>
    public partial class Form1
    {
        /// <summary>
        /// Every item ApplyExtTools has placed in any of the three collections; each is later
        /// removed through its Owner.
        /// </summary>
        readonly List<ToolStripItem> extToolItems = new List<ToolStripItem>();

        /// <summary>ツールバー・メニューのツールを出し直す(起動時と設定画面のOKの後)</summary>
        void ApplyExtTools()
        {
            foreach (var i in extToolItems) i.Owner.Items.Remove(i);
            extToolItems.Clear();
            foreach (var t in ext_tools.items.Where(t => t.enabled))
            {
                // The handler captures the foreach variable, which is a fresh variable per
                // iteration in C#, so each item starts its own tool.
                var icon = SettingColor.IconSet(t.IconPath, t.exePath);
                EventHandler run = (s, e) => RunExtTool(t);
                // Each place gets its own item instance, because a ToolStripItem can sit in only
                // one collection at a time.
                if (t.disp_icon) AddExtTool(toolStrip1.Items, new ToolStripButton(t.title, icon, run) { ToolTipText = t.description });
                if (t.disp_menu) AddExtTool(ツールToolStripMenuItem.DropDownItems, new ToolStripMenuItem(t.title, icon, run));
                if (t.disp_chatmenu) AddExtTool(chatMenu.Items, new ToolStripMenuItem(t.title, icon, run));
            }
        }

        void AddExtTool(ToolStripItemCollection items, ToolStripItem item)
        {
            items.Add(item);
            extToolItems.Add(item);
        }

        /// <summary>放送開始時(OnStart)・コメント受信(OnComment)など、whenに当たる有効なツールを起動する</summary>
        void RunExtTools(Func<ext_tool_item, bool> when)
        {
            // The when test runs only for enabled tools, and every match is started in turn on the
            // calling thread.
            foreach (var t in ext_tools.items.Where(t => t.enabled && when(t))) RunExtTool(t);
        }

        /// <summary>exePathをExeParameterで起動する。コマンドラインで起動(use_cmd)ならシェルから</summary>
        static void RunExtTool(ext_tool_item t)
        {
            // The exe path is quoted so a path with spaces stays one word; the parameters follow
            // unquoted.
            var cmd = "\"" + t.exePath + "\" " + t.ExeParameter;
            // For sh the whole command goes in single quotes and each embedded ' becomes '\'' , so
            // it's becomes 'it'\''s'; for cmd /c an extra pair of double quotes wraps the already
            // quoted command.
            Process.Start(!t.use_cmd ? new ProcessStartInfo(t.exePath, t.ExeParameter)
                : Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("/bin/sh", "-c '" + cmd.Replace("'", "'\\''") + "'")
                : new ProcessStartInfo("cmd.exe", "/c \"" + cmd + "\""));
        }
    }
}

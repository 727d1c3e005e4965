/*
 * Opens SettingColor, fills its shortcut list from every leaf menu item, its message rows and its
 * castinfo panels, and on OK saves all of them and reapplies external tools and line wrapping.
 * Shortcuts are kept in _setting.shortcutKeys as owner text, slash, item text, equals sign and the
 * integer Keys value; ApplyShortcuts parses them back at Shown, matching items by that text.
 * SetShortcut re-inserts the item so the new key takes effect on Mono.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace nicoView2
{
    /// <summary>
    /// 設定画面(SettingColor)。外部ツール・メッセージ・放送情報の項目は設定ファイルと同じフォルダーに置く
    /// </summary>
    public partial class Form1
    {
        /// <summary>
        /// Loaded at field initialization from the same path extToolFile names, and saved there
        /// after the settings dialog.
        /// </summary>
        internal Ext_tools ext_tools = Ext_tools.Load(Path.Combine(Program.ConfigPath, "ext_tools.xml"));
        internal readonly string extToolFile = Path.Combine(Program.ConfigPath, "ext_tools.xml");
        internal readonly string messageFile = Path.Combine(Program.ConfigPath, "message.xml");
        internal readonly string castinfoFile = Path.Combine(Program.ConfigPath, "castinfo.xml");

        private void 設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var message = new MessageSetting();
            message.LoadXElement(File.Exists(messageFile) ? XElement.Load(messageFile) : null);
            // The chat area's current size is handed over as the size the dialog starts from.
            using (var f = new SettingColor(this, _setting, ext_tools) { OrgChatSize = tabControl1.DisplayRectangle.Size })
            {
                f.shortcutlist.Items.Clear();
                foreach (var m in MenuItems(menuStrip1.Items))
                {
                    var k = m.ShortcutKeys;
                    // Columns: owner text, item text, Ctrl, Shift and Alt marks, key code name,
                    // whether the item is a plugin entry, and a change flag starting empty;
                    // Ctrl+Shift+F5 gives ✔, ✔, empty and F5.
                    f.shortcutlist.Items.Add(new ListViewItem(new[] { m.OwnerItem.Text, m.Text, (k & Keys.Control) != 0 ? "✔" : "",
                        (k & Keys.Shift) != 0 ? "✔" : "", (k & Keys.Alt) != 0 ? "✔" : "", (k & Keys.KeyCode).ToString(), (m.OwnerItem == プラグインToolStripMenuItem).ToString(), "" }) { Tag = m });
                }
                message.LoadRows(f.message_setting.Rows);
                // 放送情報の項目: このウインドウには放送情報の欄がないので、初めは名前だけの12項目
                f.load_castinfo(File.Exists(castinfoFile) ? XElement.Load(castinfoFile) : new XElement("castinfoLabel",
                    Enumerable.Range(1, 12).Select(i => new XElement("panel", new XAttribute("name", "panel" + i), new XAttribute("visible", true), "panel" + i))));
                // Any open cast counts as connecting.
                f.isConnecting = getLiveList(null).Length > 0;
                if (f.ShowDialog(this) != DialogResult.OK) return;

                f.save_setting();
                f.save_castinfo().Save(castinfoFile);
                message.SaveRows(f.message_setting.Rows, messageFile);
                foreach (ListViewItem li in f.shortcutlist.Items)
                {
                    // Only rows the dialog flagged as changed are applied; every other shortcut
                    // stays as it was.
                    if (li.SubItems[7].Text != "true") continue;
                    var m = (ToolStripMenuItem)li.Tag;
                    // The key name from column 5, such as F5, is parsed and combined with the
                    // ticked modifiers.
                    SetShortcut(m, (Keys)Enum.Parse(typeof(Keys), li.SubItems[5].Text) | (li.SubItems[2].Text == "✔" ? Keys.Control : 0)
                        | (li.SubItems[3].Text == "✔" ? Keys.Shift : 0) | (li.SubItems[4].Text == "✔" ? Keys.Alt : 0));
                    // Any earlier entry for the same menu path is dropped before the new one is
                    // added; Ctrl+F5 is stored as 131072 + 116 = 131188.
                    _setting.shortcutKeys = _setting.shortcutKeys.Where(s => !s.StartsWith(MenuPath(m) + "="))
                        .Concat(new[] { MenuPath(m) + "=" + (int)m.ShortcutKeys }).ToArray();
                }
                // Settings and tools are saved before the tool items are rebuilt and wrapping is
                // reapplied to each room grid and the all-rooms grid.
                _setting.Save(settingFile);
                ext_tools.Save(extToolFile);
                ApplyExtTools();
                _connection.ChangeWrap();
                allGrid.changeWrap();
            }
        }

        static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
        {
            // Menus with children are flattened recursively and only leaves are kept; top-level
            // items drop out because their OwnerItem is null.
            return items.OfType<ToolStripMenuItem>().SelectMany(m => m.HasDropDownItems ? MenuItems(m.DropDownItems) : new[] { m })
                .Where(m => m.OwnerItem != null);
        }

        static string MenuPath(ToolStripMenuItem m)
        {
            // The key depends on display text, so renaming an item or its parent loses its stored
            // shortcut, and two items with the same owner and text share one.
            return m.OwnerItem.Text + "/" + m.Text;
        }

        /// <summary>設定に保存したショートカットをメニューに付ける</summary>
        void ApplyShortcuts()
        {
            // ToList snapshots the items first, because SetShortcut removes and reinserts them
            // while the lazy query would still be walking those collections.
            foreach (var m in MenuItems(menuStrip1.Items).ToList())
                foreach (var s in _setting.shortcutKeys.Where(s => s.StartsWith(MenuPath(m) + "=")))
                    SetShortcut(m, (Keys)int.Parse(s.Substring(MenuPath(m).Length + 1)));
        }

        /// <summary>Mono: メニューに入れた後で付けたショートカットは、入れ直すまで効かない</summary>
        static void SetShortcut(ToolStripMenuItem m, Keys keys)
        {
            m.ShortcutKeys = keys;
            // The item must already be in a collection, since its Owner is used.
            var items = m.Owner.Items;
            int i = items.IndexOf(m);
            items.RemoveAt(i);
            items.Insert(i, m);
        }
    }
}

/*
 * Builds a plugin folder holding SRrecorder.dll, the native library copied with it, and a text
 * file named as a DLL, saves settings that point at the folder, then opens the main form. The
 * broken file must not stop loading: the plugin menu has exactly one entry and the plugin's items
 * appear in the comment menu. Its window opens as a form owned by the main form, and after closing
 * its JSON settings file holds recOUTFILE.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nicoView2;
using Xunit;
using Program = nicoView2.Program;

namespace Tests
{
    public class ViewerPluginTests
    {
        [Fact]
        public void PluginInTheFolderIsStartedListedRunAndDisposed()
        {
            var dir = Path.Combine(Path.GetTempPath(), "plugin" + Guid.NewGuid().ToString("N"));
            var plugins = Path.Combine(dir, "plugins");
            Directory.CreateDirectory(plugins);
            foreach (var f in new[] { "SRrecorder.dll", "libuser32.so" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(plugins, f));
            File.WriteAllText(Path.Combine(plugins, "broken.dll"), "not an assembly");
            Program.ConfigPath = dir;
            // Saved before Form1 is built, so the form reads PluginPath when it starts.
            new AppSetting { PluginPath = plugins }.Save(Path.Combine(dir, "setting.xml"));
            using (var form = new Form1())
            {
                form.Show();
                var entry = (ToolStripMenuItem)form.プラグインToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single();
                Assert.Equal("しょころくが", entry.Text);
                Assert.Contains(form.ChatMenu.Items.Cast<ToolStripItem>(), i => i.Text == "録画開始");
                // no output folder saved yet: the folder menu still opens one
                form.ChatMenu.Items.Cast<ToolStripItem>().Single(i => i.Text == "録画フォルダーを開く").PerformClick();
                entry.PerformClick();
                Assert.Contains(form.OwnedForms, f => f.Visible && f.Text == "配信画面を録画します");
                form.Close();
            }
            Assert.Contains("\"recOUTFILE\"", File.ReadAllText(Path.Combine(dir, "appdata", "SRrecorder.json")));
        }
    }
}

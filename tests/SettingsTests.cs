/*
 * Drives the main form's settings dialog through its real menu, then checks what is saved and what
 * is read back after the form is closed and reopened. Each test instance points Program.ConfigPath
 * at its own temp folder, so a reopened form sees only that test's files. Settings queues one step
 * for each modal window the click will open. Because PerformClick blocks inside the modal loop,
 * Answer arms a timer beforehand that hands each newly shown modal form to the next step. Small
 * helpers select a control's tab and raise protected mouse and double-click handlers through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nicoView2;
using Xunit;
using Program = nicoView2.Program;

namespace Tests
{
    public class SettingsTests : IDisposable
    {
        Form1 form;

        public SettingsTests()
        {
            // xUnit builds a new instance for each test, so every test gets a distinct folder and
            // saved settings do not pass from one test to another.
            Program.ConfigPath = Path.Combine(Path.GetTempPath(), "settings" + Guid.NewGuid().ToString("N"));
            Open();
        }

        /// <summary>
        /// Used at start and again after form.Close to simulate a restart; the new Form1 reads the
        /// same ConfigPath the previous one wrote.
        /// </summary>
        void Open()
        {
            form = new Form1();
            form._setting.BroadCasterMode = true;
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        /// <summary>メニューの「設定...」で開き、開いた画面(設定、その上のダイアログ…)に順に手を入れる</summary>
        void Settings(params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            // Must be armed before the click: PerformClick does not return until the settings
            // dialog and anything it opened have closed, so steps can only run from the timer
            // inside the modal loop.
            Answer(queue, new HashSet<Form>());
            form.ツールToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "設定...").PerformClick();
            // An empty queue shows that every step found its modal window; a leftover step means
            // an expected dialog never opened.
            Assert.Empty(queue);
        }

        // Mono: a Timer does not tick again while its Tick runs, so each dialog gets a new one
        static void Answer(Queue<Action<Form>> queue, HashSet<Form> done)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // LastOrDefault takes the most recently opened modal form, and done skips forms
                // already handed to a step, such as the settings dialog still open under its child
                // dialog.
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !done.Contains(x));
                if (f == null) return;
                t.Dispose();
                done.Add(f);
                var step = queue.Dequeue();
                // The next timer starts before the step runs, because a step that opens another
                // dialog blocks in that dialog's modal loop until the following step closes it.
                if (queue.Count > 0) Answer(queue, done);
                step(f);
            };
            t.Start();
        }

        /// <summary>
        /// Climbs the parents to the enclosing TabPage and selects it; a control with no TabPage
        /// above it walks off the top and throws.
        /// </summary>
        static void ShowTab(Control c)
        {
            while (!(c is TabPage)) c = c.Parent;
            ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        }

        static void Press(Button b)
        {
            // Button.PerformClick only clicks a button that can be selected, and a button on a tab
            // page that is not shown cannot be.
            ShowTab(b);
            b.PerformClick();
        }

        static void DoubleClick(SettingColor d, string menu)
        {
            ShowTab(d.shortcutlist);
            // Selection is cleared first so the double-click acts only on the row whose second
            // column holds the menu text; First throws if no row has it.
            d.shortcutlist.SelectedItems.Clear();
            d.shortcutlist.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == menu).Selected = true;
            // OnDoubleClick is protected, so reflection calls it to raise the list's DoubleClick
            // handlers.
            typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(d.shortcutlist, new object[] { EventArgs.Empty });
        }

        static void Mouse(Control c, string on, int y)
        {
            // Calls the protected handler named by on with a single left-button click at x=5 and
            // the given y.
            typeof(Control).GetMethod(on, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, y, 0) });
        }

        static Action<Form> Key(string key)
        {
            // Setting DialogResult to OK closes the modal shortcut dialog with Ctrl and the given
            // key chosen.
            return f => { var s = (shortcutSetting)f; s.cb_ctrl.Checked = true; s.text_key.Text = key; s.DialogResult = DialogResult.OK; };
        }

        [Fact]
        public void ChangedSettingsAreSavedAndBackAfterRestart()
        {
            var sound = Path.Combine(Program.ConfigPath, "alarm.wav");
            File.WriteAllBytes(sound, new byte[64]);
            Settings(f =>
            {
                var d = (SettingColor)f;
                d.wrapLineCount.Value = 7;
                d.assistName.Text = "asuka";
                d.chat_NoDispunei.Lines = new[] { "a", "b" };
                d.ra_alarm_sound.Text = sound;
                // The test button is pressed twice with the sound path set; after the dialog, the
                // file must still exist.
                Press(d.buttonTest);
                Press(d.buttonTest);
                d.DialogResult = DialogResult.OK;
            });
            Assert.True(File.Exists(sound));
            // OK writes the settings XML at once, so the new values are checked on disk before any
            // restart.
            var xml = File.ReadAllText(form.settingFile);
            Assert.Contains("<wrapLineCount>7</wrapLineCount>", xml);
            Assert.Contains("<assistName>asuka</assistName>", xml);

            form.Close();
            Open();
            // After the restart the dialog must show the saved values; Cancel leaves the file as
            // it is.
            Settings(f =>
            {
                var d = (SettingColor)f;
                Assert.Equal(7, d.wrapLineCount.Value);
                Assert.Equal("asuka", d.assistName.Text);
                Assert.Equal(new[] { "a", "b" }, d.chat_NoDispunei.Lines);
                d.DialogResult = DialogResult.Cancel;
            });
        }

        [Fact]
        public void CastInfoDragMovesTheItemPressed()
        {
            new System.Xml.Linq.XElement("castinfoLabel", new[] { "a", "b", "c" }.Select(n => new System.Xml.Linq.XElement("panel",
                new System.Xml.Linq.XAttribute("name", n), new System.Xml.Linq.XAttribute("visible", true), n))).Save(form.castinfoFile);
            Exception ex = null;
            Settings(f =>
            {
                var lb = ((SettingColor)f).castInfoList;
                ShowTab(lb);
                // Record.Exception stops a throwing handler from skipping the OK below, which
                // would leave the dialog open and the click blocked; the exception is asserted
                // null afterwards.
                ex = Record.Exception(() =>
                {
                    // pressed below the items with nothing selected, released on b: nothing moves
                    lb.SelectedIndex = -1; Mouse(lb, "OnMouseDown", 100);
                    lb.SelectedIndex = 1; Mouse(lb, "OnMouseUp", 20);
                    // Pressed at y=5 on the first item, a, while b is still selected from above,
                    // then released on c: only a moves, to the end, giving b, c, a.
                    Mouse(lb, "OnMouseDown", 5);
                    lb.SelectedIndex = 2; Mouse(lb, "OnMouseUp", 30);
                });
                f.DialogResult = DialogResult.OK;
            });
            Assert.Null(ex);
            Assert.Equal(new[] { "b", "c", "a" }, System.Xml.Linq.XElement.Load(form.castinfoFile).Elements("panel").Select(p => (string)p.Attribute("name")));
        }

        [Fact]
        public void ShortcutTakenByAnotherMenuIsRefused()
        {
            Settings(f =>
            {
                var d = (SettingColor)f;
                // Each double-click opens a shortcut dialog answered by a Key step; the second
                // Ctrl+P is already taken, so a message box appears, and the last step closes it.
                DoubleClick(d, "設定...");
                DoubleClick(d, "終了");
                d.DialogResult = DialogResult.OK;
            }, Key("P"), Key("P"), box => box.Close());
            // The reopened form must read the same shortcut back.
            Assert.Equal(Keys.Control | Keys.P, form.ツールToolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>().First().ShortcutKeys);
            Assert.Equal(Keys.None, form.終了ToolStripMenuItem.ShortcutKeys);

            form.Close();
            Open();
            Assert.Equal(Keys.Control | Keys.P, form.ツールToolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>().First().ShortcutKeys);
        }

        [Fact]
        public void ExternalToolsAddUpdateDeleteAndRunFromCommentMenu()
        {
            var done = Path.Combine(Program.ConfigPath, "done");
            Settings(f =>
            {
                var d = (SettingColor)f;
                Press(d.button8);
                d.ext_title.Text = "tool A";
                d.ext_exePath.Text = "/bin/sh";
                d.ext_ExeParameter.Text = "-c \"echo ok > '" + done + "'\"";
                d.ext_disp_chatmenu.Checked = true;
                Press(d.button9);
                Press(d.button8);
                // Add, fill, update and add again leave the named tool and an untitled second
                // entry; after button10 and OK only tool A remains.
                Assert.Equal(new[] { "1:tool A", "2:無題" }, d.ext_no.Items.Cast<object>().Select(o => o.ToString()));
                Press(d.button10);
                d.DialogResult = DialogResult.OK;
            });
            Assert.Equal("tool A", form.ext_tools.items.Single().title);
            form.chatMenu.Items.Cast<ToolStripItem>().Single(i => i.Text == "tool A").PerformClick();
            Func<bool> ran = () => File.Exists(done) && File.ReadAllText(done) == "ok\n";
            // The tool runs as its own process, so its output is polled for up to 100 × 100 ms =
            // 10 seconds; echo ends the line with a newline, hence ok\n.
            for (int i = 0; i < 100 && !ran(); i++) System.Threading.Thread.Sleep(100);
            Assert.True(ran());

            form.Close();
            Open();
            Assert.Equal("tool A", form.ext_tools.items.Single().title);
        }
    }
}

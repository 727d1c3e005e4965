/*
 * UI tests of the dialogs reached from Form1's tool menu: the NG manager, user names, comment
 * rules, the database manager with export and restore, style, column header settings and the
 * notice panel. Modal dialogs block the test thread, so each test arms OnModal before the click
 * that opens one; the armed timer then fills in and closes the dialog from inside its message
 * loop. The constructor writes a one-item notify.xml into a fresh config folder before Form1 is
 * created. Dispose closes all other open forms before Form1 and waits until the stub has dropped
 * the idol_sakura subscription.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using AdvancedDataGridView;
using GartaRex;
using nicoView2;
using nicoView2.data;
using nicoView2.sub;
using ShowroomStub;
using Xunit;
using Program = nicoView2.Program;
using static Tests.ViewerTests;

namespace Tests
{
    public class ScreensTests : IClassFixture<ShowroomStubFixture>, IDisposable
    {
        readonly StubServer server;
        readonly Form1 form;

        public ScreensTests(ShowroomStubFixture f)
        {
            server = f.Server;
            // Program.ConfigPath is static, so every test instance points it at its own temp
            // folder before Form1 reads it.
            Program.ConfigPath = Path.Combine(Path.GetTempPath(), "screens" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Program.ConfigPath);
            File.WriteAllText(Path.Combine(Program.ConfigPath, "notify.xml"),
                "<root><item><dispTitle>メンテナンス</dispTitle><dispText>2時から\n4時まで</dispText></item></root>");
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            // ToList takes a copy, because closing a form removes it from Application.OpenForms
            // during the loop.
            foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close();
            form.Close();
            form.Dispose();
            Pump(() => server.Subscribers("idol_sakura") == 0);
        }


        static T Find<T>(Control c, string name) where T : Control
        {
            // Searches all nested controls and returns the first match; no match throws
            // IndexOutOfRangeException.
            return (T)c.Controls.Find(name, true)[0];
        }

        /// <summary>次に開くモーダル画面(MessageBoxも)が出たら act を呼ぶ</summary>
        internal static void OnModal(Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread, so it still runs while ShowDialog or a
            // MessageBox is blocking. It stops itself after the first tick and passes act the last
            // visible open form.
            var t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += (s, e) => { t.Stop(); act(Application.OpenForms.Cast<Form>().Last(f => f.Visible)); };
            t.Start();
        }

        void Menu(string text)
        {
            form.ツールToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        ChatGridView Chat(string user, string text, int rows)
        {
            // The stub posts text from user with the name "u" plus user; the call waits until the
            // grid has rows rows, hidden ones included.
            var grid = (ChatGridView)form.CurrentCast.MessageFrm.Controls["chatGridView1"];
            server.SendComment("idol_sakura", user, "u" + user, text);
            Assert.True(Pump(() => grid.Rows.Count == rows));
            return grid;
        }

        void Connect()
        {
            form.roomBox.Text = "idol_sakura";
            form.connectButton.PerformClick();
            // Connecting through the room box counts as done once the stub sees one subscriber.
            Assert.True(Pump(() => server.Subscribers("idol_sakura") == 1));
        }

        [Fact]
        public void NgListFromManagerHidesCommentsAndIsSaved()
        {
            Connect();
            OnModal(f =>
            {
                var g = Find<DataGridView>(f, "bufferedDataGridView1");
                // Row one is a WORD entry "ng+" with three flags set as given; row two is an ID
                // entry for sr7 with default flags. button1 should save and close.
                g.Rows.Add("ng+", "WORD", true, true, false);
                g.Rows.Add("sr7", "ID");
                Find<Button>(f, "button1").PerformClick();
            });
            Menu("NG設定...");
            // "it is ngg" matches the ng+ pattern and sr7 is listed by id, so both rows show *NG*.
            Chat("8", "it is ngg", 1);
            Chat("7", "hi", 2);
            var grid = Chat("9", "fine", 3);
            Assert.Equal(new[] { "*NG*", "*NG*", "fine" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            var saved = new NgManager();
            // The list is saved per room under NGtable, with the room's Coid as the file name. The
            // first entry must read back as read-only and regex, the second as neither.
            saved.LoadSetting(form._setting.ConfigPath + "\\NGtable\\" + form.CurrentCast.Coid + ".xml");
            Assert.Equal(new[] { "WORD ng+ True True", "ID sr7 False False" },
                saved.NgClients.Select(c => string.Join(" ", c.Type, c.Source, c.Readonly, c.IsRegex)));
        }

        [Fact]
        public void NgManagerRefusesBadRegex()
        {
            using (var f = new NGmanagerFrm())
            {
                var g = Find<DataGridView>(f, "bufferedDataGridView1");
                OnModal(m =>
                {
                    // "x(y" is no valid regex, so the dialog stays open after button1. The second
                    // OnModal, armed here, cancels it, and ShowDialog returns Cancel with the
                    // error text on the row.
                    g.Rows.Add("x(y", "WORD", false, true);
                    Find<Button>(m, "button1").PerformClick();
                    OnModal(still => still.DialogResult = DialogResult.Cancel);
                });
                Assert.Equal(DialogResult.Cancel, f.ShowDialog(form));
                Assert.Equal("正規表現が間違ってます", g.Rows[0].ErrorText);
            }
        }

        [Fact]
        public void EditedUserNamesReadBack()
        {
            form.userDAO.SaveUser(new[] { new UserInfo("sr7", "100001") });
            // Reading the user back after updateUser must give both edited names.
            var user = form.userDAO.selectOne("100001", "sr7", false, false);
            user.DisplayName = "太郎";
            user.CharaName = "たろ";
            form.userDAO.updateUser(user);
            user = form.userDAO.selectOne("100001", "sr7", false, false);
            Assert.Equal("太郎 たろ", user.DisplayName + " " + user.CharaName);
        }

        [Fact]
        public void CommentRulesRoundTripThroughManagerAndFile()
        {
            var rules = new CommentCheck();
            // The third rule has both flags false, and the fourth pattern "(" is no valid regex.
            rules.addCheckListRange(new[] { new CommentConvRule(true, true, "(a+)b", "<$1>"), new CommentConvRule(false, true, "c", "d"),
                new CommentConvRule(false, false, "x", "y"), new CommentConvRule(true, true, "(", "z") });
            var f = new NGmanagerFrm();
            f.setCommentCheckListData(rules);
            // Loads the rules into the NG manager form and reads them back into the same object
            // before saving.
            f.updateCommentCheckListData(rules);
            rules.saveList(form.commentCheckFile);
            var loaded = new CommentCheck();
            loaded.loadList(form.commentCheckFile);
            // Expected: "aab" becomes "<aa>", c becomes d, and x stays; text starting with / and
            // text with a URL come back unchanged.
            Assert.Equal("<aa> d x", loaded.checkString("aab c x"));
            Assert.Equal("/aab", loaded.checkString("/aab"));
            Assert.Equal("aab http://example.com/", loaded.checkString("aab http://example.com/"));
        }

        [Fact]
        public void DatabaseTreeShowsStoredCommentsAndDeletesUser()
        {
            Connect();
            Chat("7", "one", 1);
            Chat("7", "two", 2);
            Chat("8", "three", 3);
            form.disconnectButton.PerformClick();
            form.disconnectButton.PerformClick();
            Menu("データベース管理...");
            var dm = Application.OpenForms.OfType<datamanage>().Single();
            var tree = Find<TreeGridView>(dm, "treeGridView1");
            var room = tree.Nodes.Single();
            room.Expand();
            // The room node lists the users sr7 and sr8, and sr7 expanded shows its two comments.
            Assert.Equal(new[] { "sr7", "sr8" }, room.Nodes.Select(n => n.Cells[0].Value));
            room.Nodes.First().Expand();
            Assert.Equal(new[] { "one", "two" }, room.Nodes.First().Nodes.Select(n => n.Cells[1].Value));
            // 5 visible rows: the room, its two users and the two comments under sr7.
            Assert.Equal(5, tree.Rows.Count);

            tree.ClearSelection();
            room.Nodes.Last().Selected = true;
            // Confirms the delete question; deleting sr8 should remove it from the tree and from
            // the user store.
            OnModal(m => m.DialogResult = DialogResult.OK);
            ((ToolStripMenuItem)typeof(datamanage).GetField("選択した項目を削除するToolStripMenuItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(dm)).PerformClick();
            Assert.Equal(new[] { "sr7" }, tree.Nodes.Single().Nodes.Select(n => n.Cells[0].Value));
            Assert.Null(form.userDAO.selectOne(room.Cells[0].Value.ToString(), "sr8", false, false));

            // データベース複製ユーザだけ残す: comments go, users stay and both stores stay open
            OnModal(m => { OnModal(done => done.DialogResult = DialogResult.OK); m.DialogResult = DialogResult.OK; });
            Item(dm, "データベース複製ユーザだけ残すToolStripMenuItem").PerformClick();
            Assert.Empty(clsDatabase.GetChatManageData("sr7", "100001"));
            Assert.NotNull(form.userDAO.selectOne("100001", "sr7", false, false));
            var named = form.userDAO.selectOne("100001", "sr7", false, false);
            // Once CharaName is emptied, DeleteNoNameUser should remove sr7.
            named.CharaName = "";
            form.userDAO.updateUser(named);
            form.userDAO.DeleteNoNameUser();
            Assert.Null(form.userDAO.selectOne("100001", "sr7", false, false));
        }

        /// <summary>ファイルダイアログに path を入れて閉じ、then があれば次のモーダル(確認)を待つ</summary>
        static Action<Form> FileAs(string path, Action<Form> then = null)
        {
            return f =>
            {
                // then is armed before accepting, so it is ready for the dialog that opens after
                // the file dialog closes.
                if (then != null) OnModal(then);
                // The file name box is the combo box that holds an .ansqlite name or is still
                // empty.
                f.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".ansqlite") || c.Text == "").Text = path;
                f.AcceptButton.PerformClick();
            };
        }

        static ToolStripMenuItem Item(datamanage dm, string name)
        {
            return (ToolStripMenuItem)typeof(datamanage).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dm);
        }

        [Fact]
        public void ExportedCommentsAndNamesImportBack()
        {
            // Mono's file dialog opens on the desktop folder and stops with a message box where it is missing
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Connect();
            Chat("7", "kept", 1);
            form.disconnectButton.PerformClick();
            form.disconnectButton.PerformClick();
            Menu("データベース管理...");
            var dm = Application.OpenForms.OfType<datamanage>().Single();
            string db = Path.Combine(Program.ConfigPath, "database_1.ansqlite"), names = Path.Combine(Program.ConfigPath, "name_1.ansqlite");
            OnModal(FileAs(db));
            Item(dm, "エクスポートToolStripMenuItem").PerformClick();
            OnModal(FileAs(names));
            // The third item of the file menu exports the user names to names.
            Item(dm, "ファイルFToolStripMenuItem").DropDownItems[2].PerformClick();
            OnModal(m => m.DialogResult = DialogResult.Yes);
            Item(dm, "すべてのコメントを削除するToolStripMenuItem").PerformClick();
            OnModal(m => m.DialogResult = DialogResult.Yes);
            Item(dm, "すべてのユーザを削除するToolStripMenuItem").PerformClick();
            // After all comments and users are deleted, the tree must be empty.
            Assert.Empty(Find<TreeGridView>(dm, "treeGridView1").Nodes);
            // a file that is no database is refused, and the import goes on
            string notDb = Path.Combine(Program.ConfigPath, "database_2.ansqlite");
            // 4096 x characters. The file is restored between the two real files to show that
            // restore keeps going after a refusal.
            File.WriteAllText(notDb, new string('x', 4096));
            foreach (var file in new[] { db, notDb, names })
            {
                OnModal(FileAs(file, m => m.DialogResult = DialogResult.OK));
                Item(dm, "リストアToolStripMenuItem").PerformClick();
            }
            // Restoring should bring back the comment "kept" and the display name u7 that the stub
            // gave sr7.
            Assert.Equal(new[] { "kept" }, clsDatabase.GetChatManageData("sr7", "100001").Select(m => m.Value1));
            Assert.Equal("u7", form.userDAO.selectOne("100001", "sr7", false, false).DisplayName);

        }

        [Fact]
        public void ChangedStyleIsSavedAndApplied()
        {
            // Sets the form background in the style dialog's object, then accepts the dialog.
            OnModal(f =>
            {
                ((StyleSetting)f.Controls.OfType<PropertyGrid>().Single().SelectedObject).Color_form_back = "Navy";
                f.AcceptButton.PerformClick();
            });
            Menu("スタイル設定...");
            // The color should be applied to Form1 and written to styleFile with BinaryFormatter.
            Assert.Equal(Color.Navy.ToArgb(), form.BackColor.ToArgb());
            using (var fs = File.OpenRead(form.styleFile))
                Assert.Equal("Navy", ((StyleSetting)new BinaryFormatter().Deserialize(fs)).Color_form_back);
        }

        [Fact]
        public void ColumnHeaderDialogChangesHeaderTextAndAlignment()
        {
            Connect();
            var grid = (ChatGridView)form.CurrentCast.MessageFrm.Controls["chatGridView1"];
            OnModal(f =>
            {
                var d = (colHeaderForm)f;
                d.TextBox1.Text = "発言";
                d.header_center.Checked = true;
                d.RadioButton2.Checked = true;
                d.Button1.PerformClick();
            });
            // Calls the grid's protected header-click handler with a right click on the header of
            // column 2 (row -1), which opens the dialog.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(2, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
            var col = grid.Columns[2];
            Assert.Equal("発言", col.HeaderText);
            // header_center should center the header text, and RadioButton2 should right-align the
            // cells.
            Assert.Equal(DataGridViewContentAlignment.MiddleCenter, col.HeaderCell.Style.Alignment);
            Assert.Equal(DataGridViewContentAlignment.MiddleRight, col.DefaultCellStyle.Alignment);
        }

        [Fact]
        public void NoticeShowsAndOpensItsMemo()
        {
            Assert.True(form.infoPanel1.Visible);
            var title = Find<Label>(form.infoPanel1, "infoTitle");
            Assert.Equal("メンテナンス", title.Text);
            // Invokes the label's protected OnClick to open the memo.
            title.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(title, new object[] { EventArgs.Empty });
            var memo = Application.OpenForms.OfType<nicoView2.cls.FormMemo>().Single();
            // The \n in notify.xml should come back as \r\n in the memo text box.
            Assert.Equal("2時から\r\n4時まで", memo.textBox1.Text);
        }
    }
}

/*
 * Runs the main form against the stub comment server: connecting rooms, comments and gifts,
 * reconnecting after a dropped stream, posting, stored names across a restart and schema upgrade,
 * row colours and hiding, a closed room, and start switches. Each test gets its own config folder,
 * while the class fixture shares one StubServer. For that reason Dispose waits for the room's
 * stream to be released and resets the static cookie container. Pump processes window messages
 * between checks so the form can handle its updates while the test thread waits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GartaRex;
using nicoView2;
using nicoView2.data;
using ShowroomStub;
using Xunit;
using Program = nicoView2.Program;

namespace Tests
{
    public class ViewerTests : IClassFixture<ShowroomStubFixture>, IDisposable
    {
        readonly StubServer server;
        Form1 form;

        public ViewerTests(ShowroomStubFixture f)
        {
            server = f.Server;
            Program.ConfigPath = Path.Combine(Path.GetTempPath(), "viewer" + Guid.NewGuid().ToString("N"));
            form = Open();
        }

        static Form1 Open()
        {
            var f = new Form1();
            f.Show();
            return f;
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            // The next test's Connect waits for exactly one subscriber on this room, so the closed
            // form's stream must be gone first.
            Pump(() => server.Subscribers("idol_sakura") == 0);
            Utility.pubcookieContainer = new System.Net.CookieContainer();
        }

        internal static bool Pump(Func<bool> cond)
        {
            // Gives the condition up to 200 × 50 ms = 10 seconds; the final check is returned for
            // the caller to assert.
            for (int i = 0; i < 200 && !cond(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return cond();
        }

        ChatGridView Connect(string key)
        {
            form.roomBox.Text = key;
            form.connectButton.PerformClick();
            Assert.True(Pump(() => server.Subscribers(key) == 1));
            return (ChatGridView)form.CurrentCast.MessageFrm.Controls["chatGridView1"];
        }

        static string[] Row(ChatGridView grid, int i)
        {
            // Each cell's value as text in column order; a cell with a null value would throw.
            return grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray();
        }

        [Fact]
        public void ConnectingAddsTabAndShowsCommentsAndGifts()
        {
            var grid = Connect("idol_sakura");
            // One tab page exists before connecting, and the room adds the second.
            Assert.Equal(2, form.tabControl1.TabPages.Count);
            server.SendComment("idol_sakura", "7", "taro", "hello");
            server.SendGift("idol_sakura", "8", "hana", 1001, 5);
            string longer = new string('あ', 1500); // one line longer than the 4096-byte read buffer
            // In UTF-8 each あ takes 3 bytes, so this line is 4500 bytes and spans two reads.
            server.SendComment("idol_sakura", "7", "taro", longer);
            Assert.True(Pump(() => grid.Rows.Count == 3));
            Assert.Equal(new[] { "1", "taro", "hello", "" }, Row(grid, 0));
            Assert.Equal(new[] { "2", "hana", "星(赤) 5", "星(赤) ×5" }, Row(grid, 1));
            Assert.Equal(longer, Row(grid, 2)[2]);

            // single connection: the next room takes the place of the first, whose stream stops and
            // whose comments are saved (shown again when it is connected again)
            form._setting.MultiConnectNotUse = true;
            // In single-connection mode the tab count stays at two and the first room's subscriber
            // count falls to zero.
            Connect("seiyu_mio");
            Assert.Equal(2, form.tabControl1.TabPages.Count);
            Assert.True(Pump(() => server.Subscribers("idol_sakura") == 0));
            grid = Connect("idol_sakura");
            // Reconnecting the first room brings back its three saved rows, numbered as before.
            Assert.True(Pump(() => grid.Rows.Count == 3));
            Assert.Equal(new[] { "1", "taro", "hello", "" }, Row(grid, 0));
        }

        [Fact]
        public void DroppedStreamIsReportedAndReconnected()
        {
            var grid = Connect("idol_sakura");
            server.StopStream(); // the comment server goes down: the first reconnect fails
            const string dropped = "コメントサーバーとの接続が切れました";
            Assert.True(Pump(() => form.talkLabel.Text == dropped));
            // This attempt runs while the stream is still down; the test only requires the label
            // to move off the dropped message.
            form._connection.checkConnection(false);
            Assert.True(Pump(() => form.talkLabel.Text != dropped));
            server.StartStream();
            form._connection.checkConnection(false);
            Assert.True(Pump(() => server.Subscribers("idol_sakura") == 1));
            server.SendComment("idol_sakura", "7", "taro", "again");
            Assert.True(Pump(() => grid.Rows.Count == 1));
        }

        [Fact]
        public void PostingFromCommentBoxComesBackAsSignedInAccount()
        {
            // The posted comment comes back through the stream under a name built from the account
            // id: 4321 becomes user4321.
            form.SignIn("4321", "me");
            var grid = Connect("idol_sakura");
            form.commentBox.Text = "from box";
            form.postButton.PerformClick();
            Assert.True(Pump(() => grid.Rows.Count == 1));
            Assert.Equal(new[] { "1", "user4321", "from box", "" }, Row(grid, 0));
        }

        [Fact]
        public void StoredNameShownAndKeptAndSavedCommentsContinueAfterRestart()
        {
            var grid = Connect("idol_sakura");
            server.SendComment("idol_sakura", "7", "taro", "one");
            server.SendComment("idol_sakura", "8", "hana", "hi");
            Assert.True(Pump(() => grid.Rows.Count == 2));
            form.Close();
            // a log from an older table version, whose chat lacks locale, is brought up to date at start
            using (var db = new System.Data.SQLite.SQLiteConnection("Data Source=" + clsDatabase.DBpath()))
            {
                db.Open();
                // Dropping locale and setting user_version to 2 gives the file the older layout
                // that the next Open must upgrade.
                new System.Data.SQLite.SQLiteCommand("ALTER TABLE chat DROP COLUMN locale; PRAGMA user_version=2", db).ExecuteNonQuery();
            }
            form = Open();
            var user = form.userDAO.selectOne("100001", "sr7", false, false);
            user.CharaName = "たろう";
            user.memo1 = "常連";
            form.userDAO.updateUser(user);
            // Waits until no stream is left so that Connect's check for one subscriber refers to
            // the new connection.
            Assert.True(Pump(() => server.Subscribers("idol_sakura") == 0));
            grid = Connect("idol_sakura");
            var cast = form.CurrentCast;
            server.SendComment("idol_sakura", "7", "taro", "two");
            server.SendGift("idol_sakura", "8", "hana", 1002, 3);
            // Four rows: the two saved comments shown again, then the new comment and gift; rows 0
            // and 2, both from user 7, show the stored name.
            Assert.True(Pump(() => grid.Rows.Count == 4));
            Assert.Equal(new[] { "1", "たろう", "one", "" }, Row(grid, 0));
            Assert.Equal(new[] { "2", "hana", "hi", "" }, Row(grid, 1));
            Assert.Equal(new[] { "3", "たろう", "two", "" }, Row(grid, 2));
            form.disconnectButton.PerformClick();
            form.disconnectButton.PerformClick();
            Assert.Single(form.tabControl1.TabPages);
            // The saved log holds all four messages, the gift stored as text with its count.
            Assert.Equal(new[] { "one", "hi", "two", "星(黄) 3" }, clsDatabase.LoadChat(cast).Select(c => c.Message));
            Assert.Equal("さくらの部屋", clsDatabase.GetLiveInfo(cast.liveid, cast.ms_thread).LiveName);
            user = form.userDAO.selectOne("100001", "sr7", false, false);
            Assert.Equal(new[] { "たろう", "常連" }, new[] { user.CharaName, user.memo1 });
        }

        [Fact]
        public void CasterCommentTakesMasterColourAndNumbersOnlyCommentIsHidden()
        {
            form._setting.color_master = Color.Gold;
            form._setting.NoDisplayNumComment = true;
            var grid = Connect("idol_sakura");
            // The final true marks a caster comment, which takes color_master; the numbers-only
            // 8888 stays in the grid but hidden.
            server.SendComment("idol_sakura", "9", "sakura", "ようこそ", true);
            server.SendComment("idol_sakura", "7", "taro", "8888");
            server.SendComment("idol_sakura", "7", "taro", "hello");
            Assert.True(Pump(() => grid.Rows.Count == 3));
            Assert.Equal(new[] { Color.Gold, Color.Empty }, new[] { grid.Rows[0].DefaultCellStyle.BackColor, grid.Rows[2].DefaultCellStyle.BackColor });
            Assert.Equal(new[] { true, false, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Visible));
        }

        [Fact]
        public void ClosedRoomGivesNextLive()
        {
            form.roomBox.Text = "https://www.showroom-live.com/idol_hana";
            form.connectButton.PerformClick();
            // The status text carries the next live date as month and day, and no tab is added for
            // a room that is not live.
            Assert.StartsWith("現在配信していません。次回配信は" + Utility.UnixTimeToDateTime(1893488400).ToString("M月d日"), form.statusLabel.Text);
            Assert.Single(form.tabControl1.TabPages);
        }

        [Fact]
        public void StartSwitchesOpenThePatrolWithTheirOptions()
        {
            var args = new[] { "/cat声優・アニメ", "/scanall", "/releasetime2359", "/autoscanopt2" };
            // Scheduled tasks are stored in this test's folder.
            Microsoft.Win32.TaskScheduler.TaskService.StoreFile = Path.Combine(Program.ConfigPath, "tasks.xml");
            try
            {
                form.Close();
                // ParseArgs is private and static, so reflection calls it; Form1 takes its string
                // result at start.
                form = new Form1((string)typeof(Program).GetMethod("ParseArgs", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args }));
                form.SignIn("1000", "viewer");
                form.Show();
                FrmAutoScan scan = null;
                Assert.True(Pump(() => (scan = Application.OpenForms.OfType<FrmAutoScan>().FirstOrDefault()) != null));
                Func<string, Control> find = name => scan.Controls.Find(name, true)[0];
                Assert.Equal("声優・アニメ", ((TabControl)form.follow.Controls.Find("cat_tabControl", true)[0]).SelectedTab.Name);
                Assert.True(scan.scanAll.Checked);
                // /releasetime2359 sets 23:59, and /autoscanopt2 selects index 2 of the
                // after-collect actions.
                Assert.Equal("23:59", scan.dateTimePicker1.Value.ToString("HH:mm"));
                Assert.Equal("取り消し", find("button3").Text);
                Assert.True(((CheckBox)find("afterCollect")).Checked);
                Assert.Equal(2, scan.afterCollectAction.SelectedIndex);
            }
            finally
            {
                // The switches set static Program fields, reset here so later tests do not inherit
                // them.
                Program.AutoScan = Program.AutoScan_scanall = false;
                Program.AutoScan_releasetime = Program.AutoScan_Action = "";
            }
        }
    }
}

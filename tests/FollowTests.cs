/*
 * UI tests of the follow window, room alerts, the patrol window and its schedule, all run against
 * the Showroom stub server shared through the class fixture. Each test opens a Form1 and signs in.
 * It then works private controls and handlers through reflection (F, Click, Notice, AlertTick) and
 * asks the shared Pump helper about stub-side conditions such as subscriber counts. Every test
 * gets its own config folder and task store. Dispose closes the form and replaces the static
 * cookie container, so the next test starts signed out. Tests that set a stub room live reset it
 * in finally, because the stub outlives each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;
using GartaRex;
using Microsoft.Win32.TaskScheduler;
using nicoView2;
using ShowroomStub;
using valrodexPlugin2;
using Xunit;
using Program = nicoView2.Program;
using static Tests.ViewerTests;

namespace Tests
{
    public class FollowTests : IClassFixture<ShowroomStubFixture>, IDisposable
    {
        readonly StubServer server;
        Form1 form;

        /// <summary>
        /// Program.ConfigPath and TaskService.StoreFile are static, so each test instance points
        /// them at a fresh temp folder before any form reads them.
        /// </summary>
        public FollowTests(ShowroomStubFixture f)
        {
            server = f.Server;
            Program.ConfigPath = Path.Combine(Path.GetTempPath(), "follow" + Guid.NewGuid().ToString("N"));
            TaskService.StoreFile = Path.Combine(Program.ConfigPath, "tasks.xml");
        }

        public void Dispose()
        {
            // Closing should drop the form's stub subscriptions; the condition checks the three
            // rooms that tests leave connected. The static cookie container is then replaced so no
            // login carries over.
            form.Close();
            form.Dispose();
            Pump(() => new[] { "idol_sakura", "seiyu_mio", "music_kaito" }.All(k => server.Subscribers(k) == 0));
            Utility.pubcookieContainer = new System.Net.CookieContainer();
        }

        void Open(string cat)
        {
            // The category string goes straight to Form1. Most tests pass "", and the free-gift
            // test passes a tab name.
            form = new Form1(cat);
            form.SignIn("1000", "viewer");
            form.Show();
        }

        frmFollow FollowMenu()
        {
            // Opens the follow window through its menu item and waits until its list has items and
            // its title is set, so callers always get a filled list.
            form.ツールToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "フォロー管理").PerformClick();
            Assert.True(Pump(() => Lv(form.follow).Items.Count > 0 && form.follow.Text == "フォロー管理"));
            return form.follow;
        }


        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// call then throws NullReferenceException.
        /// </summary>
        static object F(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static ListView Lv(frmFollow f) => (ListView)F(f, "lvFollow");
        static string[] Ids(frmFollow f) => Lv(f).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        static followInfo Info(frmFollow f, int i) => (followInfo)Lv(f).Items[i].Tag;

        // a click x pixels from the left edge of a tile, on its button row
        static void Click(frmFollow f, int item, int x)
        {
            // The click goes straight to the private handler, using the tile's bounds. The tests
            // use x 15 to toggle follow, 45 for the alert and 75 for 推し.
            var b = Lv(f).Items[item].Bounds;
            f.GetType().GetMethod("lvFollow_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { Lv(f), new MouseEventArgs(MouseButtons.Left, 1, b.Left + x, b.Bottom - 15, 0) });
        }

        /// <summary>
        /// Raises the form's private ReceiveChat event as if the site had sent message for the
        /// current cast; ?. does nothing when no handler is attached.
        /// </summary>
        void Notice(string message) =>
            ((EventHandler<ReceiveChatEventArgs>)F(form, "ReceiveChat"))?.Invoke(form, new ReceiveChatEventArgs(new chat(0, message, form.CurrentCast)));

        /// <summary>
        /// Blocks on the async follow-list call and counts the rooms followed on the stub.
        /// </summary>
        static int FollowCount() => Utility.getFollowroomsAsync(Utility.pubcookieContainer).Result.Length;

        [Fact]
        public void FollowWindowListsFollowedRoomsAndTogglesFollow()
        {
            Open("");
            var f = FollowMenu();
            // The stub's followed rooms appear in this order. The first one is live, the second
            // has its next live time, and the second's image is cached under its room id.
            Assert.Equal(new[] { "100001", "100002", "100004", "100005" }, Ids(f));
            Assert.True(Info(f, 0).islive);
            Assert.Equal("1/1 18:00", Info(f, 1).nextlive);
            Assert.True(((ImageList)F(f, "imageList1")).Images.ContainsKey("100002"));
            // Two clicks on the same tile's follow button unfollow and then refollow the room: 4
            // rooms drop to 3 and go back to 4.
            Click(f, 1, 15);
            Assert.Equal(3, FollowCount());
            Click(f, 1, 15);
            Assert.Equal(4, FollowCount());
        }

        [Fact]
        public void AlertAndOshiSurviveReopen()
        {
            Open("");
            var f = FollowMenu();
            // Turns off the first tile's alert and sets its 推し. After the window is closed and
            // reopened, both settings remain, and the fourth tile keeps its alert on.
            Click(f, 0, 45);
            Click(f, 0, 75);
            f.Close();
            f = FollowMenu();
            Assert.False(Info(f, 0).alert);
            Assert.True(Info(f, 0).oshi);
            Assert.True(Info(f, 3).alert);
        }

        /// <summary>
        /// Runs the private alert timer handler once, with a null sender and null args, instead of
        /// waiting for the timer.
        /// </summary>
        void AlertTick() => form.GetType().GetMethod("alertTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });

        void Leave(string key)
        {
            // Finds the connected cast by room key, calls Disconnect twice on its thread, and
            // waits until the stub has no subscriber for that room.
            var t = form.getLiveList(null).First(c => c.CommunityName == key).ms_thread;
            form.Disconnect(t);
            form.Disconnect(t);
            Assert.True(Pump(() => server.Subscribers(key) == 0));
        }

        [Fact]
        public void RoomAlertConnectsRoomsAlertManagerFindsNewlyLive()
        {
            try
            {
                Open("");
                var f = FollowMenu();
                Click(f, 0, 45); // idol_sakura: alert off (noalert.xml)
                f.Close();
                // ra_connect_action is set to 3 as given. With follow-only on, the first tick
                // should connect music_kaito, while idol_sakura, whose alert is off, stays
                // unjoined.
                form._setting.use_roomalert = true;
                form._setting.use_roomalert_followonly = true;
                form._setting.ra_connect_action = 3;
                AlertTick();
                Assert.True(Pump(() => server.Subscribers("music_kaito") == 1));
                // A room that goes live between ticks should be picked up by the next tick.
                server.SetLive("idol_hana", true);
                AlertTick();
                Assert.True(Pump(() => server.Subscribers("idol_hana") == 1));
                Leave("idol_hana");
                // With follow-only off, music_yui should connect, and the rooms that were left or
                // skipped earlier should keep no subscriber.
                form._setting.use_roomalert_followonly = false;
                server.SetLive("music_yui", true);
                AlertTick();
                Assert.True(Pump(() => server.Subscribers("music_yui") == 1));
                Assert.Equal(0, server.Subscribers("idol_hana"));
                Assert.Equal(0, server.Subscribers("idol_sakura"));
                Assert.Equal(0, server.Subscribers("seiyu_mio"));
            }
            finally { server.SetLive("idol_hana", false); server.SetLive("music_yui", false); }
        }

        [Fact]
        public void AutoGiftCountOnOshiRoomPostsCountAndThrowsFreeGifts()
        {
            Open("");
            // Signs in a second time, as 1717, before the auto gift settings are switched on.
            form.SignIn("1717", "oshi");
            form._setting.autoGift = form._setting.auto_giftsendmin = form._setting.auto_countcommentenable = true;
            form._setting.auto_countcomment = "おわり";
            form._setting.auto_giftsendtime = form._setting.auto_counttime = 20;
            var f = FollowMenu();
            Click(f, 0, 75); // idol_sakura: 推し
            // After a click 150 pixels into the first tile, the menu item below starts the gift
            // count run on idol_sakura.
            Click(f, 0, 150);
            ((ToolStripMenuItem)F(f, "自動ギフトカウントで開くToolStripMenuItem")).PerformClick();
            // 65 chats are expected: 50 count comments (1 to 49, then the closing "おわり") plus 15
            // gift posts ending in " 10", which are 9, 5 and 1 for gifts 1001, 1002 and 1501.
            Assert.True(Pump(() => form.Chats.Length == 65));
            Assert.Equal(Enumerable.Range(1, 49).Select(i => i.ToString()).Concat(new[] { "おわり" }), form.Chats.Where(c => c.giftid == 0).Select(c => c.Message));
            Assert.Equal(new[] { 9, 5, 1 }, new[] { 1001, 1002, 1501 }.Select(g => form.Chats.Count(c => c.giftid == g && c.Message.EndsWith(" 10"))));
            // After the run, the room's free gift counts should read back as 9, 0 and 0.
            Assert.Equal(new[] { 9, 0, 0 }, Utility.GetPlayerStatus("idol_sakura", form.accountManage.GetAccount(), false).giftinfo_list.Select(g => g.free_num));
        }

        // opens the genre tab, then "ほしたべよ？" and its start button (a room going live before the start)
        FrmAutoScan StartPatrol(frmFollow f, int rooms, string goesLive = null)
        {
            var tabs = (TabControl)F(f, "cat_tabControl");
            tabs.SelectedTab = tabs.TabPages["声優・アニメ"];
            // Waits for the tab's room list and for the tab control to be enabled again. goesLive
            // is switched on only after that, so it is not yet in the loaded list.
            Assert.True(Pump(() => Lv(f).Items.Count == rooms && tabs.Enabled));
            if (goesLive != null) server.SetLive(goesLive, true);
            ((ToolStripMenuItem)F(f, "ツールToolStripMenuItem")).PerformClick();
            var scan = (FrmAutoScan)F(f, "frmScan");
            // Calls the start handler directly, then waits until the patrol has joined seiyu_mio.
            scan.自動巡回開始_Click(scan, EventArgs.Empty);
            Assert.True(Pump(() => server.Subscribers("seiyu_mio") == 1));
            return scan;
        }

        [Fact]
        public void PatrolSkipsFollowedRoomsAndStopsAtEndOfTab()
        {
            try
            {
                Open("");
                var f = FollowMenu();
                var scan = StartPatrol(f, 1, "seiyu_ren");
                // After the bonus notice the patrol should stop with its button back to 開始, having
                // never joined seiyu_ren.
                Assert.True(Pump(() => Lv(f).Items.Count == 2)); // the start reloads the tab's list
                Notice("番組視聴ボーナス！");
                Assert.True(Pump(() => !(bool)F(scan, "processing")));
                Assert.Equal("開始", ((Button)F(scan, "btn開始")).Text);
                Assert.Equal(0, server.Subscribers("seiyu_ren"));
            }
            finally { server.SetLive("seiyu_ren", false); }
        }

        [Fact]
        public void ViewingBonusFromSiteMovesPatrolOn()
        {
            server.BonusAfter = 0;
            server.SetLive("seiyu_mio", false);
            server.SetLive("seiyu_mio", true);
            try
            {
                Open("");
                var scan = StartPatrol(FollowMenu(), 1);
                // The wait for the patrol to stop is tried twice, giving it two Pump rounds. The
                // bonus chat must then have come from the stub, since no Notice is sent here.
                Assert.True(Pump(() => !(bool)F(scan, "processing")) || Pump(() => !(bool)F(scan, "processing")));
                Assert.Contains(form.Chats, c => c.Message.StartsWith("番組視聴ボーナス"));
            }
            finally { server.BonusAfter = 20; }
        }

        [Fact]
        public void FreeGiftLimitStopsPatrolAndLeavesRoom()
        {
            Open("声優・アニメ");
            // Opening Form1 with this category should open the follow window without a menu click.
            Assert.True(Pump(() => form.follow != null));
            var scan = StartPatrol(form.follow, 1);
            var wait = (Button)F(scan, "解除時間に開始btn");
            ((Button)F(scan, "button7")).PerformClick(); // ▼ shows the options
            ScreensTests.OnModal(m => m.DialogResult = DialogResult.OK);
            wait.PerformClick(); // no release time known yet: only the message
            Assert.Equal("開始", wait.Text);
            // The limit notice should make the patrol leave seiyu_mio and show today's 23:59 as
            // the release time, which is 23 * 60 + 59 = 1439 minutes after midnight.
            Notice("無料ギフトの獲得は23:59まで制限されています");
            Assert.True(Pump(() => server.Subscribers("seiyu_mio") == 0));
            Assert.Equal(DateTime.Today.AddMinutes(23 * 60 + 59).ToString("yyyy/MM/dd HH:mm"), ((Label)F(scan, "freegift_reactive")).Text);
        }

        static void Idle(int ms)
        {
            // Keeps the message loop running for about ms milliseconds in 50 ms steps; 1000 gives
            // 20 rounds.
            for (int i = 0; i < ms / 50; i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        [Fact]
        public void StarRunPressedDuringPatrolListensOnce()
        {
            Open("");
            var scan = StartPatrol(FollowMenu(), 1);
            ((Button)F(scan, "button8")).PerformClick(); // すてほし: the tab's one room is taken, so it stops
            Assert.True(Pump(() => !(bool)F(scan, "processing")));
            // A bonus notice after the patrol has stopped must not make the form leave; the room
            // stays in the live list.
            Notice("番組視聴ボーナス！");
            Assert.Contains(form.getLiveList(null), c => c.CommunityName == "seiyu_mio");
        }

        [Fact]
        public void ClosingPatrolWindowLeavesLaterNoticesAlone()
        {
            Open("");
            // Once the patrol window is closed, the limit notice no longer makes the form leave
            // seiyu_mio.
            StartPatrol(FollowMenu(), 1).Close();
            Notice("無料ギフトの獲得は23:59まで制限されています");
            Assert.Contains(form.getLiveList(null), c => c.CommunityName == "seiyu_mio");
        }

        [Fact]
        public void ScheduleRowKeepsEveryEditedCellAndPaintsSettle()
        {
            Open("");
            // The event starts at 20:00 two days ahead; its second time, 45 minutes earlier, is
            // 19:15.
            var start = DateTime.Today.AddDays(2).AddHours(20);
            var s = new EventScheduler { RoundTime = "0:15", EventSchedule = new List<EventScheduler_Schedule> {
                new EventScheduler_Schedule(start, start.AddMinutes(-45), "0:15", "1回", new List<bool>(new bool[7]), DateTime.MinValue) } };
            // The patrol window reads its schedule from AutoScanForm.json in the application data
            // folder, so the file is written before the window is created.
            var json = Path.Combine(form.ApplicationDataFolder, "AutoScanForm.json");
            using (var fs = File.Create(json))
                new DataContractJsonSerializer(typeof(EventScheduler)).WriteObject(fs, s);
            var scan = new FrmAutoScan(form, null, form._setting);
            scan.Show();
            ((Button)F(scan, "button7")).PerformClick();
            ((TabControl)F(scan, "tabControl1")).SelectedIndex = 1;
            var grid = (DataGridView)F(scan, "ScheduleList");
            int formats = 0;
            grid.CellFormatting += (o, e) => formats++;
            // Waits for the first formatting, lets the grid settle for a second, then counts
            // formatting over another second; any repeated repainting fails the test.
            Assert.True(Pump(() => formats > 0));
            Idle(1000);
            formats = 0;
            Idle(1000); // painted once, the grid rests
            Assert.Equal(0, formats);
            grid.CurrentCell = grid["Column_開始日時", 0];
            grid["Column_開始日時", 0].Value = start.AddHours(1).ToString("yyyy/MM/dd HH:mm");
            grid["Column_２周時間", 0].Value = "0:30";
            // Moving the current cell off row 0 ends the edit, so the new values are committed
            // before Close saves them.
            grid.CurrentCell = grid["Column_開始日時", 1];
            scan.Close();
            using (var ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(File.ReadAllText(json))))
                s = (EventScheduler)new DataContractJsonSerializer(typeof(EventScheduler)).ReadObject(ms);
            // The saved file must hold the edited start time, one hour later, and the new round
            // time.
            Assert.Equal(new[] { start.AddHours(1) }, s.EventSchedule.Select(e => e.StartTime));
            Assert.Equal("0:30", s.EventSchedule[0].RoundTime);
        }

        [Fact]
        public void ClosingPatrolRegistersStartTasksFiveMinutesBeforeFutureEvents()
        {
            Open("");
            var start = DateTime.Today.AddDays(2).AddHours(20);
            var week = new List<bool>(new bool[7]);
            var s = new EventScheduler { RoundTime = "0:15", EventSchedule = new List<EventScheduler_Schedule> {
                new EventScheduler_Schedule(start, start.AddMinutes(-45), "0:15", "1回", week, DateTime.MinValue),
                new EventScheduler_Schedule(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1), "0:15", "1回", week, DateTime.MinValue) } };
            using (var fs = File.Create(Path.Combine(form.ApplicationDataFolder, "AutoScanForm.json")))
                new DataContractJsonSerializer(typeof(EventScheduler)).WriteObject(fs, s);
            var scan = new FrmAutoScan(form, null, form._setting);
            scan.Show();
            // Closing registers start tasks for the future event; the event from yesterday should
            // get none.
            scan.Close();
            var tasks = new TaskService().GetFolder("SRCV").Tasks;
            // For the 20:00 event with its 19:15 time, the triggers fall five minutes before each,
            // at 19:10 and 19:55. The later task is named after the start time plus 開始, and the
            // earlier one passes /releasetime1915 and the category.
            Assert.Equal(new[] { start.AddMinutes(-50), start.AddMinutes(-5) }, tasks.Select(t => t.Definition.Triggers[0].StartBoundary));
            Assert.Equal(start.ToString("yyyyMMddHHmm") + "開始", tasks[1].Name);
            Assert.Equal("/run /shutdown /p\"/catアイドル /releasetime1915 /scanall /autoscanopt0\"", ((ExecAction)tasks[0].Definition.Actions[0]).Arguments);
        }
    }
}

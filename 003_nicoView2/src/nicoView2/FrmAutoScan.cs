/*
 * Walks a followed-room list one room at a time and gathers free gifts along the way. For each
 * unvisited room it checks the live status and connects, then waits for chat notices from the
 * host: a bonus notice, a "full" notice or a restriction notice. A bonus or a timeout moves the
 * walk to the next room. Several timers drive the work: a per-room timeout, a countdown to the
 * restriction release, a countdown to a set start time (捨て星), a 15-second gift-count poll that can
 * start a walk, and a one-second schedule check. Schedule rows are edited in a virtual-mode grid
 * backed by eventSetting.EventSchedule, loaded from and saved to a JSON file, and turned into
 * Windows Task Scheduler tasks. The start paths and the stop path share processing, currentItem,
 * 巡回once, collectFinished and the ReceiveChat subscription: starts subscribe and 自動巡回停止
 * unsubscribes.
 */
using valrodexPlugin2;
using GartaRex;
using static GartaRex.AccountManage;
using Microsoft.Win32.TaskScheduler;
using System.Diagnostics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace nicoView2
{
    partial class FrmAutoScan : Form
    {
        KeyboardHook KeyboardHook = new KeyboardHook();
        MouseHook MouseHook = new MouseHook();
        /// <summary>
        /// Environment.TickCount taken at load and again on every key down, key up or mouse move
        /// reported by the two hooks.
        /// </summary>
        int lastInput;

        /// <summary>
        /// Invoked with null EventArgs at the start of a walk, before the first room is visited.
        /// </summary>
        public event EventHandler<EventArgs> reloadEvent; //rerender要求

        public event EventHandler<EventArgs> StartEvent; //再生要求

        public event EventHandler<EventArgs> browserBackupEvent; //放送情報バックアップ要求

        public event EventHandler<EventArgs> browserRestoreEvent; //放送情報リストア要求

        public delegate void browserChangeEventHandler(object sender, browserEventArg e);

        public event browserChangeEventHandler browserChangeEvent; //情報更新要求

        /// <summary>
        /// File name inside the host's ApplicationDataFolder that holds the serialized
        /// EventScheduler (schedule rows and default round time).
        /// </summary>
        const string SETTING_FILE_NAME = "AutoScanForm.json";

        /// <summary>
        /// Task Scheduler folder that holds the tasks made by registerStartTasks. Each task is
        /// named with its schedule start time as yyyyMMddHHmm plus one of the two suffixes below,
        /// so the two tasks made for one row differ only by suffix.
        /// </summary>
        const string TASKFOLDERNAME = "SRCV";
        const string TASKSUFFIX_KITEN = "開始起点";
        const string TASKSUFFIX_START = "開始";

        public AccountList_user user;
        /// <summary>
        /// Loaded in FrmAutoScan_Load before the grid row count and the timers are set up. The grid
        /// handlers and the timer handlers dereference it, so it must exist before they can fire.
        /// </summary>
        EventScheduler eventSetting;
        /// <summary>
        /// Working copy of the row being edited in the virtual-mode grid. It is paired with
        /// rowInEdit, where -1 means no row is being edited.
        /// </summary>
        EventScheduler_Schedule scheduleInEdit = null; // このスケジュールがDataGridViewで編集中
        int rowInEdit = -1;
        /// <summary>
        /// Stays true in this file, so ScheduleList_RowDirtyStateNeeded leaves the grid's own dirty
        /// answer in place.
        /// </summary>
        bool rowScopeCommit = true;
        valrodexPlugin2.IPluginHost _host;
        /// <summary>
        /// Used only to tell whether typed text is made entirely of double-byte characters: each
        /// such character counts as two bytes in this encoding.
        /// </summary>
        private static Encoding shiftjisEnc = Encoding.GetEncoding("Shift_JIS");

        public ListView followListView;
        public followInfo[] followerlist;
        /// <summary>
        /// Index into followListView.Items of the room the walk is on. It is reset to 0 by every
        /// start path and after a category tab switch.
        /// </summary>
        public int currentItem;

        AppSetting _setting;
        /// <summary>
        /// True from any start until 自動巡回停止. It makes the start button act as a stop toggle and
        /// suppresses the gift-count poll and the release-time restart.
        /// </summary>
        bool processing = false; //処理中
        /// <summary>
        /// True for walks started by the 捨て星 timer or button8, and false for the other starts. When
        /// true, a bonus notice ends the walk instead of moving to the next room, a full notice is
        /// ignored, and a restriction notice may arm the 捨て星 timer.
        /// </summary>
        bool 巡回once; //init１週　イベント用
        /// <summary>
        /// Read by 自動巡回停止 together with afterCollect.Checked to decide whether the follow-up power
        /// action runs.
        /// </summary>
        bool collectFinished; //星取得終了
        System.Timers.Timer _ボーナスタイマー;
        System.Timers.Timer _時間監視タイマー;
        System.Timers.Timer _星数監視timer;
        Size collapsedSize;
        private Label StatusMessage;
        /// <summary>
        /// Number of one-second ticks the bonus timer waits before moving on. It is 60 while
        /// waiting in a room and 10 right after a category tab switch. Both fit under the progress
        /// bar's Maximum of 65, which the tick count is compared against.
        /// </summary>
        private int ボーナスタイマー時間;
        private IContainer components;
        private Button btn開始;
        private Button button1;
        private System.Windows.Forms.Timer 解除監視タイマー;
        private ProgressBar progressBar_timeout;
        private System.Windows.Forms.Timer 自動捨て星タイマー;
        private TabControl tabControl1;
        private TabPage tabPage_base;
        private TabPage tabPage_autopilot;
        private DataGridView ScheduleList;
        private Panel panel1;
        private Button button7;
        private GroupBox groupBox1;
        private Label label2;
        private Button 解除時間に開始btn;
        private Label label5;
        private Label label1;
        private GroupBox groupBox2;
        private Label label3;
        private Button button3;
        private Label label6;
        private Label label4;
        private GroupBox groupBox4;

        /// <summary>
        /// Keeps the host, account and shared AppSetting for later use. The helper path is built
        /// from the executing assembly's folder, so the helper must sit next to this assembly.
        /// </summary>
        public FrmAutoScan(valrodexPlugin2.IPluginHost host, AccountList_user user, AppSetting setting)
        {
            InitializeComponent();
            _host = host;
            this.user = user;
            _setting = setting;
            sleepnow = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SleepNow.exe");
        }

      

        /// <summary>
        /// The order of steps matters: settings are loaded before sorting and sizing the grid, and
        /// the timers are created after eventSetting exists. The Program.AutoScan* values (start
        /// flags handed in from outside the form) are handled next and then cleared, so they act
        /// only once, and the saved schedule is applied last.
        /// </summary>
        private void FrmAutoScan_Load(object sender, EventArgs e)
        {
            
            KeyboardHook.KeyDownEvent += new KeyboardHook.KeyEventHandler(KeyboardHook_KeyDownEvent);
            KeyboardHook.KeyUpEvent += new KeyboardHook.KeyEventHandler(KeyboardHook_KeyUpEvent);
            KeyboardHook.Hook();

            MouseHook.MouseMoveEvent += new MouseHook.MouseEventHandler(MouseHook_MouseMoveEvent);
            MouseHook.Hook();
            lastInput = Environment.TickCount;

            ShowStatus("カテゴリータブを選んだあと開始ボタンを押すと自動巡回をはじめます");
            currentItem = 0;

            tabControl1.Dock = DockStyle.Fill;
            // Moves the option panel into the first tab so the tab control, hidden until button7
            // is pressed, shows it.
            tabControl1.TabPages[0].Controls.Add(OptionPanel);
            OptionPanel.Visible = true;
            OptionPanel.Dock = DockStyle.Fill;

            scanAll.Enabled = true;
            ScheduleList.Enabled = true;
            afterCollectAction.SelectedIndex = _setting.afterCollectAction;

            suspendmode.SelectedIndex = _setting.suspendmode;

            // The compact size is remembered so button7 can restore it or add 210 pixels of height
            // when it shows the tabs.
            Size = new Size(592, 190);
            collapsedSize = Size;
            loadSettings();
            // Sorting by StartTime makes grid row i the same as list index i in start order. The
            // grid handlers and RowPrePaint rely on that index match.
            eventSetting.EventSchedule.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
            // One extra row is the grid's new-entry row, which has no list entry behind it.
            ScheduleList.RowCount = eventSetting.EventSchedule.Count + 1;

            // Each one-second tick adds one to progressBar_timeout. The walk moves on once the bar
            // passes ボーナスタイマー時間.
            _ボーナスタイマー = new System.Timers.Timer(1000);
            _ボーナスタイマー.Enabled = false;
            _ボーナスタイマー.Elapsed += _ボーナスタイマー_Elapsed;
            _ボーナスタイマー.SynchronizingObject = this; // 巡回はUIスレッドで(一覧・タブ・コントロールを触る)
            ボーナスタイマー時間 = 60;

         

            // This timer has no SynchronizingObject, so its Elapsed runs on a thread-pool thread.
            // Its handler goes through DoInvoke only for the checkbox it changes.
            _時間監視タイマー = new System.Timers.Timer(1000);
            _時間監視タイマー.Enabled = true;
            _時間監視タイマー.Elapsed += _時間監視タイマー_Elapsed;  //1分前に音を鳴らす
            // Polls every 15 seconds on the UI thread, because its SynchronizingObject is this
            // form.
            _星数監視timer = new System.Timers.Timer(15000);
            _星数監視timer.Elapsed += _星数監視timer_Elapsed;
            _星数監視timer.SynchronizingObject = this;
            _星数監視timer.Enabled = true;

            if (Program.AutoScan_scanall)
            {
                scanAll.Checked = true;
                Program.AutoScan_scanall = false;
            }

            // Accepts HHmm or yyyyMMddHHmm through Str2Datetime. For example, "0730" becomes today
            // at 07:30, and if that has already passed it becomes tomorrow at 07:30. Calling the
            // button handler then starts the release countdown.
            if (!string.IsNullOrWhiteSpace(Program.AutoScan_time))
            {
                freegift_reactive.Text = Str2Datetime(Program.AutoScan_time).ToString("yyyy/MM/dd HH:mm");
                if (DateTime.Parse(freegift_reactive.Text) < DateTime.Now)
                {
                    freegift_reactive.Text = DateTime.Parse(freegift_reactive.Text).AddDays(1).ToString("yyyy/MM/dd HH:mm");
                }

                解除後に星集め_Click(this, null);
                Program.AutoScan_time = "";
                Program.AutoScan = false;
            }

            // Same rollover as above, but for the 捨て星 picker. 自動捨て星_Click then enables its timer,
            // since the picker now holds a future time.
            if (!string.IsNullOrWhiteSpace(Program.AutoScan_releasetime))
            {
                dateTimePicker1.Value = Str2Datetime(Program.AutoScan_releasetime);

                if (dateTimePicker1.Value < DateTime.Now)
                {
                    dateTimePicker1.Value =  dateTimePicker1.Value.AddDays(1);
                }

                自動捨て星_Click(this, null);
                Program.AutoScan_releasetime = ""; //リロードしても開始しないように
                Program.AutoScan = false;
            }

            // The value is parsed as the index into afterCollectAction, and the follow-up action
            // is switched on. A non-numeric value throws FormatException here.
            if (!string.IsNullOrWhiteSpace(Program.AutoScan_Action))
            {
                afterCollect.Checked = true;
                afterCollectAction.SelectedIndex = int.Parse(Program.AutoScan_Action);
                Program.AutoScan_Action = "";
            }

            if (Program.AutoScan)
            {
                自動巡回開始_Click(this, null);
                Program.AutoScan = false;
            }

            // Runs after the flags above, so a 捨て星 time already armed by /releasetime is not
            // replaced: each branch below needs the timer to be off.
            スケジュール反映();
        }

        /// <summary>
        /// Arms the 捨て星 countdown from the first schedule entry, in StartTime order, whose dispose
        /// time is still ahead while the timer is off. An entry whose start has passed is skipped.
        /// An entry whose dispose time has passed but whose start has not falls into the middle
        /// branch and arms nothing. Once one entry has enabled the timer, later entries cannot
        /// reach the last branch.
        /// </summary>
        void スケジュール反映()
        {
            foreach(var sche in eventSetting.EventSchedule)
            {
                var now = DateTime.Now;

                bool timeset = false;

                if (sche.StartTime < now)
                {
                    Utility.printDebug("スルー:{0}", sche.StartTime);
                }
                else if(sche.DummyStarDispose < now && sche.StartTime > now && !timeset && !自動捨て星タイマー.Enabled) 
                {
                    timeset = true;
                }
                else if (sche.DummyStarDispose > now && !自動捨て星タイマー.Enabled )
                {
                    Utility.printDebug("起点セット:{0}", sche.DummyStarDispose);
                    dateTimePicker1.Value = sche.DummyStarDispose;
                    自動捨て星_Click(this, null);

                }
            }
        }

        /// <summary>
        /// Each of the three hook handlers only refreshes lastInput.
        /// </summary>
        private void MouseHook_MouseMoveEvent(object sender, MouseEventArg e)
        {
            lastInput = Environment.TickCount;
        }

        private void KeyboardHook_KeyUpEvent(object sender, KeyEventArg e)
        {
            lastInput = Environment.TickCount;
        }

        private void KeyboardHook_KeyDownEvent(object sender, KeyEventArg e)
        {
            lastInput = Environment.TickCount;
        }

        /// <summary>
        /// Makes sure the task folder exists, then empties it. It deletes index 0 repeatedly
        /// because the task collection shrinks after each delete.
        /// </summary>
        void createTaskScheduler()
        {
            var folderExists = false;
            //タスク登録
            var ts = new TaskService();
            foreach (var folder in ts.RootFolder.EnumerateFolders())
            {
                if (folder.Name.Equals(TASKFOLDERNAME))
                {
                    folderExists = true;
                    break;
                }
            }

            if (!folderExists)
            {
                ts.RootFolder.CreateFolder(TASKFOLDERNAME);
            }

            TaskFolder f = ts.GetFolder(TASKFOLDERNAME);
            while (f.Tasks.Count > 0)
            {
                f.DeleteTask(f.Tasks[0].Name);
            }
        }

        /// <summary>
        /// Four characters are read as HHmm on today's date (for example "2015" gives today 20:15),
        /// and twelve as yyyyMMddHHmm. Any other length gives the current time. A string of the
        /// right length that is not a valid time makes ParseExact throw.
        /// </summary>
        DateTime Str2Datetime(string s)
        {
            if (s.Length == 4)
            {
                return DateTime.ParseExact(s, "HHmm", System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (s.Length == 12)
            {
                return DateTime.ParseExact(s, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture);
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Only host notices of the valrodex_messagae premium type are looked at. The three checks
        /// are separate ifs, so one message could match more than one, and each match ends with a
        /// stop, a return or a step to the next room.
        /// </summary>
        private void _host_ReceiveChat(object sender, ReceiveChatEventArgs e)
        {
            if (e.Chat.Premium != (int)Chat_premium.valrodex_messagae)
            {
                return;
            }


            if (e.Chat.Message.Contains("無料ギフトの獲得は"))
            { 
                // Captures the release time, hours optional, such as "5:00" or "23:30".
                var rgx = new Regex("無料ギフトの獲得は(\\d*:\\d+)まで制限されています", RegexOptions.Compiled);
                var m = rgx.Match(e.Chat.Message);
                if (m.Success)
                {
                    ShowStatus(e.Chat.Message);
                    自動巡回停止(e.Chat.Thread, "自動巡回を停止しました。");

                    // Sums free_num over every gift kind in the current broadcast. A missing
                    // broadcast or gift list leaves the total at 0.
                    var giftnum = 0;
                    if (e.Chat.cast != null)
                    {
                        var bc = e.Chat.cast;
                        if (bc.giftinfo_list != null)
                        {
                            foreach (var gift in bc.giftinfo_list)
                            {
                                giftnum += gift.free_num;
                            }
                        }
                    }

                    // The release time is parsed as today. If it has already passed it is taken as
                    // tomorrow: at 23:55 a release of "0:05" gives −23:50 plus one day, which is
                    // 10 minutes.
                    var untilRelease = DateTime.Parse(m.Groups[1].Value) - DateTime.Now;
                    if (untilRelease < TimeSpan.Zero) untilRelease += TimeSpan.FromDays(1); // 過ぎた時刻は明日の解除

                    // On a 捨て星 walk with at least 450 free gifts and at most 10 minutes to go, the
                    // 捨て星 timer is armed directly at the release time. With 450 or more gifts in
                    // any other case, neither branch runs and only the stop above takes effect.
                    if (巡回once && giftnum >= 450 && untilRelease.TotalMinutes <= 10)
                    {
                        dateTimePicker1.Value = DateTime.Parse(m.Groups[1].Value);
                        if (dateTimePicker1.Value < DateTime.Now)
                        {
                            dateTimePicker1.Value = dateTimePicker1.Value.AddDays(1);
                        }
                        // The timer is enabled directly rather than through 自動捨て星_Click, so no
                        // confirmation or past-time check runs. The picker was already moved to a
                        // future time just above.
                        自動捨て星タイマー.Enabled = true;
                        button3.Text = "取り消し";
                    }
                    else if (giftnum < 450)
                    {
                        // Stored as yyyy/MM/dd HH:mm so 解除監視タイマー_Tick can parse it, and so
                        // 解除後に星集め_Click does not mistake it for the "00:00" placeholder.
                        freegift_reactive.Text = DateTime.Parse(m.Groups[1].Value).ToString("yyyy/MM/dd HH:mm");
                        if (DateTime.Parse(freegift_reactive.Text) < DateTime.Now)
                        {
                            freegift_reactive.Text = DateTime.Parse(freegift_reactive.Text).AddDays(1).ToString("yyyy/MM/dd HH:mm");
                        }

                        // With auto-wait on, the release countdown starts and collection counts as
                        // unfinished. With it off, the walk counts as finished.
                        if (auto_reactivemode.Checked)
                        {
                            解除時間に開始btn.Text = "取り消し";
                            解除監視タイマー.Enabled = true;
                            collectFinished = false;
                        }
                        else
                        {
                            collectFinished = true;
                        }
                    }
                }
            }
            if (e.Chat.Message.Contains("無料ギフトが満タンになりました"))
            {
                // On a 捨て星 walk this notice is ignored. The walk then continues until a bonus
                // notice or a restriction notice arrives.
                if (!巡回once)
                {
                    // Blocks the calling thread for one second before stopping.
                    System.Threading.Thread.Sleep(1000);

                    ShowStatus(e.Chat.Message);
                    collectFinished = true;

                    自動巡回停止(e.Chat.Thread, "自動巡回を停止しました。");

                    // Connects to the marker string AUTOSCANEND instead of a room URL.
                    _host.ConnectLivestream("AUTOSCANEND", user, false);
                    return;
                }
            }
            if (e.Chat.Message.StartsWith("番組視聴ボーナス"))
            {
                // On a 捨て星 walk one bonus is enough: the gift total is only logged, and the walk
                // stops as finished.
                if (巡回once)
                { 
                    int giftnum = 0;
                    if(e.Chat.cast != null)
                    {
                        var bc = e.Chat.cast;
                        if(bc.giftinfo_list != null)
                        {
                            foreach(var gift in bc.giftinfo_list)
                            {
                                giftnum += gift.free_num;
                            }
                            Console.WriteLine("ギフト数 {0}", giftnum);
                        }
                    }
                    collectFinished = true;
                    自動巡回停止(e.Chat.Thread, "自動巡回を停止しました。");

                    return;
                }

                // Resets the per-room timeout before moving on. 自動巡回 then reads the current item,
                // finds it already visited, and steps past it to the next room.
                _ボーナスタイマー.Stop();
                Console.WriteLine("ボーナスタイマー　停止");
                _ボーナスタイマー.Enabled = false;
                ボーナスタイマー時間 = 60;

                自動巡回(false);
            }
        }

        /// <summary>
        /// Updates the status label on the UI thread through DoInvoke and also passes the same text
        /// to the host's AddTalk.
        /// </summary>
        void ShowStatus(string msg)
        {
            Utility.DoInvoke(() => { StatusMessage.Text = string.Format("{0}", msg); }, this);
            _host.AddTalk(msg);
        }

        /// <summary>
        /// async void: everything before the await runs synchronously. By the time the call
        /// returns, the timer is stopped, the chat handler is removed and processing is false. The
        /// follow-up branch runs only when both afterCollect and collectFinished are set: it
        /// registers the schedule's tasks, waits five seconds, clears afterCollect so the action
        /// happens once, then launches the helper with arguments chosen by afterCollectAction and
        /// suspendmode.
        /// </summary>
        private async void 自動巡回停止(int thread, string message)
        {

            _ボーナスタイマー.Stop();
            Console.WriteLine("ボーナスタイマー　停止");
            ボーナスタイマー時間 = 60;
            _ボーナスタイマー.Enabled = false;
            progressBar_timeout.Visible = false;
            // Unsubscribing here pairs with the += in each start path. Without it, a later start
            // would deliver every notice twice.
            _host.ReceiveChat -= _host_ReceiveChat;

            // 0 means there is no connection to close, as in the calls made from checkListItem and
            // the stop button.
            if (thread != 0)
            {
                _host.Disconnect(thread);
                _host.Disconnect(thread);
            }

            Utility.DoInvoke(() => { btn開始.Text = "開始"; }, this);
            processing = false;

            if (!String.IsNullOrWhiteSpace(message))
            {
                ShowStatus(message);
            }

            if (afterCollect.Checked && collectFinished)
            {
                registerStartTasks();
                await System.Threading.Tasks.Task.Delay(5000);

                afterCollect.Checked = false;

                StringBuilder arg = new StringBuilder();

                

                // Index 0 calls 電源オフ, and the helper below is still started with only the /p part.
                // Example: index 3 with suspendmode 1 builds /shutdown /resting /p"/catアイドル
                // /scanall".
                if (afterCollectAction.SelectedIndex == 0)
                {
                    電源オフ();
                }
                else if (afterCollectAction.SelectedIndex == 1)
                {
                    if (suspendmode.SelectedIndex == 0)
                    {
                        arg.Append("/sleep ");
                    }
                    else if (suspendmode.SelectedIndex == 1)
                    {
                        arg.Append("/resting ");
                    }
                }
                else if (afterCollectAction.SelectedIndex == 2)
                {
                    arg.Append("/shutdown ");
                }
                else if (afterCollectAction.SelectedIndex == 3)
                {
                    arg.Append("/shutdown ");

                    if (suspendmode.SelectedIndex == 0)
                    {
                        arg.Append("/sleep ");
                    }
                    else if (suspendmode.SelectedIndex == 1)
                    {
                        arg.Append("/resting ");
                    }
                }
                else if (afterCollectAction.SelectedIndex == 4)
                {
                    arg.Append("/shutdown /run ");
                }

                // Every variant ends with the same /p argument, so the helper is always handed the
                // category and scan-all options.
                arg.Append("/p\"/catアイドル /scanall\"");

                var psi = new ProcessStartInfo()
                {
                    FileName = sleepnow,
                    Arguments = arg.ToString(),
                    WorkingDirectory = Path.GetDirectoryName(sleepnow),
                };
                Process.Start(psi);
            }

        }

        /// <summary>パソコンの電源をオフ: 20秒後にシャットダウンさせて、このプログラムを終える</summary>
        internal static void 電源オフ()
        {
            try
            {
                var shutdownInfo = new ProcessStartInfo()
                {
                    FileName = "shutdown.exe",
                    Arguments = "-s -t 20",
                    CreateNoWindow = true,
                };

                // shutdown.exe with -s -t 20 schedules a shutdown 20 seconds out. Exit then ends
                // the message loops without waiting for it.
                Process.Start(shutdownInfo);
                System.Windows.Forms.Application.Exit();
            }
            catch (Exception ex)
            {
                // If the process cannot be started, the failure is only logged, and Exit is
                // skipped because it follows Start in the try block.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Linear search by room_id. When followerlist is null every room counts as not followed,
        /// so none are skipped for being followed.
        /// </summary>
        bool フォローチェック(followInfo fi)
        {
            if (followerlist != null)
            {
                foreach (var follow in followerlist)
                {
                    if (fi.room_id == follow.room_id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true while currentItem points inside the list. At the end of the list with
        /// scanAll, it asks the owner for the next category tab. If one is selected, the index is
        /// reset and the bonus timer is re-armed with a 10-tick limit. It still returns false, so
        /// the walk resumes from the timer after 11 ticks, about 11 seconds, when the bar passes
        /// 10. With no tab left or without scanAll, a manual call shows a message and an automatic
        /// call stops the walk.
        /// </summary>
        bool checkListItem(bool manual = false)
        {
            if (followListView.Items.Count <= currentItem)
            {
                if (scanAll.Checked)
                {
                    if (!((frmFollow)Owner).SelectNextTab())
                    {
                        if (manual)
                        {
                            MessageBox.Show("最後まで到達しました1");

                        }
                        else
                        {
                            自動巡回停止(0, "");
                        }
                        return false;
                    }
                    currentItem = 0;

                    _ボーナスタイマー.Enabled = true;
                    ボーナスタイマー時間 = 10;

                    Utility.DoInvoke(() =>
                    {
                        progressBar_timeout.Value = 0;
                    }, this);

                    return false;
                }
                else
                {
                    if (manual)
                    {
                        MessageBox.Show("最後まで到達しました2");
                    }
                    else
                    {
                        自動巡回停止(0, "");
                    }

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Scans forward from currentItem until one room connects, then returns and waits for the
        /// chat handler or the bonus timer to call it again. Rooms that are already visited, have
        /// no room_url or are followed are stepped over. last starts from the final item.
        /// </summary>
        private async void 自動巡回(bool manual = false, bool last = false)
        {
            if (last)
            {
                //最後から開始する
                currentItem = followListView.Items.Count - 1;
            }

            ListViewItem li = null;
            while (true)
            {
                if (!checkListItem(manual))
                { 
                    return;
                }

                // The item is read on the UI thread. li is assigned inside the invoked delegate,
                // so it must be set before the Tag is read on the next line.
                Utility.DoInvoke(() => { li = followListView.Items[currentItem]; }, this);
                var fi = ((followInfo)li.Tag);

                if (fi.visited == false)
                {
                    if (string.IsNullOrWhiteSpace(fi.room_url) )
                    {
                        //枠無し
                    }
                    else if (!フォローチェック(fi))
                    { 
                        //フォロー中ではないか
                        System.Text.StringBuilder url;
                        // Trailing slashes are trimmed from the base so exactly one separator is
                        // used. Both "abc" and "/abc" give the base plus "/abc?autoscan".
                        url = new StringBuilder(Const.showroomliveUrl.TrimEnd('/'));

                        if (fi.room_url.StartsWith("/"))
                        {
                            url.Append(fi.room_url);
                        }
                        else
                        {
                            url.Append("/");
                            url.Append(fi.room_url);
                        }

                        url.Append("?autoscan");

                        // Marked visited before the status request, so a room that fails is not
                        // retried on the next pass.
                        fi.visited = true;
                        //開始

                        var room = await Utility.getRoomStatusAsync(fi.room_url, user?.session);
                        // Only live_status 2 leads to a connection. A null result or any other
                        // status records errmsg and moves on to the next item.
                        if (room == null)
                        {
                            fi.errmsg = "通信エラー";
                        }
                        else if (room.live_status != 2)
                        {
                            fi.errmsg = "配信情報取得でエラー";
                        }
                        else if (_host.ConnectLivestream(url.ToString(), user, false))

                        {
                            // Automatic walks arm a 60-tick timeout. Manual walks only refresh the
                            // list and wait without a timeout.
                            if (!manual)
                            {
                                _ボーナスタイマー.Enabled = true;
                                ボーナスタイマー時間 = 60;

                                Utility.DoInvoke(() =>
                                {
                                    progressBar_timeout.Value = 0;
                                    followListView.Refresh();
                                }, this);
                                ShowStatus("無料ボーナス配布を待ってます");
                            }
                            else
                            {
                                Utility.DoInvoke(() =>
                                {
                                    followListView.Refresh();
                                }, this);
                            }

                            return;
                        }
                    }
                }

                currentItem++;
            }
        }

        /// <summary>
        /// Acts as a toggle: while a walk runs it offers to stop. Otherwise it resets the item
        /// index and the owner's loop count, raises reloadEvent, marks the walk as a normal
        /// (non-捨て星) one, subscribes to chat and visits the first room.
        /// </summary>
        internal void 自動巡回開始_Click(object sender, EventArgs e)
        {
            if (processing)
            {
                if (MessageBox.Show("停止してもいいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    自動巡回停止(0, "");
                }
                return;
            }

            processing = true;

            currentItem = 0;
            ((frmFollow)Owner).catloopcount = 0;
            if (reloadEvent != null)
            {
                reloadEvent.Invoke(this, null);
            }

            Utility.DoInvoke(() =>
            {

                btn開始.Text = "キャンセル";

                progressBar_timeout.Visible = true;
                progressBar_timeout.Value = 0;
            }, this);

            巡回once = false;
            _host.ReceiveChat += _host_ReceiveChat;
            ShowStatus("自動巡回開始");
            自動巡回(false);
        }

        #region ボーナスタイマー

        /// <summary>
        /// Runs on the UI thread because SynchronizingObject is set.
        /// </summary>
        void _ボーナスタイマー_Elapsed(object sender, ElapsedEventArgs e)
        {

            Utility.DoInvoke(() => {
                // The empty catch swallows the range error ProgressBar throws once Value would
                // pass its Maximum of 65.
                try
                { 
                    progressBar_timeout.Value += 1;
                }
                catch { }
            }, this);
            // With a limit of 60 this fires on the 61st tick, about 61 seconds in a room. The
            // status message is shown only for that per-room timeout, not for the 10-tick wait
            // after a tab switch.
            if (progressBar_timeout.Value > ボーナスタイマー時間)
            {
                if (ボーナスタイマー時間 == 60)
                {
                    ShowStatus("所定時間経過したため次の番組に移動します。");
                }

                Utility.DoInvoke(() => { progressBar_timeout.Value = 0; }, this);

                _ボーナスタイマー.Stop();
                ボーナスタイマー時間 = 60;
                Console.WriteLine("ボーナスタイマー　停止");
                _ボーナスタイマー.Enabled = false;
                自動巡回(false);
            }
        }

        #endregion
        /// <summary>
        /// Same start sequence as the start button, minus the stop toggle and the confirmation. It
        /// returns quietly if a walk is already running. The caller sets 巡回once itself.
        /// </summary>
        private void 更新開始()
        {
            if (processing)
            {
                return;
            }

            {
                processing = true;

                currentItem = 0;
                ((frmFollow)Owner).catloopcount = 0;
                reloadEvent.Invoke(this, null);

                btn開始.Text = "キャンセル";

                progressBar_timeout.Visible = true;
                progressBar_timeout.Value = 0;

                _host.ReceiveChat += _host_ReceiveChat;
                ShowStatus("自動巡回開始");
                自動巡回(false);
            }
        }

        /// <summary>
        /// Toggles the release-time wait. It refuses to start while the label is empty or begins
        /// with "00:00": the design-time "00:00:00" and the value written after a restart. Times
        /// written by this form begin with the year.
        /// </summary>
        internal void 解除後に星集め_Click(object sender, EventArgs e)
        {
            if (解除監視タイマー.Enabled)
            {
                解除時間に開始btn.Text = "開始";
                解除監視タイマー.Enabled = false;
                label1.Text = "00:00:00";
            }
            else
            {
                if (freegift_reactive.Text.Equals("") || freegift_reactive.Text.StartsWith("00:00")) // 00:00:00・00:00はまだわからない
                {
                    MessageBox.Show("解除時間がわからないので最初に星集めを開始してみてください");
                    return;
                }

                解除時間に開始btn.Text = "取り消し";
                解除監視タイマー.Enabled = true;
            }
        }

        /// <summary>
        /// Toggles the 捨て星 countdown, asking for confirmation before cancelling and refusing a time
        /// that has already passed.
        /// </summary>
        internal void 自動捨て星_Click(object sender, EventArgs e)
        {
            if (自動捨て星タイマー.Enabled)
            {
                if (MessageBox.Show("自動捨て星開始時刻を待っています。キャンセルしますか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    自動捨て星タイマー.Enabled = false;
                    button3.Text = "開始";
                }
            }
            else
            {
                if (dateTimePicker1.Value < DateTime.Now)
                {
                    MessageBox.Show("指定された時間は過ぎています。");
                    return;
                }
                自動捨て星タイマー.Enabled = true;
                button3.Text = "取り消し";
            }
        }

        /// <summary>
        /// Ticks once a second. An empty label or an unparsable time is ignored through the early
        /// return and the empty catch.
        /// </summary>
        private void 解除監視タイマー_Tick(object sender, EventArgs e)
        {
            if (freegift_reactive.Text == "")
            {
                return;
            }

            try
            {
                // Restarts 30 seconds after the release time. Clearing the label to "00:00" keeps
                // the button from being re-armed until a new release time is learned.
                if (DateTime.Parse(freegift_reactive.Text).AddSeconds(30) < DateTime.Now)
                {
                    解除時間に開始btn.Text = "開始";
                    freegift_reactive.Text = "00:00";
                    label1.Text = "00:00:00";
                    解除監視タイマー.Enabled = false;
                    巡回once = false;
                    更新開始();

                }
                else
                {
                    // Both operands are whole seconds: the label plus ":30", and the current time
                    // re-parsed from its long time string on today's date. That makes "c" print a
                    // plain hh:mm:ss; release 12:00 at 11:55:10 shows 00:05:20.
                    label1.Text = (DateTime.Parse(freegift_reactive.Text + ":30") - DateTime.Parse(DateTime.Now.ToLongTimeString())).ToString("c");
                }
            }
            catch { }
        }

        /// <summary>
        /// At the picker's time, starts a 捨て星 walk (巡回once true) without checking processing.
        /// Before that it shows the remaining time.
        /// </summary>
        private void 自動捨て星タイマー_Tick(object sender, EventArgs e)
        {
            try
            {
                if (dateTimePicker1.Value < DateTime.Now)
                {
                    自動捨て星タイマー.Enabled = false;
                    button3.Text = "開始";



                    label4.Text = "00:00:00";

                    currentItem = 0;
                    ((frmFollow)Owner).catloopcount = 0;

                    processing = true;
                    reloadEvent.Invoke(this, null);
                    btn開始.Text = "キャンセル";

                    巡回once = true;

                    // Removing before adding leaves exactly one subscription whether or not a walk
                    // was already subscribed.
                    _host.ReceiveChat -= _host_ReceiveChat; // 巡回中でも二重に受けない
                    _host.ReceiveChat += _host_ReceiveChat;
                    ShowStatus("自動巡回開始");
                    自動巡回(false);
                    return;
                }
                else
                {
                    label4.Text = (dateTimePicker1.Value - DateTime.Now).ToString("c");
                }
            }
            catch (Exception er)
            {
                Utility.printDebug(er.Message);
            }
        }

        /// <summary>
        /// Full path of the helper executable, set in the constructor and used for the follow-up
        /// launch and the scheduled tasks.
        /// </summary>
        string sleepnow = "";

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both combo handlers copy the choice into the shared AppSetting at once. Load reads it
        /// back from there.
        /// </summary>
        private void afterCollectAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            _setting.afterCollectAction = afterCollectAction.SelectedIndex;
        }

        private void suspendmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            _setting.suspendmode = suspendmode.SelectedIndex;
        }

        /// <summary>
        /// Shows or hides the tab area and grows the window by 210 pixels or shrinks it back to the
        /// size saved at load.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            tabControl1.Visible = !tabControl1.Visible;
            if (tabControl1.Visible)
            {
                button7.Text = "▲";
                Size = new Size(collapsedSize.Width, collapsedSize.Height + 210);
            }
            else
            {
                button7.Text = "▼";
                Size = new Size(collapsedSize.Width, collapsedSize.Height);
            }

        }

        /// <summary>
        /// A missing, unreadable or unparsable file falls back to defaults: round time "0:15" and
        /// no rows. Errors are only logged. A loaded schedule has its repeating start times rolled
        /// forward.
        /// </summary>
        private void loadSettings()
        {
            string path = Path.Combine(_host.ApplicationDataFolder, SETTING_FILE_NAME);
            if (File.Exists(path))
            {
                try
                {
                    var json = File.ReadAllText(path);

                    var serializer = new DataContractJsonSerializer(typeof(EventScheduler));
                    using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(json), false))
                    {
                        eventSetting = serializer.ReadObject(ms) as EventScheduler;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            if (eventSetting == null)
            {
                eventSetting = new EventScheduler();
                eventSetting.RoundTime = "0:15";
                eventSetting.EventSchedule = new List<EventScheduler_Schedule>();

            }
            else
            {
                UpdateStartTime();
            }
        }

        /// <summary>
        /// Moves each past repeating entry to its next occurrence. Its HH:mm is re-parsed as today,
        /// and a day is added if that time is not in the future. Example: a 21:00 entry from two
        /// days ago becomes today 21:00 at 20:00, or tomorrow 21:00 at 22:00. DummyStarDispose is
        /// left as it is.
        /// </summary>
        void UpdateStartTime()
        {
            foreach(var item in eventSetting.EventSchedule)
            {
                if(item.StartTime < DateTime.Now && item.repeat.Equals("繰り返し"))
                {
                    item.StartTime = DateTime.Parse(item.StartTime.ToString("HH:mm"));
                    if(item.StartTime <= DateTime.Now)
                    {
                        item.StartTime = item.StartTime.AddDays(1);
                    }
                }
            }
        }

        /// <summary>
        /// 設定ファイルを保存する
        /// </summary>
        public void saveSettings()
        {
            // Rows whose StartTime is DateTime.MinValue are dropped before writing. The index only
            // advances when nothing was removed, so adjacent such rows are all caught.
            string path = Path.Combine(_host.ApplicationDataFolder, SETTING_FILE_NAME);

            var j = 0;
            while (j < eventSetting.EventSchedule.Count)
            {
                if (eventSetting.EventSchedule[j].StartTime == DateTime.MinValue)
                {
                    eventSetting.EventSchedule.RemoveAt(j);
                    continue;
                }
                j++;
            }

            try
            {
                var serializer = new DataContractJsonSerializer(typeof(EventScheduler));
                using (var ms = new MemoryStream())
                {
                    serializer.WriteObject(ms, eventSetting);
                    // The serializer writes UTF-8 bytes, which are turned back into text and
                    // written as UTF-8, matching how loadSettings reads the file.
                    File.WriteAllText(path, Encoding.UTF8.GetString(ms.ToArray()), Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Virtual mode: the grid asks for each cell and gets it from the list. The row being
        /// edited shows scheduleInEdit instead. Switch cases match column Names, so renaming a
        /// column in the designer breaks them. The weekday columns map 月 to 日 onto repeat_weeks
        /// indexes 0 to 6.
        /// </summary>
        private void ScheduleList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {

            if (e.RowIndex >= eventSetting.EventSchedule.Count)
            {
                return;
            }
            //新規行
            if (e.RowIndex == ScheduleList.RowCount - 1)
            {
                return;
            }

            EventScheduler_Schedule schedule = null;

            if (e.RowIndex == rowInEdit)
            {
                schedule = scheduleInEdit;
            }
            else
            {
                schedule = eventSetting.EventSchedule[e.RowIndex];
            }

            var columnName = ScheduleList.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "Column_開始日時":
                    e.Value = schedule.StartTime.ToString("yyyy/MM/dd HH:mm");
                    break;
                case "Column_終了時間":
                    // MinValue means no end time, and the cell is left blank.
                    if (schedule.EndTime != DateTime.MinValue)
                    {
                        e.Value = schedule.EndTime.ToString("HH:mm");
                    }

                    break;
                case "Column_捨て星":
                    e.Value = schedule.DummyStarDispose.ToString("HH:mm");
                    break;
                case "Column_２周時間":
                    e.Value = schedule.RoundTime;
                    break;

                case "Column_repeat":
                    e.Value = schedule.repeat;
                    break;
                case "Column_月":
                    e.Value = schedule.repeat_weeks[0];
                    break;
                case "Column_火":
                    e.Value = schedule.repeat_weeks[1];
                    break;
                case "Column_水":
                    e.Value = schedule.repeat_weeks[2];
                    break;
                case "Column_木":
                    e.Value = schedule.repeat_weeks[3];
                    break;
                case "Column_金":
                    e.Value = schedule.repeat_weeks[4];
                    break;
                case "Column_土":
                    e.Value = schedule.repeat_weeks[5];
                    break;
                case "Column_日":
                    e.Value = schedule.repeat_weeks[6];
                    break;
                case "Column_BaseExecuteTime":
                    e.Value = schedule.BaseExecuteTime;
                    break;
            }
        }

        /// <summary>
        /// Grid edits are written straight into the list. For an existing row, a copy of the entry
        /// goes back into its slot at once and is then changed. For the new-entry row, a default
        /// entry (now, now, "00:15", "1回", seven falses, no end) is appended first, so the row
        /// exists in the list from the first typed cell. Later cells of that row then take the
        /// existing-row branch.
        /// </summary>
        private void ScheduleList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {


            EventScheduler_Schedule schedule = null;

            if (e.RowIndex < eventSetting.EventSchedule.Count)
            {
                scheduleInEdit =
                        new EventScheduler_Schedule(
                        eventSetting.EventSchedule[e.RowIndex].StartTime,
                        eventSetting.EventSchedule[e.RowIndex].DummyStarDispose,
                        eventSetting.EventSchedule[e.RowIndex].RoundTime,
                        eventSetting.EventSchedule[e.RowIndex].repeat,
                        eventSetting.EventSchedule[e.RowIndex].repeat_weeks,
                        eventSetting.EventSchedule[e.RowIndex].EndTime

                        );
                schedule = scheduleInEdit;
                rowInEdit = e.RowIndex;
                // 変えたセルはすぐ一覧に入れる(次のセルの写しが前のセルの変更を残す。MonoはRowValidatedを出さない)
                eventSetting.EventSchedule[e.RowIndex] = scheduleInEdit;
            }
            else
            {
                if (scheduleInEdit == null)
                {
                    scheduleInEdit =
                        new EventScheduler_Schedule(
                        DateTime.Now,
                        DateTime.Now,
                        "00:15",
                        "1回",
                        new List<bool> { false, false, false, false, false, false, false },
                        DateTime.MinValue
                        );
                }
                schedule = scheduleInEdit;
                // Monoの仮想モードはRowValidated・NewRowNeededを出さないので、新しい行はここで一覧に加える
                eventSetting.EventSchedule.Add(scheduleInEdit);
                scheduleInEdit = null;
            }

            var columnName = ScheduleList.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "Column_開始日時":
                    try
                    {
                        // A start time that is not later than now moves one day ahead: "7:00"
                        // typed at 08:00 becomes tomorrow 07:00. Text that cannot be parsed leaves
                        // the old value.
                        schedule.StartTime = DateTime.Parse(e.Value as string);
                        if (schedule.StartTime <= DateTime.Now)
                        {
                            schedule.StartTime = schedule.StartTime.AddDays(1);
                        }
                    }
                    catch { }
                    break;
                case "Column_終了時間":
                    try
                    {
                        if (!string.IsNullOrEmpty(e.Value as string))
                        {
                            schedule.EndTime = DateTime.Parse(e.Value as string);
                        }
                    }
                    catch { }
                    break;
                case "Column_捨て星":
                    // This column is read-only in the grid, and this parse has no try block.
                    schedule.DummyStarDispose = DateTime.Parse(e.Value.ToString());
                    break;
                case "Column_２周時間":
                    schedule.RoundTime = e.Value as string;
                    break;

                case "Column_repeat":
                    schedule.repeat = e.Value as string;
                    break;
                case "Column_月":
                    schedule.repeat_weeks[0] = (bool)e.Value;
                    break;
                case "Column_火":
                    schedule.repeat_weeks[1] = (bool)e.Value;
                    break;
                case "Column_水":
                    schedule.repeat_weeks[2] = (bool)e.Value;
                    break;
                case "Column_木":
                    schedule.repeat_weeks[3] = (bool)e.Value;
                    break;
                case "Column_金":
                    schedule.repeat_weeks[4] = (bool)e.Value;
                    break;
                case "Column_土":
                    schedule.repeat_weeks[5] = (bool)e.Value;
                    break;
                case "Column_日":
                    schedule.repeat_weeks[6] = (bool)e.Value;
                    break;
                case "Column_BaseExecuteTime":
                    schedule.BaseExecuteTime = e.Value as string;
                    break;
            }
        }

        /// <summary>
        /// Prepares a blank working entry with the schedule's default round time when the grid asks
        /// for one at an index inside the list.
        /// </summary>
        private void ScheduleList_NewRowNeeded(object sender, DataGridViewRowEventArgs e)
        {
            if (e.Row.Index < eventSetting.EventSchedule.Count)
            {
                scheduleInEdit = new EventScheduler_Schedule();
                scheduleInEdit.RoundTime = eventSetting.RoundTime;
                rowInEdit = ScheduleList.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Recomputes each row's dispose time as start minus one hour plus the round time: start
        /// 21:00 with "0:15" gives 20:15. Reading the cells here goes back through CellValueNeeded.
        /// The result is stored in the list on every formatting pass.
        /// </summary>
        private void ScheduleList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (ScheduleList["Column_開始日時", e.RowIndex].Value != null &&
                ScheduleList["Column_捨て星", e.RowIndex].Value != null &&
                ScheduleList["Column_２周時間", e.RowIndex].Value != null)
            {
                // Round time is expected as H:mm. A value without a colon makes the index or parse
                // throw, and the catch then leaves the stored dispose time alone.
                var roundTimeParts = ScheduleList["Column_２周時間", e.RowIndex].Value.ToString().Split(':');

                try
                {
                    eventSetting.EventSchedule[e.RowIndex].DummyStarDispose = DateTime.Parse(ScheduleList["Column_開始日時", e.RowIndex].Value.ToString()) - new TimeSpan(1, 0, 0) + new TimeSpan(int.Parse(roundTimeParts[0]), int.Parse(roundTimeParts[1]), 0);
                    if (ScheduleList.Columns[e.ColumnIndex].Name == "Column_捨て星") // 書式設定中にセルへ書くと描き直しが続くので表示する値だけ
                        e.Value = eventSetting.EventSchedule[e.RowIndex].DummyStarDispose.ToString("HH:mm");
                }
                catch { }
            }
        }

        /// <summary>
        /// Only dirty cells in existing rows are checked. An empty or non-date start or round time
        /// is rejected: CancelEdit restores the old text and Cancel keeps focus in the cell. A
        /// round time like "0:15" passes because TryParse accepts it as a time.
        /// </summary>
        private void ScheduleList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var grid = (DataGridView)sender;

            // 新規入力行は入力チェック不要
            if (e.RowIndex == grid.NewRowIndex || !grid.IsCurrentCellDirty)
            {
                return;
            }

            var columnName = ScheduleList.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "Column_開始日時":
                case "Column_２周時間":
                    if (e.FormattedValue.ToString() == "")
                    {
                        grid.CancelEdit();
                        e.Cancel = true;
                        return;
                    }

                    if (!DateTime.TryParse(e.FormattedValue.ToString(), out var result))
                    {
                        grid.CancelEdit();
                        e.Cancel = true;
                        return;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Three cases: a row past the list that is not the new-entry row is appended; a row being
        /// edited commits its working copy; anything else just clears the edit state while the grid
        /// has focus.
        /// </summary>
        private void ScheduleList_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= eventSetting.EventSchedule.Count &&
                e.RowIndex != ScheduleList.Rows.Count - 1)
            {
                eventSetting.EventSchedule.Add(scheduleInEdit);
                scheduleInEdit = null;
                rowInEdit = -1;
                return;
            }

            if (scheduleInEdit != null
                && e.RowIndex < eventSetting.EventSchedule.Count)
            {
                eventSetting.EventSchedule[e.RowIndex] = scheduleInEdit;
                scheduleInEdit = null;
                rowInEdit = -1;
                return;
            }

            if (ScheduleList.ContainsFocus)
            {
                scheduleInEdit = null;
                rowInEdit = -1;
            }


        }

        /// <summary>
        /// Only when rowScopeCommit is false does the row's dirty state follow the current cell.
        /// </summary>
        private void ScheduleList_RowDirtyStateNeeded(object sender, QuestionEventArgs e)
        {
            if (!rowScopeCommit)
            {
                // Set the row dirty state to match the cell dirty state.
                e.Response = ScheduleList.IsCurrentCellDirty;
            }
        }

        /// <summary>
        /// If the cancelled row is the last data row and has no list entry yet, a fresh blank
        /// working entry is kept for it. Otherwise the edit state is cleared.
        /// </summary>
        private void ScheduleList_CancelRowEdit(object sender, QuestionEventArgs e)
        {
            // 新規入力行で編集をキャンセルされた場合
            if (rowInEdit == ScheduleList.Rows.Count - 2 &&
                rowInEdit == eventSetting.EventSchedule.Count)
            {
                scheduleInEdit = new EventScheduler_Schedule();
                return;
            }

            scheduleInEdit = null;
            rowInEdit = -1;
        }

        /// <summary>
        /// Removes the row's list entry before the grid drops the row, so indexes stay matched. The
        /// new-entry row has no entry and is skipped.
        /// </summary>
        private void ScheduleList_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (e.Row.Index < eventSetting.EventSchedule.Count)
            {
                eventSetting.EventSchedule.RemoveAt(e.Row.Index);
            }

            if (e.Row.Index == rowInEdit)
            {
                rowInEdit = -1;
                scheduleInEdit = null;
            }
        }

        /// <summary>
        /// Grey marks a past start and white a future one. Each other row is then compared: yellow
        /// when this dispose time lies after the other's start and no later than its dispose time;
        /// orange when this start is within one hour after the other's start. Later matches
        /// overwrite earlier ones. Example: starts 20:00 and 20:30 turn the 20:30 row orange. A
        /// 20:00 start with round "1:30" disposes at 20:30, which turns a row disposing at 20:10
        /// yellow.
        /// </summary>
        private void ScheduleList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex >= eventSetting.EventSchedule.Count)
            {
                return;
            }

            if (eventSetting.EventSchedule[e.RowIndex].StartTime < DateTime.Now)
            {
                ScheduleList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                ScheduleList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }


            for (var i = 0; i < eventSetting.EventSchedule.Count; i++)
            {
                if (i == e.RowIndex)
                {
                    continue;
                }

                if (eventSetting.EventSchedule[i].DummyStarDispose >= eventSetting.EventSchedule[e.RowIndex].DummyStarDispose &&
                    eventSetting.EventSchedule[e.RowIndex].DummyStarDispose > eventSetting.EventSchedule[i].StartTime)
                {
                    ScheduleList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                    continue;
                }

                if (eventSetting.EventSchedule[i].StartTime.AddHours(1) >= eventSetting.EventSchedule[e.RowIndex].StartTime &&
                    eventSetting.EventSchedule[e.RowIndex].StartTime > eventSetting.EventSchedule[i].StartTime)
                {
                    ScheduleList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Orange;
                    continue;
                }
            }
        }

        /// <summary>
        /// Text made only of full-width characters is narrowed first: "２１：００" is five characters
        /// and ten bytes, so it becomes "21:00". ParsingApplied true tells the grid that e.Value
        /// needs no further parsing.
        /// </summary>
        private void ScheduleList_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            var columnName = ScheduleList.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "Column_開始日時":
                case "Column_２周時間":
                    var value = e.Value.ToString();
                    // 全角文字だけの場合は半角に変換する
                    if (shiftjisEnc.GetByteCount(value) == value.Length * 2)
                    {
                        value = Microsoft.VisualBasic.Strings.StrConv(
                            value,
                            Microsoft.VisualBasic.VbStrConv.Narrow,
                            0
                            );
                    }

                    if (DateTime.TryParse(value, out var result))
                    {
                        e.ParsingApplied = true;
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Starts a 捨て星 walk at once, the same as the 捨て星 timer's firing branch.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            currentItem = 0;
            ((frmFollow)Owner).catloopcount = 0;

            processing = true;
            reloadEvent.Invoke(this, null);
            btn開始.Text = "キャンセル";

            巡回once = true;

            _host.ReceiveChat -= _host_ReceiveChat; // 巡回中でも二重に受けない
            _host.ReceiveChat += _host_ReceiveChat;
            ShowStatus("自動巡回開始");
            自動巡回(false);
        }

        /// <summary>
        /// Starts a normal walk when the current broadcast shows more than four gift kinds with 80
        /// or fewer free gifts. Six kinds with five at or below 80 starts it, and four does not. It
        /// is skipped while a walk runs, auto-start is off, no broadcast exists, a release wait is
        /// armed, the broadcast is marked to disconnect or has ended, or there is no gift list.
        /// </summary>
        private void _星数監視timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (processing)
            {
                return;
            }

            if (!AutoStartCapture.Checked)
            { 
                return;
            }

            var cast = _host.CurrentCast;
            //起動時の対策
            if (cast == null)
                return;

            //凍結時の対策
            if (解除監視タイマー.Enabled)
            {
                return;
            }

            //ボーナス停止処理
            if (cast.SetDisconnect)
                return;

            //巡回が終わっているなら（通知が来ないことによる禁止回避）
            if (cast.ended_time != 0)
                return;

            if (cast.giftinfo_list == null)
            {
                return;
            }

            int stars = 0;
            foreach (var gift in cast.giftinfo_list)
            {
                //80枚以下のギフトの種類を数える
                if (gift.free_num <= 80)
                { 
                    stars++;
                }
            }

            if (stars > 4)
            {
                Utility.printDebug("自動星集め開始");
                自動巡回開始_Click(this, null);
            }
        }

        /// <summary>
        /// Runs every second on a pool thread and does nothing while any broadcast in the host's
        /// list has ended_time 0. It beeps when a schedule's dispose time falls in the current
        /// minute. BaseExecuteTime records that minute, so of the roughly sixty ticks in it only
        /// the first beeps, and not again within a day.
        /// </summary>
        void _時間監視タイマー_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            int remaining = 0;

            foreach(var bc in _host.getLiveList(null))
            {
                if (bc.ended_time == 0) {
                    //何かが止まってない。
                    return; }
            }

            


            UpdateStartTime();

            foreach (var sch in eventSetting.EventSchedule)
            {

                // Compares at minute resolution through identical format strings. A match returns
                // at once, so the remaining rows are not counted on that tick.
                if (sch.DummyStarDispose.ToString("yyyy/MM/dd HH:mm") ==
                    System.DateTime.Now.ToString("yyyy/MM/dd HH:mm"))
                {
                    //処理済み？
                    if (sch.BaseExecuteTime!= "")
                    {
                        if (DateTime.Parse(sch.BaseExecuteTime).AddDays(1) > DateTime.Now)
                        { 
                            return;
                        }
                    }

                    sch.BaseExecuteTime = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm");
                    Utility.printDebug("音を鳴らす");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                if(sch.DummyStarDispose> DateTime.Now)
                {
                    remaining++;
                }
            }

            // While dispose times remain ahead and a release wait is armed, the follow-up action
            // is switched on through the UI thread.
            if(remaining > 0)
            {
                if(解除監視タイマー.Enabled)
                {
                    if (!afterCollect.Checked)
                    {
                        Utility.DoInvoke(() => { afterCollect.Checked = true; }, this);
                    }
                }
            }
        }


            /// <summary>
            /// Unhooks input and stops the timers before saving. Saving runs before task
            /// registration so that rows removed by saveSettings, those with a MinValue start, get
            /// no tasks.
            /// </summary>
            private void FrmAutoScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            KeyboardHook.UnHook();
            MouseHook.UnHook();
            _ボーナスタイマー.Dispose();
            _時間監視タイマー.Dispose();
            _星数監視timer.Dispose();
            _host.ReceiveChat -= _host_ReceiveChat;

            tabControl1.SelectedIndex = 0;
            saveSettings();

            registerStartTasks();
        }

        

        /// <summary>
        /// Ensures the task folder exists and deletes every task in it, one by one from index 0, so
        /// registerStartTasks starts from an empty folder.
        /// </summary>
        void clearTaskScheduler()
        {
            var folderExists = false;
            //タスク登録
            var ts = new TaskService();
            foreach (var folder in ts.RootFolder.EnumerateFolders())
            {
                if (folder.Name.Equals(TASKFOLDERNAME))
                {
                    folderExists = true;
                    break;
                }
            }

            if (!folderExists)
            {
                ts.RootFolder.CreateFolder(TASKFOLDERNAME);
            }

            TaskFolder f = ts.GetFolder(TASKFOLDERNAME);
            while(f.Tasks.Count > 0)
            {
                f.DeleteTask(f.Tasks[0].Name);
            }
        }

        /// <summary>
        /// Rebuilds every task from the schedule. Repeating rows are rolled forward first, and for
        /// each row starting now or later two tasks fire five minutes early: one at the dispose
        /// time and one at the start. Example: a 21:00 start with round "0:15" disposes at 20:15,
        /// giving triggers at 20:10 (with /releasetime2015) and 20:55. The HHmm form matches the
        /// four-character case of Str2Datetime.
        /// </summary>
        void registerStartTasks()
        {
            clearTaskScheduler();

            var ts = new TaskService();
            UpdateStartTime();

            foreach (var schedule in eventSetting.EventSchedule)
            {
                const int OFFSET = 5;
                if(schedule.StartTime >= DateTime.Now)
                { 
                    RegisterTask(ts, schedule.StartTime, schedule.DummyStarDispose, sleepnow, string.Format("/run /shutdown /p\"/catアイドル /releasetime{0} /scanall /autoscanopt{1}\"",
                        schedule.DummyStarDispose.ToString("HHmm"), afterCollectAction.SelectedIndex), TASKSUFFIX_KITEN, -OFFSET);

                    RegisterTask(ts, schedule.StartTime, schedule.StartTime, sleepnow, "/shutdown /run /p\"/catアイドル /scanall\"", TASKSUFFIX_START, -OFFSET);
                }
         
            }

        }

        /// <summary>
        /// A negative offset moves the trigger earlier. The helper runs from its own folder, and
        /// the task name is the start time plus the suffix.
        /// </summary>
        private void RegisterTask(TaskService ts, DateTime startTime, DateTime triggerTime, string exePath, string arguments, string nameSuffix, int offsetMinutes)
        {
            var td = ts.NewTask();
            td.Triggers.Add(new TimeTrigger(triggerTime.AddMinutes(offsetMinutes)));
            td.Actions.Add(new ExecAction(exePath, arguments, Path.GetDirectoryName(exePath)));
            ts.GetFolder(TASKFOLDERNAME).RegisterTaskDefinition(startTime.ToString("yyyyMMddHHmm") + nameSuffix, td);
        }

        /// <summary>
        /// Designer layout and event wiring. ScheduleList runs in virtual mode, so its cells come
        /// from the CellValueNeeded and CellValuePushed handlers. The progress bar's Maximum of 65
        /// bounds the bonus timer's limits, and both Forms timers tick every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.StatusMessage = new Label();
            this.btn開始 = new Button();
            this.button1 = new Button();
            this.解除監視タイマー = new System.Windows.Forms.Timer(this.components);
            this.progressBar_timeout = new ProgressBar();
            this.自動捨て星タイマー = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new TabControl();
            this.tabPage_base = new TabPage();
            this.OptionPanel = new Panel();
            this.label8 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.UsePowerSave = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.AutoStartCapture = new CheckBox();
            this.auto_reactivemode = new CheckBox();
            this.label2 = new Label();
            this.解除時間に開始btn = new Button();
            this.label5 = new Label();
            this.label1 = new Label();
            this.freegift_reactive = new Label();
            this.groupBox4 = new GroupBox();
            this.label7 = new Label();
            this.suspendmode = new ComboBox();
            this.afterCollect = new CheckBox();
            this.afterCollectAction = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.label3 = new Label();
            this.button3 = new Button();
            this.label6 = new Label();
            this.label4 = new Label();
            this.tabPage_autopilot = new TabPage();
            this.ScheduleList = new DataGridView();
            this.scanAll = new CheckBox();
            this.panel1 = new Panel();
            this.button8 = new Button();
            this.button7 = new Button();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.Column_開始日時 = new DataGridViewTextBoxColumn();
            this.Column_捨て星 = new DataGridViewTextBoxColumn();
            this.Column_２周時間 = new DataGridViewTextBoxColumn();
            this.Column_repeat = new DataGridViewComboBoxColumn();
            this.Column_月 = new DataGridViewCheckBoxColumn();
            this.Column_火 = new DataGridViewCheckBoxColumn();
            this.Column_水 = new DataGridViewCheckBoxColumn();
            this.Column_木 = new DataGridViewCheckBoxColumn();
            this.Column_金 = new DataGridViewCheckBoxColumn();
            this.Column_土 = new DataGridViewCheckBoxColumn();
            this.Column_日 = new DataGridViewCheckBoxColumn();
            this.Column_BaseExecuteTime = new DataGridViewTextBoxColumn();
            this.Column_終了時間 = new DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage_base.SuspendLayout();
            this.OptionPanel.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage_autopilot.SuspendLayout();
            ((ISupportInitialize)(this.ScheduleList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusMessage
            // 
            this.StatusMessage.Location = new Point(6, 6);
            this.StatusMessage.Name = "StatusMessage";
            this.StatusMessage.Size = new Size(417, 31);
            this.StatusMessage.TabIndex = 0;
            this.StatusMessage.Text = "ステータスをここに表示";
            // 
            // btn開始
            // 
            this.btn開始.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btn開始.Location = new Point(8, 60);
            this.btn開始.Name = "btn開始";
            this.btn開始.Size = new Size(175, 49);
            this.btn開始.TabIndex = 0;
            this.btn開始.Text = "開始";
            this.btn開始.UseVisualStyleBackColor = true;
            this.btn開始.Click += new EventHandler(this.自動巡回開始_Click);
            // 
            // button1
            // 
            this.button1.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new Point(428, 60);
            this.button1.Name = "button1";
            this.button1.Size = new Size(141, 49);
            this.button1.TabIndex = 2;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // 解除監視タイマー
            // 
            this.解除監視タイマー.Interval = 1000;
            this.解除監視タイマー.Tick += new EventHandler(this.解除監視タイマー_Tick);
            // 
            // progressBar_timeout
            // 
            this.progressBar_timeout.Location = new Point(8, 31);
            this.progressBar_timeout.Maximum = 65;
            this.progressBar_timeout.Name = "progressBar_timeout";
            this.progressBar_timeout.Size = new Size(564, 23);
            this.progressBar_timeout.Step = 1;
            this.progressBar_timeout.TabIndex = 19;
            // 
            // 自動捨て星タイマー
            // 
            this.自動捨て星タイマー.Interval = 1000;
            this.自動捨て星タイマー.Tick += new EventHandler(this.自動捨て星タイマー_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_base);
            this.tabControl1.Controls.Add(this.tabPage_autopilot);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.Location = new Point(0, 145);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(576, 217);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.Visible = false;
            // 
            // tabPage_base
            // 
            this.tabPage_base.Controls.Add(this.OptionPanel);
            this.tabPage_base.Location = new Point(4, 26);
            this.tabPage_base.Name = "tabPage_base";
            this.tabPage_base.Padding = new Padding(3);
            this.tabPage_base.Size = new Size(568, 187);
            this.tabPage_base.TabIndex = 0;
            this.tabPage_base.Text = "基本";
            this.tabPage_base.UseVisualStyleBackColor = true;
            // 
            // OptionPanel
            // 
            this.OptionPanel.Controls.Add(this.label8);
            this.OptionPanel.Controls.Add(this.numericUpDown1);
            this.OptionPanel.Controls.Add(this.UsePowerSave);
            this.OptionPanel.Controls.Add(this.groupBox1);
            this.OptionPanel.Controls.Add(this.groupBox4);
            this.OptionPanel.Controls.Add(this.groupBox2);
            this.OptionPanel.Dock = DockStyle.Fill;
            this.OptionPanel.Location = new Point(3, 3);
            this.OptionPanel.Name = "OptionPanel";
            this.OptionPanel.Size = new Size(562, 181);
            this.OptionPanel.TabIndex = 26;
            this.OptionPanel.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(163, 188);
            this.label8.Name = "label8";
            this.label8.Size = new Size(119, 16);
            this.label8.TabIndex = 28;
            this.label8.Text = "無操作判定時間";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new Point(288, 184);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(78, 23);
            this.numericUpDown1.TabIndex = 27;
            // 
            // UsePowerSave
            // 
            this.UsePowerSave.AutoSize = true;
            this.UsePowerSave.Location = new Point(13, 185);
            this.UsePowerSave.Name = "UsePowerSave";
            this.UsePowerSave.Size = new Size(111, 20);
            this.UsePowerSave.TabIndex = 26;
            this.UsePowerSave.Text = "省電力モード";
            this.UsePowerSave.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.AutoStartCapture);
            this.groupBox1.Controls.Add(this.auto_reactivemode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.解除時間に開始btn);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.freegift_reactive);
            this.groupBox1.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(546, 54);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "星集め解除";
            // 
            // AutoStartCapture
            // 
            this.AutoStartCapture.AutoSize = true;
            this.AutoStartCapture.BackColor = Color.White;
            this.AutoStartCapture.Checked = true;
            this.AutoStartCapture.CheckState = CheckState.Checked;
            this.AutoStartCapture.Location = new Point(363, 0);
            this.AutoStartCapture.Name = "AutoStartCapture";
            this.AutoStartCapture.Size = new Size(135, 20);
            this.AutoStartCapture.TabIndex = 6;
            this.AutoStartCapture.Text = "自動星集め起動";
            this.AutoStartCapture.UseVisualStyleBackColor = false;
            // 
            // auto_reactivemode
            // 
            this.auto_reactivemode.AutoSize = true;
            this.auto_reactivemode.BackColor = Color.White;
            this.auto_reactivemode.Checked = true;
            this.auto_reactivemode.CheckState = CheckState.Checked;
            this.auto_reactivemode.Location = new Point(117, 0);
            this.auto_reactivemode.Name = "auto_reactivemode";
            this.auto_reactivemode.Size = new Size(189, 20);
            this.auto_reactivemode.TabIndex = 5;
            this.auto_reactivemode.Text = "自動的に解除を待機する";
            this.auto_reactivemode.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 16);
            this.label2.TabIndex = 15;
            this.label2.Text = "解除時刻";
            // 
            // 解除時間に開始btn
            // 
            this.解除時間に開始btn.Location = new Point(441, 21);
            this.解除時間に開始btn.Name = "解除時間に開始btn";
            this.解除時間に開始btn.Size = new Size(94, 23);
            this.解除時間に開始btn.TabIndex = 7;
            this.解除時間に開始btn.Text = "開始";
            this.解除時間に開始btn.UseVisualStyleBackColor = true;
            this.解除時間に開始btn.Click += new EventHandler(this.解除後に星集め_Click);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("MS UI Gothic", 12F);
            this.label5.ForeColor = SystemColors.ControlText;
            this.label5.Location = new Point(301, 21);
            this.label5.Name = "label5";
            this.label5.Size = new Size(43, 22);
            this.label5.TabIndex = 10;
            this.label5.Text = "残り";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = SystemColors.Control;
            this.label1.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(345, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 22);
            this.label1.TabIndex = 10;
            this.label1.Text = "00:00:00";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // freegift_reactive
            // 
            this.freegift_reactive.BackColor = SystemColors.Control;
            this.freegift_reactive.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.freegift_reactive.ForeColor = SystemColors.ControlText;
            this.freegift_reactive.Location = new Point(96, 21);
            this.freegift_reactive.Name = "freegift_reactive";
            this.freegift_reactive.Size = new Size(180, 22);
            this.freegift_reactive.TabIndex = 10;
            this.freegift_reactive.Text = "00:00:00";
            this.freegift_reactive.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.suspendmode);
            this.groupBox4.Controls.Add(this.afterCollect);
            this.groupBox4.Controls.Add(this.afterCollectAction);
            this.groupBox4.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.Location = new Point(5, 119);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(546, 59);
            this.groupBox4.TabIndex = 25;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "星集め・解除・捨て星後のアクション";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(367, 25);
            this.label7.Name = "label7";
            this.label7.Size = new Size(68, 16);
            this.label7.TabIndex = 13;
            this.label7.Text = "スタンバイ";
            // 
            // suspendmode
            // 
            this.suspendmode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.suspendmode.FormattingEnabled = true;
            this.suspendmode.Items.AddRange(new object[] {
            "スリープ",
            "休止状態"});
            this.suspendmode.Location = new Point(441, 22);
            this.suspendmode.Name = "suspendmode";
            this.suspendmode.Size = new Size(94, 24);
            this.suspendmode.TabIndex = 12;
            this.suspendmode.SelectedIndexChanged += new EventHandler(this.suspendmode_SelectedIndexChanged);
            // 
            // afterCollect
            // 
            this.afterCollect.AutoSize = true;
            this.afterCollect.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.afterCollect.Location = new Point(8, 26);
            this.afterCollect.Name = "afterCollect";
            this.afterCollect.Size = new Size(58, 20);
            this.afterCollect.TabIndex = 10;
            this.afterCollect.Text = "有効";
            this.afterCollect.UseVisualStyleBackColor = true;
            // 
            // afterCollectAction
            // 
            this.afterCollectAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.afterCollectAction.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.afterCollectAction.FormattingEnabled = true;
            this.afterCollectAction.Items.AddRange(new object[] {
            "パソコンの電源をオフ",
            "スタンバイ",
            "しょころ（仮）停止",
            "しょころ（仮）停止+スタンバイ",
            "しょころ（仮）再起動"});
            this.afterCollectAction.Location = new Point(85, 22);
            this.afterCollectAction.Name = "afterCollectAction";
            this.afterCollectAction.Size = new Size(273, 24);
            this.afterCollectAction.TabIndex = 11;
            this.afterCollectAction.SelectedIndexChanged += new EventHandler(this.afterCollectAction_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new Point(5, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(546, 50);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "自動捨て星";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dateTimePicker1.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(96, 17);
            this.dateTimePicker1.Margin = new Padding(0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(180, 26);
            this.dateTimePicker1.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 16);
            this.label3.TabIndex = 16;
            this.label3.Text = "捨て星時刻";
            // 
            // button3
            // 
            this.button3.Location = new Point(441, 13);
            this.button3.Name = "button3";
            this.button3.Size = new Size(94, 25);
            this.button3.TabIndex = 9;
            this.button3.Text = "開始";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.自動捨て星_Click);
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("MS UI Gothic", 12F);
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Location = new Point(301, 16);
            this.label6.Name = "label6";
            this.label6.Size = new Size(46, 22);
            this.label6.TabIndex = 10;
            this.label6.Text = "残り";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = SystemColors.Control;
            this.label4.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(345, 17);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(82, 22);
            this.label4.TabIndex = 10;
            this.label4.Text = "00:00:00";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage_autopilot
            // 
            this.tabPage_autopilot.Controls.Add(this.ScheduleList);
            this.tabPage_autopilot.Location = new Point(4, 26);
            this.tabPage_autopilot.Name = "tabPage_autopilot";
            this.tabPage_autopilot.Padding = new Padding(3);
            this.tabPage_autopilot.Size = new Size(568, 187);
            this.tabPage_autopilot.TabIndex = 1;
            this.tabPage_autopilot.Text = "自動";
            this.tabPage_autopilot.UseVisualStyleBackColor = true;
            // 
            // ScheduleList
            // 
            this.ScheduleList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ScheduleList.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_開始日時,
            this.Column_捨て星,
            this.Column_２周時間,
            this.Column_repeat,
            this.Column_月,
            this.Column_火,
            this.Column_水,
            this.Column_木,
            this.Column_金,
            this.Column_土,
            this.Column_日,
            this.Column_BaseExecuteTime,
            this.Column_終了時間});
            this.ScheduleList.Dock = DockStyle.Fill;
            this.ScheduleList.Location = new Point(3, 3);
            this.ScheduleList.Name = "ScheduleList";
            this.ScheduleList.RowHeadersWidth = 25;
            this.ScheduleList.RowTemplate.Height = 21;
            this.ScheduleList.ShowCellErrors = false;
            this.ScheduleList.ShowRowErrors = false;
            this.ScheduleList.Size = new Size(562, 181);
            this.ScheduleList.TabIndex = 0;
            this.ScheduleList.VirtualMode = true;
            this.ScheduleList.CancelRowEdit += new QuestionEventHandler(this.ScheduleList_CancelRowEdit);
            this.ScheduleList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.ScheduleList_CellFormatting);
            this.ScheduleList.CellParsing += new DataGridViewCellParsingEventHandler(this.ScheduleList_CellParsing);
            this.ScheduleList.CellValidating += new DataGridViewCellValidatingEventHandler(this.ScheduleList_CellValidating);
            this.ScheduleList.CellValueNeeded += new DataGridViewCellValueEventHandler(this.ScheduleList_CellValueNeeded);
            this.ScheduleList.CellValuePushed += new DataGridViewCellValueEventHandler(this.ScheduleList_CellValuePushed);
            this.ScheduleList.NewRowNeeded += new DataGridViewRowEventHandler(this.ScheduleList_NewRowNeeded);
            this.ScheduleList.RowDirtyStateNeeded += new QuestionEventHandler(this.ScheduleList_RowDirtyStateNeeded);
            this.ScheduleList.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.ScheduleList_RowPrePaint);
            this.ScheduleList.RowValidated += new DataGridViewCellEventHandler(this.ScheduleList_RowValidated);
            this.ScheduleList.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.ScheduleList_UserDeletingRow);
            // 
            // scanAll
            // 
            this.scanAll.AutoSize = true;
            this.scanAll.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.scanAll.Location = new Point(60, 118);
            this.scanAll.Name = "scanAll";
            this.scanAll.Size = new Size(270, 20);
            this.scanAll.TabIndex = 3;
            this.scanAll.Text = "☆がもらえるカテゴリーをすべて巡回する";
            this.scanAll.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressBar_timeout);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn開始);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.scanAll);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.StatusMessage);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(576, 145);
            this.panel1.TabIndex = 22;
            // 
            // button8
            // 
            this.button8.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button8.Location = new Point(189, 60);
            this.button8.Name = "button8";
            this.button8.Size = new Size(151, 49);
            this.button8.TabIndex = 1;
            this.button8.Text = "すてほし";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.Location = new Point(9, 117);
            this.button7.Name = "button7";
            this.button7.Size = new Size(31, 24);
            this.button7.TabIndex = 20;
            this.button7.Text = "▼";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.NullValue = "入力してください";
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "開始日時";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle2.Format = "t";
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "捨て星";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 70;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle3.Format = "t";
            dataGridViewCellStyle3.NullValue = null;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.DividerWidth = 3;
            this.dataGridViewTextBoxColumn3.HeaderText = "２周";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 70;
            // 
            // Column_開始日時
            // 
            dataGridViewCellStyle4.NullValue = "入力してください";
            this.Column_開始日時.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_開始日時.HeaderText = "配信予定日時";
            this.Column_開始日時.Name = "Column_開始日時";
            this.Column_開始日時.Width = 150;
            // 
            // Column_捨て星
            // 
            dataGridViewCellStyle5.Format = "t";
            dataGridViewCellStyle5.NullValue = null;
            this.Column_捨て星.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_捨て星.HeaderText = "起点";
            this.Column_捨て星.Name = "Column_捨て星";
            this.Column_捨て星.ReadOnly = true;
            this.Column_捨て星.ToolTipText = "３周するために捨て星する時間";
            this.Column_捨て星.Width = 70;
            // 
            // Column_２周時間
            // 
            dataGridViewCellStyle6.Format = "t";
            dataGridViewCellStyle6.NullValue = null;
            this.Column_２周時間.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column_２周時間.DividerWidth = 3;
            this.Column_２周時間.HeaderText = "２周";
            this.Column_２周時間.Name = "Column_２周時間";
            this.Column_２周時間.Width = 70;
            // 
            // Column_repeat
            // 
            this.Column_repeat.HeaderText = "繰り返し";
            this.Column_repeat.Items.AddRange(new object[] {
            "1回",
            "繰り返し"});
            this.Column_repeat.Name = "Column_repeat";
            // 
            // Column_月
            // 
            this.Column_月.HeaderText = "月";
            this.Column_月.MinimumWidth = 25;
            this.Column_月.Name = "Column_月";
            this.Column_月.Visible = false;
            this.Column_月.Width = 25;
            // 
            // Column_火
            // 
            this.Column_火.HeaderText = "火";
            this.Column_火.MinimumWidth = 25;
            this.Column_火.Name = "Column_火";
            this.Column_火.Visible = false;
            this.Column_火.Width = 25;
            // 
            // Column_水
            // 
            this.Column_水.HeaderText = "水";
            this.Column_水.MinimumWidth = 25;
            this.Column_水.Name = "Column_水";
            this.Column_水.Visible = false;
            this.Column_水.Width = 25;
            // 
            // Column_木
            // 
            this.Column_木.HeaderText = "木";
            this.Column_木.MinimumWidth = 25;
            this.Column_木.Name = "Column_木";
            this.Column_木.Visible = false;
            this.Column_木.Width = 25;
            // 
            // Column_金
            // 
            this.Column_金.HeaderText = "金";
            this.Column_金.MinimumWidth = 25;
            this.Column_金.Name = "Column_金";
            this.Column_金.Visible = false;
            this.Column_金.Width = 25;
            // 
            // Column_土
            // 
            this.Column_土.HeaderText = "土";
            this.Column_土.MinimumWidth = 25;
            this.Column_土.Name = "Column_土";
            this.Column_土.Visible = false;
            this.Column_土.Width = 25;
            // 
            // Column_日
            // 
            this.Column_日.HeaderText = "日";
            this.Column_日.MinimumWidth = 25;
            this.Column_日.Name = "Column_日";
            this.Column_日.Visible = false;
            this.Column_日.Width = 25;
            // 
            // Column_BaseExecuteTime
            // 
            this.Column_BaseExecuteTime.HeaderText = "実行日時";
            this.Column_BaseExecuteTime.Name = "Column_BaseExecuteTime";
            this.Column_BaseExecuteTime.ReadOnly = true;
            // 
            // Column_終了時間
            // 
            this.Column_終了時間.HeaderText = "終了時間";
            this.Column_終了時間.Name = "Column_終了時間";
            // 
            // FrmAutoScan
            // 
            this.ClientSize = new Size(576, 362);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmAutoScan";
            this.Text = "ほしたべよ？";
            this.FormClosing += new FormClosingEventHandler(this.FrmAutoScan_FormClosing);
            this.Load += new EventHandler(this.FrmAutoScan_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_base.ResumeLayout(false);
            this.OptionPanel.ResumeLayout(false);
            this.OptionPanel.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage_autopilot.ResumeLayout(false);
            ((ISupportInitialize)(this.ScheduleList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// The Name of each Column_ field is the key used in the grid handlers' switch statements.
        /// </summary>
        private DataGridViewTextBoxColumn Column_開始日時;
        private DataGridViewTextBoxColumn Column_捨て星;
        private DataGridViewTextBoxColumn Column_２周時間;
        private DataGridViewComboBoxColumn Column_repeat;
        private DataGridViewCheckBoxColumn Column_月;
        private DataGridViewCheckBoxColumn Column_火;
        private DataGridViewCheckBoxColumn Column_水;
        private DataGridViewCheckBoxColumn Column_木;
        private DataGridViewCheckBoxColumn Column_金;
        private DataGridViewCheckBoxColumn Column_土;
        private DataGridViewCheckBoxColumn Column_日;
        private DataGridViewTextBoxColumn Column_BaseExecuteTime;
        private DataGridViewTextBoxColumn Column_終了時間;
        private Panel OptionPanel;
        internal CheckBox auto_reactivemode;
        internal Label freegift_reactive;
        internal DateTimePicker dateTimePicker1;
        internal ComboBox afterCollectAction;
        internal CheckBox scanAll;
        private Label label7;
        private ComboBox suspendmode;
        private CheckBox afterCollect;
        private Label label8;
        private NumericUpDown numericUpDown1;
        private CheckBox UsePowerSave;
        private Button button8;
        private CheckBox AutoStartCapture;
    }
}

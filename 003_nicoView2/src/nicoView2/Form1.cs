/*
 * Main window: connects to rooms through clsConnectionManager, shows and stores their comments,
 * posts comments, polls rooms, raises room alerts, runs automatic counting and gifting, and serves
 * as the IPluginHost for plugins. The constructor loads settings, database and accounts, wires
 * connection events and builds menus from the other partial parts; Shown starts the timers and
 * raises Initialized, and FormClosing stops them, closes casts, saves and raises PluginDispose.
 * Connection events and worker threads send UI work through DoUI. roomUsers caches each room's
 * users from _connection_AddCast on, and User looks up every incoming comment there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using GartaRex;
using nicoView2.data;
using valrodexPlugin2;
using static GartaRex.AccountManage;

namespace nicoView2
{
    /// <summary>
    /// メインウィンドウ。ルームへの接続・コメント表示・投稿を行い、プラグインのホストになる。
    /// 他の画面は menuStrip1 の「ツール」(ツールToolStripMenuItem)に項目を足して開く
    /// </summary>
    public partial class Form1 : Form, IPluginHost
    {
        internal readonly string settingFile = Path.Combine(Program.ConfigPath, "setting.xml");
        public AppSetting _setting;
        public UserDAO userDAO;
        public AccountManage accountManage;
        /// <summary>
        /// The manager is also a control on this form, added with zero size so it is not visible.
        /// </summary>
        internal clsConnectionManager _connection;
        /// <summary>起動オプション /cat のジャンル(フォロー画面の最初のタブ)</summary>
        internal string starttab_cat;
        internal frmFollow follow;
        /// <summary>
        /// Its interval is set from settings on each tick, so the first tick comes after the
        /// Timer's default 100 ms.
        /// </summary>
        readonly System.Windows.Forms.Timer alertTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Created on the first tick that runs with room alerts on.
        /// </summary>
        cls.AlertManager alertManager;
        /// <summary>接続中のルームのpollingの間隔</summary>
        readonly System.Windows.Forms.Timer pollingTimer = new System.Windows.Forms.Timer { Interval = 10000 };
        /// <summary>「すべて」タブのコメント一覧(接続中の全ルームのコメントを届いた順に)</summary>
        readonly ChatGridView allGrid;
        /// <summary>ルーム(コミュ)ごとの、データベースのユーザー: 接続時に読み(userManage_NoPreLoadでなければ)、ほかはselectOneで見つけたら足す</summary>
        readonly Dictionary<string, Dictionary<string, UserInfo>> roomUsers = new Dictionary<string, Dictionary<string, UserInfo>>();

        public Form1(string starttab_cat = "")
        {
            // Must come first, since everything below uses the designer's controls.
            InitializeComponent();
            this.starttab_cat = starttab_cat;
            _setting = AppSetting.Load(settingFile);
            // 自動で背景色をつけるときの色(設定の画面を開くまでUtilityは既定の値のまま)
            Utility.autocolor_HueInc_const = _setting.autocolor_HueInc_const;
            Utility.autocolor_HueInc_r = _setting.autocolor_HueInc_r;
            Utility.autocolor_Chroma_const = _setting.autocolor_Chroma_const;
            Utility.autocolor_Chroma_r = _setting.autocolor_Chroma_r;
            Utility.autocolor_Brightness_const = _setting.autocolor_Brightness_const;
            Utility.autocolor_Brightness_r = _setting.autocolor_Brightness_r;
            // Folder for the per-room NG list files.
            Directory.CreateDirectory(Path.Combine(Program.ConfigPath, "NGtable"));
            Directory.CreateDirectory(_setting.AppDataPath);
            Directory.CreateDirectory(_setting.IconCachePath);
            // The database needs the settings before it is initialized.
            clsDatabase.setting = _setting;
            clsDatabase.Initialize();
            userDAO = new UserDAO(_setting.DataPath);
            accountManage = new AccountManage(Path.Combine(Program.ConfigPath, "account.json"));
            // Account sessions are built before the connection manager and follow window use them.
            setSession();

            _connection = new clsConnectionManager(roomBox, this, userDAO, tabControl1);
            // The all-rooms grid goes in the first tab page, which must already exist here.
            tabControl1.TabPages[0].Controls.Add(allGrid = new ChatGridView(_setting) { Dock = DockStyle.Fill });
            _connection._setting = _setting;
            _connection.ReceivedMessage += _connection_ReceivedMessage;
            _connection.AddCast += _connection_AddCast;
            _connection.DeleteCast += _connection_DeleteCast;
            _connection.DetectEnd += _connection_DetectEnd;
            _connection.ReceivedError += (s, e) => ShowFaitalMessage(e.ErrorMessage);
            _connection.ReceivedResult += (s, e) => ChatResultReceived?.Invoke(this, e);
            _connection.changeChatStatus += (s, e) => ReceiveContentStatus?.Invoke(this, e);
            // Passes the network state as read now.
            _connection.setIsNetworkAvailable(IsNetworkAvailable);
            _connection.Size = new System.Drawing.Size(0, 0);
            Controls.Add(_connection);
            // The order of these calls sets the order of tool menu entries: settings, the three
            // screens from initScreens, follow management, then external tools.
            LoadPlugins();
            ツールToolStripMenuItem.DropDownItems.Add("設定...", null, 設定ToolStripMenuItem_Click);
            initScreens();
            ツールToolStripMenuItem.DropDownItems.Add("フォロー管理", null, (s, e) => OpenFollow(""));
            ApplyExtTools();
            alertTimer.Tick += alertTimer_Tick;
            // Both ticks are wired here, but the timers only start in Form1_Shown.
            pollingTimer.Tick += pollingTimer_Tick;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            checkTimer.Start();
            // Applied at Shown because by then every menu item, including plugin and tool entries,
            // exists.
            ApplyShortcuts();
            alertTimer.Start();
            pollingTimer.Start();
            // Plugins hear Initialized after the timers are already running.
            Initialized?.Invoke(this, EventArgs.Empty);
            // The follow window opens at start only for a /cat option or auto scan.
            if (starttab_cat != "" || Program.AutoScan) OpenFollow(starttab_cat);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Timers stop first so no tick runs during shutdown.
            checkTimer.Stop();
            alertTimer.Stop();
            pollingTimer.Stop();
            // Mono doesn't close owned windows first (follow window, plugin windows), so their own saving runs here
            foreach (var f in OwnedForms) f.Close();
            // Casts close before the databases are finalized, because closing a cast saves its
            // comments and users through them.
            CloseAllCasts();
            _setting.Save(settingFile);
            // Plugins are told to dispose after settings are saved.
            PluginDispose?.Invoke(this, EventArgs.Empty);
            clsDatabase._Finalize();
            userDAO._Finalize();
        }

        #region 接続・切断
        /// <summary>接続できたらコメントサーバに接続する(切れたらcheckConnectionがつなぎ直す)</summary>
        bool Started(broadcast cast)
        {
            // A null cast means connectLive failed, shown as a failure in progress row 1.
            if (cast == null)
            {
                Progress(1, false);
                return false;
            }
            // Row 7 shows whether the comment server connected; the method still returns true
            // because the room itself opened.
            Progress(7, cast.showroomStream.ReceiveChatAsync(cast));
            return true;
        }

        private void checkTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 30 seconds by the designer's interval.
            _connection.checkConnection(false);
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            ConnectLivestream(roomBox.Text);
        }

        private void disconnectButton_Click(object sender, EventArgs e)
        {
            _connection.DeleteCurrentCast();
        }

        /// <summary>切断して、ライブ・コメントを保存してから閉じる</summary>
        void CloseAllCasts()
        {
            foreach (var cast in _connection.getLiveList(null))
            {
                _connection.Deletecast(cast);
                _connection.Deletecast(cast);
            }
        }

        private void 全て閉じるToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseAllCasts();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        public bool ConnectLivestream(string id)
        {
            // RoomUrlKey accepts a room URL or a bare room key.
            return connectWithProgress(() => Started(_connection.connectLive(Utility.RoomUrlKey(id))));
        }

        /// <summary>
        /// "AUTOSCANEND"は自動巡回の終わり(巡回で開いた放送を閉じる)、"?autoscan"付きは巡回の接続、
        /// "&autocount"付き(自動ギフト・カウントで開く)は接続したら自動カウント
        /// </summary>
        public bool ConnectLivestream(string id, AccountList_user user, bool pageopen)
        {
            // This sentinel closes the casts instead of connecting.
            if (id == "AUTOSCANEND")
            {
                _connection.DeleteAllCast(true, true);
                return true;
            }
            var key = Utility.RoomUrlKey(id);
            // Auto-scan connections are opened in auto mode, all others in normal mode.
            var cast = _connection.connectLive(key, user, id.Contains("?autoscan") ? "auto" : "normal");
            // The browser page opens only when the room connected, and before the comment server
            // connection.
            if (cast != null && pageopen) OpenLink(Const.showroomliveUrl + key, _setting.openBrowser_waku);
            if (!Started(cast)) return false;
            // The flag is read from the original id, so a string like room?autoscan&autocount
            // connects in auto mode and then counts.
            if (id.Contains("&autocount")) AutoCount(cast);
            return true;
        }

        public bool ConnectLivestream(string server, int port, int thread, string arena, bool pageopen)
        {
            return false;
        }

        public void Disconnect(int thread)
        {
            // The first open cast with that thread is closed; an unknown thread is ignored.
            var cast = _connection.getLiveList(null).FirstOrDefault(c => c.ms_thread == thread);
            if (cast != null) _connection.Deletecast(cast);
        }
        #endregion

        /// <summary>
        /// ルームアラート: 配信中のルームを知らせる。
        /// ra_connect_action 1は接続してブラウザを開く、2は接続・開くのメニューを出す、3は接続だけ。ra_popupでポップアップ
        /// </summary>
        internal void NotifyRoomAlert(followInfo info)
        {
            // Runs on a thread-pool thread, so the blocking Result waits there rather than on the
            // UI thread.
            if (!_setting.use_roomalert) return;
            var room = Utility.getRoomStatusAsync(info.room_url, Utility.pubcookieContainer).Result;
            // Only live_status 2 counts as live; anything else, or no room data, ends the alert.
            if (room == null || room.live_status != 2) return;
            info.islive = true;
            // Everything touching controls is marshaled to the UI thread.
            DoUI(() =>
            {
                var msg = string.Format("{0}の配信が始まりました", room.room_name);
                var url = Const.showroomliveUrl + info.room_url;
                ShowStatusMessage(msg);
                infoPanel1.AddNotice(new cls.infoItem { dispTitle = msg, tag = new cls.infoClickEventArgs(url, null) });
                if (_setting.ra_alarm) Utility.PlaySounds(_setting.ra_alarm_volume, _setting.ra_alarm_sound, Handle);
                // Action 1 connects and opens the browser, action 3 only connects; the ?alert
                // suffix contains no ?autoscan, so this is a normal-mode connection.
                if (_setting.ra_connect_action == 1 || _setting.ra_connect_action == 3)
                    ConnectLivestream(url + "?alert", accountManage.GetAccount(), _setting.ra_connect_action == 1);
                if (_setting.ra_connect_action == 2)
                {
                    var menu = new ContextMenuStrip();
                    menu.Items.Add(msg).Enabled = false;
                    menu.Items.Add("接続する", null, (s, e) => ConnectLivestream(url + "?alert", accountManage.GetAccount(), false));
                    menu.Items.Add("ブラウザで開く", null, (s, e) => OpenLink(url, _setting.openBrowser_waku));
                    // The menu appears at the mouse position.
                    menu.Show(Cursor.Position);
                }
                // The popup is modal on the UI thread.
                if (_setting.ra_popup) MessageBox.Show(this, msg, "ルームアラート");
            });
        }

        /// <summary>
        /// use_roomalert_time秒ごとに、AlertManagerが新しく配信中とした(newitem)ルームのうち通知しない(noalert.xml)もの以外を知らせる。
        /// use_roomalert_followonlyならフォロー中のルームだけ
        /// </summary>
        private async void alertTimer_Tick(object sender, EventArgs e)
        {
            // Seconds become milliseconds, so a setting of 60 gives 60000; changes take effect
            // from the next tick.
            alertTimer.Interval = _setting.use_roomalert_time * 1000;
            if (!_setting.use_roomalert) return;
            // The open follow window's list is used when present, otherwise it is read from disk
            // on every tick.
            var noalert = follow?.alertInfoList ?? NoAlertList.Load(ApplicationDataFolder);
            if (alertManager == null) alertManager = new cls.AlertManager();
            // The alert list is fetched off the UI thread; this handler is async void.
            var rooms = await System.Threading.Tasks.Task.Run(() => alertManager.getAlertList(_setting.use_roomalert_followonly));
            // Each new room is checked and announced on its own pool thread.
            foreach (var f in rooms.Where(f => f.newitem && !noalert.search(f)))
                ThreadPool.QueueUserWorkItem(_ => NotifyRoomAlert(f));
        }

        /// <summary>フォロー管理を開く。cat: 最初に開くジャンルのタブ</summary>
        void OpenFollow(string cat)
        {
            // A closed follow window is replaced; cat only matters when a new one is created.
            if (follow == null || follow.IsDisposed)
            {
                follow = new frmFollow(this, _setting, accountManage.GetAccount(), cat);
                follow.Show(this);
            }
            // Brings an existing window to the front as well.
            follow.Activate();
        }

        #region clsConnectionManagerのイベント
        ChatGridView Grid(broadcast cast)
        {
            // The grid is found by its control name inside the cast's form; null when the cast or
            // its form is missing.
            return cast?.MessageFrm?.Controls["chatGridView1"] as ChatGridView;
        }

        void DoUI(Action action)
        {
            // Off the UI thread the action is queued, so the caller returns before it has run.
            if (InvokeRequired) BeginInvoke(action);
            else action();
        }

        private void _connection_AddCast(object sender, ReceiveContentStatusEventArgs e)
        {
            // The async lambda becomes an async void Action; the code after await resumes on the
            // UI thread.
            DoUI(async () =>
            {
                var cast = e.Status;
                Progress(1, true);
                // The manager must already have created a tab page tagged with this cast, or First
                // throws.
                var page = tabControl1.TabPages.Cast<TabPage>().First(p => p.Tag == cast);
                // A borderless non-top-level form hosts the grid inside the tab page.
                cast.MessageFrm = new Form { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
                var grid = new ChatGridView(_setting) { Name = "chatGridView1", Dock = DockStyle.Fill, ContextMenuStrip = chatMenu };
                grid.CellDoubleClick += chatGrid_CellDoubleClick;
                cast.MessageFrm.Controls.Add(grid);
                page.Controls.Add(cast.MessageFrm);
                cast.MessageFrm.Show();
                // ルームのユーザーを読み、保存済みのコメントを出して、番号はその続きから振る
                roomUsers[cast.Coid] = _setting.userManage_NoPreLoad ? new Dictionary<string, UserInfo>() : userDAO.LoadUser(cast.Coid, DateTime.Now).ToDictionary(u => u.userid);
                foreach (var c in clsDatabase.LoadChat(cast))
                {
                    c.userinfo = User(c);
                    AddChat(c);
                    // lastno ends at the last saved number, so if stored chats end at 120 the next
                    // unnumbered comment gets 121.
                    cast.lastno = c.No;
                }
                Progress(3, true);
                // ConnectedServer fires after the grid exists, so the header handler and style
                // from initScreens can attach to it.
                ConnectedServer?.Invoke(this, e);
                RunExtTools(t => t.OnStart);
                // Auto gifting starts only for rooms in the oshi list.
                if (_setting.autoGift && (follow?.alertInfoList ?? NoAlertList.Load(ApplicationDataFolder)).oshiList.Contains(cast.Coid)) AutoGift(cast);

                var icon = Path.Combine(_setting.IconCachePath, cast.Coid + ".png");
                // The icon is downloaded once per room and kept in the cache folder; rooms without
                // an icon URL are skipped.
                if (File.Exists(icon) || string.IsNullOrEmpty(cast.IconUrl)) return;
                var bm = await Utility.LoadImageAsync(cast.IconUrl);
                bm?.Save(icon, System.Drawing.Imaging.ImageFormat.Png);
                // The tabs are redrawn so the new icon can show.
                tabControl1.Invalidate();
            });
        }

        private void _connection_ReceivedMessage(object sender, ReceivedMessageEventArgs e)
        {
            DoUI(() =>
            {
                // Comments for a cast that is no longer open are dropped.
                var cast = _connection.getLiveList(e.liveid)?.FirstOrDefault(c => c.ms_thread == e.Thread);
                if (cast == null) return;
                var c = new chat(e, cast.start_time, cast.giftinfo_list) { cast = cast };
                c.userinfo = User(c);
                // A number of 0 means none was given, so the cast's own counter supplies the next
                // one.
                if (c.No == 0) c.setNo(++cast.lastno);
                AddChat(c);
                // Plugins are told after the comment is already in the grids.
                ReceiveChat?.Invoke(this, new ReceiveChatEventArgs(c));
                RunExtTools(t => t.OnComment);
            });
        }

        /// <summary>
        /// コメントのユーザー: ルームのユーザー、なければデータベース(selectOne)、どちらにもなければそのコメントから作る。
        /// 作った(初めての)ユーザーは自動で背景色をつけるなら次の色にして、ルームのユーザーに足す
        /// </summary>
        UserInfo User(chat c)
        {
            var users = roomUsers[c.cast.Coid];
            // A null user id is looked up under an empty key.
            var id = c.UserId ?? "";
            UserInfo u;
            // A database hit is cached in the room table so later comments skip the query.
            if (!users.TryGetValue(id, out u) && (u = userDAO.selectOne(c.cast.Coid, c.UserId, false, false)) != null) users[id] = u;
            if (u != null) return u;
            // Only identified users get an automatic color; anonymous comments get Color.Empty.
            u = new UserInfo(c) { Coid = c.cast.Coid, backColor = _setting.autocolor_newlistener && id != "" ? Utility.GetNextColor() : Color.Empty };
            // Anonymous users are not cached, so every anonymous comment builds its own UserInfo.
            if (id != "") users[id] = u;
            return u;
        }

        /// <summary>ダブルクリック: ユーザ編集にしていれば編集、でなければ(既定)ユーザーに次の自動色をつけて保存する</summary>
        private void chatGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var u = SelectedUser();
            // Clicks on the header row, index -1, are ignored.
            if (u == null || e.RowIndex < 0) return;
            // The chat's attached UserInfo is the shared room instance, so changing it affects
            // every comment of that user.
            var info = GetSelectedChat().userinfo ?? u;
            if (_setting.dblclickEdit)
            {
                EditUserProfile(info);
                return;
            }
            // Each double click moves to the next color, which is saved and shown at once.
            info.backColor = Utility.GetNextColor();
            userDAO.updateUser(info);
            UserChanged(info);
        }

        /// <summary>直したユーザーを、ルームのユーザーと、そのユーザーのコメントの行(ルームと「すべて」)に反映する</summary>
        internal void UserChanged(UserInfo info)
        {
            Dictionary<string, UserInfo> users;
            // Nothing happens for a room that is not open; a null Coid is looked up as an empty
            // key.
            if (!roomUsers.TryGetValue(info.Coid ?? "", out users)) return;
            users[info.userid] = info;
            // The all-rooms grid and the room's own grid are both updated; the second is null when
            // no open cast has that room.
            foreach (var grid in new[] { allGrid, Grid(getLiveList(null).FirstOrDefault(c => c.Coid == info.Coid)) })
                foreach (var row in grid?.Rows.Cast<DataGridViewRow>().Where(r => ((chat)r.Tag).UserId == info.userid && ((chat)r.Tag).cast?.Coid == info.Coid) ?? new DataGridViewRow[0])
                {
                    ((chat)row.Tag).userinfo = info;
                    // Rows are matched on user and room, since the all-rooms grid mixes rooms, and
                    // each match is redrawn.
                    grid.ShowChat(row);
                }
        }

        /// <summary>
        /// 閉じる放送のコメントとユーザーを保存する(ライブはclsConnectionManagerが保存)。
        /// データベースにあるユーザーはその内容(名前・メモ・色)のまま、ないユーザーはコメントから足す
        /// </summary>
        private void _connection_DeleteCast(object sender, DeleteCastEventArgs e)
        {
            // The closing cast is looked up by live id and thread, so it must still be listed when
            // this event fires.
            var grid = Grid(_connection.getLiveList(e.liveid)?.FirstOrDefault(c => c.ms_thread == e.ms_thread));
            if (grid != null && e.notSavedLog)
            {
                var chats = grid.Chats;
                if (!_setting.NoLogSave)
                    clsDatabase.SaveChats(chats, e.liveid, e.default_community, e.ms_thread);
                if (!_setting.NoUserInfoSave)
                    userDAO.SaveUser(chats.Where(c => !string.IsNullOrEmpty(c.UserId)).GroupBy(c => c.UserId)
                        .Select(g => userDAO.selectOne(e.default_community, g.Key, false, false) ?? g.Last().userinfo ?? new UserInfo(g.Last()) { Coid = e.default_community }).ToList());
            }
            // Mono: removing a tab page that holds the focus throws inside TabPages.RemoveAt
            if (tabControl1.Contains(ActiveControl)) ActiveControl = commentBox;
            // Plugins receive only the thread of the closed cast.
            DisconnectedServer?.Invoke(this, new ConnectStreamEventArgs(null, e.ms_thread));
        }

        private void _connection_DetectEnd(object sender, DetectEndEventArgs e)
        {
            // Setting ended_time stops polling, auto counting and auto gifting for this cast,
            // since each checks it is 0.
            e.cast.ended_time = Utility.DateTimeToUnixTime(DateTime.Now);
            ShowStatusMessage(string.Format("{0}の配信が終了しました", e.cast.title));
            // 終了したらシャットダウン(自動巡回の後の「パソコンの電源をオフ」と同じ)、終了したら自動終了
            DoUI(() =>
            {
                // Shutdown takes precedence; autoClose applies only when shutdown is off.
                if (_setting.autoshutdown) FrmAutoScan.電源オフ();
                else if (_setting.autoClose) Close();
            });
        }
        #endregion

        /// <summary>接続中の(終わっていない)各ルームを視聴者のセッションでpollingし、toast(番組視聴ボーナスなど)は受信したコメントと同じくそのルームに出す</summary>
        private void pollingTimer_Tick(object sender, EventArgs e)
        {
            // Every 10 seconds, each room still live is polled on its own pool thread.
            foreach (var cast in _connection.getLiveList(null).Where(c => c.ended_time == 0))
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    // With no account the session is null.
                    var toast = Utility.getPolling(cast.Coid, cast.accountList_User?.session)?.toast;
                    if (toast?.message == null) return;
                    DoUI(() =>
                    {
                        var c = new chat(0, toast.message, cast);
                        // The toast is shown and passed to plugins like a comment, but does not
                        // start OnComment tools.
                        AddChat(c);
                        ReceiveChat?.Invoke(this, new ReceiveChatEventArgs(c));
                    });
                });
        }

        #region 自動ギフト・カウント
        /// <summary>自動カウント: 送信間隔(auto_counttime)ごとに1から50までを投稿する。50カウント目コメントなら50カウント目はauto_countcomment</summary>
        void AutoCount(broadcast cast)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // Counting stops early when the cast is disconnected or ended.
                for (int i = 1; i <= 50 && !cast.SetDisconnect && cast.ended_time == 0; i++)
                {
                    // The wait comes before each post, so with auto_counttime 2000 the first post
                    // is after 2 s and 50 posts take about 100 s.
                    Thread.Sleep(_setting.auto_counttime);
                    // Only post 50 can be replaced by the custom comment.
                    cast.showroomStream?.PostCommentResult(i == 50 && _setting.auto_countcommentenable ? _setting.auto_countcomment : i.ToString());
                }
            });
        }

        /// <summary>
        /// 自動ギフト(推しのルーム): 視聴者の無料ギフト(giftinfo_listのfree_num)を送信間隔(auto_giftsendtime)ごとに1回10個まで投げる。
        /// 10個より少ない場合は投げない(auto_giftsendmin)なら10個に満たない分は投げない
        /// </summary>
        void AutoGift(broadcast cast)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                foreach (var g in cast.giftinfo_list)
                    for (int n; (n = Math.Min(10, g.free_num)) > 0 && !(_setting.auto_giftsendmin && n < 10) && !cast.SetDisconnect && cast.ended_time == 0; )
                    {
                        Thread.Sleep(_setting.auto_giftsendtime);
                        var res = Utility.GiftingFree(cast, g.gift_id, n, cast.accountList_User?.session);
                        // A failed send ends the whole worker, not just the current gift type.
                        if (res == null) return;
                        // The server's remaining count drives the next round.
                        g.free_num = res.remaining_num;
                    }
            });
        }
        #endregion

        #region コメント投稿
        private void postButton_Click(object sender, EventArgs e)
        {
            PostComment(commentBox.Text, "", commentBox);
            // The box is cleared right away, before the post result is known.
            commentBox.Clear();
        }

        private void commentBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Suppressing the key press keeps Enter from adding a newline or beeping.
            e.SuppressKeyPress = true;
            postButton.PerformClick();
        }

        void Post(broadcast cast, string message, TextBox txt)
        {
            var stream = cast?.showroomStream;
            // Empty messages and casts without a stream are silently ignored.
            if (stream == null || string.IsNullOrEmpty(message)) return;
            // 送れなかったら入力欄を入力エラーの色に(送れたら元の色に)
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // Posting blocks, so it runs on a pool thread.
                bool ok = stream.PostCommentResult(message);
                // Color.Empty returns the box to its inherited colors; a failure switches to the
                // error colors from settings.
                if (txt != null) DoUI(() => { txt.BackColor = ok ? Color.Empty : ChatGridView.Or(_setting.color_chat_b, Color.AntiqueWhite); txt.ForeColor = ok ? Color.Empty : _setting.color_chat_f; });
            });
        }

        public void PostComment(string message, string command)
        {
            PostComment(message, command, null);
        }

        public void PostComment(string message, string command, TextBox txt)
        {
            // The command argument is not used.
            Post(CurrentCast, message, txt);
        }

        public void PostComment(int thread, string message, string command)
        {
            PostComment(thread, message, command, null);
        }

        public void PostComment(int thread, string message, string command, TextBox txt)
        {
            // Posts to the open cast with that thread; an unknown thread posts nothing.
            Post(_connection.getLiveList(null).FirstOrDefault(c => c.ms_thread == thread), message, txt);
        }

        public bool CanPostComment { get { return CurrentCast?.showroomStream != null && CurrentCast.CanPostComment; } }
        public bool CanPostOwnerComment { get { return false; } }
        public bool CanPostBspComment { get { return false; } }
        public bool CanFreeExtend(string id) { return false; }
        public void PostBspComment(string message, string color, string name) { }
        public void PostBspComment(string liveid, string message, string color, string name) { }
        public bool PostOwnerComment(string message, string command, string name) { return false; }
        public bool PostOwnerComment(string liveid, string message, string command, string name) { return false; }
        public int CreateLive(string id, string desc) { return 0; }
        public bool FreeExtend(string id) { return false; }
        public void PostTwitter(string message) { }
        public string Translate(string message, string translateTo) { return message; }
        #endregion

        #region アカウント
        /// <summary>各アカウントのsessionに sr_id クッキーを入れ、既定のアカウントを共有クッキーにする</summary>
        void setSession()
        {
            foreach (var u in accountManage.accountList.users)
            {
                // Each call replaces every account's session with a new container holding only the
                // sr_id cookie.
                u.session = new CookieContainer();
                u.session.Add(new Uri(Const.showroomliveUrl), new Cookie("sr_id", u.userid));
            }
            var user = accountManage.GetAccount();
            // With no default account the shared container keeps its previous value.
            if (user != null) Utility.pubcookieContainer = user.session;
        }

        /// <summary>アカウント(ID・名前)を追加して既定にする</summary>
        internal void SignIn(string userid, string name)
        {
            // An existing entry with the same id is dropped, so the list holds each id once.
            accountManage.accountList.users.RemoveAll(u => u.userid == userid);
            accountManage.accountList.users.Add(new AccountList_user { userid = userid, name = name });
            accountManage.accountList.default_user = userid;
            accountManage.SaveSetting();
            // Sessions are rebuilt because the new account has none yet.
            setSession();
            // 開いているフォロー管理・自動巡回もこのアカウントを使う
            if (follow != null) follow.user = accountManage.GetAccount();
        }

        private void ログインToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new Form { Text = "ログイン", ClientSize = new System.Drawing.Size(260, 90), FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var id = new TextBox { Left = 70, Top = 8, Width = 180 };
                var name = new TextBox { Left = 70, Top = 34, Width = 180 };
                var ok = new Button { Text = "OK", Left = 175, Top = 60, DialogResult = DialogResult.OK };
                f.Controls.AddRange(new Control[] { new Label { Text = "ユーザID", Left = 8, Top = 11, Width = 60 }, id,
                    new Label { Text = "名前", Left = 8, Top = 37, Width = 60 }, name, ok });
                f.AcceptButton = ok;
                // An empty user id is ignored.
                if (f.ShowDialog(this) == DialogResult.OK && id.Text != "") SignIn(id.Text, name.Text);
            }
        }

        /// <summary>ログイン中(既定)のアカウントのsession。ログインしていなければnull</summary>
        public CookieContainer CookieContainer { get { return accountManage.GetAccount()?.session; } }
        /// <summary>
        /// Gives 0 when there is no account or the id is not numeric.
        /// </summary>
        public int selfID { get { int id; int.TryParse(accountManage.GetAccount()?.userid, out id); return id; } }
        #endregion

        #region 表示
        public void ShowStatusMessage(string message)
        {
            DoUI(() => statusLabel.Text = message);
        }

        public void ShowFaitalMessage(string message)
        {
            DoUI(() => talkLabel.Text = message);
        }

        /// <summary>選択中の放送のコメント欄に出す。放送がなければステータスバーに</summary>
        public void AddTalk(string message)
        {
            DoUI(() =>
            {
                // With a grid the message becomes a chat row in the current cast; otherwise it
                // goes to the status bar.
                if (Grid(CurrentCast) != null) AddChat(new chat(0, message, CurrentCast));
                else talkLabel.Text = message;
            });
        }

        /// <summary>コメントの放送のコメント欄に、放送のNGで判定して追加する</summary>
        public void AddChat(chat chat)
        {
            // NG filtering runs before the chat is added, so grids show it already judged.
            if (chat.cast?.NGManager != null) chat.cast.NGManager.Filtering(chat);
            // A chat without a cast goes to the current cast's grid, and only chats with a cast
            // reach the all-rooms grid.
            Grid(chat.cast ?? CurrentCast)?.AddChat(chat);
            if (chat.cast != null) allGrid.AddChat(chat);
        }

        public void AddChats(chat[] chats)
        {
            foreach (var c in chats) AddChat(c);
        }

        /// <summary>
        /// An empty array when no cast grid is current.
        /// </summary>
        public chat[] Chats { get { return Grid(CurrentCast)?.Chats ?? new chat[0]; } }

        public chat GetSelectedChat(object menuItem)
        {
            // The menu item argument is not used; the selection in the current grid decides.
            return GetSelectedChat();
        }

        public chat GetSelectedChat()
        {
            return Grid(CurrentCast)?.CurrentRow?.Tag as chat;
        }

        public bool SelectChat(chat chat)
        {
            // Searches the grid's rows for the row tagged with this exact chat.
            var row = Grid(chat.cast ?? CurrentCast)?.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == chat);
            if (row == null) return false;
            // Setting the current cell selects the row and scrolls it into view.
            row.DataGridView.CurrentCell = row.Cells[0];
            return true;
        }

        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var c = GetSelectedChat();
            // Clipboard.SetText rejects null, so a chat without text copies nothing.
            if (c?.Message != null) Clipboard.SetText(c.Message);
        }

        /// <summary>
        /// Counted over the current cast's chats only.
        /// </summary>
        public int ActiveUserCount { get { return Chats.Select(c => c.UserId).Distinct().Count(); } }
        public int ActiveUserCount1min { get { return Chats.Where(c => c.Date > DateTime.Now.AddMinutes(-1)).Select(c => c.UserId).Distinct().Count(); } }
        public int CommentPer1Min { get { return Chats.Count(c => c.Date > DateTime.Now.AddMinutes(-1) && c.Premium == 1); } }
        #endregion

        #region 情報
        public broadcast CurrentCast { get { return _connection.CurrentCast; } }
        public broadcast[] getLiveList(string liveid) { return _connection.getLiveList(liveid); }
        public int countCommentMember(string liveid) { return _connection.getCountCommentMember(liveid); }

        /// <summary>
        /// The database flag is not used; users always come from userDAO.
        /// </summary>
        public UserInfo[] getCommunityMember(string coid, bool database) { return userDAO.LoadUser(coid, DateTime.Now).ToArray(); }
        public UserInfo getUserInfo(string userid, string coid) { return userDAO.selectOne(coid, userid, false, false); }

        /// <summary>接続中の放送のページのURL</summary>
        public string getPlayerStatus(string liveid)
        {
            var cast = getLiveList(liveid)?.FirstOrDefault();
            // Null when no cast matches.
            return cast == null ? null : Const.showroomliveUrl + cast.CommunityName;
        }

        public string GetHTTPResponse(string url) { return Utility.GetResponseText2(url); }

        public string ApplicationDataFolder { get { return _setting.AppDataPath; } }
        public string PluginsFolder { get { return _setting.PluginPath; } }
        public string IconFolder { get { return _setting.IconCachePath; } }
        public string SkinFolder { get { return _setting.skinPath; } }
        public int InterfaceVersion { get { return 2; } }
        public string ApplicationName { get { return Application.ProductName; } }
        public string ApplicationVersion { get { return Application.ProductVersion; } }
        public object Win32WindowOwner { get { return this; } }
        public ToolStripDropDown SetupMenu { get { return ツールToolStripMenuItem.DropDown; } }
        public ContextMenuStrip ChatMenu { get { return chatMenu; } }
        public ToolStrip TopToolStrip { get { return toolStrip1; } }
        public string SelectedBrowser { get { return _setting.openBrowser_default_user; } }
        /// <summary>
        /// Read again on every access.
        /// </summary>
        public bool IsNetworkAvailable { get { return NetworkInterface.GetIsNetworkAvailable(); } }

        public void OpenLink(string url, BrowserSelect browser)
        {
            // Default opens the URL through the shell, userSelected runs the configured browser
            // with its parameters, Plugin raises OpenBrowser; any other value does nothing.
            if (browser == BrowserSelect.Default) Process.Start(url);
            else if (browser == BrowserSelect.userSelected) Process.Start(_setting.openBrowser_default_user, _setting.openBrowser_default_user_para + " " + url);
            else if (browser == BrowserSelect.Plugin) OpenBrowser?.Invoke(this, new ReceiveOpenBrowserEventArgs(url));
        }

        public void OpenLink(string url, string browsername, string profileId)
        {
            // Browser name and profile are not used; the URL opens through the shell.
            Process.Start(url);
        }
        #endregion

        #region イベント
        /// <summary>
        /// Raised in Form1_Shown, after the timers start.
        /// </summary>
        public event EventHandler Initialized;
        /// <summary>
        /// Raised in Form1_FormClosing after casts are closed and settings saved.
        /// </summary>
        public event EventHandler PluginDispose;
        public event EventHandler<ReceiveOpenBrowserEventArgs> OpenBrowser;
        public event EventHandler<ReceiveChatEventArgs> ReceiveChat;
        public event EventHandler<ReceiveChatEventArgs> ReceiveChat1;
        public event EventHandler<VoiceTalkEventArgs> VoiceTalk;
        public event EventHandler<CommuninyInfoEventArgs> AlertConfig;
        public event EventHandler<ReceiveContentStatusEventArgs> ConnectedServer;
        public event EventHandler<ReceiveContentStatusEventArgs> SuccessExtend;
        public event EventHandler<ReceiveContentStatusEventArgs> Extended;
        public event EventHandler<ReceiveContentStatusEventArgs> Passed30Min;
        public event EventHandler<ReceiveContentStatusEventArgs> Passed1Min;
        public event EventHandler<ConnectStreamEventArgs> DisconnectedServer;
        public event EventHandler<ReceiveContentStatusEventArgs> ReceiveContentStatus;
        public event EventHandler<ChatResultReceivedEventArgs> ChatResultReceived;
        public event EventHandler<VoiceTalkEventArgs> TwitterTalk;
        public event EventHandler<HeartBeatEventArgs> HeartBeat;
        #endregion
    }
}

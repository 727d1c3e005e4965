/*
 * Shows the rooms that are broadcasting, grouped by genre, and the user's followed rooms in one
 * owner-drawn tile list, and lets the user toggle follow, live notification and automatic star
 * throwing per room by clicking drawn buttons. On load it reads noalert.xml into alertInfoList,
 * fetches the live feed into rooms and builds one tab per genre after a fixed follow tab;
 * selecting a tab moves the single lvFollow list into that tab and refills it. alertInfoList is
 * the persisted state: a room in it has alert off, a room in its oshi list has oshi on, and it is
 * written back when the form closes. Scanning runs in a FrmAutoScan window that shares lvFollow
 * and followerlist, calls back through events this form re-raises, and can rotate genres through
 * SelectNextTab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using valrodexPlugin2;
using GartaRex;
using static GartaRex.AccountManage;
using nicoView2.data;
using nicoView2.cls;

namespace nicoView2 {

    public partial class frmFollow : Form {

        /// <summary>
        /// Raised only by relaying the matching FrmAutoScan event (see the FrmScan_ handlers
        /// below), with this form as sender and null arguments.
        /// </summary>
        public event EventHandler<EventArgs> browserBackupEvent;
        public event EventHandler<EventArgs> browserRestoreEvent;
        /// <summary>
        /// Re-raised from the scan window's browserChangeEvent, passing its browserEventArg through
        /// unchanged.
        /// </summary>
        public event browserChangeEventHandler browserChangeEvent;
        public delegate void browserChangeEventHandler(object sender, browserEventArg e);

        /// <summary>ユーザー情報</summary>
        public AccountList_user user {
            get {
                return _user;
            }
            // Storing the account also pushes it into an open scan window, so both windows act for
            // the same account after a switch.
            set {
                _user = value;

                if (frmScan != null && !frmScan.IsDisposed) {
                    frmScan.user = value;
                }
            }
        }

        /// <summary>
        /// Filled by refreshFollowerListAsync and sent with each follow toggle; if fetching the
        /// token throws, it keeps its previous value, which is "" until the first success.
        /// </summary>
        private string csrfToken = "";
        /// <summary>
        /// Read and written under the host's ApplicationDataFolder by loadSettings and
        /// saveSettings.
        /// </summary>
        private const string configname = "noalert.xml";
        /// <summary>
        /// Never null once loadSettings has run, because a failed or missing load falls back to a
        /// new list.
        /// </summary>
        public NoAlertList alertInfoList;

        /// <summary>
        /// Pixel layout of the button row at the bottom of each tile, shared by DrawItem,
        /// MouseClick and MouseMove: the follow button spans Left+4 to Left+26, the alert button
        /// starts at Left+4+22+8 = Left+34 and the star button at Left+34+22+8 = Left+64, all from
        /// Top+Height-26 down to Top+Height-4.
        /// </summary>
        private const int ButtonSize = 22;
        private const int ButtonSpace = 4;
        /// <summary>
        /// The live or next-live text starts at Left+90, right of the third button (Left+64+22 =
        /// Left+86).
        /// </summary>
        private const int LiveTextLeft = 90;
        /// <summary>
        /// Offset of the visited label from the tile's top-left corner.
        /// </summary>
        private const int LabelMargin = 5;

        /// <summary>
        /// A genre's position here is its CurCategoryIndex, and tabs are found with TabPages[name],
        /// so these strings must equal the genre_name values in the feed exactly or the genre is
        /// treated as absent.
        /// </summary>
        private string[] star_categories = new string[] { "アイドル", "タレント・モデル", "バーチャル", "ミュージック", "声優・アニメ", "お笑い・トーク" };
        private AccountList_user _user;
        private IPluginHost _host;
        /// <summary>
        /// Set by refreshFollowerListAsync and handed to the scan window when the window is first
        /// created.
        /// </summary>
        private followInfo[] followerlist;
        /// <summary>
        /// Latest live feed, one categoryInfo per genre; replaced on every genre tab selection and
        /// on reload.
        /// </summary>
        private categoryInfo[] rooms;
        private string _starttab_cat = "";
        /// <summary>
        /// Set on every click on an item, before any button test, so the startConnect menu items
        /// act on the room last clicked.
        /// </summary>
        private followInfo clickedRoom;
        private FrmAutoScan frmScan;
        private readonly SemaphoreSlim UPDsemaphoreSlim = new SemaphoreSlim(initialCount: 1, maxCount: 1);
        private AppSetting _setting;
        /// <summary>
        /// Created only while the pointer is over a button; its Tag holds the text currently shown,
        /// and it is set back to null when the pointer leaves the buttons.
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// -1 stands for the follow tab or a genre not in star_categories; SelectNextTab steps
        /// forward from this value.
        /// </summary>
        public int CurCategoryIndex = -1;
        /// <summary>
        /// Counts how many times SelectNextTab has wrapped past the last genre.
        /// </summary>
        public int catloopcount = 0;

        public frmFollow(IPluginHost host, AppSetting setting, AccountList_user user, string starttab_cat = "") {
            InitializeComponent();

            this._setting = setting;
            this._host = host;
            this.user = user;
            _starttab_cat = starttab_cat;

            // The debug menu item stays hidden, so debugToolStripMenuItem_Click is reachable only
            // if something makes it visible again.
            debugToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Reads the selected tab's name inside Utility.DoInvoke with this form and maps it through
        /// checkCategory, so the follow tab and unknown genres both give -1.
        /// </summary>
        private int getCurrentCategory() {
            int categoryIndex = -1;
            Utility.DoInvoke(() => {
                categoryIndex = checkCategory(cat_tabControl.SelectedTab.Name);
            }, this);
            return categoryIndex;
        }

        /// <summary>
        /// Returns the position in star_categories, or -1 for the follow tab or any genre not in the
        /// list.
        /// </summary>
        private int checkCategory(string catname) {
            for (int a = 0; a < star_categories.Length; a++) {
                if (star_categories[a] == catname) {
                    return a;
                }
            }
            return -1;
        }

        /// <summary>
        /// Order matters: settings must be loaded before the saved size and position are applied,
        /// and rooms must be fetched before rebuildTab, which loops over them; an empty feed leaves
        /// only the follow tab.
        /// </summary>
        private async void FrmFollow_Load(object sender, EventArgs e) {

            loadSettings();

            this.Size = alertInfoList.formsize;
            this.Location = alertInfoList.formpos;

            // Switches the designer's Details view to Tile so that DrawItem's layout (a 210x118
            // image inside a 400x122 tile) is what gets painted.
            lvFollow.View = System.Windows.Forms.View.Tile;

            // 放送中のRoomを取得
            rooms = await getBroadcastingRoomsAsync();

            // The tab control stays hidden, as the designer set it, until the tabs exist, so the
            // user never sees the designer's placeholder pages.
            rebuildTab();

            // loadComplete
            cat_tabControl.Visible = true;

            // スタートタブ指定
            if (!string.IsNullOrEmpty(_starttab_cat)) {
                // 入力値からインデックス番号を取得する
                for (int a = 0; a < star_categories.Length; a++) {
                    // Exact, case-sensitive match; when the name is not one of star_categories,
                    // CurCategoryIndex stays -1, neither branch below selects a tab, and the
                    // follow list is not loaded here.
                    if (star_categories[a] == _starttab_cat) {
                        CurCategoryIndex = a;
                        break;
                    }
                }

                if (CurCategoryIndex >= 0) {
                    // フォロー中のroomとcsrfトークンはフォロータブと同じく読んでおく(フォロー切替・巡回のフォローチェック用)。
                    // タブはジャンルの一覧を読み終えるまで無効
                    cat_tabControl.Enabled = false;
                    // The items this adds to lvFollow are cleared once the genre tab's Selected
                    // handler runs; what is kept is followerlist and csrfToken.
                    await refreshFollowerListAsync();

                    // Setting the index raises Selected, and cat_tabControl_Selected re-enables
                    // the tabs in its finally block, which is what ends the wait loop below.
                    cat_tabControl.SelectedIndex = cat_tabControl.TabPages.IndexOf(cat_tabControl.TabPages[_starttab_cat]);

                    // 巡回はタブの一覧を読み終えてから(読み込み中はタブが無効)
                    while (!cat_tabControl.Enabled) {
                        // Polls every 100 ms, so the automatic scan started below begins only
                        // after the genre list has been filled.
                        await System.Threading.Tasks.Task.Delay(100);
                    }
                }
            }
            else {
                // フォロー一覧を選択した事にする
                cat_tabControl.SelectedIndex = 0;
                // The index is usually already 0 after rebuildTab, and assigning the same value
                // raises no Selected event, so the handler is called directly; it never reads its
                // event arguments, so null is fine.
                cat_tabControl_Selected(this, null);
            }

            // Any of the Program auto-scan settings being set opens the scan window as if the menu
            // were clicked; that handler refuses while the follow tab is selected.
            if (Program.AutoScan || Program.AutoScan_scanall || !string.IsNullOrWhiteSpace(Program.AutoScan_time) || !string.IsNullOrWhiteSpace(Program.AutoScan_releasetime) || !string.IsNullOrWhiteSpace(Program.AutoScan_Action)) {
                自動巡回ToolStripMenuItem1_Click(this, null);
            }

        }

        /// <summary>
        /// フォロールーム一覧を更新
        /// </summary>
        private async System.Threading.Tasks.Task refreshFollowerListAsync() {

            // csrfトークンの取得
            try {
                // A failure to get the token is swallowed, so the follow list still loads and
                // follow toggles go out with the old token.
                csrfToken = Utility.getCsrf_Token(Utility.pubcookieContainer).csrf_token;
                Utility.printDebug("follower csrfToken OK");
            }
            catch {
            }

            // フォロー中のroomリストを取得
            followerlist = await Utility.getFollowroomsAsync(Utility.pubcookieContainer);

            // Null means the fetch failed; the list is then left as the caller cleared it and only
            // a debug line is printed.
            if (followerlist != null) {

                Utility.printDebug("follower フォロー一覧取得OK {0}件", followerlist.Length);

                foreach (var f in followerlist) {
                    try {
                        // Images are cached in imageList1 by room_id across all tabs, so each
                        // room's picture is downloaded once per form; a failed download leaves no
                        // image, and DrawItem then just skips the picture while the item is still
                        // added.
                        if (!imageList1.Images.ContainsKey(f.room_id)) {
                            var im = await Utility.LoadImageAsync(f.room_image);
                            imageList1.Images.Add(f.room_id, im);

                        }

                    }
                    catch {
                    }

                    // Column order matters to DrawItem: SubItems[1] is drawn as the bold title and
                    // SubItems[2] as the text below it.
                    var i = new ListViewItem();
                    i.Text = f.room_id;
                    i.ImageKey = f.room_id;
                    i.SubItems.Add(f.room_info);
                    i.SubItems.Add(f.room_memo);
                    // Every item carries its followInfo in Tag; DrawItem, both mouse handlers and
                    // the context menu handlers cast Tag back and rely on it being there.
                    i.Tag = f;

                    // alertInfoList holds the rooms whose notification is switched off, so a room
                    // found there gets alert false and any other room gets alert true.
                    if (alertInfoList.search(f)) {
                        f.alert = false;
                    }
                    else {
                        f.alert = true;
                    }

                    // The oshi list works the other way round: a room found there is marked for
                    // automatic star throwing.
                    if (alertInfoList.oshisearch(f)) {
                        f.oshi = true;
                    }
                    else {
                        f.oshi = false;
                    }

                    lvFollow.Items.Add(i);

                }

            }
            else {
                Utility.printDebug("follower フォロー一覧取得NG");
            }
        }

        /// <summary>
        /// 次のタブへ移動する
        /// </summary>
        /// <returns>移動できなかった場合はfalse</returns>
        public bool SelectNextTab() {

            // 現在のカテゴリを取得
            CurCategoryIndex = getCurrentCategory();

            // カテゴリ名を取得(debug)
            string curcat = "";
            Utility.DoInvoke(() => { curcat = cat_tabControl.SelectedTab.Name; }, this); // 一覧にないジャンル(-1)でも読める

            // The index wraps to 0 after the last genre. catloopcount counts the wraps and nothing
            // here resets it, so the fourth wrap in the form's lifetime makes this return false.
            // 配信がなくタブのないジャンルは飛ばす
            do {
                // Steps to the next genre and skips genres with no tab (nothing broadcasting).
                // Example: at index 2 with tabs only for genres 0 and 4, it tries 3 (no tab) and
                // stops at 4; starting from -1, the follow tab, it tries 0 first. If no genre has
                // a tab, it keeps wrapping until catloopcount exceeds 3.
                CurCategoryIndex++;
                if (CurCategoryIndex >= star_categories.Length) {
                    CurCategoryIndex = 0;
                    catloopcount++;

                    // ３周したら断念する
                    if (catloopcount > 3) {
                        return false;
                    }
                }
            } while (cat_tabControl.TabPages[star_categories[CurCategoryIndex]] == null);

            // カテゴリ名を取得(debug)
            string nextcat = "";
            Utility.DoInvoke(() => { nextcat = star_categories[CurCategoryIndex]; }, this);

            Utility.printDebug("SelectNextTab {0}→{1}", curcat, nextcat);

            // Selecting the tab raises Selected, whose async handler refills the list; this method
            // therefore returns true before the new genre's rooms are loaded.
            Utility.DoInvoke(() => {
                // 次のカテゴリのタブを開く
                cat_tabControl.SelectedIndex = cat_tabControl.TabPages.IndexOf(cat_tabControl.TabPages[star_categories[CurCategoryIndex]]);
                // Forces the tab strip to repaint right away.
                cat_tabControl.Update();

                // ログに表示
                _host.AddTalk("ジャンルを" + cat_tabControl.SelectedTab.Text + "変更しました");
            }, this);

            return true;
        }

        /// <summary>
        /// タイトルを設定する
        /// </summary>
        /// <param name="t"></param>
        private void setTitle(string t) {
            // Always resets to the base title first, so an empty or whitespace argument restores
            // the plain title.
            Utility.DoInvoke(() => {
                this.Text = "フォロー管理";
                if (!string.IsNullOrWhiteSpace(t)) {
                    this.Text += " " + t;
                }
            }, this);
        }

        /// <summary>
        /// タブを作り直す
        /// </summary>
        private void rebuildTab() {
            // Clearing also drops the designer's tabPage1 and tabPage2; the follow tab is added
            // with the same text as name and key, and it is recognised by that text elsewhere.
            cat_tabControl.TabPages.Clear();
            cat_tabControl.TabPages.Add("フォロー", "フォロー");
            foreach (var b in rooms) {
                // Each genre tab is named after its genre_name for the TabPages[name] lookups and
                // carries its categoryInfo in Tag, which the Selected handler reads for the
                // genre_id.
                var tp = new TabPage(b.genre_name);
                tp.Name = tp.Text;
                tp.Tag = b;

                cat_tabControl.TabPages.Add(tp);
            }
        }

        /// <summary>
        /// 配信情報や操作の記録をファイルからロードする
        /// </summary>
        private void loadSettings() {
            // A missing file, or one that fails to deserialize, leaves alertInfoList null until
            // the fallback below; deserialization errors are swallowed.
            var p = System.IO.Path.Combine(_host.ApplicationDataFolder, configname);
            if (System.IO.File.Exists(p)) {
                var fs = new System.IO.FileStream(p, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try {
                    var xs = new System.Xml.Serialization.XmlSerializer(typeof(NoAlertList));
                    alertInfoList = (NoAlertList)xs.Deserialize(fs);
                }
                catch {
                    fs.Close();
                }
                finally {
                    fs.Close();
                }
            }
            // The fallback starts from a fresh NoAlertList, so every room gets alert true and oshi
            // false.
            if (alertInfoList == null) {
                alertInfoList = new NoAlertList();
            }
        }

        /// <summary>
        /// 配信情報や操作の記録をファイルに保存する
        /// </summary>
        private void saveSettings() {
            // FileMode.Create truncates an existing file before the list is written; a
            // serialization error is only printed to the console.
            var fs = new System.IO.FileStream(System.IO.Path.Combine(_host.ApplicationDataFolder, configname), System.IO.FileMode.Create);
            try {
                var xs = new System.Xml.Serialization.XmlSerializer(typeof(NoAlertList));
                xs.Serialize(fs, alertInfoList);
                fs.Close();
            }
            catch (Exception e) {
                Console.WriteLine(e.Message);
                fs.Close();
            }
        }

        private void frmFollow_FormClosing(object sender, FormClosingEventArgs e) {

            // Size and position are recorded only in the normal window state, so minimized or
            // maximized bounds are never written back to noalert.xml.
            if (Visible && WindowState == FormWindowState.Normal) {
                alertInfoList.formpos = this.Location;
                alertInfoList.formsize = this.Size;
            }

            saveSettings();

            // The scan window saves its own settings before it is closed together with this form.
            if (frmScan != null && !frmScan.IsDisposed) {
                frmScan.saveSettings();
                frmScan.Close();
            }

        }

        /// <summary>
        /// Refills the shared list for the selected tab. It is also called directly with null
        /// arguments from Load and from the reload relay, which is fine because the arguments are
        /// never read.
        /// </summary>
        private async void cat_tabControl_Selected(object sender, TabControlEventArgs e) {

            try {

                // -1 means no tab is selected, for example while the tabs are being cleared.
                if (cat_tabControl.SelectedIndex < 0) {
                    // 消えたので表示できない
                    return;
                }

                // ちらつき防止
                this.Opacity = 0.7;
                // Tabs stay disabled until the finally block below; Load and the scan rotation
                // both treat re-enabled tabs as the signal that loading has finished.
                cat_tabControl.Enabled = false;

                var tab = cat_tabControl.TabPages[cat_tabControl.SelectedIndex];
                setTitle("更新中です！しばらくお待ちください^^");

                // tabPage1使いまわし
                tab.Controls.Add(lvFollow);

                // The list has been moved into the selected tab, since a control can have only one
                // parent; updates are batched until EndUpdate in the finally block.
                lvFollow.BeginUpdate();
                lvFollow.Items.Clear();

                // フォロー中一覧
                if (tab.Text == "フォロー") {

                    Utility.printDebug("一覧更新start");

                    // The follow tab shows only followed rooms, without fetching the live feed.
                    await refreshFollowerListAsync();

                    // Returning from inside try still runs the finally block, so the title is
                    // restored and the tabs are re-enabled.
                    return;
                }

                // The scan menu appears the first time a genre tab is shown and is not hidden
                // again by this form.
                menuStrip1.Visible = true;

                // The genre id is read before rooms is replaced, and it is used to find the same
                // genre in the fresh feed.
                string sav_genre_id = ((categoryInfo)tab.Tag).genre_id;

                Console.WriteLine("【一覧更新】 {0}", sav_genre_id);

                // 現在放送中の対象ジャンルの放送情報を更新！
                rooms = await getBroadcastingRoomsAsync();

                Utility.printDebug("一覧更新start");

                // Only the selected genre's rooms are listed; if the fetch failed, rooms is empty
                // and the list stays empty.
                foreach (var a in rooms) {
                    if (a.genre_id != sav_genre_id) {
                        continue;
                    }
                    // The tab keeps the fresh categoryInfo for the next selection.
                    tab.Tag = a;

                    foreach (var b in a.roomlist) {

                        try {
                            // Images are added through Utility.DoInvoke, and a failed download is
                            // swallowed just as in the follow list.
                            if (!imageList1.Images.ContainsKey(b.room_id)) {

                                System.Drawing.Bitmap im = await Utility.LoadImageAsync(b.room_image);
                                Utility.DoInvoke(() => {
                                    imageList1.Images.Add(b.room_id, im);
                                }, this);
                            }
                        }
                        catch {
                        }

                        // Past visit records for the room; the last entry is treated as the most
                        // recent visit.
                        var logs = clsDatabase.GetLiveInfoList(b.room_id);

                        // Builds the detail text as memo, start time, viewer count and, when there
                        // are visit records, the last visit date with the visit count.
                        var infosb = new StringBuilder();
                        infosb.AppendLine(b.room_memo);
                        infosb.AppendFormat("開始　　:{0}\n", Utility.UnixTimeToDateTime(b.started_at));
                        infosb.AppendFormat("視聴者　:{0}\n", b.view_num);

                        if (logs != null && logs.Length > 0) {
                            infosb.Append(string.Format("前回訪問:{0}  {1}回\n", logs[logs.Length - 1].Date.ToString(), logs.Length));
                            // The room counts as visited when the current broadcast's start time
                            // equals the last visit time converted to Unix time; DrawItem then
                            // darkens the picture and shows the visited label.
                            if (b.started_at == Utility.DateTimeToUnixTime(logs[logs.Length - 1].Date)) {
                                b.visited = true;
                            }
                        }

                        var i = new ListViewItem();
                        i.Text = b.room_id;
                        i.ImageKey = b.room_id;
                        i.SubItems.Add(b.room_info);
                        i.SubItems.Add(infosb.ToString());
                        i.Tag = b;

                        lvFollow.Items.Add(i);

                    }
                }
            }
            finally {
                // Runs on every exit path, including the early returns and exceptions, so the
                // title, the list updates, the opacity and the enabled state are always restored.
                setTitle("");

                Utility.printDebug("一覧更新end");

                lvFollow.EndUpdate();

                // ちらつき防止
                this.Opacity = 1f;
                cat_tabControl.Enabled = true;
            }
        }

        private void 開くToolStripMenuItem_Click(object sender, EventArgs e) {

            if (clickedRoom == null) {
                return;
            }

            // Joins the base URL and the room path with exactly one slash: the base loses its
            // trailing slashes and a slash is added only when room_url lacks one. Example:
            // room_url "abc" and "/abc" both give the trimmed base followed by "/abc".
            string url = Const.showroomliveUrl.TrimEnd('/');
            if (clickedRoom.room_url.StartsWith("/")) {
                url += clickedRoom.room_url;
            }
            else {
                url += "/";
                url += clickedRoom.room_url;
            }

            // The room is marked visited, and the tab control (with the list inside it) repainted,
            // only when the host reports that the connection started.
            if (_host.ConnectLivestream(url, user, false)) {
                clickedRoom.visited = true;
                cat_tabControl.Refresh();
            }
        }

        private void 自動ギフトカウントで開くToolStripMenuItem_Click(object sender, EventArgs e) {
            if (clickedRoom == null) {
                return;
            }

            // Here the room path is appended to the base URL without slash handling, followed by
            // the query "?alert&autocount".
            var sb = new StringBuilder(Const.showroomliveUrl);
            sb.Append(clickedRoom.room_url);

            // 放送ページを開いたとき開くタブを指定する
            sb.Append("?alert");
            sb.Append("&autocount");

            // The third argument is true only when the setting ra_connect_action equals 1.
            if (_host.ConnectLivestream(sb.ToString(), user, _setting.ra_connect_action == 1)) {
                clickedRoom.visited = true;
                cat_tabControl.Refresh();
            }
        }

        private void 自動巡回ToolStripMenuItem1_Click(object sender, EventArgs e) {

            // Scanning works on genre tabs only, so the follow tab is refused with a message.
            if (cat_tabControl.SelectedTab.Text == "フォロー") {
                MessageBox.Show(this, "フォロー以外のタブを表示してください", "ご注意", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The scan window is created and wired only once; after it has been disposed a new one
            // is made, otherwise the existing one is shown again.
            if (frmScan == null || frmScan.IsDisposed) {
                frmScan = new FrmAutoScan(_host, user, _setting);
                frmScan.reloadEvent += FrmScan_reloadEvent;
                frmScan.browserRestoreEvent += FrmScan_browserRestoreEvent;
                frmScan.browserBackupEvent += FrmScan_browserBackupEvent;
                frmScan.browserChangeEvent += FrmScan_browserChangeEvent;
                //ico
                frmScan.Icon = ((Form)_host.Win32WindowOwner).Icon;
                //data
                frmScan.followListView = lvFollow;
                // The scan window gets this form's own ListView and the current followerlist
                // array, so it sees the same objects this form uses.
                frmScan.followerlist = followerlist;
                //visible
                frmScan.Show(this);

                // A window that CheckScreenPosition rejects is moved to the screen's top-left
                // corner.
                if (!Utility.CheckScreenPosition(frmScan)) {
                    frmScan.Location = new Point(0, 0);
                }
            }
            else {
                frmScan.Show();

                if (!Utility.CheckScreenPosition(frmScan)) {
                    frmScan.Location = new Point(0, 0);
                }
            }
        }

        /// <summary>
        /// アイテムの描画
        /// </summary>
        private void lvFollow_DrawItem(object sender, DrawListViewItemEventArgs e) {

            // Draws a tile as the picture at the top-left, a bold title to its right, the detail
            // text below the title, a row of buttons along the bottom, and optional live and
            // visited labels.
            e.DrawBackground();

            var item = e.Item;
            var info = ((followInfo)item.Tag);

            // 訪問済みなら暗くする
            if (imageList1.Images.IndexOfKey(item.ImageKey) >= 0) {
                var im = imageList1.Images[item.ImageKey];
                if (im != null) {
                    if (info.visited) {
                        // Visited rooms are darkened by 100/255 per colour channel;
                        // AdjustBrightness returns a new bitmap and leaves the cached image
                        // untouched.
                        im = AdjustBrightness(im, -100);
                    }
                    e.Graphics.DrawImage(im, e.Bounds.X, e.Bounds.Y);
                }
            }

            // 画像のサイズを取得する
            var imageSize = imageList1.ImageSize;

            // 描画する文字列の描画領域を作成する
            RectangleF rectText = new RectangleF(
                e.Bounds.X + imageSize.Width,
                e.Bounds.Y + 3,
                e.Bounds.Width - imageSize.Width,
                e.Bounds.Height);
            // 文字列を描画する
            using (var sb = new SolidBrush(Color.Black)) {
                using (var f = new Font(item.SubItems[1].Font, FontStyle.Bold)) {
                    e.Graphics.DrawString(item.SubItems[1].Text, f, sb, rectText);
                }
            }

            // メモの表示領域を作る(タイトルを表示した分だけずらしてテキストの高さを測る)
            var rectText2Size = new SizeF(rectText.Width, rectText.Height);
            // The title's height is measured so that the detail text can start right below it,
            // using the space left over in the tile.
            var rectText2MeasureSize = e.Graphics.MeasureString(item.SubItems[1].Text, item.SubItems[1].Font, rectText2Size);

            RectangleF rectText2 = new RectangleF(
                e.Bounds.X + imageSize.Width,
                e.Bounds.Y + rectText2MeasureSize.Height + 3f,
                e.Bounds.Width - imageSize.Width,
                e.Bounds.Height - rectText2MeasureSize.Height);

            // 文字列を描画する
            using (var sb = new SolidBrush(Color.Black)) {
                e.Graphics.DrawString(item.SubItems[2].Text, item.SubItems[2].Font, sb, rectText2);
            }

            // Followed rooms get three buttons (follow, alert and star); other rooms get a single
            // not-followed button in the first slot.
            if (info.follow) {

                // フォロー
                e.Graphics.DrawImage(new Bitmap(Properties.Resources.follow), e.Bounds.Left + ButtonSpace, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace);

                // Aﾗｲﾌﾞ通知
                if (info.alert) {
                    // Second slot: x = Left+4+22+8 = Left+34, matching the alert hit area in
                    // MouseClick.
                    e.Graphics.DrawImage(new Bitmap(Properties.Resources.nikukyu02_001), ButtonSpace + ButtonSize + (ButtonSpace * 2) + e.Bounds.Left, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace);
                }
                else {
                    e.Graphics.DrawImage(new Bitmap(Properties.Resources.nikukyu02_010), ButtonSpace + ButtonSize + (ButtonSpace * 2) + e.Bounds.Left, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace);
                }

                // B自動星投げ
                if (info.oshi) {
                    // Third slot: x = Left+34+22+8 = Left+64, matching the star hit area.
                    e.Graphics.DrawImage(new Bitmap(Properties.Resources.star_on), ButtonSpace + ButtonSize + (ButtonSpace * 2) + ButtonSize + (ButtonSpace * 2) + e.Bounds.Left, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace);
                }
                else {
                    e.Graphics.DrawImage(new Bitmap(Properties.Resources.star_off), ButtonSpace + ButtonSize + (ButtonSpace * 2) + ButtonSize + (ButtonSpace * 2) + e.Bounds.Left, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace);
                }
            }
            else {
                e.Graphics.DrawImage(new Bitmap(Properties.Resources.nofolow), ButtonSpace + e.Bounds.Left, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace);
            }

            // 配信中であることを表す
            if (info.islive || !string.IsNullOrWhiteSpace(info.nextlive)) {
                // The label reads "配信中" for a live room and otherwise shows the nextlive text.
                string info_str = "";
                if (info.islive) {
                    info_str = "配信中";
                }
                else {
                    info_str = info.nextlive;
                }

                // Four light-blue copies offset by one pixel diagonally form an outline around the
                // main text, which is drawn last in red for a live room and black otherwise.
                using (var sb = new SolidBrush(Color.LightSteelBlue)) {
                    e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LiveTextLeft + 1, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace + 1);
                    e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LiveTextLeft - 1, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace - 1);
                    e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LiveTextLeft + 1, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace - 1);
                    e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LiveTextLeft - 1, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace + 1);
                }
                using (var sb = new SolidBrush(info.islive ? Color.Red : Color.Black)) {
                    e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LiveTextLeft, e.Bounds.Top + e.Bounds.Height - ButtonSize - ButtonSpace);
                }

                // フォロー；配信中表示
                if (info.islive) {
                    // Live rooms also get a 4-pixel pink frame around the whole tile.
                    Pen p = new Pen(Color.Pink, 4);
                    e.Graphics.DrawRectangle(p, e.Bounds);

                }

                // Only reached for rooms that are live or have a next live, so a visited room with
                // neither gets only the darkened picture and no label.
                if (info.visited) {

                    info_str = "済み";
                    if (!string.IsNullOrEmpty(info.errmsg)) {
                        info_str = info.errmsg;
                    }

                    // 済み/NGの表示

                    using (var sb = new SolidBrush(Color.Blue)) {
                        // Eight blue copies at every one-pixel offset outline the white text drawn
                        // next; the text is errmsg when set, otherwise "済み".
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin + 1, e.Bounds.Top + LabelMargin + 1);
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin + 1, e.Bounds.Top + LabelMargin - 1);
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin - 1, e.Bounds.Top + LabelMargin + 1);
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin - 1, e.Bounds.Top + LabelMargin - 1);
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin, e.Bounds.Top + LabelMargin + 1);
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin, e.Bounds.Top + LabelMargin - 1);
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin + 1, e.Bounds.Top + LabelMargin);
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin - 1, e.Bounds.Top + LabelMargin);
                    }
                    using (var sb = new SolidBrush(Color.White)) {
                        e.Graphics.DrawString(info_str, item.SubItems[1].Font, sb, e.Bounds.Left + LabelMargin, e.Bounds.Top + LabelMargin);
                    }
                }
            }

            // Drawn last so the focus rectangle sits on top of everything else.
            e.DrawFocusRectangle();
        }

        // 画像の明るさを変更するメソッド
        public static System.Drawing.Image AdjustBrightness(System.Drawing.Image img, int brightness) {
            //画像からGraphicsオブジェクトを作成
            System.Drawing.Bitmap newBmp = new System.Drawing.Bitmap(img.Width, img.Height);
            // Draws the source picture through a colour matrix onto a new bitmap of the same size;
            // the caller owns the returned image.
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newBmp);

            //今回は数値を小数(-1.0f～1.0f)で扱うため、変換。
            float b = brightness / 255.0f;

            //ColorMatrixオブジェクトの作成
            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(
                new float[][]{
                    new float[]   {1,   0,   0,   0,   0},
                    new float[]   {0,   1,   0,   0,   0},
                    new float[]   {0,   0,   1,   0,   0},
                    new float[]   {0,   0,   0,   1,   0},
                    new float[]   {b,   b,   b,   0,   1}       // F 「数値が大きいほど白くする」
                });

            // ImageAttributesオブジェクトの作成
            System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
            // The fifth matrix row is a translation that adds b to red, green and blue. With
            // brightness -100, b = -100/255 ≈ -0.39, so a channel at 1.0 drops to about 0.61 and
            // any channel below 0.39 clamps to 0; alpha is unchanged.
            ia.SetColorMatrix(cm);

            // ImageAttributesを使用して画像を描く
            g.DrawImage(img,
                new System.Drawing.Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height,
                System.Drawing.GraphicsUnit.Pixel, ia);
            g.Dispose();

            return newBmp;
        }

        private void lvFollow_MouseClick(object sender, MouseEventArgs e) {
            // The hit tests repeat DrawItem's button positions; clickedRoom is set first, so the
            // menus act on this room even when no button is hit.
            var item = lvFollow.GetItemAt(e.X, e.Y);

            if (item == null) {
                return;
            }

            var info = ((followInfo)item.Tag);
            clickedRoom = info;

            // Follow button: x strictly between Left+4 and Left+26 and y strictly between
            // Top+Height-26 and Top+Height-4; this test runs whether or not the room is followed.
            if (item.Bounds.Left + ButtonSpace < e.X && item.Bounds.Left + ButtonSpace + ButtonSize > e.X) {
                if (item.Bounds.Top + item.Bounds.Height - ButtonSize - ButtonSpace < e.Y && item.Bounds.Top + item.Bounds.Height - ButtonSpace > e.Y) {

                    // fxxkﾎﾞﾀﾝ
                    Console.WriteLine("follow");
                    // Flips the local flag and sends 0 to unfollow or 1 to follow, together with
                    // the current csrfToken, then repaints to show the new button.
                    if (clickedRoom.follow) {
                        clickedRoom.follow = false;
                        Utility.ChangeFollowStatus(clickedRoom.room_id, 0, csrfToken);
                    }
                    else {
                        clickedRoom.follow = true;
                        Utility.ChangeFollowStatus(clickedRoom.room_id, 1, csrfToken);
                    }
                    lvFollow.Refresh();
                    return;
                }
            }
            if (info.follow) {
                // 通知
                if (item.Bounds.Left + ButtonSpace + ButtonSize + (ButtonSpace * 2) < e.X && item.Bounds.Left + ButtonSpace + ButtonSize + (ButtonSpace * 2) + ButtonSize + ButtonSpace > e.X) {
                    // Alert button: x strictly between Left+34 and Left+60, with the same y band;
                    // it is tested only for followed rooms, since only they draw it.
                    if (item.Bounds.Top + item.Bounds.Height - ButtonSize - ButtonSpace < e.Y && item.Bounds.Top + item.Bounds.Height - ButtonSpace > e.Y) {

                        // fxxkﾎﾞﾀﾝ
                        if (clickedRoom.alert) {
                            // Turning alert off adds the room to alertInfoList and turning it on
                            // removes it, keeping the list equal to the set of rooms with
                            // notifications off.
                            clickedRoom.alert = false;
                            alertInfoList.Add(clickedRoom);
                        }
                        else {
                            alertInfoList.Remove(clickedRoom);
                            clickedRoom.alert = true;
                        }
                        lvFollow.Refresh();
                        return;
                    }
                }
                // 自動星投げ
                if (item.Bounds.Left + ButtonSpace + ButtonSize + (ButtonSpace * 2) + ButtonSize + (ButtonSpace * 2) < e.X && item.Bounds.Left + ButtonSpace + ButtonSize + (ButtonSpace * 2) + ButtonSize + (ButtonSpace * 2) + ButtonSize + (ButtonSpace * 2) > e.X) {
                    // Star button: x strictly between Left+64 and Left+94, with the same y band.
                    if (item.Bounds.Top + item.Bounds.Height - ButtonSize - ButtonSpace < e.Y && item.Bounds.Top + item.Bounds.Height - ButtonSpace > e.Y) {

                        // fxxkﾎﾞﾀﾝ
                        Console.WriteLine("自動星投げ,カウント");

                        if (clickedRoom.oshi) {
                            clickedRoom.oshi = false;
                            alertInfoList.oshiRemove(clickedRoom);
                        }
                        else {

                            // When another room already has automatic star throwing, the user must
                            // confirm; answering No returns with nothing changed.
                            if (alertInfoList.oshiList.Length != 0) {
                                if (MessageBox.Show("自動星投げは同時に１つ以上設定すると競合してどうなるかわかりません。それでも設定しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                                    return;
                                }
                            }
                            alertInfoList.oshiAdd(clickedRoom);
                            clickedRoom.oshi = true;
                        }
                        lvFollow.Refresh();
                        return;
                    }
                }
            }

            // A click outside the buttons on a live room opens the connect menu at the cursor.
            if (info.islive) {
                startConnect.Show(Cursor.Position.X, Cursor.Position.Y);
            }
            Console.WriteLine("x={0} y={1} {2}", e.Location.X, e.Location.Y, item.SubItems[1].Text);
        }

        private void lvFollow_MouseMove(object sender, MouseEventArgs e) {
            // Uses the same button areas as MouseClick to show a tooltip and a hand cursor over a
            // button, and to restore the default cursor elsewhere.
            var item = lvFollow.GetItemAt(e.X, e.Y);

            if (item != null) {
                var info = ((followInfo)item.Tag);
                if (item.Bounds.Left + ButtonSpace < e.X && item.Bounds.Left + ButtonSpace + ButtonSize > e.X) {
                    if (item.Bounds.Top + item.Bounds.Height - ButtonSize - ButtonSpace < e.Y && item.Bounds.Top + item.Bounds.Height - ButtonSpace > e.Y) {

                        // The tooltip is shown below the tile, at the pointer's x.
                        if (toolTip == null) {
                            toolTip = new ToolTip();
                        }
                        // The tooltip is shown (on the list, under the tile so it takes no click)
                        // only when its text changes, so moving within one button shows it once.
                        if ((string)toolTip.Tag != "フォローON/OFFします") {
                            toolTip.Tag = "フォローON/OFFします";
                            toolTip.Show("フォローON/OFFします", lvFollow, e.X, item.Bounds.Bottom, 50000);
                        }
                        lvFollow.Cursor = Cursors.Hand;
                        return;
                    }
                }

                if (info.follow) {

                    // 通知
                    if (item.Bounds.Left + ButtonSpace + ButtonSize + (ButtonSpace * 2) < e.X && item.Bounds.Left + ButtonSize + ButtonSpace + ButtonSize + (ButtonSpace * 2) > e.X) {
                        // Alert button hover area: x strictly between Left+34 and Left+56.
                        if (item.Bounds.Top + item.Bounds.Height - ButtonSize - ButtonSpace < e.Y && item.Bounds.Top + item.Bounds.Height - ButtonSpace > e.Y) {

                            if (toolTip == null) {
                                toolTip = new ToolTip();
                            }
                            if ((string)toolTip.Tag != "配信開始時に自動的に接続します") {
                                toolTip.Tag = "配信開始時に自動的に接続します";
                                toolTip.Show("配信開始時に自動的に接続します", lvFollow, e.X, item.Bounds.Bottom, 50000);
                            }
                            lvFollow.Cursor = Cursors.Hand;
                            return;
                        }
                    }
                    // 自動星投げ!
                    if (item.Bounds.Left + ButtonSpace + ButtonSize + (ButtonSpace * 2) + ButtonSize + (ButtonSpace * 2) < e.X && item.Bounds.Left + ButtonSpace + ButtonSize + (ButtonSpace * 2) + ButtonSize + (ButtonSpace * 2) + ButtonSize + (ButtonSpace * 2) > e.X) {
                        // Star button hover area: x strictly between Left+64 and Left+94.
                        if (item.Bounds.Top + item.Bounds.Height - ButtonSize - ButtonSpace < e.Y && item.Bounds.Top + item.Bounds.Height - ButtonSpace > e.Y) {

                            if (toolTip == null) {
                                toolTip = new ToolTip();
                            }
                            if ((string)toolTip.Tag != "自動的に星を投げます") {
                                toolTip.Tag = "自動的に星を投げます";
                                toolTip.Show("自動的に星を投げます", lvFollow, e.X, item.Bounds.Bottom, 50000);
                            }
                            lvFollow.Cursor = Cursors.Hand;
                            return;
                        }
                    }
                }
            }
            // Leaving all buttons hides and drops the tooltip, so entering a button again creates
            // a new one whose null Tag makes it show.
            if (toolTip != null) {
                toolTip.Hide(lvFollow);
                toolTip = null;
            }
            lvFollow.Cursor = Cursors.Default;
        }

        private void すべてオフToolStripMenuItem_Click(object sender, EventArgs e) {
            // Only items whose alert is on are added to the list and switched off; items that are
            // already off are left alone and not added again.
            foreach (var item in lvFollow.Items) {
                if (((followInfo)((ListViewItem)item).Tag).alert) {
                    alertInfoList.Add(((followInfo)((ListViewItem)item).Tag));
                    ((followInfo)((ListViewItem)item).Tag).alert = false;
                }
            }
            lvFollow.Refresh();
        }

        private void 反転させるToolStripMenuItem_Click(object sender, EventArgs e) {
            // Flips every item: a room with alert on is added to the list and switched off, and a
            // room with alert off is removed from the list and switched on.
            foreach (var item in lvFollow.Items) {
                if (((followInfo)((ListViewItem)item).Tag).alert) {
                    alertInfoList.Add(((followInfo)((ListViewItem)item).Tag));
                    ((followInfo)((ListViewItem)item).Tag).alert = false;
                }
                else {
                    alertInfoList.Remove(((followInfo)((ListViewItem)item).Tag));
                    ((followInfo)((ListViewItem)item).Tag).alert = true;
                }
            }
            lvFollow.Refresh();
        }

        private void FrmScan_browserChangeEvent(object sender, browserEventArg e) {
            // Relays the scan window's event with this form as sender, so the host subscribes only
            // to this form.
            browserChangeEvent(this, e);
        }

        private void FrmScan_browserBackupEvent(object sender, EventArgs e) {
            browserBackupEvent(this, null);
        }

        private void FrmScan_browserRestoreEvent(object sender, EventArgs e) {
            browserRestoreEvent(this, null);
        }

        /// <summary>
        /// Refetches the feed, then refills the current tab by calling the handler directly;
        /// assigning the same SelectedIndex would raise no Selected event.
        /// </summary>
        private async void FrmScan_reloadEvent(object sender, EventArgs e) {

            // タブは戻さない(巡回は読み込みを待たずに次のタブへ移ることがあり、戻すとそのタブに引き戻される)
            rooms = await getBroadcastingRoomsAsync();
            // 今のタブの一覧を読み直す(同じSelectedIndexを入れてもSelectedは来ない)
            cat_tabControl_Selected(this, null);
        }

        private void debugToolStripMenuItem_Click(object sender, EventArgs e) {

            // 位置
            var p = this.PointToClient(Cursor.Position);

            // Looks up the item under the cursor using coordinates taken relative to this form.
            var item = lvFollow.GetItemAt(p.X, p.Y);

            if (item == null) {
                return;
            }

            var info = ((followInfo)item.Tag);

            // The host is cast to Form1, and the room alert is run on a new thread for the item
            // found.
            var host = (Form1)_host;

            Thread th = new Thread(
                    () => { host.NotifyRoomAlert(info); }
                    );
            th.Start();
        }

        /// <summary>
        /// 放送中情報取得
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<categoryInfo[]> getBroadcastingRoomsAsync() {

            try {
                // ユーザーエージェントを偽装しとく
                using (HttpClientHandler hh = new HttpClientHandler()) {
                    // Uses the shared cookie container, so the request carries the same session as
                    // the other Utility calls and is_follow reflects this account.
                    hh.UseCookies = true;
                    hh.CookieContainer = Utility.pubcookieContainer;

                    // httpクライアント
                    var br = new HttpClient(hh);
                    // タイムアウト設定
                    br.Timeout = TimeSpan.FromSeconds(1000);
                    using (var client = br) {
                        // Sends a fixed User-Agent and asks for Japanese content.
                        client.DefaultRequestHeaders.Add("User-Agent", "uni1.0");
                        client.DefaultRequestHeaders.Add("Accept-Language", "ja");

                        // サーバーからデータを取得し表示
                        var url = String.Format(Const.showroomliveUrl + "api/live/onlives?_={0}", Utility.DateTimeToUnixTime(DateTime.Now));
                        // The URL ends with the current Unix time as the "_" query value, so each
                        // request URL differs.
                        var response = await client.GetAsync(url);
                        // Any status other than 200 skips parsing and falls through to the empty
                        // result at the end.
                        if (response.StatusCode == System.Net.HttpStatusCode.OK) {

                            String json = await response.Content.ReadAsStringAsync();

                            // {"onlives":[{"genre_id":102,"genre_name":"アイドル","lives":[{"cell_type":0}, ... ]}]}

                            System.Runtime.Serialization.Json.DataContractJsonSerializer serializer =
                                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(AlertOnlives));

                            AlertOnlives alertOnlives;
                            using (var ms = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(json), false)) {
                                // The JSON is read through DataContractJsonSerializer into
                                // AlertOnlives; the sample above shows its shape.
                                alertOnlives = serializer.ReadObject(ms) as AlertOnlives;
                            }

                            // A failure while walking the feed is swallowed, and the genres built
                            // before it are still returned.
                            var categories = new List<categoryInfo>();

                            try {
                                foreach (var b in alertOnlives.onlives) {
                                    // Each genre keeps its numeric id as a string, which the
                                    // Selected handler compares against the tab's saved genre_id.
                                    var a = new categoryInfo(b.genre_id.ToString(), b.genre_name);

                                    var roomlist = new List<followInfo>();
                                    foreach (var c in b.lives) {
                                        // Only cells with a cell_type of 100 or more pass this
                                        // test and become rooms; every other cell is skipped.
                                        if (c.cell_type != 0 && c.cell_type != 7 && c.cell_type >= 100) {

                                            // Every room built here is marked live; room_memo is
                                            // set only when the cell has a telop.
                                            var d = new followInfo();
                                            try {
                                                d.room_id = c.room_id.ToString();
                                                d.room_image = c.image;
                                                d.room_url = c.room_url_key;

                                                d.room_info = c.main_name;
                                                d.follow = c.is_follow;
                                                d.islive = true;

                                                d.started_at = c.started_at;
                                                d.view_num = c.view_num;

                                                if (c.telop != null) {
                                                    d.room_memo = c.telop;
                                                }

                                                roomlist.Add(d);
                                            }
                                            catch {
                                                // An error while copying one cell skips just that
                                                // cell; the rest of the genre is still listed.
                                                d = null;
                                                continue;
                                            }
                                        }
                                    }

                                    a.roomlist = roomlist;
                                    categories.Add(a);
                                }
                            }
                            catch {
                            }

                            // A genre can end up with an empty room list when none of its cells
                            // pass the cell_type test.
                            return categories.ToArray();
                        }

                    }

                }

            }
            catch (Exception ex) {
                // Network, timeout and JSON errors are only printed to the console.
                Console.WriteLine(ex.Message);
            }

            // Callers get an empty array rather than null on every failure, so rebuildTab and the
            // Selected handler can loop over the result without a check.
            return new categoryInfo[] { };
        }
    }
}

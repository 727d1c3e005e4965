/*
 * Records a broadcast's stream through RecMovie and lets a recording be replayed beside its chat
 * log. Setting host only subscribes to Initialized and PluginDispose. Initialized creates Setting,
 * RecMovie, the settings form and the chat-menu items, so the menus, the form and IsAlive depend
 * on it having run. A recording starts when the host connects to a server with recording enabled,
 * or from the menu. Either way StartRecording asks the streaming_url API for the room's URLs and
 * hands the first one to RecMovie. Settings pass between Setting and the form through SetSetting
 * and GetSetting, and closing the form only hides it.
 */
using valrodexPlugin2;
using GartaRex;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SRrecorder
{
    /// <summary>
    /// プラグインクラス
    /// </summary>
    public class ShowroomRecordingPlugin : valrodexPlugin2.IPlugin
    {

        /// <summary>
        /// プラグイン名
        /// </summary>
        public string Name
        {
            // The suffix appears only while IsAlive is true, which needs Initialized to have
            // created frm.
            get { return "しょころくが" + (IsAlive ? " (録画有効)" : ""); }
        }
        /// <summary>
        /// プラグインの説明
        /// </summary>
        public string Description
        {
            get { return "配信画面を録画します"; }
        }
        private  valrodexPlugin2.IPluginHost _host;
        private Setting _setting;
        private FrmSetting frm;
        System.Net.CookieContainer _cookie;
        RecMovie recMovie;
        private ToolStripMenuItem 録画menu;
        private ToolStripMenuItem 録画Startmenu;
        private ToolStripMenuItem 録画FolderOpen;
        private ToolStripMenuItem 再生menu;
        private System.Windows.Forms.Timer 録画監視timer;

        public valrodexPlugin2.IPluginHost host
        {
            get { return _host; }
            set
            {
                // All other state is built later, in _host_Initialized.
                _host = value;
                _host.Initialized += _host_Initialized;
                _host.PluginDispose += _host_PluginDispose;
            }
        }

        private void _host_PluginDispose(object sender, EventArgs e)
        {
            // Saves whatever Setting holds now. Form edits reach it only through GetSetting when
            // the form closes, while the recording toggle is written directly by 録画menu_Click.
            _setting.saveSettings();
        }

        private void _host_Initialized(object sender, EventArgs e)
        {
            _cookie = new System.Net.CookieContainer();
            _setting = new Setting(_host);
            recMovie = new RecMovie(_setting, _host);
            frm = new FrmSetting();
            frm._setting = _setting;
            frm._host = _host;
            // Casts the owner window to Form, so the host's owner must be a Form here.
            frm.Icon = ((Form)_host.Win32WindowOwner).Icon;
            frm.Text = Description;
            frm.FormClosing += new FormClosingEventHandler(form_FormClosing);
            // From here on, each server connection may start a recording automatically.
            _host.ConnectedServer += _host_ConnectedServer;


            録画menu = new ToolStripMenuItem("しょころくが");
            録画menu.Click += 録画menu_Click;
            _host.ChatMenu.Items.Add(録画menu);
            録画Startmenu = new ToolStripMenuItem("録画開始");
            録画Startmenu.Click += 録画Startmenu_Click;
            _host.ChatMenu.Items.Add(録画Startmenu);
            録画FolderOpen = new ToolStripMenuItem("録画フォルダーを開く");
            録画FolderOpen.Click += 録画FolderOpen_Click;
            _host.ChatMenu.Items.Add(録画FolderOpen);

            再生menu = new ToolStripMenuItem("再生");
            再生menu.Click += 再生menu_Click;
            _host.ChatMenu.Items.Add(再生menu);
            // Runs after the menu items exist because it sets 録画menu.Checked as well as the form's
            // controls.
            SetSetting();
            録画監視timer = new System.Windows.Forms.Timer();
            録画監視timer.Tick += 録画監視timer_Tick;
        }

        private FrmComment frmComment;

        private void 再生menu_Click(object sender, EventArgs e)
        {
            var currentcast = _host.CurrentCast;
            if (currentcast == null)
            {
                return;
            }
            // With no output folder RecMovie records into the working directory.
            var path = String.IsNullOrWhiteSpace(_setting.setting.recOUTPATH) ? "." : recMovie.ReplaceInfo(currentcast, _setting.setting.recOUTPATH);
            // Builds the same name that RecMovie is given, so the search below looks for its
            // output. With no file name set, the fallback uses the timestamp of the current
            // second.
            var outfile = "";
            if (String.IsNullOrWhiteSpace(_setting.setting.recOUTFILE))
            {
                outfile = $"out{DateTime.Now.ToString("yyyyMMddHHmmss")}";
            }
            else
            {
                outfile = recMovie.ReplaceInfo(currentcast, _setting.setting.recOUTFILE);
            }
            // The four '?' wildcards and '.*' allow a suffix and any extension after the base
            // name. Only the first match returned is played, and with no match the menu does
            // nothing.
            var filelist = System.IO.Directory.GetFiles(path, outfile + "????.*");
            if (filelist.Length == 0)
            {
                return;
            }
            outfile = filelist[0];
            Utility.printDebug("path:{0}", outfile);

            // Only one player window is kept: an open one is closed before the new one is created.
            if (frmComment!=null)
            {
                frmComment.Close();
                frmComment = null;
            }
            // Passes the host's full chat list, since FrmComment does its own filtering.
            frmComment = new FrmComment(_host.Chats, outfile);
            frmComment.Icon = ((Form)_host.Win32WindowOwner).Icon;
            frmComment.Show();
        }

        private void 録画FolderOpen_Click(object sender, EventArgs e)
        {
            // With no output folder saved RecMovie records into the working directory.
            var openfolder = String.IsNullOrWhiteSpace(_setting.setting.recOUTPATH) ? "." : _setting.setting.recOUTPATH;
            // Cuts everything from the first separator followed by "(" on, so "D:\rec\(x)\y" (here
            // "/rec/(x)/y") opens "D:\rec".
            Regex rep = new Regex(Regex.Escape(Path.DirectorySeparatorChar + "(") + ".*$");
            openfolder =  rep.Replace(openfolder, "");
            // Mono's Process.Start(folder) finds no handler, so the folder opens as the viewer's own do (explorer/gio).
            Utility.openExploler(openfolder, false);
        }

        private void 録画監視timer_Tick(object sender, EventArgs e)
        {

        }

        private void 録画Startmenu_Click(object sender, EventArgs e)
        {
            // A null cookie container is taken as not logged in, and AddTalk reports it instead of
            // recording.
            if (_host.CookieContainer == null)
            {
                _host.AddTalk("録画にはログインが必要です");
                return;
            }

            if (_host.CurrentCast == null)
            {
                return;
            }

            var live = _host.CurrentCast;

            // Casts whose room label equals this fixed text are never recorded.
            if (live.room_label != null)
            {
                if (live.room_label.Equals("保存ログ"))
                {
                    return;
                }
            }

            StartRecording(live);

        }

        private void 録画menu_Click(object sender, EventArgs e)
        {
            // The form's checkbox decides the state, and the menu check and the saved setting are
            // both copied from it.
            frm.recEnable.Checked = !frm.recEnable.Checked;
            録画menu.Checked = frm.recEnable.Checked;
            _setting.setting.recEnable = frm.recEnable.Checked;
        }

        private void _host_ConnectedServer(object sender, ReceiveContentStatusEventArgs e)
        {
            // Checks run in order: recording enabled, logged in, label not excluded, and, unless
            // NoexcludeHoshi is set, nstype exactly "normal". A failed check ends the handler
            // silently, except the login check, which reports.
            if (!_setting.setting.recEnable)
            {
                return;
            }



            if (_host.CookieContainer == null)
            {
                _host.AddTalk("録画にはログインが必要です");
                return;
            }

            if (e.Status.room_label != null)
            {
                if (e.Status.room_label.Equals("保存ログ"))
                {
                    return;
                }
            }

            if (!_setting.setting.NoexcludeHoshi)
            {
                if (!e.Status.nstype.Equals("normal"))
                {
                    return;
                }
            }

            StartRecording(e.Status);


        }
        /// <summary>
        /// 入力された配信の配信URLを取得して、録画を開始する
        /// </summary>
        /// <param name="cast"></param>
        private async void StartRecording(broadcast cast)
        {
            // Uses the cast's Coid as room_id, together with Utility's shared public cookie
            // container.
            var streaming = await GetStreamingUrl(cast.Coid, Utility.pubcookieContainer);

            // A failed request (null), a missing or empty URL list, or RecMovie refusing to start
            // all end in the same fatal message. Only the first URL in the list is tried, whatever
            // its is_default or quality.
            if (streaming == null || streaming.streaming_url_list == null || streaming.streaming_url_list.Count == 0
                || !recMovie.StartRecording(streaming.streaming_url_list[0].url, cast))
            {
                _host.ShowFaitalMessage("録画を開始できませんでした");
            }
        }

        /// <summary>
        /// 設定をフォームに渡す処理
        /// </summary>
        private void SetSetting()
        {
            frm.recEnable.Checked = _setting.setting.recEnable;
            録画menu.Checked = _setting.setting.recEnable;
            frm.recExefilename.Text = _setting.setting.recExefilename;
            frm.recParam.Text = _setting.setting.recParam;
            frm.recOUTPATH.Text = _setting.setting.recOUTPATH;
            frm.recOUTFILE.Text = _setting.setting.recOUTFILE;
            frm.NoexcludeHoshi.Checked = _setting.setting.NoexcludeHoshi;
            // Point.Empty and Size.Empty mean nothing was saved, so the form keeps its designer
            // bounds.
            if (_setting.setting.frmLocation != Point.Empty)
            { frm.Location = _setting.setting.frmLocation; }
            if (_setting.setting.frmSize != Size.Empty)
            {  frm.Size = _setting.setting.frmSize; }
            // If CheckScreenPosition rejects the restored bounds, the form moves to the screen
            // origin.
            if(!GartaRex.Utility.CheckScreenPosition(frm))
            {
                frm.Location = new Point(0, 0);
            }
        }
        /// <summary>
        /// フォームから設定を取る処理
        /// </summary>
        private void GetSetting()
        {
            _setting.setting.recEnable = frm.recEnable.Checked;
            _setting.setting.recExefilename = frm.recExefilename.Text;
            _setting.setting.recParam = frm.recParam.Text;
            _setting.setting.recOUTPATH = frm.recOUTPATH.Text;
            _setting.setting.recOUTFILE = frm.recOUTFILE.Text;
            _setting.setting.NoexcludeHoshi = frm.NoexcludeHoshi.Checked;
            // Bounds are stored only in the Normal state, so a minimized or maximized window never
            // overwrites the last normal position and size.
            if (frm.WindowState == FormWindowState.Normal)
            {
                _setting.setting.frmLocation = frm.Location;
                _setting.setting.frmSize = frm.Size;
            }
        }
        /// <summary>
        /// プラグインが有効かどうか
        /// </summary>
        public bool IsAlive
        {
            get {
                if (frm == null) { return false; }
                return frm.recEnable.Checked; }
        }

        /// <summary>
        /// 起動時の処理
        /// </summary>
        public void Run()
        {
            // An already visible form is left as it is. Otherwise it is shown, owned by the host
            // window, and its controls are refreshed from Setting.
            if (!frm.Visible)
            {
                frm.Show((Form)_host.Win32WindowOwner);
                SetSetting();
            }
        }

        void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Form values are saved on every close. A close by the user is cancelled and the form
            // hidden, so Run can show the same instance again; other close reasons let it close.
            GetSetting();
            if (e.CloseReason == CloseReason.UserClosing)
            {
                frm.Visible = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Matches the streaming_url JSON reply. DataContractJsonSerializer maps each DataMember by
        /// its property name, so renaming a property breaks the mapping.
        /// </summary>
        [DataContract]
        public class Streaming_url
        {


            [DataMember]
            public List<Streaming_url_item> streaming_url_list { get; set; }

        }
        [DataContract]
        public class Streaming_url_item
        {
            [DataMember]
            public bool is_default { get; set; }
            [DataMember]
            public string url { get; set; }
            [DataMember]
            public string type { get; set; }
            [DataMember]
            public int id { get; set; }
            [DataMember]
            public string label { get; set; }
            [DataMember]
            public int quality { get; set; }
        }

        /// <summary>
        /// Returns null on a non-OK status, on a timeout after 10 seconds or on any exception,
        /// which is only written to the console.
        /// </summary>
        public static async Task<Streaming_url> GetStreamingUrl(string room_id, System.Net.CookieContainer cookie)
        {
            try
            {
                using (var handler = new HttpClientHandler())
                using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
                {
                    // HttpClientHandler accepts a cookie container only before its first request,
                    // so it is set before GetAsync.
                    handler.CookieContainer = cookie;
                    client.DefaultRequestHeaders.Add("User-Agent", "syokoro");
                    var url =
                    $"{Const.showroomliveUrl}api/live/streaming_url?room_id={room_id}";
                    var res = await client.GetAsync(url);

                    if (res.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var body = await res.Content.ReadAsStringAsync();
                        var serializer = new DataContractJsonSerializer(typeof(Streaming_url));
                        using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(body), false))
                        {
                            // The as cast yields null instead of throwing if the result is not a
                            // Streaming_url.
                            Streaming_url results = serializer.ReadObject(ms) as Streaming_url;
                            return results;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return null;
        }
    }
}

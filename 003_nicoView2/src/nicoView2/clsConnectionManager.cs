/*
 * Keeps track of the live broadcasts the viewer is connected to. It holds a ToolStripComboBox and
 * a TabControl in step: index 0 of both is the "すべて" entry, and each later index holds one
 * broadcast and its tab, starting at start_index. The connectLive overloads that take a string id
 * fetch the player status and reject closed, duplicate or non-ok broadcasts. They then attach the
 * room's NG table and a chat stream whose events are re-raised as this control's events, and
 * AddConnection appends and selects the broadcast. checkConnection probes the listed broadcasts on
 * a pool thread, sending keepalives, restarting idle streams and reporting ended ones, while
 * Deletecast and DeleteAllCast stop streams, save room and live data and remove entries. Those two
 * connectLive overloads run one at a time through connectSync, and most list and tab access is
 * marshalled to the UI thread through Invoke or Utility.DoInvoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Web;
using System.Net;
using System.Threading;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using GartaRex;
using static GartaRex.AccountManage;
using XMLSock = GartaRex.XMLSock;
using nicoView2.data;
using System.Windows.Forms.Design;

namespace nicoView2
{
    public class clsConnectionManager : UserControl, IDisposable
    {
        /// <summary>
        /// Pending community-info requests; Deletecast locks this queue while it scans it and marks
        /// a queued entry for the same room as disconnected.
        /// </summary>
        Queue<GetCommunityInfo_parm> _CommunityInfoWaitQueue = new Queue<GetCommunityInfo_parm>();
        protected string _mail;
        protected string _password;
        protected CookieContainer _cookies;
        /// <summary>
        /// Index of the first broadcast entry in both _list and _tab; it is recorded after the
        /// "すべて" entry is added, so it is 1, and every loop over broadcasts starts here.
        /// </summary>
        int start_index; //全てのリストでの処理を除いたので修正して接続数を見つける

        ToolStripComboBox _list;
        TabControl _tab;

        /// <summary>
        /// Pairs a broadcast with a flag saying whether page info is wanted; Deletecast reads the
        /// cast field of the entries in _CommunityInfoWaitQueue.
        /// </summary>
        internal class GetCommunityInfo_parm
        {
            internal broadcast cast;
            internal bool need_pageInfo;
            internal GetCommunityInfo_parm(broadcast Cast, bool Need_pageinfo)
            {
                cast = Cast;
                need_pageInfo = Need_pageinfo;
            }
        }

        /// <summary>
        /// One clsCommunityTable per community id, shared by the broadcasts of the same room so
        /// they use the same NGManager; a table is created on the first connect to a room and
        /// removed by del_community when the last listed broadcast of that room is deleted.
        /// </summary>
        List<clsCommunityTable> _community;

        Queue<ReceivedResultEventArgs> _result;

        /// <summary>
        /// Must be assigned before broadcasts are added, tabs are drawn or entries are deleted,
        /// because AddConnection, connectLive, _tab_DrawItem and the delete methods read it without
        /// a null check.
        /// </summary>
        public AppSetting _setting;

        valrodexPlugin2.IPluginHost host;

        nicoView2.data.UserDAO userDAO;

        /// <summary>
        /// Binary semaphore, with initial and maximum count 1, held by the two string-id
        /// connectLive overloads so that their status fetch, duplicate check and AddConnection
        /// never interleave.
        /// </summary>
        readonly SemaphoreSlim connectSync = new SemaphoreSlim(1, 1);
        private broadcast _currentCast;

        bool IsNetworkAvailable;

        private DateTime _nextGetCommunityInfo = new DateTime();

        public void setIsNetworkAvailable(bool isNetworkAvailable)
        {
            this.IsNetworkAvailable = isNetworkAvailable;
        }

        public event changeChatStatusEventHandler changeChatStatus; //コールバック登録用
        /// <summary>
        /// Each On... method below raises its event only when at least one handler is attached and
        /// passes this control as sender; handlers run on the calling thread, which for
        /// stream-driven events is the thread the stream raises on.
        /// </summary>
        void OnchangeChatStatus(broadcast cast)
        {
            if (changeChatStatus != null)
            {
                changeChatStatus(this, new valrodexPlugin2.ReceiveContentStatusEventArgs(cast));
            }
        }

        public event ReceivedCommunityInfoEventHandler ReceivedCommunityInfo; //コールバック登録用
        void OnReceivedCommunityInfo(broadcast cast)
        {
            if (ReceivedCommunityInfo != null)
            {
                ReceivedCommunityInfo(this, new valrodexPlugin2.ReceiveContentStatusEventArgs(cast));
            }
        }


        #region channelコメントを受けとったとき
        //*******************************************************
        //           channelコメントを受けとったとき
        //		メインフォームにメッセージ送信
        //*******************************************************
        public event ReceivedMessageEventHandler ReceivedMessage; //コールバック登録用
        void OnReceivedMessage(ReceivedMessageEventArgs e)
        {
            if (ReceivedMessage != null)
            {
                ReceivedMessage(this, e);
            }

        }
        #endregion

        #region スレッド情報を受けとったとき
        /// <summary>
        /// スレッド情報を受けとったとき
        /// </summary>
        public event EventHandler<ConnectServerEventArgs> ReceivedThread;

        void OnReceivedThread(ConnectServerEventArgs e)
        {
            if (ReceivedThread != null)
            {
                ReceivedThread(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Raised for each chat-send result reported by a broadcast's stream, forwarded from
        /// chatStream_ReceiveChatResult.
        /// </summary>
        public event EventHandler<ChatResultReceivedEventArgs> ReceivedResult;

        void OnReceivedResult(ChatResultReceivedEventArgs e)
        {
            if (ReceivedResult != null)
            {
                ReceivedResult(this, e);
            }
        }

        #region エラー受信
        //*******************************************************
        //           エラーを受信したとき
        //*******************************************************
        public event ReceivedErrorEventHandler ReceivedError;
        void OnReceivedError(ReceivedErrorEventArgs e)
        {
            if (ReceivedError != null)
            {
                ReceivedError(this, e);
            }
        }

        #endregion

        #region 更新したとき
        //*******************************************************
        //           放送情報を更新したとき
        //*******************************************************
        public event DeleteCastEventHandler DeleteCast;
        /// <summary>
        /// Raised just before a broadcast's entry is removed, with its live id, room, thread,
        /// whether it is the last listed broadcast of its room, and whether its room_label differs
        /// from "保存ログ".
        /// </summary>
        void OnDeleteCast(DeleteCastEventArgs e)
        {
            if (DeleteCast != null)
            {
                DeleteCast(this, e);
            }
        }
        #endregion

        #region 追加したとき
        //*******************************************************
        //           放送を追加したとき
        //*******************************************************
        public event AddCastEventHandler AddCast;
        /// <summary>
        /// Raised by AddConnection once the new entry, its tab and its community table are in
        /// place.
        /// </summary>
        void OnAddCast(valrodexPlugin2.ReceiveContentStatusEventArgs e)
        {
            if (AddCast != null)
            {
                AddCast(this, e);
            }
        }
        #endregion

        #region ログインしてないエラー
        //======================================================
        //ログインしてないエラーがでたとき
        //======================================================
        public event NotloginErrorEventHandler NotloginError;
        void OnNotloginError(EventArgs e)
        {
            if (NotloginError != null)
            {
                NotloginError(this, e);
            }
        }
        #endregion

        #region datailでの配信終了受信
        /// <summary>
        /// Raised by checkConnection when a probed broadcast no longer reports an ok, non-archive
        /// status, and by closeConnection for each running stream it ends.
        /// </summary>
        public event DetectEndEventHandler DetectEnd;
        void OnDetectEnd(DetectEndEventArgs e)
        {
            if (DetectEnd != null)
            {
                DetectEnd(this, e);
            }
        }
        #endregion

        #region コンストラクタ
        //*******************************************************
        //           コンストラクタ
        //*******************************************************
        public clsConnectionManager(
                                    ToolStripComboBox roomBox,
                                    valrodexPlugin2.IPluginHost _host,
            nicoView2.data.UserDAO userDAO,
                                    TabControl tab)
        {
            // The combo box and tab control belong to the caller; this control keeps references to
            // them and configures them here.
            host = _host;
            this.userDAO = userDAO;
            _tab = tab;

            // Owner-draw mode makes _tab_DrawItem paint every tab, which is how broadcast tabs
            // show the room thumbnail instead of text.
            _tab.DrawMode = TabDrawMode.OwnerDrawFixed;
            _tab.SelectedIndexChanged += _tab_SelectedIndexChanged;
            _tab.DrawItem += _tab_DrawItem;

            _list = roomBox;
            _list.BeginUpdate();
            _list.Items.Clear();
            // Both controls start with a single "すべて" entry at index 0, so combo item i and tab
            // page i refer to the same broadcast for i ≥ 1; adds and removals below touch both
            // controls at the same index to keep this pairing.
            _list.Items.Add("すべて");
            _list.EndUpdate();

            _tab.TabPages.Clear();
            _tab.TabPages.Add("すべて");
            _tab.TabPages[_tab.TabPages.Count - 1].UseVisualStyleBackColor = false;


            // Counted after "すべて" is added, so start_index is 1.
            start_index = _list.Items.Count;



            _community = new List<clsCommunityTable>();

            _result = new Queue<ReceivedResultEventArgs>();

        }


        private void _tab_DrawItem(object sender, DrawItemEventArgs e)
        {
            // AddConnection adds the combo item before the tab page, and removals touch the two
            // controls one after the other, so in between the counts differ; drawing is skipped
            // then rather than reading a mismatched combo item by tab index.
            if (_list.Items.Count != _tab.TabPages.Count) return;

            var tabControl = (TabControl)sender;
            var text = tabControl.TabPages[e.Index].Text;
            var backColor = tabControl.TabPages[e.Index].BackColor;
            var foreColor = tabControl.TabPages[e.Index].ForeColor;


            Brush backBrush;
            Brush foreBrush;
            Brush SelectionBrush = new SolidBrush(Color.White);
            foreBrush = new SolidBrush(foreColor);
            backBrush = new SolidBrush(backColor);

            // The "すべて" tab draws its text centred in black and, when not selected, is dimmed by a
            // black fill at alpha 64, about a quarter opacity.
            if (e.Index == 0)
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(text, e.Font, Brushes.Black, e.Bounds, sf);
                if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
                {
                    Brush NormalBrush = new SolidBrush(Color.FromArgb(64, Color.Black));
                    e.Graphics.FillRectangle(NormalBrush, e.Bounds);
                    NormalBrush.Dispose();
                }

            }
            else
            {
                var rect = new RectangleF(e.Bounds.X + 1, e.Bounds.Y + 2, e.Bounds.Width - 2, e.Bounds.Height - 4);
                // Broadcast tabs draw no text: the background colour is filled, then the room
                // thumbnail is stretched over the whole tab and dimmed when the tab is not
                // selected; with no cached thumbnail only the background shows.
                e.Graphics.FillRectangle(backBrush, e.Bounds);
                SelectionBrush.Dispose();
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    SelectionBrush = new SolidBrush(Color.Green);
                    foreBrush.Dispose();
                    foreBrush = new SolidBrush(Color.White);
                }
                else
                {
                    SelectionBrush = new SolidBrush(Color.LightGray);
                }

                // The broadcast is read from the combo item at the tab's index, which is why the
                // count check at the top is needed.
                broadcast cast = (broadcast)_list.Items[e.Index];
                Bitmap bm = null;
                // The thumbnail is looked up by community id under _setting.IconCachePath, and the
                // bitmap is disposed right after drawing, so it is loaded again on every repaint.
                bm = Utility.GetLocalThumbnail(_setting.IconCachePath, cast.Coid, 3);
                if (bm != null)
                {

                    e.Graphics.DrawImage(bm, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                    bm.Dispose();
                    if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
                    {
                        Brush NormalBrush = new SolidBrush(Color.FromArgb(64, Color.Black));
                        e.Graphics.FillRectangle(NormalBrush, e.Bounds);
                        NormalBrush.Dispose();
                    }

                }

            }
            // All three brushes are disposed here; SelectionBrush and foreBrush may have been
            // replaced above, and the instances they replaced were disposed at the moment of the
            // swap.
            SelectionBrush.Dispose();
            foreBrush.Dispose();
            backBrush.Dispose();
        }

        private void _tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab selection goes through SetSelectedIndex so that the combo box selection and
            // _currentCast follow the tab.
            SetSelectedIndex(_tab.SelectedIndex);
        }


        void IDisposable.Dispose()
        {
            // Explicit IDisposable implementation. With force false, DeleteAllCast returns early
            // when no broadcast is current; otherwise it stops and removes the broadcasts before
            // the list reference is dropped.
            DeleteAllCast(false);
            _list = null;
        }
        #endregion

        #region 接続追加
        //*******************************************************
        //              接続追加
        //********************************************************
        public void AddConnection(broadcast cast)
        {
            // Public entry point: adds the broadcast with both community info and selection of the
            // new entry turned on.
            AddConnection(cast, true, true);
        }

        void setTabTooltip(int index, broadcast cast)
        {
            // The tooltip is the live id followed directly by the title, then the broadcaster name
            // on a second line; callers pass the index of the tab they have just added.
            _tab.TabPages[index].ToolTipText =
                string.Format("{0}{1}\n{2}",
                    cast.liveid, cast.title, cast.MasterName);
        }

        /// <summary>
        /// チャットに追加する
        /// </summary>
        /// <param name="cast"></param>
        /// <param name="filter"></param>
        void AddConnection(broadcast cast, bool comuinfo, bool filter)
        {
            // Off the UI thread the item and tab are added through Utility.DoInvoke; both branches
            // do the same steps. The BeginUpdate here is paired with the EndUpdate issued through
            // DoInvoke near the end, after the community table work.
            if (this.InvokeRequired)
            {
                Utility.DoInvoke((MethodInvoker)delegate()
                {
                    _list.BeginUpdate();
                    _list.Items.Add(cast);
                    _tab.TabPages.Add(cast.liveid);
                    _tab.TabPages[_tab.TabPages.Count - 1].UseVisualStyleBackColor = false;
                    _tab.TabPages[_tab.TabPages.Count - 1].Tag = cast;
                    setTabTooltip(_tab.TabPages.Count - 1, cast);
                }, this);
            }
            else
            {
                _list.BeginUpdate();
                _list.Items.Add(cast);
                _tab.TabPages.Add(cast.liveid);
                _tab.TabPages[_tab.TabPages.Count - 1].UseVisualStyleBackColor = false;
                _tab.TabPages[_tab.TabPages.Count - 1].Tag = cast;
                setTabTooltip(_tab.TabPages.Count - 1, cast);
            }

            Utility.printDebug("connect add " + SelectConnection.ToString());

            // With filter true the new entry, at the last index, becomes selected and current; for
            // example, with "すべて" and two broadcasts listed, the new one is index 2.
            if (filter)
            {
                SetSelectedIndex(_list.Items.Count - 1);
            }



            // Broadcasts with an empty community id get no table. Otherwise the first broadcast of
            // a room creates the table and, with NG filtering on, loads
            // ConfigPath\NGtable\<Coid>.xml; later broadcasts share that NGManager without
            // reloading. For casts coming from connectLive the table already exists, so this step
            // only reassigns the same NGManager.
            if (cast.Coid != "")
            {
                clsCommunityTable community = FindCommunity(cast.Coid);
                if (community == null)
                {
                    community = new clsCommunityTable(cast.Coid, cast.CommunityName, cast.CommunityLevel);
                    if (_setting.useNG)
                    {
                        cast.NGManager = community.NGManager;
                        cast.NGManager.LoadSetting(_setting.ConfigPath + "\\NGtable\\" + cast.Coid + ".xml");
                    }
                    _community.Add(community);
                }
                else
                {
                    if (_setting.useNG)
                    {
                        cast.NGManager = community.NGManager;
                    }
                }
            }

            Utility.DoInvoke((MethodInvoker)delegate()
            {
                _list.EndUpdate();
            }, this);

            // Raised last, so handlers already see the entry in the list and its tab.
            OnAddCast(new valrodexPlugin2.ReceiveContentStatusEventArgs(cast));
        }


        //*******************************************************
        //              コミュテーブルから、コミュIDをもとに探す
        //********************************************************
        clsCommunityTable FindCommunity(string coid)
        {
            // Linear search that returns the first table with exactly this community id, or null.
            for (int i = 0; i < _community.Count(); i++)
            {
                if (_community[i].coid == coid)
                {
                    return _community[i];
                }
            }
            return null;
        }

        #endregion

        public broadcast[] getLiveList(string liveid)
        {
            // A null liveid returns every broadcast entry; otherwise only entries whose liveid
            // matches. Any exception yields null rather than a partial array.
            try
            {
                List<broadcast> list = new List<broadcast>();
                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    if (((broadcast)_list.Items[i]).liveid == liveid || (liveid == null))
                    {
                        list.Add((broadcast)_list.Items[i]);
                    }
                }

                return list.ToArray();
            }
            catch
            {
            }
            return null;
        }

        public void changeAccount(int userid, int IsPremium)
        {
            // Does nothing unless a broadcast is current and has an owner; the account change
            // applies only to that current broadcast.
            if (CurrentCast == null) return;
            if (CurrentCast.owner == null) return;

            CurrentCast.changeAccount(userid, IsPremium);
        }


        /// <summary>
        /// 現在、カレントの放送
        /// </summary>
        public broadcast CurrentCast
        {
            get { return _currentCast; }
            set { _currentCast = value; }
        }


        //*******************************************************
        //              すべて追跡中の放送を停止
        //********************************************************
        public void checkConnection(bool reconnect)
        {
            try
            {
                if (_list == null)
                {

                    return;
                }
                if (_list.ComboBox == null) return;
                if (_list.Items.Count <= start_index) return;

                // The work is split into two phases. On the calling thread the broadcasts to probe
                // are collected; a thread-pool work item then checks them one at a time, so later
                // list changes do not alter which broadcasts are visited in this pass.
                var reconnectList = new List<broadcast>();

                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    broadcast cast = (broadcast)_list.Items[i];
                    if (cast.default_community.Equals(Const.TESTCommunity))
                    {
                        //テスト配信なので何もしない
                        continue;
                    }

                    // With reconnect true each non-test stream is stopped here; the pool thread
                    // then restarts any stream it finds Idle.
                    if (reconnect && cast.showroomStream != null)
                    {
                        Utility.printDebug("checkConnection reconnect:true /close");
                        cast.showroomStream.StopStream();
                    }
                    // Only broadcasts with a stream, not flagged SetDisconnect and with ended_time
                    // 0 are probed, so an entry the user has disconnected through Deletecast is
                    // skipped.
                    if (cast != null && cast.showroomStream != null && !cast.SetDisconnect)
                    {
                        if (cast.ended_time == 0) reconnectList.Add(cast);
                    }

                    if (cast != null && cast.showroomStream != null)
                    {
                        if (cast.showroomStream.State == XMLSock.AsyncState.Running)
                        {
                            if (cast.CommunityLevel < 0 && cast.CommunityName.Contains("取得中"))
                            {
                                Utility.printDebug("checkConnection:UpdateCastInfo");
                            }

                        }
                    }

                }



                //回線が切れたか調べる
                ThreadPool.QueueUserWorkItem(delegate(object obj)
                {
                    string old_liveid = "";
                    // Sorting by liveid puts broadcasts with the same liveid next to each other,
                    // which the old_liveid check below relies on.
                    foreach (var cast in reconnectList.OrderBy(c => c.liveid))
                    {
                        if (cast.default_community.Equals(Const.TESTCommunity))
                        {
                            //テスト配信なので何もしない
                            continue;
                        }

                        Utility.printDebug("checkConnection {0} {1} {2}",
                            cast.ms_addr, cast.ms_port, cast.ms_thread);

                        // is page opening?
                        broadcast s = Utility.GetPlayerStatus(cast.CommunityName, false);
                        if (s != null)
                        {

                            Utility.printDebug("playerStatus {0} {1}", s.status, s.archive);

                            // Status "ok" with archive 0 is treated as live. Running non-official
                            // streams get a keepalive unless a log fetch is in progress, and a
                            // failed keepalive stops the stream and reports it. A stream found
                            // Idle is restarted with ReceiveChatAsync, and the thread waits
                            // _setting.reConnectDelay before the next broadcast.
                            if (s.status.Equals("ok") && s.archive == 0)
                            {
                                try
                                {
                                    if (!cast.provider_type.Equals(Const.provider_type_official))
                                    {
                                        if (cast.showroomStream.State.Equals(XMLSock.AsyncState.Running))
                                        {
                                            if (cast.LogGetting)
                                            {
                                                Utility.printDebug("ログ取得中なのでkeepaliveしません");
                                            }
                                            else
                                            {
                                                Utility.printDebug("checkConnection:keepalive");
                                                // test connect
                                                if (!cast.showroomStream.sendKeepAlive())
                                                {
                                                    cast.showroomStream.StopStream();
                                                    host.ShowFaitalMessage("connection check:error");
                                                }
                                            }
                                        }
                                    }

                                    if (cast.showroomStream.State == XMLSock.AsyncState.Idle)
                                    {
                                        Utility.printDebug("切断状態なので再接続を試みます {0} {1}",
                                            cast.ms_thread,cast.lastno);                                    
                                        cast.showroomStream.ReceiveChatAsync(cast);
                                        Thread.Sleep(_setting.reConnectDelay);
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // An "unknown_error" status returns from the work item, ending the
                                // whole pass, so broadcasts later in the sorted list are not
                                // checked until the next call.
                                if (s.status.Equals("unknown_error"))
                                    return;
                                // error, delete selected socket

                                Utility.printDebug("切断理由 {0}", cast.status);
                                {
                                    try
                                    {
                                        // Any other status is treated as ended, but DetectEnd and
                                        // stream teardown happen only for the first broadcast of
                                        // each run of equal liveids; two entries sharing one
                                        // liveid raise one DetectEnd. Setting showroomStream to
                                        // null keeps later passes from probing that entry again.
                                        if (!cast.liveid.Equals(old_liveid))
                                        {
                                            old_liveid = cast.liveid;
                                            OnDetectEnd(new DetectEndEventArgs(cast));

                                            cast.showroomStream.StopStream();
                                            cast.showroomStream.Dispose();
                                            cast.showroomStream = null;
                                        }
                                    }
                                    catch { }
                                }

                            }
                        }
                        // A one-second pause between broadcasts spaces out the status requests.
                        Thread.Sleep(1000);

                    }
                });

            }
            catch
            {
            }
        }
        #region connectionを停止
        //*******************************************************
        //              すべて追跡中の放送を停止
        //********************************************************
        public void closeConnection()
        {
            try
            {
                if (_list == null)
                {
                    return;
                }
                if (_list.ComboBox == null) return;
                if (_list.Items.Count <= start_index) return;

                // Ends each running stream without removing its entry: DetectEnd is raised first,
                // then the stream is stopped, disposed and cleared, so checkConnection skips it
                // afterwards. Streams that are not Running are left untouched.
                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    broadcast cast = (broadcast)_list.Items[i];
                    if (cast != null && cast.showroomStream != null)
                    {
                        if (cast.showroomStream.State == XMLSock.AsyncState.Running)
                        {
                            OnDetectEnd(new DetectEndEventArgs(cast));
                            Utility.printDebug("{0}:{1} {2}を切断します", cast.ms_addr, cast.ms_port, cast.ms_thread);
                            cast.showroomStream.StopStream();
                            cast.showroomStream.Dispose();
                            cast.showroomStream = null;
                        }
                    }


                }
            }
            catch
            {
                //ダメだった;;
            }
        }

        #endregion
        #region 現在の選択インデックスを返す

        private delegate int GetSelectedIndexDelegate();
        private int GetSelectedIndex()
        {
            // Off the UI thread it calls itself again through Invoke, returning -1 when the handle
            // does not exist yet or the control is disposed, since Invoke cannot run then. On the
            // UI thread it returns the combo box's SelectedIndex, or -1 if the list is gone or an
            // error occurs.
            if (this.InvokeRequired)
            {
                try
                {
                    if (!this.IsHandleCreated)
                    {
                        return -1;
                    }
                    if (this.IsDisposed)
                    {
                        return -1;
                    }
                    return (int)this.Invoke(new GetSelectedIndexDelegate(GetSelectedIndex));
                }
                catch
                { }
                return -1;
            }
            try
            {
                if (_list == null)
                {
                    return -1;
                }
                if (_list.ComboBox == null) return -1;
                return _list.SelectedIndex;
            }
            catch
            {

            }
            return -1;

        }
        #endregion

        #region コンボボックスのテキストをセット

        private delegate void SetComboTextDelegate(string text);
        /// <summary>
        /// Marshals to the UI thread with a blocking Invoke, then sets the combo box text.
        /// </summary>
        private void SetComboText(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetComboTextDelegate(SetComboText), text);
                return;
            }

            _list.ComboBox.Text = text;

        }
        #endregion



        #region ライブに接続
        //*******************************************************
        //              放送に接続
        //*******************************************************
        public bool connectLive(LiveLogInfo live, bool server)
        {
            // Builds the broadcast from saved log info. No player status is fetched and no chat
            // stream is created, so the entry has a null showroomStream and checkConnection and
            // closeConnection pass over it.
            broadcast cast = new broadcast(live);
            // getConnection compares its first argument with each entry's CommunityName and, with
            // sel true, selects the match, so an existing entry is brought forward before false is
            // returned.
            if (getConnection(cast.liveid, -1, true) != null)
            {
                host.ShowStatusMessage("既に接続されています");
                return false;
            }

            // The connecting message appears only when the log names a server with a non-zero port
            // and the caller passed server true; the entry is added either way.
            if (!String.IsNullOrEmpty(live.server) && live.port != 0 && server)
            {
                host.ShowStatusMessage(string.Format("{0}に接続中・・・", cast.liveid));
            }

            AddConnection(cast);
            return true;
        }

        //*******************************************************
        //              放送に接続
        //*******************************************************
        /// <summary>
        /// ライブに接続
        /// </summary>
        /// <param name="id">live番号(lvから始まるもの)</param>
        /// <param name="ns">接続の種類</param>
        /// <returns>取得したブロードキャストクラス</returns>
        public broadcast connectLive(string id, string ns = "normal")
        {
            // In single-connection mode, or for an "auto" connect, an id not already listed while
            // at least one broadcast is present first triggers a clear on the UI thread; an auto
            // connect removes only entries whose nstype is not "normal". In this overload that
            // clear runs before connectSync is taken.
            if (_setting.MultiConnectNotUse || ns.Equals("auto"))
            {
                if (getConnection(id, -1, false) == null && _list.Items.Count > 1)
                {
                    Utility.DoInvoke((MethodInvoker)delegate()
                    {
                        DeleteAllCast(true, ns.Equals("auto"));
                    }, this);
                }
            }

            // The release in the finally block covers every early return inside the try, so the
            // semaphore is freed however the connect ends.
            connectSync.Wait();
            try
            {
                broadcast cast = Utility.GetPlayerStatus(id, false);

                if (cast == null)
                {
                    string message = "不明なエラー";
                    host.ShowStatusMessage(message);
                    host.AddTalk(message);
                }

                // A "closed" broadcast looks up the room's next scheduled live; when one is known,
                // the user is shown its month, day, hour and minute and nothing is connected.
                // Without a schedule it falls through to the status check below, which rejects
                // non-"ok" statuses. default_community is parsed as an integer room id, and a
                // parse failure lands in the catch and returns null.
                if (cast.status == "closed")
                {
                    ApiRoomNextLive nextLive = Utility.getRoomNextLive(int.Parse(cast.default_community), Utility.pubcookieContainer);

                    if (nextLive != null && nextLive.epoch.HasValue)
                    {
                        DateTime dt = Utility.UnixTimeToDateTime(nextLive.epoch.Value);
                        string message = "現在配信していません。次回配信は" + dt.ToString("M月d日 H時m分") + "です";
                        host.ShowStatusMessage(message);
                        host.AddTalk(message);
                        return null;
                    }
                }
                if (cast == null)
                {
                    return null;
                }

                //同じ放送に接続した時の対策
                broadcast existing_cast = getConnection(id, -1, false);
                // An existing entry counts as a duplicate only when both its liveid and its
                // start_time match, so a new broadcast in the same room with a different
                // start_time is still added.
                if (existing_cast != null )
                {
                    if (existing_cast.liveid == cast.liveid && existing_cast.start_time == cast.start_time)
                    {
                        return null;
                    }
                }
                // nstype records how the connection was made ("normal" or "auto"); DeleteAllCast
                // with auto true uses it to keep the "normal" entries.
                cast.nstype = ns;

                if (cast.status != "ok")
                {
                    string message = Utility.GetPlayerStatusInfoMsg(cast.status);
                    host.ShowStatusMessage(message);
                    host.AddTalk(message);

                    return null;
                }

                // Same community-table step as in AddConnection; it runs here first, so
                // AddConnection later finds the table and only reassigns the shared NGManager.
                clsCommunityTable tbl = FindCommunity(cast.Coid);
                if (tbl == null)
                {
                    tbl = new clsCommunityTable(cast.Coid, cast.CommunityName, cast.CommunityLevel);
                    if (_setting.useNG)
                    {
                        cast.NGManager = tbl.NGManager;
                        cast.NGManager.LoadSetting(_setting.ConfigPath + "\\NGtable\\" + cast.Coid + ".xml");
                    }
                    _community.Add(tbl);
                }
                else
                {
                    if (_setting.useNG)
                    {
                        cast.NGManager = tbl.NGManager;
                    }
                }
                // A new SRStream is created and its chat, result, error and ping events are routed
                // to this control's handlers. The stream is not started here; in this class
                // ReceiveChatAsync is called only from checkConnection, for streams in the Idle
                // state.
                cast.showroomStream = new XMLSock.SRStream();
                cast.showroomStream.ReceiveChat += new EventHandler<ReceivedChatEventArgs>(chatStream_ReceiveChat);
                cast.showroomStream.ReceiveChatResult += chatStream_ReceiveChatResult;
                cast.showroomStream.ConnectionError += chatStream_ConnectionError;
                cast.showroomStream.ReceivePing += chatStream_ReceivePing;
                
                host.ShowStatusMessage(string.Format("{0}に接続しました", cast.liveid));
                Utility.printDebug("connectlive connectStart");

                AddConnection(cast);
                return cast;
            }
            catch
            {
            }
            finally
            {
                connectSync.Release();
            }

            return null;
        }

        #region ライブに接続
        public broadcast connectLive(string id, AccountList_user user, string ns = "normal")
        {
            // The same connectSync as the other overload, so the two connects exclude each
            // other.
            connectSync.Wait();
            try
            {

                // Unlike the id-only overload, this single-connection clear runs while connectSync
                // is already held.
                if (_setting.MultiConnectNotUse || ns.Equals("auto"))
                {
                    if (getConnection(id, -1, false) == null && _list.Items.Count > 1)
                    {
                        Utility.DoInvoke((MethodInvoker)delegate()
                        {
                            DeleteAllCast(true, ns.Equals("auto"));
                        }, this);
                    }
                }

                try
                {
                    // Player status is fetched with the given account, and the next-live lookup
                    // below uses user.session instead of Utility.pubcookieContainer; the rest of
                    // the flow matches the id-only overload.
                    broadcast cast = Utility.GetPlayerStatus(id, user, false);

                    if (cast == null)
                    {
                        string message = "不明なエラー";
                        host.ShowStatusMessage(message);
                        host.AddTalk(message);
                    }
                    if (cast.status == "closed")
                    {
                        ApiRoomNextLive nextLive = Utility.getRoomNextLive(int.Parse(cast.default_community), user.session);

                        if (nextLive != null && nextLive.epoch.HasValue)
                        {
                            DateTime dt = Utility.UnixTimeToDateTime(nextLive.epoch.Value);
                            string message = "現在配信していません。次回配信は" + dt.ToString("M月d日 H時m分") + "です";
                            host.ShowStatusMessage(message);
                            host.AddTalk(message);
                            return null;
                        }
                    }

                    if (cast == null)
                    {
                        return null;
                    }

                    //同じ放送に接続した時の対策
                    broadcast existing_cast = getConnection(id, -1, false);
                    if (existing_cast != null)
                    {
                        if (existing_cast.liveid == cast.liveid && existing_cast.start_time == cast.start_time)
                        {
                            return null;
                        }
                    }

                    cast.nstype = ns;

                    if (cast.status != "ok")
                    {
                        string message = Utility.GetPlayerStatusInfoMsg(cast.status);
                        host.ShowStatusMessage(message);
                        host.AddTalk(message);

                        return null;
                    }

                    clsCommunityTable tbl = FindCommunity(cast.Coid);
                    if (tbl == null)
                    {
                        tbl = new clsCommunityTable(cast.Coid, cast.CommunityName, cast.CommunityLevel);
                        if (_setting.useNG)
                        {
                            cast.NGManager = tbl.NGManager;
                            cast.NGManager.LoadSetting(_setting.ConfigPath + "\\NGtable\\" + cast.Coid + ".xml");
                        }
                        _community.Add(tbl);
                    }
                    else
                    {
                        if (_setting.useNG)
                        {
                            cast.NGManager = tbl.NGManager;
                        }
                    }

                    cast.showroomStream = new XMLSock.SRStream();
                    cast.showroomStream.ReceiveChat += new EventHandler<ReceivedChatEventArgs>(chatStream_ReceiveChat);
                    cast.showroomStream.ReceiveChatResult += chatStream_ReceiveChatResult;
                    cast.showroomStream.ConnectionError += chatStream_ConnectionError;
                    cast.showroomStream.ReceivePing += chatStream_ReceivePing;
                    
                    host.ShowStatusMessage(string.Format("{0}に接続しました", cast.liveid));
                    Utility.printDebug("connectlive connectStart");
                    AddConnection(cast);
                    return cast;
                }
                catch
                {
                }
                return null;
            }
            finally
            {
                connectSync.Release();
            }
        }

        #region MyRegion

        
        private void ShowroomSocket_ReceivePing(object sender, ReceivedPingEventArgs e)
        {
            Utility.printDebug("ShowroomSocket_ReceivePing");
        }

        private void ShowroomSocket_ReceiveChat(object sender, ReceivedChatEventArgs e)
        {
            Utility.printDebug("ShowroomSocket_ReceiveChat {0}", e.chat.Message);
        }
        #endregion

        /// <summary>
        /// Shows each heartbeat from the stream through the host's message area, with the local
        /// short time and the measured response time in milliseconds.
        /// </summary>
        private void chatStream_ReceivePing(object sender, ReceivedPingEventArgs e)
        {
            //ハートビート情報のみ
            //1分ごと

            host.ShowFaitalMessage(string.Format("connection check:OK {0} {1}ms",
                DateTime.Now.ToShortTimeString(), e.responseTime));
        }


        /// <summary>
        /// Only the exception message is shown; the stream is not stopped here, so any recovery is
        /// left to checkConnection.
        /// </summary>
        private void chatStream_ConnectionError(object sender, ConnectionErrorEventArgs e)
        {
            host.ShowFaitalMessage(e.Exception.Message);
        }

        private void chatStream_ReceiveChatResult(object sender, ChatResultReceivedEventArgs e)
        {
            OnReceivedResult(e);
        }

        /// <summary>
        /// Wraps the chat together with its live id and re-raises it as ReceivedMessage on the
        /// stream's thread.
        /// </summary>
        private void chatStream_ReceiveChat(object sender, ReceivedChatEventArgs e)
        {
            OnReceivedMessage(new ReceivedMessageEventArgs(e.chat, e.LiveId));
        }

        private void client_ReceivedError(object sender, ReceivedErrorEventArgs e)
        {
            OnReceivedError(e);
        }
#endregion

        private delegate void client_DisConnectDelegate(object sender, valrodexPlugin2.ConnectStreamEventArgs e);
        private void client_DisConnect(object sender, valrodexPlugin2.ConnectStreamEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new client_DisConnectDelegate(client_DisConnect), sender, e);
                return;
            }
        }
        private void client_ReceivedMessage(object sender, ReceivedMessageEventArgs e)
        {
            OnReceivedMessage(e);
        }

        private void client_Connected(object sender, EventArgs e)
        {
            Utility.printDebug("connectlive connected");
            host.ShowStatusMessage("接続できました");
        }

        #endregion

        public delegate broadcast getConnection_delegate(string liveid, int thread, bool sel);
        /// <summary>
        /// Runs on the UI thread through Invoke. thread -1 matches any ms_thread and liveid ""
        /// matches any entry, so getConnection("", -1, false) returns the first broadcast. The id
        /// is compared with CommunityName, and the first match is returned and selected when sel is
        /// true; otherwise the result is null.
        /// </summary>
        public broadcast getConnection(string liveid, int thread, bool sel)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    return (broadcast)this.Invoke(new getConnection_delegate(getConnection), liveid, thread, sel);
                }
                if (_list == null || _list.ComboBox == null) return null;
                if (_list.Items.Count <= start_index) return null;
                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    broadcast c = (broadcast)_list.Items[i];
                    if (c.ms_thread == thread || thread == -1)
                    {
                        if (c.CommunityName == liveid || liveid == "")
                        {
                            if (sel) SetSelectedIndex(i);
                            return c;
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        private delegate int getCountCommentMemberdelegate(string liveid);
        /// <summary>
        /// Sums commentMember over entries with the given liveid, so two entries holding 10 and 5
        /// give 15. Returns -1 when the combo box is gone or no broadcast is listed, and 0 when
        /// nothing matches.
        /// </summary>
        public int getCountCommentMember(string liveid)
        {
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new getCountCommentMemberdelegate(getCountCommentMember), liveid);
            }
            int count = 0;
            if (_list.ComboBox == null) return -1;
            try
            {
                if (_list.Items.Count <= start_index) return -1;
                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    if (((broadcast)_list.Items[i]).liveid == liveid)
                    {
                        count += ((broadcast)_list.Items[i]).commentMember;
                    }
                }
            }
            catch
            {
            }
            return count;
        }

        private delegate void SetSelectedIndexdelegate(int idx);

        /// <summary>
        /// Keeps the combo selection, tab selection and _currentCast together. Values below -1 are
        /// ignored, larger ones are clamped to the last index (5 with three items becomes 2), and 0
        /// or -1 clears the current broadcast. Nothing happens before the control has been created.
        /// </summary>
        private void SetSelectedIndex(int idx)
        {
            if (idx < -1) return;
            if (this.InvokeRequired)
            {
                this.Invoke(new SetSelectedIndexdelegate(SetSelectedIndex), idx);
                return;
            }
            if (!this.Created) return;

            if (_list.Items == null) return;
            if (idx > _list.Items.Count - 1) idx = _list.Items.Count - 1;
            _list.SelectedIndex = idx;
            _tab.SelectedIndex = idx;
            if (idx <= 0)
            {
                _currentCast = null;
            }
            else
            {
                _currentCast = (broadcast)_list.ComboBox.Items[idx];
            }
        }

        public int SelectConnection
        {
            // The getter returns the index of _currentCast in the combo box, 0 (the "すべて" slot)
            // when no broadcast is current, and -1 when the current broadcast is no longer listed
            // or an error occurs; the setter goes through SetSelectedIndex.
            get 
            {
                Utility.printDebug("SelectConnection");
                try
                {
                    if (_list == null)
                    {
                        new ValrodexException("リストが割り当てられていません");

                    }
                    if (_list == null || _list.ComboBox == null)
                    {
                        new ValrodexException("リストが割り当てられていません");

                    }
                    if (_currentCast == null) return 0;
                    return _list.ComboBox.Items.IndexOf(_currentCast);
                }
                catch{}
                return -1;
            }
            set { SetSelectedIndex(value); }

        }


        #region コミュのIDから放送情報を取得
        /// <summary>
        /// Matches by liveid rather than CommunityName and returns the first hit. It returns null
        /// when SelectConnection reports -1, which includes the case where the current broadcast
        /// has been removed from the list.
        /// </summary>
        public broadcast getConnection(string liveid, roomLevel stand)
        {
            try
            {
                if (SelectConnection == -1) return null;
                if (_list.Items.Count <= start_index) return null;
                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    broadcast c = (broadcast)_list.Items[i];
                    if (c.liveid == liveid)
                    {
                        return c;
                    }
                }
            }
            catch
            {

            }
            return null;
        }
        #endregion

        public void DeleteCurrentCast()
        {
            // SelectConnection is passed straight through, so with no current broadcast the index
            // is 0 and Deletecast refuses it as the "すべて" slot.
            Deletecast(SelectConnection);
        }

        public void Deletecast(broadcast cast)
        {
            if (_list == null) return;
            if (_list.ComboBox == null) return;
            if (_list.Items.Count <= start_index) return;

            // Deletes by index each entry whose ms_thread and liveid both match the given
            // broadcast.
            for (int i = start_index; i < _list.Items.Count; i++)
            {
                if (((broadcast)_list.Items[i]).ms_thread == cast.ms_thread &&
                    ((broadcast)_list.Items[i]).liveid == cast.liveid)
                {
                    Deletecast(i);
                }
            }

        }

        #region 放送情報を削除
        public void Deletecast(int selectindex)
        {
            // Rejects -1 and the "すべて" slot with a status message. A broadcast with a running
            // stream is deleted in two presses: the first only disconnects, and the second, once
            // the stream is no longer Running, saves data and removes the entry. A broadcast with
            // a null stream skips all saving and is removed at once.
            if (selectindex == -1)
            {
                host.ShowStatusMessage("選ばれている放送がありませんよー");
                return;
            }
            if (selectindex < start_index)
            {
                host.ShowStatusMessage("全て表示になっているときは停止、削除はできませんよー");
                return;
            }
            if (_list.Items[selectindex] == null)
            {
                host.ShowStatusMessage("選ばれているものは削除できません");
                return;
            }
            broadcast cast = (broadcast)_list.Items[selectindex];

            if (cast.showroomStream != null)
            {
                //XMLSocket中は切断ボタン
                if (cast.showroomStream != null && cast.showroomStream.State == XMLSock.AsyncState.Running)
                {
                    //リストから削除フラグのセット
                    cast.SetDisconnect = true;

                    // The stream is stopped and the chat, result and error handlers are unhooked,
                    // but the stream object stays on the broadcast, so the entry stays listed and
                    // the next press takes the else branch.
                    cast.showroomStream.StopStream();

                    cast.showroomStream.ReceiveChat -= new EventHandler<ReceivedChatEventArgs>(chatStream_ReceiveChat);
                    cast.showroomStream.ReceiveChatResult -= chatStream_ReceiveChatResult;
                    cast.showroomStream.ConnectionError -= chatStream_ConnectionError;

                    
                    host.ShowStatusMessage("切断しました。もういちど切断ボタンを押すと、表示から消去されます");

                    #region 接続待ちにいた場合の中止
                    // A queued community-info request for the same room is flagged SetDisconnect
                    // too; the scan stops at the first match and holds the queue's lock while it
                    // runs.
                    lock (_CommunityInfoWaitQueue)
                    {
                        foreach (GetCommunityInfo_parm item in _CommunityInfoWaitQueue)
                        {
                            broadcast c = item.cast;
                            if (c.default_community == cast.default_community)
                            {
                                c.SetDisconnect = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    return;
                }
                else
                {
                    try
                    {
                        //リストから削除フラグのセット
                        cast.SetDisconnect = true;
                        host.ShowStatusMessage("停止を通知中");
                        if (cast.showroomStream != null)
                        {
                            cast.showroomStream.StopStream();
                            cast.showroomStream.Dispose();
                            cast.showroomStream = null;
                        }
                        // A community record is built from the broadcast; its cid names the NG
                        // file written below before the broadcast's NGManager reference is
                        // dropped.
                        community tComu = new community(cast.Coid, cast.CommunityName, cast.owner_id);

                        if(cast.NGManager != null)
                        {
                            cast.NGManager.SaveSetting(_setting.ConfigPath + "\\NGtable\\" + tComu.cid + ".xml");
                            cast.NGManager = null;
                        }
                        
                        //同じコミュIDの接続がなければtrue
                        int count = CountCommunityCast(cast.default_community);

                        // count still includes this broadcast because it has not been removed yet,
                        // so count == 1 means it is the last of its room; that flag goes into the
                        // event and decides below whether the community table is dropped.
                        OnDeleteCast(new DeleteCastEventArgs(cast.liveid, cast.default_community, cast.ms_thread,
                            (count == 1),(cast.room_label != "保存ログ")));

                        // Official-provider broadcasts are never saved. Community data is saved
                        // unless both NoLogSave and NoUserInfoSave are set, and live data is saved
                        // unless NoUserInfoSave is set.
                        if (cast.provider_type != Const.provider_type_official)
                        {
                            if (!_setting.NoLogSave || !_setting.NoUserInfoSave)
                            {
                                host.ShowStatusMessage("コミュ情報保存中");
                                userDAO.SaveCommunity(tComu);
                                if (count == 1)
                                {
                                    del_community(cast.Coid);
                                }
                            }
                        }
                        if (cast.provider_type != Const.provider_type_official)
                        {
                            if (!_setting.NoUserInfoSave)
                            {
                                host.ShowStatusMessage("live情報保存中");
                                clsDatabase.SaveLive(cast);
                            }
                        }
                        // After the pair is removed, the entry before the deleted one is selected
                        // unless that would be "すべて". The check below then falls back to
                        // start_index - 1 ("すべて") when the current broadcast is gone. Deleting
                        // index 2 of [すべて, A, B] selects A; deleting index 1 of [すべて, A] leaves
                        // the removed cast current, so SelectConnection is -1, "すべて" is selected
                        // and _currentCast is cleared.
                        int next_index = selectindex;
                        _list.Items.RemoveAt(selectindex);
                        _tab.TabPages.RemoveAt(selectindex);

                        if (next_index - 1 < start_index)
                        {
                            next_index = start_index;
                        }
                        else
                        {
                            SelectConnection = (next_index - 1);

                        }
                        if (SelectConnection < start_index)
                        {
                            SelectConnection = start_index - 1;

                        }

                        Utility.printDebug("削除されました");
                        host.ShowStatusMessage("");
                        return;
                    }
                    catch
                    {

                    }

                    return;
                }
            }

            // Reached only when the broadcast has no stream, such as entries from the LiveLogInfo
            // overload or ones whose stream was cleared by closeConnection or checkConnection.
            // Nothing is saved; DeleteCast is raised and the entry is removed using the same
            // selection rule as above.
            int count2 = CountCommunityCast(cast.default_community);

            OnDeleteCast(new DeleteCastEventArgs(cast.liveid, cast.default_community, cast.ms_thread,
                (count2 == 1),(cast.room_label != "保存ログ")));
            int next_index2 = selectindex;
            _list.Items.RemoveAt(selectindex);
            _tab.TabPages.RemoveAt(selectindex);

            if (next_index2 - 1 < start_index)
            {
                next_index2 = start_index;
            }
            else
            {
                SelectConnection = (next_index2 - 1);

            }
            if (SelectConnection < start_index)
            {
                SelectConnection = start_index - 1;

            }

            Utility.printDebug("削除されました");
            host.ShowStatusMessage("");
        }
        #endregion

        /// <summary>
        /// 放送情報をすべて削除
        /// </summary>
        public void DeleteAllCast(bool force = false, bool auto = false)
        {
            try
            {
                if (_list == null)
                {
                    return;
                }
                if (_list.Items == null) return;
                // -1 means the current broadcast is no longer listed, and nothing is deleted then.
                if (SelectConnection == -1)
                {
                    return;
                }
                // With no broadcast current (SelectConnection 0), the method returns unless force
                // is set. With force, it selects Items.Count, which SetSelectedIndex clamps to the
                // last entry.
                if (SelectConnection < start_index)
                {
                    if (force)
                    {
                        SelectConnection = _list.Items.Count;

                    }
                    else
                    {
                        return;
                    }

                }
                // The first pass stops streams and flags SetDisconnect. With auto true only
                // entries whose nstype is not "normal" are stopped, so manual connections survive
                // an auto connect.
                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    try
                    {
                        if (_list == null)
                        {
                            return;
                        }
                        broadcast cast = (broadcast)_list.Items[i];
                        if (cast.showroomStream != null)
                        {
                            if (!auto || !cast.nstype.Equals("normal"))
                            {
                                //リストから削除フラグのセット
                                cast.SetDisconnect = true;

                                cast.showroomStream.StopStream();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // The second pass saves data and raises DeleteCast for the same set of entries.
                // Nothing is removed until both passes finish, so count is the number of entries
                // of that room still listed; two broadcasts of one room each see 2.
                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    try
                    {
                        host.ShowStatusMessage("停止を通知中");
                        if (_list == null)
                        {
                            return;
                        }
                        broadcast cast = (broadcast)_list.Items[i];
                        // Save and delete events run for every cast a full clear (auto false)
                        // removes, and for the non-"normal" ones an auto removal removes.
                        if (!auto || cast.nstype != null && !cast.nstype.Equals("normal"))
                        {
                            // The NG table is written to ConfigPath\NGtable\<Coid>.xml before the
                            // reference is dropped, and the save rules match those in Deletecast.
                            int count = CountCommunityCast(cast.default_community);

                            if (cast.NGManager != null)
                            {
                                cast.NGManager.SaveSetting(_setting.ConfigPath + "\\NGtable\\" + cast.Coid + ".xml");
                                cast.NGManager = null;
                            }
                            //同じコミュIDの接続がなければtrue
                            OnDeleteCast
                                (new DeleteCastEventArgs(cast.liveid, cast.default_community,
                                    cast.ms_thread, (count == 1),(cast.room_label != "保存ログ"))
                                );

                            
                            host.ShowStatusMessage("コミュ情報保存中");
                            if (cast.provider_type != Const.provider_type_official)
                            {
                                if (!_setting.NoUserInfoSave || !_setting.NoLogSave)
                                {
                                    userDAO.SaveCommunity(cast.Coid,cast.CommunityName, cast.owner_id);
                                    // only with the last cast of the community, as Deletecast does
                                    if (count == 1) del_community(cast.Coid);
                                }
                            }
                            host.ShowStatusMessage("live情報保存中");
                            if (cast.provider_type != Const.provider_type_official)
                            {
                                if (!_setting.NoUserInfoSave)
                                {
                                    clsDatabase.SaveLive(cast);
                                }
                            }
                        }

                    }
                    catch
                    {
                    }

                }
                if (!auto)
                {
                    // After a full clear, the list is rebuilt with only "すべて" and the tabs after the
                    // "すべて" tab (kept with its comment list) are removed, restoring the pairing and
                    // start_index.
                    _list.Items.Clear();
                    _list.Items.Add("すべて");
                    while (_tab.TabPages.Count > 1) _tab.TabPages.RemoveAt(1);
                    start_index = _list.Items.Count;
                    _list.SelectedIndex = 0;
                }
                else
                {
                    // In auto mode the list is walked and non-"normal" entries are removed from
                    // both controls at the same index. i advances only when an entry is kept, so
                    // the item that moves into a removed slot is not skipped; the last remaining
                    // entry is then selected.
                    int i = start_index;
                    while (i < _list.Items.Count)
                    {
                        try
                        {
                            if (_list == null)
                            {
                                return;
                            }
                            broadcast cast = (broadcast)_list.Items[i];

                            if (cast.nstype != null && !cast.nstype.Equals("normal"))
                            {
                                _list.Items.RemoveAt(i);
                                _tab.TabPages.RemoveAt(i);
                            }
                            else
                            {
                                i++;
                            }
                        }
                        catch
                        {
                        }
                    }
                    _list.SelectedIndex = _list.Items.Count - 1;
                }
            }
            catch
            {
            }
            host.ShowStatusMessage("");
        }

        /// <summary>
        /// Counts listed broadcasts whose Coid equals the argument, starting at start_index so
        /// "すべて" is never cast; callers in this class pass default_community.
        /// </summary>
        public int CountCommunityCast(string coid)
        {
            int count = 0;

            for (int i = start_index; i < _list.Items.Count; i++)
            {
                if (((broadcast)_list.Items[i]).Coid == coid)
                {
                    count++;
                }
            }
            return count;
        }

        #region コミュ情報を削除
        /// <summary>
        /// Removes the first table with this id, which drops the shared NGManager; the next
        /// broadcast of that room builds a new table and reloads its NG file.
        /// </summary>
        void del_community(string coid)
        {
            for (int i = 0; i < _community.Count(); i++)
            {
                clsCommunityTable tbl = _community[i];
                if (tbl.coid == coid)
                {
                    _community.Remove(tbl);
                    break;
                }

            }
        }
        #endregion


        private delegate void changeWrapdelegate();
        /// <summary>
        /// Runs on the UI thread and toggles wrapping in the "chatGridView1" grid of each
        /// broadcast's message form. Broadcasts without a form are skipped, and any error ends the
        /// loop silently.
        /// </summary>
        public void ChangeWrap()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new changeWrapdelegate(ChangeWrap));
                return;
            }
            
            if (_list.ComboBox == null) return;

            try
            {
                if (_list.Items.Count <= start_index) return;

                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    if (((broadcast)_list.Items[i]).MessageFrm != null)
                    {

                        ((ChatGridView)((broadcast)_list.Items[i]).MessageFrm.Controls["chatGridView1"]).changeWrap();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns, in list order, the broadcasts whose ended_time is 0; if an error occurs, the
        /// ones collected so far are returned.
        /// </summary>
        public broadcast[] GetConnectingCasts()
        {
            List<broadcast> result = new List<broadcast>();
            try
            {
                for (int i = start_index; i < _list.Items.Count; i++)
                {
                    broadcast cast = (broadcast)_list.Items[i];
                    if (cast.ended_time != 0) continue;
                    result.Add(cast);
                }

            }
            catch { }
            return result.ToArray();
        }
        /// <summary>
        /// Designer-generated layout for this control's own surface.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // clsConnectionManager
            // 
            this.Name = "clsConnectionManager";
            this.Size = new System.Drawing.Size(263, 86);
            this.ResumeLayout(false);

        }

        public bool Login()
        {
            return false;
        }


        /// <summary>
        /// Stores the credentials in _mail and _password, then returns the result of the
        /// parameterless Login, which is false.
        /// </summary>
        public bool Login(string mail, string password)
        {
            _mail = mail;
            _password = password;

            return Login();
        }
    }
}

/*
 * Carries data from a TCP XML client to the program as event arguments, and talks to a comment
 * server through a subclass of that client. A Connect overload stores the thread and account
 * settings and tries to connect up to three times. OnConnected then asks for the thread, and
 * OnReceivedData looks at the start of each received string to raise a message, thread or result
 * event. The thread reply supplies the ticket that posting needs, so no comment can go out before
 * it arrives. PostComment first rejects blank or repeated text, then fetches a post key when
 * needed and sends a chat element under a lock on the instance.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace GartaRex
{
    #region 受信
    #region イベント引数クラス

    ///<summary>
    /// 受信イベントデータクラス
    ///</summary>
    public class ReceivedDataEventArgs : EventArgs
    {
        private string _receivedString;
        private clsTcpXMLClient _client;

        ///<summary>受信した文字列</summary>
        public string ReceivedString { get { return _receivedString; } }

        ///<summary>受信したクライアント</summary>
        public clsTcpXMLClient Client { get { return _client; } }

        ///<summary>クラスのインスタンスを初期化</summary>
        public ReceivedDataEventArgs(clsTcpXMLClient client, string receivedString)
        {
            // Both values are stored as given; a null client or string is not checked here.
            _client = client;
            _receivedString = receivedString;
        }
    }

    /// <summary>受信した通常コメントを保持するクラス</summary>
    public class ReceivedMessageEventArgs : EventArgs
    {
        private string _liveid;

        /// <summary>
        /// Every property except liveid reads through this object.
        /// </summary>
        private chat _chat;

        private string _Mail;

        private int _Premium;

        private int _Thread;

        private string _UserId;

        private int _Vpos;

        private string _Message;

        private string _Name;
        private string _locale;

        /// <summary>放送のid</summary>
        public string liveid { get { return _liveid; } }
        /// <summary>生主？コテ？</summary>
        public bool Anonymity { get { return _chat.Anonymity; } }
        /// <summary>送信時刻</summary>
        public DateTime Date { get { return _chat.Date; } }
        /// <summary>内包されるメール</summary>
        public string Mail { get { return _chat.Mail; } }
        /// <summary>通し番号</summary>
        public int No { get { return _chat.No; } }
        /// <summary>プレミアム会員かどうか(0:一般,1:プレミアム,3:???)</summary>
        public int Premium { get { return _chat.Premium; } }
        /// <summary>放送のスレッドID</summary>
        public int Thread { get { return _chat.Thread; } }
        /// <summary>userのアカウントid</summary>
        public string UserId { get { return _chat.UserId; } }

        public string IconPath { get { return _chat.IconPath; } }

        /// <summary>動画時間にあわせてコメントを表示するための時刻</summary>
        public int Vpos { get { return _chat.Vpos; } }
        /// <summary>メッセージ文字列</summary>
        public string Message { get { return _chat.Message; } }
        /// <summary>番号付きなら名前の部分</summary>
        public string Name { get { return _chat.Name; } }
        /// <summary>ローケル</summary>
        public string locale { get { return _chat.locale; } }
        /// <summary>自分の投稿かどうか</summary>
        public bool yourpost { get { return _chat.yourpost; } }
        /// <summary>マイクロ秒？</summary>
        public int date_usec { get { return _chat.date_usec; } }
        /// <summary>とりあえずない</summary>
        public long score { get { return _chat.score; } }
        /// <summary>貢献ポイント</summary>
        public int giftcount { get { return _chat.giftcount; } }
        /// <summary>ビス番号</summary>
        public int giftid { get { return _chat.giftid; } }

        /// <summary>通常コメントクラスのインスタンスを初期化</summary>
        public ReceivedMessageEventArgs(chat chat, string id)
        {
            _liveid = id;
            _chat = chat;
        }

        /// <summary>通常コメントクラスのインスタンスを初期化</summary>
        public ReceivedMessageEventArgs(string xml, string id)
        {
            // Loading the string means malformed XML throws XmlException here, and OnReceivedData
            // turns that into a ReceivedError event.
            _liveid = id;
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
        }

        /// <summary>通常コメントクラスのインスタンスを初期化</summary>
        public ReceivedMessageEventArgs(System.Xml.XmlNode node, string id)
        {
            _liveid = id;
        }

        /// <summary>
        /// Strips the four code points U+206C to U+206F and leaves every other character as it is.
        /// </summary>
        private string removeFormatChars(string str)
        {
            return str.Replace("\u206C", "").Replace("\u206D", "").Replace("\u206E", "").Replace("\u206F", "");
        }

    }

    ///<summary>
    /// 実況開始コメントを保持するクラス
    ///</summary>
    public class ReceivedThreadEventArgs : EventArgs
    {

        private string _liveid;
        private int _thread;
        private string _ticket;
        private int _last_res;
        private int _server_time;

        ///<summary>放送のid</summary>
        public string liveid { get { return _liveid; } }
        ///<summary>通信？時間管理？座席？</summary>
        public int thread { get { return _thread; } }
        ///<summary>チケット</summary>
        public string ticket { get { return _ticket; } }
        ///<summary>不明</summary>
        public int last_res { get { return _last_res; } }
        ///<summary>サーバー時間</summary>
        public int server_time { get { return _server_time; } }

        ///<summary>実況開始クラスのインスタンスを初期化</summary>
        public ReceivedThreadEventArgs(string lid, int thread, string xml)
        {
            _liveid = lid;
            _thread = thread;

            // OnReceivedData only passes strings that start with "<thread", so FirstChild is that
            // element and not an XML declaration.
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);

            Parse(doc.FirstChild);
        }
        ///<summary>実況開始クラスのインスタンスを初期化</summary>
        public ReceivedThreadEventArgs(System.Xml.XmlNode node)
        {
            // This overload sets neither liveid nor thread, so they stay null and 0.
            Parse(node);
        }

        /// <summary>
        /// Reads only the ticket, last_res and server_time attributes, passing 0 as the fallback
        /// for the two numbers.
        /// </summary>
        private void Parse(System.Xml.XmlNode node)
        {
            _ticket = Utility.SelectString(node, "@ticket");
            _last_res = Utility.SelectInt(node, "@last_res", 0);
            _server_time = Utility.SelectInt(node, "@server_time", 0);
        }


    }
    #endregion
    #endregion

    #region コネクタ

    ///<summary>
    /// TCP/IPで接続しかXML形式のデータのやり取りをするTCPクライアント
    ///</summary>
    public class ClsNicoXMLClient : GartaRex.clsTcpXMLClient
    {
        private ConnectState _connectState;
        private string _liveid;
        private int _thread;
        private string _postkey;
        private int _lastNo;
        /// <summary>
        /// The block the current post key was fetched for; when the block worked out from lastNo
        /// changes, _PostComment fetches a new key.
        /// </summary>
        private int _blockNo;
        /// <summary>
        /// Filled from the thread reply in OnReceivedThread; while it is null, _PostComment returns
        /// false without sending anything.
        /// </summary>
        private string _ticket;
        private int _UserId;
        private int _IsPremium;
        /// <summary>
        /// Zero makes OnConnected send the thread request; the mid-broadcast Connect overload sets
        /// this to its whentime argument.
        /// </summary>
        private int _startTime;
        private int _startNo;
        private string _waybackKey = null;
        private System.Windows.Forms.TextBox savedTextBox;
        /// <summary>
        /// The last accepted comment with trailing half-width and full-width spaces trimmed, used
        /// by checkComment to block repeats.
        /// </summary>
        private string savedMessage;
        /// <summary>
        /// Counts duplicate results (status "4") since the last checkComment call reset it, and is
        /// passed to ReceivedResult handlers.
        /// </summary>
        private int errCount;

        private string _command;
        private int _vpos;
        private string _locale;
        /// <summary>
        /// True when the current post key matches checkPostkey's pattern, which makes _PostComment
        /// fetch a new key for every post.
        /// </summary>
        private bool _newtype;

        private bool _notify;

        #region 受信イベント

        /// <summary>メッセージ(コメント)が受信されたことを通知するイベント</summary>
        public event ReceivedMessageEventHandler ReceivedMessage;

        /// <summary>メッセージ(コメント)が受信されたことを通知するイベント</summary>
        private void OnReceivedMessage(ReceivedMessageEventArgs e)
        {
            if (ReceivedMessage != null)
                ReceivedMessage(this, e);
        }

        /// <summary>実況開始が受信されたことを通知するイベント</summary>
        public event ReceivedThreadEventHandler ReceivedThread;

        /// <summary>実況開始が受信されたことを通知するイベント</summary>
        private void OnReceivedThread(ReceivedThreadEventArgs e)
        {
            // The ticket is stored before the handlers run, so a handler that posts right away
            // already has it.
            _ticket = e.ticket;

            if (ReceivedThread != null)
                ReceivedThread(this, e);
        }

        /// <summary>所謂chat_resultが受信されたことを通知するイベント</summary>
        public event ReceivedResultEventHandler ReceivedResult;

        /// <summary>所謂chat_result</summary>
        private void OnReceivedResult(ReceivedResultEventArgs e)
        {
            if (e.status == "4") //ERROR_DUPLICATE
            {
                // With two duplicate results after one post, handlers see errCount 1 and then 2.
                errCount++;
            }

            if (ReceivedResult != null)
                ReceivedResult(this, new ReceivedResultEventArgs(e, savedTextBox, savedMessage, errCount));
            // Cleared only after the handlers have run, so they still see the rejected text in
            // savedMessage. Clearing lets the same text be posted again.
            if (e.status == "4") savedMessage = "";//コテ重複回避
        }

        /// <summary>エラーが発生したことを通知するイベント</summary>
        public event ReceivedErrorEventHandler ReceivedError;

        /// <summary>エラーが発生したことを通知するイベント</summary>
        private void OnReceivedError(ReceivedErrorEventArgs e)
        {
            if (ReceivedError != null)
                ReceivedError(this, e);
        }

        /// <summary>切断したことを通知するイベント</summary>
        public event DisConnectEventHandler DisConnect;

        /// <summary>切断したことを通知するイベント</summary>
        private void OnDisconnect(ConnectEventArgs e)
        {
            Console.WriteLine(e.thread + "停止");
            if (DisConnect != null)
                DisConnect(this, e);
        }

        #endregion

        #region アクセサ
        /// <summary>現在の接続状態</summary>
        public ConnectState connectState
        {
            get { return _connectState; }
        }

        /// <summary>現在の放送id</summary>
        public string liveid
        {
            get { return _liveid; }
        }

        /// <summary>現在の接続スレッドid</summary>
        public int thread
        {
            get { return _thread; }
        }

        /// <summary>現在のpostkey</summary>
        public string postkey
        {
            get { return _postkey; }
        }

        /// <summary>最後に送信（受信した？）コメントのNo</summary>
        public int lastNo
        {
            get { return _lastNo; }
            set { _lastNo = value; }
        }

        /// <summary>スレッド接続チケット？</summary>
        public string ticket
        {
            get { return _ticket; }
        }

        /// <summary>ユーザアカウントid</summary>
        public int UserId
        {
            get { return _UserId; }
        }

        /// <summary>プレミアムかどうか</summary>
        public int IsPremium
        {
            get { return _IsPremium; }
        }

        /// <summary>接続状態</summary>
        public bool isConnected
        {
            get
            {
                // Client is null until a connection has been made, so this returns false rather
                // than throwing.
                if (Client == null) return false;
                return Client.Connected;
            }
        }
        #endregion

        /// <summary>ClsNicoXMLClientクラスのインスタンスを初期化</summary>
        public ClsNicoXMLClient()
        {
            _connectState = ConnectState.NoConnect;
        }

        public bool notify { get { return _notify; } }

        /// <summary>リアタイ放送にサーバー接続</summary>
        public void Connect(string host, int port, int thread, string liveid, int userid, int isPremium,int commentno,bool notify=true)
        {
            // The fields are set before base.Connect because OnConnected reads _thread, _startNo
            // and _startTime.
            this._notify = notify;
            this._thread = thread;
            this._liveid = liveid;
            this._UserId = userid;
            this._IsPremium = isPremium;
            this._startNo = commentno;
            // Zero here makes OnConnected send the thread request with res_from set to commentno.
            _startTime = 0;
            // Exceptions from each attempt are swallowed, so after three failures the method
            // simply returns and the caller must check isConnected. If the first two attempts fail
            // and the third succeeds, "connect retry" is printed twice.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    base.Connect(host, port);
                    break;
                }
                catch
                {
                }
                Console.WriteLine("connect retry");
            }
        }
        /// <summary>途中から</summary>
        public void Connect(string host, int port, int thread, int userid, int isPremium, int whentime)
        {
            // This overload leaves _liveid and _startNo as an earlier call set them; a nonzero
            // whentime stops OnConnected from sending a thread request.
            this._thread = thread;
            this._UserId = userid;
            this._IsPremium = isPremium;
            _startTime = whentime;
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    base.Connect(host, port);
                    break;
                }
                catch
                {
                }
                Console.WriteLine("connect retry");
            }
        }
        public void changeAccount(int userid, int isPremium)
        {
            _UserId = userid;
            _IsPremium = isPremium;
            // Clearing the key makes the next _PostComment fetch a new one for the new account.
            _postkey = null;
        }

        /// <summary>リアタイサーバーへ送信</summary>
        private bool SendComment(string comment, string command, int vpos, string locale)
        {
            // _PostComment calls this while it already holds the same lock, and a Monitor lock can
            // be taken again by the thread that owns it.
            lock (this)
            {
                // With thread 12, vpos 300 and command "x", the mail attribute becomes " x", with
                // a leading space. The element ends with a \0 character, and comment is inserted
                // as given, so callers pass it through Utility.Sanitizing first.
                string chatXml = string.Format("<chat thread=\"{0}\" ticket=\"{1}\" vpos=\"{2}\" postkey=\"{3}\" mail=\" {4}\" user_id=\"{5}\" premium=\"{6}\" locale=\"{7}\">{8}</chat>\0", this._thread, ticket, vpos, _postkey, command, _UserId, _IsPremium, locale, comment);
                return base.Send(chatXml);
            }
        }

        /// <summary>コメントが空白か同一製を排除</summary>
        private bool checkComment(string comment)
        {
            // Reset on every post attempt, so errCount only counts results for the latest comment.
            errCount = 0;
            if (savedMessage == comment.TrimEnd(new char[] { ' ', '　' }))
            {
                OnReceivedError(new ReceivedErrorEventArgs("同じコメントは投稿できません"));
                return false;
            }

            if (string.IsNullOrEmpty(comment.Trim()))
            {
                OnReceivedError(new ReceivedErrorEventArgs("空白文字だけの投稿はできません"));
                return false;
            }

            // The text is remembered before sending, so the same text is rejected next time even
            // if the send fails.
            savedMessage = comment.TrimEnd(new char[] { ' ', '　' });

            return true;
        }

        /// <summary>リアタイサーバーへ送信</summary>
        public bool PostComment(string comment, string command, TextBox txt, int vpos, string locale, bool official)
        {
            if (!checkComment(comment)) return false;
            savedTextBox = txt;
            var repkey = false;
            if (txt != null)
            {
                try
                {
                    // A Tag that is not a string makes the cast throw; the empty catch leaves
                    // repkey false.
                    if ((string)txt.Tag == "1")
                    {
                        repkey = true;
                    }
                }
                catch
                {
                }
            }

            return _PostComment(comment, command, vpos, locale, repkey, official);
        }

        /// <summary>リアタイサーバーへ送信</summary>
        public bool PostComment(string comment, string command, int vpos, string locale, bool official)
        {
            if (!checkComment(comment)) return false;
            savedTextBox = null;

            return _PostComment(comment, command, vpos, locale, false, official);
        }


        private bool _PostComment(string comment, string command, int vpos, string locale, bool repostkey, bool official)
        {
            // These fields are written outside the lock.
            this._command = command; this._vpos = vpos; this._locale = locale;
            lock (this)
            {
                var sanitizedComment = Utility.Sanitizing(comment);
                var sanitizedCommand = Utility.Sanitizing(command);
                // No ticket means the thread reply has not arrived, and the method returns false
                // without raising an error.
                if (_ticket != null)
                {
                    var blockno=0;
                    if (!official)
                        blockno = (this._lastNo + 1) / 100;
                    // A new key is fetched when there is none yet, when the block changed, when
                    // the caller asked for it, when the last key matched checkPostkey, or for
                    // every official post.
                    if (String.IsNullOrEmpty(_postkey) || blockno != _blockNo || repostkey||_newtype||official)
                    {
                        Console.WriteLine("{0}{1}{2}{3}", String.IsNullOrEmpty(this._postkey),  (blockno != _blockNo) , repostkey , _newtype);
                        _blockNo = blockno;
                        this._postkey = getPostKey(_thread.ToString(), _blockNo.ToString());
                        // The new key's pattern decides whether the next post forces yet another
                        // fetch.
                        _newtype = checkPostkey(this._postkey);
                    }
                    // If no key could be obtained, a ReceivedError naming the comment is raised
                    // and nothing is sent.
                    if (!String.IsNullOrEmpty(this._postkey))
                        return SendComment(sanitizedComment, sanitizedCommand, vpos, locale);
                    OnReceivedError(new ReceivedErrorEventArgs("送信キーが取得できませんでした:" + comment));
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// True when a dot, one or more digits and a dot appear anywhere: "a.123.b" matches, while
        /// "abc" and null do not.
        /// </summary>
        public bool checkPostkey(string postkey)
        {
            if (postkey != null && System.Text.RegularExpressions.Regex.Match(postkey, "\\.\\d+\\.", System.Text.RegularExpressions.RegexOptions.Singleline).Success)
                return true;
            return false;
        }

        private string getPostKey(string threadId, string blockno)
        {
            return null;
        }

        #region 受信データの処理

        /// <summary>サーバーからデータを受信した際の処理</summary>
        protected override void OnReceivedData(GartaRex.ReceivedDataEventArgs e)
        {
            // The base handling runs first, before the string is looked at here.
            base.OnReceivedData(e);

            try
            {
                if (e.Client != null)
                {
                    // "<chat_result" must be tested before "<chat", because it also starts with
                    // "<chat". Strings with any other start are ignored.
                    if (e.ReceivedString.StartsWith("<chat_result"))
                    {
                        OnReceivedResult(new ReceivedResultEventArgs(e.ReceivedString, _liveid));
                    }
                    else if (e.ReceivedString.StartsWith("<chat"))
                    {
                        OnReceivedMessage(new ReceivedMessageEventArgs(e.ReceivedString, _liveid));
                    }
                    else if (e.ReceivedString.StartsWith("<thread"))
                    {
                        OnReceivedThread(new ReceivedThreadEventArgs(_liveid, _thread, e.ReceivedString));
                    }

                }
                else
                {
                    Console.WriteLine("OnReceivedData ぬる");
                }
            }
            catch (Exception ex)
            {
                // Parse errors and exceptions thrown by event handlers are both caught here and
                // reported as ReceivedError instead of propagating.
                OnReceivedError(new ReceivedErrorEventArgs(string.Format("OnReceivedData {0}", ex.Message)));
            }
        }

        /// <summary>接続時の処理</summary>
        protected override void OnConnected(EventArgs e)
        {
            // With _thread 5 and _startNo 0, this sends <thread thread="5" version="20061206"
            // res_from="0"/> before the base connected handling runs.
            if (_startTime == 0)
                Send(string.Format("<thread thread=\"{0}\" version=\"20061206\" res_from=\"{1}\"/>", _thread, _startNo));
            base.OnConnected(e);
        }

        #endregion

        #region システム系処理
        /// <summary>サーバーから切断した際の処理</summary>
        protected override void OnDisconnected(EventArgs e)
        {
            // Subscribers to DisConnect hear about the disconnection before the base class's own
            // handling runs.
            OnDisconnect(new ConnectEventArgs(this, thread));
            base.OnDisconnected(e);
        }
        #endregion
    }
    #endregion
}

/*
 * Reads live comments from a comment server over TCP and posts comments through an HTTP form
 * endpoint. ReceiveChatAsync connects, sends a SUB request carrying the broadcast key, starts a
 * read loop and starts a keep-alive timer. ReadCallback cuts the byte stream into
 * newline-terminated lines and turns MSG lines into chat objects. It raises ReceiveChat for those
 * and ReceivePing for ACK lines. The posting methods work on their own over HTTP, synchronously on
 * the calling thread, and report HTTP failures as chat events. Every error on the socket path goes
 * through StopStream, which resets the state to Idle so the object can be started again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace GartaRex.XMLSock
{
    /// <summary>
    /// One connection's state: the Running/Idle flag, the read buffer, the carried-over byte count
    /// and the last comment number. The stream callbacks, the timer thread and the posting calls
    /// all share it.
    /// </summary>
    public class SRStream : IDisposable
    {
        /// <summary>
        /// Gate for nearly every operation: ReceiveChatAsync needs Idle, and reads, chat events,
        /// posting and StopStream's cleanup need Running.
        /// </summary>
        AsyncState _asyncState;
        int _bufferSize;
        byte[] _buffer;
        DateTime _connectedTime;
        int _lastCommentNo;
        /// <summary>
        /// Count of bytes at the start of _buffer that belong to a line not yet ended by a newline.
        /// The next read appends after them.
        /// </summary>
        int _leftByte;
        DateTime _lasttime;
        broadcast _liveInfo;
        NetworkStream _networkStream;
        string _sendComment;
        TextBox _textbox;
        /// <summary>
        /// Holds one ChatResult per post. Enqueued under a lock here and cleared on each new
        /// connection.
        /// </summary>
        Queue<ChatResult> _sendingQueue;
        TcpClient _tcpClient;

        public event EventHandler<ConnectionErrorEventArgs> ConnectionError;
        public event EventHandler<ReceivedChatEventArgs> ReceiveChat;
        public event EventHandler<ChatResultReceivedEventArgs> ReceiveChatResult;
        public event EventHandler<ReceivedPingEventArgs> ReceivePing;

        /// <summary>
        /// Tick stamps (100 ns units) of the last sent ping or SUB request and of the last ACK.
        /// Zero means "none yet".
        /// </summary>
        long ping_send;
        long ping_rcv;
        /// <summary>
        /// Round trip in milliseconds, since 10,000 ticks make 1 ms: a difference of 2,500,000
        /// ticks gives 250. Returns -1 while either stamp is zero, for example after sendKeepAlive
        /// has cleared ping_rcv and before the ACK arrives.
        /// </summary>
        public long Ping_time
        {
            get
            {
                if (this.ping_send == 0 || this.ping_rcv == 0)
                {
                    return -1;
                }
                return (this.ping_rcv - this.ping_send) / 10000;
            }
        }

        /// <summary>
        /// Drops chats once the stream is no longer Running. After StopStream nulls _liveInfo, this
        /// check also keeps the liveid access from failing.
        /// </summary>
        protected virtual void OnReceiveChat(chat chat)
        {
            if (ReceiveChat != null && _asyncState == AsyncState.Running)
            {
                ReceiveChat(this, new ReceivedChatEventArgs(chat, _liveInfo.liveid));
            }
        }

        protected virtual void OnConnectionError(Exception ex)
        {
            if (ConnectionError != null)
            {
                ConnectionError(this, new ConnectionErrorEventArgs(ex));
            }
        }

        protected virtual void OnReceiveChatResult(ChatResult result)
        {
            if (ReceiveChatResult != null)
            {
                ReceiveChatResult(this, new ChatResultReceivedEventArgs(result));
            }
        }

        protected virtual void OnReceivePing()
        {
            if (ReceivePing != null)
            {
                ReceivePing(this, new ReceivedPingEventArgs(this));
            }
        }

        /// <summary>
        /// Timer that calls sendKeepAlive every update_time seconds. It is created per connection
        /// and disposed in StopStream.
        /// </summary>
        private System.Threading.Timer _update_timer = null;
        const int update_time = 60;

        /// <summary>
        /// Starts with a 4096-byte read buffer size, which ReadCallback can double when one line
        /// fills the buffer.
        /// </summary>
        public SRStream()
        {
            _bufferSize = 4096;
            _sendingQueue = new Queue<ChatResult>();
        }
        
        public AsyncState State
        {
            get
            {
                return _asyncState;
            }
            internal set
            {
                _asyncState = value;
            }
        }

        public TcpClient tcpClient
        {
            get { return _tcpClient; }
        }
        /// <summary>
        /// Returns false without doing anything unless the stream is Idle and liveInfo is non-null
        /// with status "ok". It also returns false, after StopStream and a ConnectionError event,
        /// if connecting or starting I/O throws. On true, reading continues in ReadCallback.
        /// </summary>
        public bool ReceiveChatAsync(broadcast liveInfo)
        {
            if (_asyncState != AsyncState.Idle || liveInfo == null || liveInfo.status != "ok")
            {
                return false;
            }
            _liveInfo = liveInfo;
            _sendComment = null;
            _leftByte = 0;
            _sendingQueue.Clear();
            _connectedTime = DateTime.Now;
            // Set to Running before connecting so that StopStream in the catch blocks actually
            // cleans up and returns the state to Idle.
            _asyncState = AsyncState.Running;

            // The subscription request is one tab-separated line ended by a newline, the same
            // framing ReadCallback expects from the server.
            string subRequest = String.Format("SUB\t{0}\n", liveInfo.broadcast_key);

            // Stamped here so that the server's ACK to the subscription already yields a
            // Ping_time.
            ping_send = DateTime.Now.Ticks;

            Byte[] byteRequest = Encoding.UTF8.GetBytes(subRequest);
            try
            {
                // Connects synchronously to ms_addr on the fixed port 8080, so this call blocks
                // until the connection succeeds or fails.
                _tcpClient = new TcpClient(liveInfo.ms_addr, 8080);
            }
            catch (Exception e)
            {
                StopStream();
                OnConnectionError(e);
                return false;
            }
            // A due time of 0 makes the first keep-alive fire right away, then every 60 seconds.
            _update_timer = new System.Threading.Timer(this._update_timer_proc, null, 0, 1000*update_time);

            // Only writes get a timeout; reads wait as long as the server stays silent.
            _tcpClient.SendTimeout = 3000;
            _networkStream = _tcpClient.GetStream();
            _buffer = new byte[_bufferSize];

            try
            {
                // The write and the first read are both posted without waiting. A write failure
                // surfaces later in WriteRequestCallBack.
                _networkStream.BeginWrite(byteRequest, 0, byteRequest.Length, new AsyncCallback(WriteRequestCallBack), _networkStream);

                _networkStream.BeginRead(_buffer, 0, _bufferSize,
                        new AsyncCallback(ReadCallback), _networkStream);
                return true;
            }
            catch (Exception e)
            {
                StopStream();
                OnConnectionError(e);
                return false;
            }
        }


        /// <summary>
        /// Last telop text passed on, so a repeated type 8 message with the same text is not raised
        /// again.
        /// </summary>
        string lastTelop = "";

        protected virtual void ReadCallback(IAsyncResult ar)
        {
            try
            {
                // Completions that arrive after StopStream, when the stream is null or the state
                // is Idle, end here without posting another read.
                if (_networkStream != null && _networkStream.CanRead && _asyncState == AsyncState.Running)
                {
                    int lineStart = 0;
                    // The previous read was posted at offset _leftByte, so the carried-over bytes
                    // count toward size. A read of zero bytes means the server closed the connection.
                    int size = _networkStream.EndRead(ar);
                    if (size == 0)
                        throw new IOException("コメントサーバーとの接続が切れました");
                    size += _leftByte;

                    // Keeps the scan within the current buffer size.
                    size = Math.Min(size, this._bufferSize);

                    for (int i = 0; i < size; i++)
                    {
                        if (_buffer[i] == '\n')
                        {
                            string line = Encoding.UTF8.GetString(_buffer, lineStart, i - lineStart + 1);
                            lineStart = i + 1;

                            // Only complete MSG lines whose JSON ends in "}" are parsed. The JSON
                            // is the third tab-separated field.
                            if (line.StartsWith("MSG\t") && line.EndsWith("}\n"))
                            {
                                var serializer = new DataContractJsonSerializer(typeof(Chat_Comment));

                                // fields is handed whole to the chat constructor along with the
                                // parsed comment.
                                string[] fields = line.Split('\t');

                                Chat_Comment comment;
                                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(fields[2]), false))
                                    comment = serializer.ReadObject(ms) as Chat_Comment;

                                // Types 1, 2, 5 and 6 become chats stamped with their own date.
                                // _lasttime is remembered for later telops.
                                if (comment.t == 1 || comment.t == 2 || comment.t == 5|| comment.t == 6)
                                {
                                    if (comment.t == 5 || comment.t == 6)
                                        Console.WriteLine("chat:(" + line + ")");
                                    chat Chat = new chat(comment, fields, null);
                                    _lastCommentNo = Chat.No;
                                    _lasttime = Chat.Date;
                                    OnReceiveChat(Chat);
                                }
                                else if (comment.t == 8)
                                {
                                    // A telop only becomes a chat when its text differs from the
                                    // previous one. It has no date of its own, so it reuses
                                    // _lasttime from the last regular comment.
                                    if (comment.telop!=null && lastTelop!= comment.telop)
                                    {
                                        lastTelop = comment.telop;

                                        Console.WriteLine("chat:(" + line + ")");
                                        // Passing _lasttime rather than null is the only
                                        // difference from the other chat constructions here.
                                        chat Chat = new chat(comment, fields, _lasttime);
                                        _lastCommentNo = Chat.No;
                                        OnReceiveChat(Chat);
                                    }
                                }
                                else if (comment.t == 18)
                                {
                                    chat Chat = new chat(comment, fields, null);
                                    _lastCommentNo = Chat.No;
                                    OnReceiveChat(Chat);
                                }
                                else if (comment.t != 100)
                                {
                                    // Type 100 is ignored silently; any other unhandled type is
                                    // only logged.
                                    Console.WriteLine("err:(" + line + ")");
                                }
                            }
                            else if (line.StartsWith("SUB\t") && line.EndsWith("\n"))
                            {
                                Console.WriteLine("sub:" + line);
                            }
                            else if (line.StartsWith("ACK") && line.EndsWith("\n"))
                            {
                                // The ACK closes the round trip begun by the SUB request or by
                                // sendKeepAlive.
                                ping_rcv = DateTime.Now.Ticks;

                                Utility.printDebug("ping受信 {0}", this.Ping_time);
                                OnReceivePing();
                            }
                            else
                            {
                                Console.WriteLine("その他:" + line);
                            }

                        }
                    }

                    // Bytes after the last newline are an incomplete line. They move to the front,
                    // and the next read appends after them. Example: size 100 with the last
                    // newline at index 79 leaves 20 bytes, which are copied to 0..19. The next
                    // read then fills from 20 with 4076 bytes of room. A line that fills the whole
                    // buffer doubles it, so the read always has room.
                    if (lineStart != size)
                    {
                        _leftByte = size - lineStart;
                        Array.Copy(_buffer, lineStart, _buffer, 0, _leftByte);
                        if (_leftByte == _bufferSize)
                            Array.Resize(ref _buffer, _bufferSize *= 2);
                    }
                    else
                    {
                        _leftByte = 0;
                    }

                    // The next read starts after the carried-over bytes, so the incomplete line
                    // and the new data end up contiguous.
                    if (_networkStream != null && _networkStream.CanRead)
                    {
                        _networkStream.BeginRead(_buffer, _leftByte, _bufferSize - _leftByte,
                            new AsyncCallback(ReadCallback), ar);
                    }
                }
            }
            catch (Exception e)
            {
                StopStream();
                OnConnectionError(e);
            }
        }

        /// <summary>
        /// Skips the ping once the broadcast has an end time, so an ended broadcast gets no further
        /// keep-alives.
        /// </summary>
        void _update_timer_proc(object obj)
        {
            if (this._liveInfo.ended_time != 0)
            {
                return;
            }

            // pingを送信して確認する
            sendKeepAlive();
        }

        /// <summary>
        /// Does the cleanup only when Running: it stops the timer, closes the stream and client,
        /// drops the live info and returns to Idle. Calling it again is harmless and only logs.
        /// </summary>
        public void StopStream()
        {
            if (_asyncState == AsyncState.Running)
            {
                if (_update_timer != null)
                {
                    // Disarms the timer before disposing it so no further keep-alive is scheduled.
                    _update_timer.Change(-1, -1);
                    _update_timer.Dispose();
                    _update_timer = null;
                }

            if (_networkStream != null)
                {
                    _networkStream.Close();
                    _networkStream = null;
                }
                if (_tcpClient != null)
                {
                    _tcpClient.Close();
                    _tcpClient = null;
                }
                // Clearing the live info makes later posting calls, which check it, do nothing.
                _liveInfo = null;
                _asyncState = AsyncState.Idle;
                Console.WriteLine("通信を停止しました");
                return;
            }
            Console.WriteLine("通信停止の指示がありましたがすでに停止しています");

        }

        /// <summary>
        /// Completes the SUB write. A failure stops the stream just as a read failure does.
        /// </summary>
        protected virtual void WriteRequestCallBack(IAsyncResult ar)
        {
            try
            {
                _networkStream.EndWrite(ar);
            }
            catch (Exception e)
            {
                StopStream();
                OnConnectionError(e);
            }
        }

        public void PostComment(string comment)
        {
            PostComment(comment, null);
        }

        /// <summary>
        /// Posts a comment synchronously and discards the response body. It does nothing unless the
        /// stream is Running. A 403 or other WebException is reported as a chat numbered 0 through
        /// OnReceiveChat. Other exceptions reach the caller.
        /// </summary>
        public void PostComment(string comment, TextBox text)
        {
            if (_asyncState == AsyncState.Running && _liveInfo != null)
            {
                ChatResult result = new ChatResult();
                result.textbox = text;
                result.Comment = comment;
                // Locked because posting may run on a different thread from the one that clears
                // the queue in ReceiveChatAsync.
                lock (_sendingQueue)
                {
                    _sendingQueue.Enqueue(result);
                }

                // The queued result keeps the raw text, while the sanitized and then URL-encoded
                // text is what gets sent.
                comment = Utility.Sanitizing(comment);
                
                _sendComment = comment;
                _textbox = text;

                HttpWebResponse webResponse = null;
                StreamReader streamReader = null;
                try
                {
                    comment = HttpUtility.UrlEncode(comment);

                    // The form carries the live id, the comment and the PressPostKey value as
                    // csrf_token. The shared cookie container supplies the session.
                    string postData = String.Format("live_id={0}&comment={1}&csrf_token={2}",

                        _liveInfo.liveid, comment,
                        _liveInfo.PressPostKey);


                    byte[] sendBytes = Encoding.UTF8.GetBytes(postData);

                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Const.showroomliveUrl + "api/live/post_live_comment");

                    webRequest.Method = "POST";
                    webRequest.Referer = Const.showroomliveUrl + _liveInfo.CommunityName;
                    webRequest.ContentType = "application/x-www-form-urlencoded";
                    webRequest.UserAgent = "rennomex ";
                    webRequest.Headers.Add("X-Requested-With", "XMLHttpRequest");
                    webRequest.ContentLength = sendBytes.Length;
                    // With this timeout the call can block the caller for as long as the server
                    // takes.
                    webRequest.Timeout = Int32.MaxValue;
                    webRequest.CookieContainer = Utility.pubcookieContainer;

                    Stream postStream = webRequest.GetRequestStream();
                    postStream.Write(sendBytes, 0, sendBytes.Length);
                    postStream.Close();


                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                    streamReader = new StreamReader(webResponse.GetResponseStream());

                    // The body is read only so the connection can be released. Success is not
                    // checked here.
                    streamReader.ReadToEnd();
                }
                catch (WebException wex)
                {
                    // The error response is closed in finally like a normal one.
                    webResponse = (HttpWebResponse)wex.Response;
                    // A 403 gets a fixed notice; every other web failure shows its own message as
                    // a chat.
                    if (wex.Status == WebExceptionStatus.ProtocolError &&
                        ((HttpWebResponse)wex.Response).StatusCode == HttpStatusCode.Forbidden)
                    {
                        OnReceiveChat(new chat(0, "認証されていないのかコメント送信に失敗しました", _liveInfo));
                    }
                    else
                    {
                        Console.WriteLine(wex.Message);
                        OnReceiveChat(new chat(0, wex.Message, _liveInfo));
                    }
                }
                finally
                {
                    if (streamReader != null) { streamReader.Close(); }
                    if (webResponse != null) { webResponse.Close(); }
                }
            }
        }

        /// <summary>
        /// Same request as PostComment without the TextBox. Returns true only when the response
        /// body contains "ok". Returns false when not Running, on a 403, or on another WebException
        /// after it has been reported as a chat.
        /// </summary>
        public bool PostCommentResult(string comment)
        {
            if (_asyncState == AsyncState.Running && _liveInfo != null)
            {
                ChatResult result = new ChatResult();
                result.Comment = comment;
                lock (_sendingQueue)
                {
                    _sendingQueue.Enqueue(result);
                }

                comment = Utility.Sanitizing(comment);

                _sendComment = comment;

                HttpWebResponse webResponse = null;
                StreamReader streamReader = null;
                try
                {
                    comment = HttpUtility.UrlEncode(comment);

                    string postData = String.Format("live_id={0}&comment={1}&csrf_token={2}",

                        _liveInfo.liveid, comment,
                        _liveInfo.PressPostKey);


                    byte[] sendBytes = Encoding.UTF8.GetBytes(postData);

                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Const.showroomliveUrl + "api/live/post_live_comment");

                    webRequest.Method = "POST";
                    webRequest.Referer = Const.showroomliveUrl + _liveInfo.CommunityName;
                    webRequest.ContentType = "application/x-www-form-urlencoded";
                    webRequest.UserAgent = "rennomex ";
                    webRequest.Headers.Add("X-Requested-With", "XMLHttpRequest");
                    webRequest.ContentLength = sendBytes.Length;
                    webRequest.Timeout = Int32.MaxValue;
                    webRequest.CookieContainer = Utility.pubcookieContainer;

                    Stream postStream = webRequest.GetRequestStream();
                    postStream.Write(sendBytes, 0, sendBytes.Length);
                    postStream.Close();


                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                    streamReader = new StreamReader(webResponse.GetResponseStream());

                    // A substring test: any body containing "ok" anywhere counts as success.
                    bool succeeded = streamReader.ReadToEnd().Contains("ok");

                    return succeeded;
                }
                catch (WebException wex)
                {
                    // The error response is closed in finally like a normal one.
                    webResponse = (HttpWebResponse)wex.Response;
                    if (wex.Status == WebExceptionStatus.ProtocolError &&
                        ((HttpWebResponse)wex.Response).StatusCode == HttpStatusCode.Forbidden)
                    {
                        OnReceiveChat(new chat(0, "認証されていないのかコメント送信に失敗しました", _liveInfo));
                        return false;
                    }
                    else
                    {
                        Console.WriteLine(wex.Message);
                        OnReceiveChat(new chat(0, wex.Message, _liveInfo));
                    }
                }
                finally
                {
                    if (streamReader != null) { streamReader.Close(); }
                    if (webResponse != null) { webResponse.Close(); }
                }
            }
            // Reached when the stream is not Running or a non-403 web error was reported.
            return false;
        }

        /// <summary>
        /// Writes a PING line synchronously and resets the ping stamps. Returns true if the write
        /// succeeded. Returns false without a write when the stream is closed, and false when the
        /// write throws, with the exception swallowed.
        /// </summary>
        public bool sendKeepAlive()
        {
            Byte[] byteRequest = Encoding.UTF8.GetBytes("PING\tshowroom\n");

            // Clearing the receive stamp makes Ping_time read -1 until ReadCallback sees the next
            // ACK.
            this.ping_rcv = 0;

            this.ping_send = DateTime.Now.Ticks;

            if (_networkStream != null && _networkStream.CanWrite)
            {
                try
                {
                    _networkStream.Write(byteRequest, 0, byteRequest.Length);

                    Utility.printDebug("ping送信");

                    return true;
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Stops a running stream (timer, stream and state) and closes the TCP client.
        /// </summary>
        public void Dispose()
        {
            // StopStream already closes and nulls the client when Running. The second check closes
            // a client left over in any other case.
            if (_asyncState == AsyncState.Running)
                StopStream();
            if (_tcpClient != null)
            {
                _tcpClient.Close();
            }
        }


        // コメビュの再現用
        public void PostDebugComment(
            string comment, string command, int isPremium, 
            TextBox text = null)
        {

            // The position is the seconds elapsed since start_time, corrected by timefix, times
            // 100. For example, with now 1000, start 900 and timefix 0 it is 10000. It needs
            // _liveInfo to be set, which holds only while a stream is running.
            int vpos = (Utility.DateTimeToUnixTime(DateTime.Now) - _liveInfo.start_time + _liveInfo.timefix) * 100; 

            bool is184 = false;

            if (!String.IsNullOrEmpty(command))
            {
                // Any command containing "184" marks the comment so that the user id is replaced
                // by its Str2MD5 hash.
                is184 = command.Contains("184");
            }

            string userId;
            userId = _liveInfo.user_id.ToString();

            if (is184)
                userId=Utility.Str2MD5(userId);

            // コメントNo振り直し
            chat Chat = new chat(is184, isPremium, DateTime.Now, command,
                 comment, ++_lastCommentNo,_liveInfo.ms_thread, userId, vpos,"");

            // The result mirrors the locally built chat: same number, thread and status 0.
            ChatResult result = new ChatResult();
            result.textbox = text;
            result.Comment = comment;
            result.Command = command;
            result.No = Chat.No;
            result.Status = 0;
            result.Thread = _liveInfo.ms_thread;

            // Both events are raised on a thread-pool thread, chat first and result second, so
            // handlers must not assume the UI thread.
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                OnReceiveChat(Chat);
                OnReceiveChatResult(result);
            });
        }


    }
}

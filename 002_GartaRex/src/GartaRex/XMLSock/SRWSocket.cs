/*
 * Offers the same events, ping timing and posting entry points as the TCP-based SRStream, over a
 * ClientWebSocket created in the constructor. Of its methods, only the ping stamps, checkPostkey,
 * PostDebugComment and Dispose change state or return a computed value. The rest have empty bodies
 * or return false.
 */
using System;
using System.Net.WebSockets;
using System.Threading;

namespace GartaRex.XMLSock
{
    /// <summary>
    /// Owns one ClientWebSocket for its whole lifetime, and Dispose releases it.
    /// </summary>
    public class SRWSocket : IDisposable
    {
        const int BUFFER_SIZE = 1024;
        private ClientWebSocket _ws;

        private int _lastCommentNo;
        private broadcast _liveInfo;

        public event EventHandler<ConnectionErrorEventArgs> ConnectionError;
        public event EventHandler<ReceivedChatEventArgs> ReceiveChat;
        public event EventHandler<ChatResultReceivedEventArgs> ReceiveChatResult;
        public event EventHandler<ReceivedPingEventArgs> ReceivePing;

        long ping_send;
        long ping_rcv;
        /// <summary>
        /// Same millisecond conversion as in SRStream: the tick difference divided by 10,000, or -1
        /// while either stamp is zero.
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

        protected virtual void OnReceiveChat(chat chat)
        {
            // Chats are raised only while the socket is Open. Here that takes the place of
            // SRStream's Running check.
            if (ReceiveChat != null&&this._ws.State==WebSocketState.Open)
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


        const int update_time = 60;

        public SRWSocket()
        {
            _ws = new ClientWebSocket();
        }
        
        /// <summary>
        /// Reports the WebSocket's own state; this class has no Idle/Running flag.
        /// </summary>
        public System.Net.WebSockets.WebSocketState State
        {
            get
            {
                return this._ws.State;
            }
        }

        public System.Net.WebSockets.ClientWebSocket Client
        {
            get { return this._ws; }
        }


        protected virtual void ReadCallback(IAsyncResult ar)
        {
        }

        void _update_timer_proc(object obj)
        {
            // pingを送信して確認する
            sendKeepAlive();
        }

        public void StopStream()
        {
            
        }

        protected virtual void WriteRequestCallBack(IAsyncResult ar)
        {
        }

        public void PostComment(string comment)
        {
            PostComment(comment, null);
        }


        public void PostComment(string comment, System.Windows.Forms.TextBox text)
        {

        }

        public bool PostCommentResult(string comment)
        {
            return false;
        }






        /// <summary>
        /// True when postkey contains a dot, one or more digits and another dot. "abc.123.def"
        /// passes, while "abc.def" and "abc.12" do not. A null postkey makes Regex.Match throw.
        /// </summary>
        public bool checkPostkey(string postkey)
        {
            if (System.Text.RegularExpressions.Regex.Match(postkey, @"\.\d+\.", System.Text.RegularExpressions.RegexOptions.Singleline).Success)
                return true;

            return false;
        }



        /// <summary>
        /// Resets the stamps so Ping_time reads -1, then returns false without sending anything.
        /// </summary>
        public bool sendKeepAlive()
        {
            this.ping_rcv = 0;

            this.ping_send = DateTime.Now.Ticks;

            return false;
        }

        /// <summary>
        /// Disposes the socket, so State and Client refer to a disposed instance afterwards.
        /// </summary>
        public void Dispose()
        {
            _ws.Dispose();
        }


        // コメビュの再現用
        public void PostDebugComment(
            string comment, string command, int isPremium, System.Windows.Forms.TextBox text = null)
        {

            // Same position formula as SRStream: elapsed seconds times 100. It needs _liveInfo to
            // be non-null.
            int vpos = (Utility.DateTimeToUnixTime(DateTime.Now) - _liveInfo.start_time + _liveInfo.timefix) * 100;

            bool is184 = false;
            if (!String.IsNullOrEmpty(command))
            {
                is184 = command.Contains("184");
            }

            string userId;
            userId = _liveInfo.user_id.ToString();

            if (is184)
                userId = Utility.Str2MD5(userId);

            // コメントNo振り直し
            chat Chat = new chat(is184, isPremium, DateTime.Now, command,
                 comment, ++_lastCommentNo, _liveInfo.ms_thread, userId, vpos, "");

            ChatResult result = new ChatResult();
            result.textbox = text;
            result.Comment = comment;
            result.Command = command;
            result.No = Chat.No;
            result.Status = 0;
            result.Thread = _liveInfo.ms_thread;

            // Handlers run on a thread-pool thread. The chat event reaches them only if the socket
            // is Open at that moment.
            ThreadPool.QueueUserWorkItem((obj) =>
                {
                    OnReceiveChat(Chat);
                    OnReceiveChatResult(result);
                });
        }

    }
}

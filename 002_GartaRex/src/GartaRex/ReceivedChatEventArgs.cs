/*
 * Defines the event-argument types raised around a comment connection: results of posted comments,
 * received comments and log batches, connection errors, server handshake data, ping times and end
 * detection. Most are read-only after their constructor runs, while ChatResult and
 * ReceivedChatEventArgs also have internal setters so code in the same assembly can fill them in
 * later. ChatResult and ConnectServerEventArgs read XML replies through the Utility select
 * helpers. ChatResult ignores any parse failure, but ConnectServerEventArgs lets LoadXml
 * exceptions reach its caller.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace GartaRex
{
    //chat result
    public class ChatResult
    {
        //結果アイテム
        private TextBox _textbox;
        private string _command;
        private string _comment;
        private int _no;
        private int _status;
        private int _thread;
        public TextBox textbox { get { return _textbox; } internal set { _textbox = value; } }
        public string Command { get { return _command; } internal set { _command = value; } }
        public string Comment { get { return _comment; } internal set { _comment = value; } }
        public int No { get { return _no; } internal set { _no = value; } }
        /// <summary>
        /// 失敗時の返り値が取得できない！現在常に5
        /// </summary>
        public int Status { get { return _status; } internal set { _status = value; } }
        public int Thread { get { return _thread; } internal set { _thread = value; } }

        /// <summary>
        /// Fills No, Status and Thread from the chat_result root of the reply and leaves Command,
        /// Comment and textbox alone. Any exception, including malformed XML rejected by LoadXml,
        /// is swallowed, so the object keeps its earlier values, possibly with only some of the
        /// three fields updated.
        /// </summary>
        internal void Parse(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // The last argument passed to SelectInt is 0 for no and thread but 5 for status.
                _no = Utility.SelectInt(doc, "chat_result/@no", 0);
                _status = Utility.SelectInt(doc, "chat_result/@status", 5);
                _thread = Utility.SelectInt(doc, "chat_result/@thread", 0);
            }
            catch
            {
            }
        }
    }

    //コメント受信イベント

    public class ReceivedChatEventArgs:EventArgs
    {
        private chat _chat;
        private string _liveid;

        public ReceivedChatEventArgs(chat chat,string id)
        {
            _liveid = id;
            _chat = chat;
        }

        public GartaRex.chat chat { get { return _chat; } internal set { _chat = value; } }

        public string LiveId { get { return _liveid; } internal set { _liveid = value; } }
    }

    //投稿リザルトイベント
    public class ChatResultReceivedEventArgs : EventArgs
    {
        private readonly ChatResult _result;

        public ChatResultReceivedEventArgs(ChatResult result)
        {
            _result = result;
        }

        public ChatResult ChatResult { get { return _result; } }
    }
    //接続失敗
    [Serializable]
    public class ConnectionErrorEventArgs : EventArgs
    {
        readonly Exception _ex;

        /// <summary>
        /// The constructor is internal, so only this assembly can create these args.
        /// </summary>
        internal ConnectionErrorEventArgs(Exception ex)
        {
            _ex = ex;
        }

        public Exception Exception { get { return _ex; } }
    }

    //サーバ情報
    [Serializable]
    public class ConnectServerEventArgs : EventArgs
    {
        private string _liveid;
        private int _thread;
        private string _ticket;
        private int _last_res;
        private int _server_time;

        public string liveid { get { return _liveid; } }
        public int thread { get { return _thread; } }
        public string ticket { get { return _ticket; } }
        public int last_res { get { return _last_res; } }
        public int server_time { get { return _server_time; } }

        //XMLを分析する
        public ConnectServerEventArgs(string lid, int thread, string xml)
        {
            _liveid = lid;
            _thread = thread;
            // Attributes are read from the document's first child node, so ticket, last_res and
            // server_time must sit on that leading element.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            Parse(xmlDoc.FirstChild);
        }

        //指定
        public ConnectServerEventArgs(string lid, int thread, int lastres)
        {
            // Builds the values locally instead of from a reply: server_time is the current local
            // clock converted by Utility.DateTimeToUnixTime, and the ticket is
            // Const.debugModeTicket.
            _liveid = lid;
            _thread = thread;
            _last_res = lastres;
            _server_time = Utility.DateTimeToUnixTime(DateTime.Now);
            _ticket = Const.debugModeTicket;
        }

        private void Parse(XmlNode node)
        {
            // Only the ticket and the two counters come from the XML; liveid and thread keep the
            // values passed to the constructor.
            _ticket = Utility.SelectString(node, "@ticket");
            _last_res = Utility.SelectInt(node, "@last_res", 0);
            _server_time = Utility.SelectInt(node, "@server_time", 0);
        }
    }

    [Serializable]
    public class ChatLogReceiveEventArgs : EventArgs
    {
        /// <summary>
        /// The caller's array itself is stored, so later changes to its elements show through
        /// Chats.
        /// </summary>
        readonly chat[] chats;

        public ChatLogReceiveEventArgs(chat[] chats)
        {
            this.chats = chats;
        }

        public chat[] Chats { get { return chats; } }
    }

    public class ReceivedPingEventArgs : EventArgs
    {
        /// <summary>
        /// Each constructor sets only one of these two, and responseTime reads the stream when it
        /// is set and otherwise the socket.
        /// </summary>
        XMLSock.SRStream _stream;
        XMLSock.SRWSocket _ws;

        public ReceivedPingEventArgs(XMLSock.SRWSocket socket)
        {
            _ws = socket;
        }

        public ReceivedPingEventArgs(XMLSock.SRStream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// Reads the ping time of whichever source the args were built from.
        /// </summary>
        public long responseTime { get { return _stream != null ? _stream.Ping_time : _ws.Ping_time; } }
    }

    public class DetectEndEventArgs : EventArgs
    {
        broadcast _cast;

        public DetectEndEventArgs(broadcast cast)
        {
            _cast = cast;
        }

        public broadcast cast { get { return _cast; } }
    }
}

/*
 * Event-data classes that carry chats, users, broadcast status, browser requests, speech requests,
 * community details, stream connections and heartbeats between host and plugins; several are the
 * payloads of the ICommnetAgent events. Each class stores what its constructor receives and
 * exposes it only through getters, so handlers can read but not change the data. All are marked
 * Serializable. VoiceTalkEventArgs is the only one that changes its input: it raises a negative
 * voice to 0, and its short constructor fills in fixed values.
 */
using System;
using GartaRex;
using GartaRex.XMLSock;

namespace valrodexPlugin2
{
    /// <summary>
    /// アンコを受信した時にプラグインへ通知するイベントデータ
    /// </summary>
    [Serializable]
    public class ReceiveChatEventArgs : EventArgs
    {
        //受信したコメント情報
        private readonly GartaRex.chat _chat;
        /// <summary>
        /// Getter only, and the field is readonly, so the chat reference passed to the constructor
        /// stays fixed for the instance's lifetime.
        /// </summary>
        public GartaRex.chat Chat { get { return _chat; } }

        //コメントに関する情報をセットする
        public ReceiveChatEventArgs(GartaRex.chat chat)
        {
            this._chat = chat;
        }
    }

    /// <summary>
    /// ユーザーに関する情報を
    /// プラグインに通知するクラス
    /// </summary>
    [Serializable]
    public class ReceiveUserEventArgs : EventArgs
    {
        //受信したユーザー情報
        private readonly GartaRex.UserInfo _user;
        public GartaRex.UserInfo User { get { return _user; } }

        /// <summary>
        /// userにユーザー情報をセット
        /// </summary>
        public ReceiveUserEventArgs(GartaRex.UserInfo user)
        {
            this._user = user;
        }
    }


    /// <summary>
    /// コンテントに関する情報を
    /// プラグインに通知するクラス
    /// </summary>
    [Serializable]
    public class ReceiveContentStatusEventArgs : EventArgs
    {
        //コンテント情報
        private readonly GartaRex.broadcast _status;
        public GartaRex.broadcast Status { get { return _status; } }

        /// <summary>
        /// ブロードキャスト情報をセットする
        /// </summary>
        public ReceiveContentStatusEventArgs(GartaRex.broadcast status)
        {
            this._status = status;
        }
    }

    /// <summary>
    /// プラグインからのブラウザ起動
    /// </summary>
    [Serializable]
    public class ReceiveOpenBrowserEventArgs : EventArgs
    {
        private readonly string _url;
        /// <summary>
        /// Returns the URL exactly as the constructor got it; nothing here checks it for null or
        /// format.
        /// </summary>
        public string url { get { return _url; } }

        public ReceiveOpenBrowserEventArgs(string url)
        {
            this._url = url;
        }
    }
    /// <summary>
    /// プラグインからの音声合成の要求
    /// </summary>
    [Serializable]
    public class VoiceTalkEventArgs : EventArgs
    {
        //メッセージ
        private string _message;

        //合成に使う音色
        private int _voice;
        /// <summary>
        /// Not readonly, but no code in this class writes these fields after a constructor runs.
        /// </summary>
        private int _volume;
        private int _tone;
        private int _speed;

        public string message { get { return this._message; } }
        public int Voice { get { return this._voice; } }
        public int Volume { get { return this._volume; } }
        public int Tone { get { return this._tone; } }
        public int Speed { get { return this._speed; } }

        /// <summary>
        /// Full constructor: only voice is adjusted, so volume, tone and speed are stored
        /// unchanged, negatives included.
        /// </summary>
        public VoiceTalkEventArgs(string message, int voice, int volume, int tone, int speed)
        {
            this._message = message;

            this._voice = voice;

            // A negative voice is raised to 0; for example voice -3 is stored as 0, while voice 2
            // is stored as 2.
            if (this._voice < 0)
            {
                this._voice = 0;
            }

            this._volume = volume;
            this._tone = tone;
            this._speed = speed;
        }

        /// <summary>
        /// Message-only constructor: voice is 0 and volume, tone and speed are -1, the same values
        /// a caller could pass through the full constructor, so a handler can't tell the two calls
        /// apart.
        /// </summary>
        public VoiceTalkEventArgs(string message)
        {
            this._message = message;

            this._voice = 0;
            this._volume = -1;
            this._tone = -1;
            this._speed = -1;
        }
    }

    [Serializable()]
    public class CommuninyInfoEventArgs : EventArgs
    {
        /// <summary>
        /// These initial values are overwritten by the only constructor, so every instance holds
        /// the values passed in.
        /// </summary>
        private string _Coid = null;
        private string _MasterName = null;
        private string _CommunityName = null;
        private int _CommunityLevel = 0;
        private Boolean _CommunityOnly = false;
        private string _IconUrl = null;

        public string Coid { get { return _Coid; } }
        public string CommunityName { get { return _CommunityName; } }
        public string MasterName { get { return _MasterName; } }
        public int CommunityLevel { get { return _CommunityLevel; } }
        public Boolean CommunityOnly { get { return _CommunityOnly; } }
        public String IconUrl { get { return _IconUrl; } }

        /// <summary>
        /// The parameters list MasterName before CommunityName, while the properties list
        /// CommunityName first; positional callers must follow this parameter order.
        /// </summary>
        public CommuninyInfoEventArgs(string Coid, string MasterName, string CommunityName, int CommunityLevel, Boolean CommunityOnly, string IconUrl)
        {
            _Coid = Coid;
            _MasterName = MasterName;
            _CommunityName = CommunityName;
            _CommunityLevel = CommunityLevel;
            _CommunityOnly = CommunityOnly;
            _IconUrl = IconUrl;
        }
    }

    [Serializable]
    public class ConnectStreamEventArgs : EventArgs
    {
        /// <summary>
        /// Not readonly, unlike _client, but nothing in this class changes it after construction.
        /// </summary>
        private int _thread;
        public int thread { get { return _thread; } }

        private readonly SRStream _client;
        public SRStream Client { get { return _client; } }

        /// <summary>
        /// Arguments come client first, then thread number; both are stored as given, without
        /// checks.
        /// </summary>
        public ConnectStreamEventArgs(SRStream client, int thread)
        {
            this._client = client;
            this._thread = thread;
        }
    }
    /// <summary>
    /// ハートビート受信
    /// </summary>
    [Serializable]
    public class HeartBeatEventArgs : EventArgs
    {
        private readonly HeartBeatInfo _hbinfo;
        public HeartBeatInfo heartBeatInfo { get { return _hbinfo; } }

        private readonly broadcast _cast;
        public broadcast broadcast{ get { return _cast; } }

        /// <summary>
        /// Both values are stored as given, without null checks; the broadcast property shares its
        /// type's name.
        /// </summary>
        public HeartBeatEventArgs(HeartBeatInfo heartBeatInfo , broadcast broadcast)
        {
            this._hbinfo = heartBeatInfo;
            this._cast = broadcast;
        }
    }
   
}

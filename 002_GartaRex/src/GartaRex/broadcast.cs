/*
 * Holds the state of one live broadcast, including its ids, title and times, the comment server's
 * address, port and thread, community and caster names, posting rights, counters and gift data,
 * and exposes it through the plugin status, community and cast interfaces. Each constructor fills
 * it from one source: a bare server tuple through Parse, a saved log entry, or showroom API
 * responses. Instances are identified only by the comment thread number, because Equals and
 * GetHashCode both read ms_thread. Later, update merges fresh details from another instance
 * without touching connection or user data, and toTicket writes the core fields to an XML file.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Web;

namespace GartaRex {
    /// <summary>
    /// Most state sits in private fields behind read-only properties, so it changes only through
    /// the constructors, Parse, update, changeAccount and the few properties that have setters.
    /// </summary>
    public class broadcast:valrodexPlugin2.IPlayerstatus,valrodexPlugin2.ICommunityInfo,valrodexPlugin2.ICastInfo,IDisposable {
        private string _liveid;
        private string _standing;
        private string _title;
        private string _description;
        private int _comment_lock;
        private string _provider_type;
        private string _default_community;
        private int _base_time;
        private int _open_time;
        private int _start_time;
        private int _end_time;
        private string _room_label;
        private string _is_join;
        private int _is_owner;
        private int _archive;
        private string _room_seetno;
        private string _ms_addr;
        private int _ms_port;
        /// <summary>
        /// The thread number is the whole identity of an instance: Equals and GetHashCode compare
        /// nothing else, so two objects for the same thread count as one broadcast in lists and
        /// dictionaries.
        /// </summary>
        private int _ms_thread;
        private string _userDomain;
        private string _userLanguage;
        private string _owner_id;
        private int _is_premium;
        private int _user_id;
        private string _status;
        private bool _CanPostComment;

        public int nowtime;
        public int is_reserved;
        public string contents_list_contents;
        public string rtmp_url;
        public string rtmp_ticket;
        public string ticket;
        /// <summary>
        /// When this stream is set, Dispose stops it.
        /// </summary>
        public GartaRex.XMLSock.SRStream showroomStream;
        public GartaRex.XMLSock.SRWSocket showroomSocket;
        public string stream_description;

        public string liveid { get {
            return this._liveid;
        } }

        public string standing { get {
            return this._standing;
        } }

        public string title { get {
            return this._title;
        } }

        public string description { get {
            return this._description;
        } }

        public int comment_lock { get {
            return this._comment_lock;
        } }

        public string provider_type { get {
            return this._provider_type;
        } }

        public string default_community { get {
            return this._default_community;
        } }

        public int base_time { get {
            return this._base_time;
        } }

        public int open_time { get {
            return this._open_time;
        } }

        public int start_time { get {
            return this._start_time;
        } }

        /// <summary>
        /// Unlike the other times, end_time can be set from outside, and update also copies it from
        /// the source instance.
        /// </summary>
        public int end_time { get {
            return this._end_time;
        }
            set {
                _end_time = value;
            }
        }

        public string room_label { get {
            return this._room_label;
        } }

        public string is_join { get {
            return this._is_join;
        } }

        public int is_owner { get {
            return _is_owner;
        } }

        public int archive { get {
            return _archive;
        } }

        public string room_seetno { get {
            return _room_seetno;
        } }

        public string ms_addr { get {
            return _ms_addr;
        } }

        public int ms_port { get {
            return _ms_port;
        } }

        public int ms_thread { get {
            return _ms_thread;
        } }

        public string userDomain { get {
            return _userDomain;
        } }

        public string userLanguage { get {
            return _userLanguage;
        } }

        public string owner_id { get {
            return _owner_id;
        } }

        public int is_premium { get {
            return _is_premium;
        } }

        public int user_id { get {
            return _user_id;
        } }
        public ownerInfo owner { get; set; }

        public string status { get {
            return _status;
        } }

        public bool CanPostComment { get {
            return _CanPostComment ;
        } }

        public int Count{get;set;} // 来場者数
        public List<DateTime> CountPerMin { get; set; } //来場者数時間データ
        /// <summary>
        /// Only the user id and premium flag are swapped, while the domain and language from Parse
        /// stay as they were.
        /// </summary>
        public void changeAccount(int userid, int isPremium) {
            _user_id = userid;
            _is_premium = isPremium;
        }
        

        

        /// <summary>
        /// For a live id "123" and a title "abc", this returns "123 abc"; a null field is appended
        /// as nothing.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder stb=new System.Text.StringBuilder();
            stb.Append(_liveid);
            stb.Append(" ");
            stb.Append(_title);
            return stb.ToString();
        }
        /// <summary>
        /// This stays "nico" on every path except the showroom constructor, which sets it to
        /// "showroom".
        /// </summary>
        public string streamType = "nico";
        /// <summary>
        /// All fields keep their defaults here, so CountPerMin and giftinfo_list stay null until
        /// something else assigns them.
        /// </summary>
        public broadcast() {

        }

        public broadcast(string status) {
            _status = status;
        }

        /// <summary>
        /// An instance built from just a thread number is enough to find an equal broadcast in a
        /// collection, since equality only compares ms_thread.
        /// </summary>
        public broadcast( int thread) {
            _ms_thread = thread;
        }

        /// <summary>
        /// All work is done in Parse, which gives the instance fresh, mostly empty values plus the
        /// given connection and user settings.
        /// </summary>
        public broadcast( string host, int port, int thread, string roomname, int userid, int premium, string domain, string language) {
            Parse(host, port, thread, roomname, userid, premium, domain, language);
        }

        /// <summary>
        /// Builds a broadcast from a saved log entry: it is marked as archived with status "ok",
        /// the date is stored as Unix seconds in start_time, open_time stays 0, and the RTMP and
        /// contents fields are set to empty strings rather than null.
        /// </summary>
        public broadcast( GartaRex.LiveLogInfo cast) {
            CountPerMin = new List<DateTime>();
            _status = "ok";
            _provider_type = "community";
            _liveid = cast.LiveId;
            _default_community = cast.CommunityId;
            _archive = 1;
            _start_time = Utility.DateTimeToUnixTime(cast.Date);
            _ms_thread = cast.thread;
            _ms_addr = cast.server;
            _ms_port = cast.port;
            _room_label = "保存ログ";
            _room_seetno = cast.room;
            _title = cast.LiveName;
            _MasterName = cast.Caster;
            _default_community = cast.CommunityId;
            _CommunityName = cast.CommunityName;
            contents_list_contents = "";
            rtmp_url = "";
            rtmp_ticket = "";
        }
        //ふつーのmap
        public List<giftinfo> giftinfo_list;

        /// <summary>
        /// Builds a broadcast from showroom API results. A missing started_at means the room is not
        /// live, which sets the status to "closed", leaves open_time and start_time at 0 and
        /// changes how the thread number is read from the broadcast key.
        /// </summary>
        public broadcast( APIRoomStatus roomStatus,
            APICsrfToken token,
            APILiveGiftGroups giftGroups,
            APILiveCurrentUser currentUser,string owner) {

            _status = "ok";
            _owner_id = owner;
            this._liveid = roomStatus.live_id.ToString();
            if (roomStatus.started_at == null) {
                _status = "closed";
            }
            this._title = roomStatus.room_name;

            // The CSRF token is stored as the post key, and comment posting is switched on for
            // this source.
            this._PressPostKey = token.csrf_token;
            this._CanPostComment = true;

            this._MasterName = owner;
            this._CommunityName = owner;
            this._description = "";

            if (roomStatus.started_at == null) {
                this._open_time = 0;
            } else {
                // The Unix start time is converted to a DateTime, passed through
                // Utility.JSTtoLocal and converted back to seconds; start_time is then given the
                // same value as open_time.
                DateTime startTime = Utility.UnixTimeToDateTime(roomStatus.started_at.Value);
                this._open_time = Utility.DateTimeToUnixTime(Utility.JSTtoLocal(startTime));
                this._start_time = this._open_time;

            }
            this._ms_addr = roomStatus.broadcast_host;
            this._ms_port = roomStatus.broadcast_port;
            this.broadcast_key = roomStatus.broadcast_key;
            if (roomStatus.started_at == null) {
                // While the room is not live, the first eight characters of the key are read as
                // hex, so a key starting "0000001a" gives thread 26. A key shorter than eight
                // characters makes Substring throw, non-hex text makes Convert throw, and
                // "ffffffff" reads as -1.
                this._ms_thread = Convert.ToInt32(this.broadcast_key.Substring(0, 8), 16);

            } else {
                // While the room is live, the thread is the hex text before the first colon, so
                // "1a:xyz" gives 26; a key with no colon is parsed whole.
                this._ms_thread = Convert.ToInt32(this.broadcast_key.Split(':')[0], 16);
            }
            this._IconUrl = roomStatus.image_s;
            // The favourite flag is kept as the string "1" or "0", matching the "0" that Parse
            // stores.
            this._is_join = roomStatus.is_fav ? "1" : "0";
            // The showroom room id takes the place of the community id, so Coid returns it.
            this._default_community = roomStatus.room_id.ToString();
            this._provider_type = Const.provider_type_showroom;
            this.streamType="showroom";

            //showroom対応
            giftinfo_list = new List<giftinfo>();
            // Only free gifts that are not hidden and whose names start with one of the two
            // prefixes are kept, each wrapped in a giftinfo.
            foreach (var group in giftGroups.gift_groups) {
                foreach (var gift in group.gift_list) {
                    if (gift.free && !gift.is_hidden) {
                        if (gift.gift_name.StartsWith("種") || gift.gift_name.StartsWith("星")) {
                            //スピン、星系のみ
                            giftinfo_list.Add(new giftinfo(gift));
                        }
                    }
                }
            }
            // A second pass copies the user's remaining free count onto each kept gift by matching
            // gift_id. If ids repeat in the user list, the last match wins, and gifts with no
            // match keep whatever giftinfo set.
            foreach (var gift in giftinfo_list) {
                foreach (var userGift in currentUser.gift_list.normal) {
                    if (gift.gift_id == userGift.gift_id) {
                        gift.free_num = userGift.free_num;
                    }
                }
            }
        }
        public AccountManage.AccountList_user accountList_User;
        public System.Diagnostics.Process browserProcess;
        public string broadcast_key;
        private void diffprint(string vname,object v1,object v2) {
            System.Console.WriteLine("{0} \"{1}\" \"{2}\" ",vname,v1,v2);
        }

        private string picValue(string v,string st,string en) {
            int s;
            s = v.IndexOf(st);
            if (s > 0) {
                return HttpUtility.HtmlDecode( v.Substring(s + st.Length, v.IndexOf(en, s) - s - st.Length));
            } else {
                return null;
            }
        }
    
    


        /// <summary>
        /// Resets the instance for a known server, port and thread. An empty room name marks a
        /// community broadcast and any other value marks an official one, while ids, title and
        /// times are cleared to empty strings or zero and the user settings come from the
        /// arguments.
        /// </summary>
        private void Parse( string host,int port,int thread,string roomname,int userid,int premium,string domain,string language) {
            CountPerMin = new List<DateTime>();
            _status = "ok";
            // 公式と一般放送でプロバイダー種判定
            if(String.IsNullOrEmpty(roomname)) {
                this._provider_type = "community";
            } else {
                this._provider_type = Const.provider_type_official;
                this._CommunityName = "公式放送";
            }

            this._owner_id = "";
            this._liveid = "";
            this._title = "";
            this._MasterName = "";
            this._description = "";
            this._is_owner = 0;
            this._archive = 0;
            this._base_time = 0;
            this._start_time = 0;
            this._end_time = 0;
            this._open_time = 0;
            this._ms_thread = thread;
            this._ms_addr = host;
            this._ms_port = port;
            this._room_label = roomname;
            this._room_seetno = "";
            this._is_premium = premium;
            this._userDomain = domain;
            this._userLanguage = language;
            this._user_id = userid;
            this._is_join = "0";
            this._CanPostComment = true;// 一般落ちてるものなので、コメントできる。公式はできない。
            this._CommunityLevel = -1; // 一般落ちてるものなので、レベルは知らない
            // _default_community has not been set on this path, so a community's name is built from
            // null and reads as just the suffix; an official broadcast keeps the name set above.
            if (String.IsNullOrEmpty(roomname))
                this._CommunityName = this._default_community + "取得中";
        }

        /// <summary>
        /// Copies descriptive, timing, room, posting and stream URL fields from src. The live id,
        /// server address, port, thread, user fields and counters are left alone, so the instance
        /// keeps its identity under Equals.
        /// </summary>
        public void update(broadcast src) {

            this._description = src.description;
            this._archive = src.archive;
            this._start_time = src.start_time;
            this._end_time = src.end_time;
            this._open_time = src.open_time;
            this._title = src.title;
            this._default_community = src.default_community;
            this._room_label = src.room_label;
            this._room_seetno = src.room_seetno;
            // The owner is replaced whenever src has one.
            if (src.owner != null) {
                owner = src.owner;
            }
            _CanPostComment = src.CanPostComment;
            this.contents_list_contents = src.contents_list_contents;
            this.rtmp_url = src.rtmp_url;
            this.rtmp_ticket = src.rtmp_ticket;
        }

        /// <summary>
        /// Null and DBNull.Value both compare unequal; any other object is compared only by its
        /// thread number.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (obj == DBNull.Value) {
                return false;
            }
            return (this.ms_thread == ((broadcast)obj).ms_thread);
        }

        /// <summary>
        /// The hash comes from the same thread field Equals uses, and that field is only assigned
        /// in the constructors and Parse, so it does not change while the object sits in a hashed
        /// collection.
        /// </summary>
        public override int GetHashCode() {
            return _ms_thread.GetHashCode();
        }

        /// <summary>
        /// Only the showroom constructor fills this key, from the CSRF token; it is null on every
        /// other path.
        /// </summary>
        private string _PressPostKey;
        public string PressPostKey {
            get { return this._PressPostKey; }
        }
        private bool _CommunityOnly;
        public bool CommunityOnly {
            get { return _CommunityOnly; }
        }
        /// <summary>
        /// Coid is another name for the default community value, which for showroom broadcasts
        /// holds the room id.
        /// </summary>
        public string Coid {
            get {
                return this._default_community;
            }
        }
        private string _CommunityName;
        public string CommunityName {
            get {
                return _CommunityName;
            }
            set {
                this._CommunityName = value;
            }
        }
        private string _MasterName;
        public string MasterName {
            get {
                return this._MasterName;
            }
            set {
                this._MasterName = value;
            }

        }
        private int _CommunityLevel;
        public int CommunityLevel {
            get {
                return this._CommunityLevel;
            }
        }
        private Color _CommunityColor;
        public Color CommunityColor {
            get {
                return _CommunityColor;
            }
            set {
                _CommunityColor = value;
            }
        }
        /// <summary>
        /// Only the showroom constructor sets the icon URL, from the room's small image.
        /// </summary>
        private string _IconUrl;
        public string IconUrl {
            get {
                return _IconUrl;
            }
        }
        private int _timefix;
        public int timefix {
            get
            {
                return _timefix;
            }
            set
            {
                _timefix = value;
            }
        }
        private int _commentCount;
        public int commentCount
        {
            get
            {
                return _commentCount;
            }
            set
            {
                _commentCount = value;
            }
        }
        private int _commentMember;
        public int commentMember
        {
            get
            {
                return _commentMember;
            }
            set
            {
                _commentMember = value;
            }
        }
        private int _last_res;
        public int last_res
        {
            get
            {
                return _last_res;
            }
            set
            {
                _last_res = value;
            }
        }
        private int _lastno;
        public int lastno
        {
            get
            {
                return _lastno;
            }
            set
            {
                _lastno = value;
            }
        }
        
        public long currentpoint { get; set; }
        private string[] _enqStr;
        public string[] enqStr {
            get {
                return _enqStr;
            }
            set {
                this._enqStr = value;
            }
        }
        private int[] _enqResult;

        public int[] enqResult {
            get {
                return _enqResult;
            }
            set {
                _enqResult = value;
            }
        }
        private string _enqTitle;
        public string enqTitle {
            get {
                return _enqTitle;
            }
            set {
                this._enqTitle = value;
            }
        }
        public bool enqEnable;

        public int LastNotify { get; set; }
        public int tagrev { get; set; }
        public string tags { get; set; }
        public int ended_time { get; set; }

        public int getLogThread = 0;
        public int watch_count;
        public int comment_count;
        public bool SetDisconnect { get; set; }
        public int RetryConnectCount { get; set; }
        public Form MessageFrm {get; set;}
        public NgManager NGManager { get; set;}
        public string LastComment { get; set; }
        public int is_ns_stream { get; set; }
        public string nstype { get; set; }

        public bool LogGetting { get; set; }
        public ichibaItem[] ichiba { get; set; }

        /// <summary>
        /// Stops the showroom stream when one is attached; broadcasts without a stream do nothing
        /// here.
        /// </summary>
        public void Dispose() {
            if (showroomStream != null) {
                showroomStream.StopStream();
            }
        }



        /// <summary>
        /// Writes a LiveTicket XML file holding the live id, community, start time, room label,
        /// server, port, thread, title, community name and caster. start_time is turned back into a
        /// DateTime first, so an instance that never got a start time writes the Unix epoch, and an
        /// existing file at the path is overwritten.
        /// </summary>
        public void toTicket(string filename) {
            var xdoc = new XElement("LiveTicket",
                                        new XElement("LiveId", this.liveid),
                                        new XElement("CommunityId", this.Coid),
                                        new XElement("StartTime", Utility.UnixTimeToDateTime(this.start_time)),
                                        new XElement("RoomLabel", this.room_label),
                                        new XElement("Address", this.ms_addr),
                                        new XElement("Port", this.ms_port),
                                        new XElement("Thread", this.ms_thread),
                                        new XElement("LiveName", this.title),
                                        new XElement("CommunityName", this.CommunityName),
                                        new XElement("Caster", this._MasterName)
                                        );
            xdoc.Save(filename);

        }
    }
}

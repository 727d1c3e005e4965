using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Xml;
using System.Web;
using System.Xml.Serialization;
using GartaRex.XMLSock;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using valrodexPlugin2;

namespace GartaRex
{
    public class ownerInfo:IPublishStatus
    {
        private string _liveid;
        private string _token;
        private int _base_time;
        private int _open_time;
        private int _start_time;
        private int _end_time;
        private int _is_reserved;
        private int _allow_vote;
        private string _status;


        public string liveid { get { return _liveid; } }
        public string token { get { return _token; } }
        public int base_time { get { return _base_time; } }
        public int open_time { get { return _open_time; } }
        public int start_time { get { return _start_time; } }
        public int end_time { get { return _end_time; } set { _end_time = value; } }
        public int is_reserved { get { return _is_reserved; } }
        public int allow_vote { get { return _allow_vote; } }
        public string status { get { return _status; } }


        public ownerInfo()
        {
        }

        /// <summary>
        /// Builds a status from a broadcast alone: start, open and base times all equal the start
        /// time, and the end is start plus 30 minutes, e.g. 1311580889 gives 1311582689.
        /// </summary>
        public ownerInfo(broadcast cast, bool is_reserved)
        {
            _status = "ok";
            _token = "xxxx";
            _liveid = cast.liveid;
            _start_time = cast.start_time;
            _open_time = cast.start_time;
            _base_time = cast.start_time;
            _end_time = Utility.DateTimeToUnixTime(Utility.UnixTimeToDateTime(cast.start_time).AddMinutes(30));
            _is_reserved = is_reserved ? 1 : 0;
            _allow_vote = 0;
        }

        public ownerInfo(XmlDocument xml)
        {
            Parse(xml);
        }

        private void Parse(string str)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(str);
            Parse(xml);
        }

        private void Parse(XmlDocument objXML)
        {
            //<getpublishstatus status="ok">
            //    <stream>
            //        <token>567898765456789</token>
            //        <id>lv96521877</id>
            //        <start_time>1311580889</start_time>
            //        <open_time>1311580869</open_time>
            //        <base_time>1311580889</base_time>
            //        <end_time>1311582689</end_time>
            //        <is_reserved>0</is_reserved>
            //        <allow_vote>0</allow_vote>
            //    </stream>
            //</getpublishstatus>


            _status =  Utility.SelectString(objXML, "getpublishstatus/@status");

            // On any status other than "ok" only _status is set; every other field keeps its
            // default.
            if (_status != "ok")
                return;

            _token = Utility.SelectString(objXML, "getpublishstatus/stream/token");
            _liveid = Utility.SelectString(objXML, "getpublishstatus/stream/id");
            // Start, open, base and end times are all shifted by SerialTimeJSTtoLocal.
            _start_time = Utility.SerialTimeJSTtoLocal(Utility.SelectInt(objXML, "getpublishstatus/stream/start_time", 0));
            _open_time = Utility.SerialTimeJSTtoLocal(Utility.SelectInt(objXML, "getpublishstatus/stream/open_time", 0));
            _base_time = Utility.SerialTimeJSTtoLocal(Utility.SelectInt(objXML, "getpublishstatus/stream/base_time", 0));
            _end_time = Utility.SerialTimeJSTtoLocal(Utility.SelectInt(objXML, "getpublishstatus/stream/end_time", 0));
            _is_reserved = Utility.SelectInt(objXML, "getpublishstatus/stream/is_reserved", 0);
            _allow_vote = Utility.SelectInt(objXML, "getpublishstatus/stream/allow_vote", 0);
        }
    }

    public class community
    {
        private string _cid;
        private string _name;
        private string _Owner;
        private int _Level;
        private string _thumbnail;
        private string _thumbnail_small;

        public string cid { get { return _cid; } }
        public string Name { get { return _name; } }
        public string Owner { get { return _Owner; } }
        public int Level { get { return _Level; } }
        public string thumbnail { get { return _thumbnail; } }
        public string thumbnail_small { get { return _thumbnail_small; } }

        internal community()
        {
        }

        public community(string cid, string name, string Owner)
        {
            this._cid = cid;
            this._name = name;
            this._Owner = Owner;
        }

        public community(XmlDocument xml)
        {
            // All fields are read below nicovideo_community_response/community.
            string basePath = "nicovideo_community_response/community/";
            _cid = Utility.SelectString(xml, basePath + "@key");
            _name = Utility.SelectString(xml, basePath + "name");
            _Owner = Utility.SelectString(xml, basePath + "user_id");
            _Level = Utility.SelectInt(xml, basePath + "level", 0);
            _thumbnail = Utility.SelectString(xml, basePath + "thumbnail");
            _thumbnail_small = Utility.SelectString(xml, basePath + "thumbnail_small");
        }
    }

    public class userCommunity
    {
        private string _cid;
        private string _name;
        private string _id;
        private string _username;

        public string cid { get { return _cid; } }
        public string Name { get { return _name; } }
        public string id { get { return _id; } }
        public string username { get { return _username; } }

        public override string ToString()
        {
            return string.Format("{0}({1})/{2}", _name, _cid, _username);
        }

        internal userCommunity()
        {
        }

        public userCommunity(string cid, string name, string uid, string username)
        {
            this._cid = cid;
            this._name = name;
            this._id = uid;
            this._username = username;
        }
    }

    /// <summary>
    /// コミュニティログのコメント数を取得する
    /// </summary>
    public class CommunityLogInfo
    {
        public string communityId;
        public string communityName;
        public string owner;
        public string liveName;
        public DateTime date;
        public long count;

        public override string ToString()
        {
            return communityName;
        }
    }

    //メンバー削除用
    public class MemberInfo
    {
        private string _userid;
        private string _DisplayName;

        public string userid { get { return _userid; } }
        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; } }

        public MemberInfo()
        {
            _userid = "";
            _DisplayName = "";
        }
        public MemberInfo(string uid, string name)
        {
            _userid = uid;
            _DisplayName = name;
        }

        /// <summary>
        /// Hashing and equality use only the user id, so two members with the same id and different
        /// names are equal.
        /// </summary>
        public override int GetHashCode()
        {
            return _userid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The direct cast throws InvalidCastException for a non-MemberInfo argument, and a
            // null argument throws NullReferenceException.
            MemberInfo c = (MemberInfo)obj;
            return this._userid.Equals(c.userid);
        }
    }

    /// <summary>
    /// api/v3/user/{value}/profile
    /// </summary>
    public class APIUserProfile
    {
        public UserProfile_Sns_List[] sns_list { get; set; }
        public int avatar_id { get; set; }
        public int active_fan_level { get; set; }
        public bool is_ng_nick_name { get; set; }
        public string avatar_url { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string account_id { get; set; }
        public string image { get; set; }
        public object room_profile { get; set; }
        public bool can_report { get; set; }
        public int active_fan_title_id { get; set; }
        public bool has_reported { get; set; }
        public bool is_blocked_post { get; set; }
        public int fan_level { get; set; }
    }

    public class UserProfile_Sns_List
    {
        public string icon { get; set; }
        public string url { get; set; }
    }
}

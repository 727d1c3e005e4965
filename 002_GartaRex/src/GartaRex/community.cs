/*
 * Holds community records. community is read-only and is built from explicit values or from a
 * community XML response. userCommunity pairs a community with a user id and name. No property has
 * a setter, so values are fixed at construction, and the internal constructors leave every field
 * null or 0.
 */
using System.Xml;

namespace GartaRex
{
    public class community
    {
        private string _cid;
        private string _name;
        private string _owner;
        private int _level;
        private string _thumbnail;
        private string _thumbnail_small;

        public string cid { get { return _cid; } }
        public string Name { get { return _name; } }
        public string Owner { get { return _owner; } }
        public int Level { get { return _level; } }
        public string thumbnail { get { return _thumbnail; } }
        public string thumbnail_small { get { return _thumbnail_small; } }

        internal community()
        {
        }

        public community(string cid, string name, string owner)
        {
            this._cid = cid;
            this._name = name;
            this._owner = owner;
        }

        public community(XmlDocument xml)
        {
            // Each path below is relative to this base; cid comes from the community element's key
            // attribute, and level gets 0 as SelectInt's fallback argument.
            string basePath = "nicovideo_community_response/community/";
            _cid = Utility.SelectString(xml, basePath + "@key");
            _name = Utility.SelectString(xml, basePath + "name");
            _owner = Utility.SelectString(xml, basePath + "user_id");
            _level = Utility.SelectInt(xml, basePath + "level", 0);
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
            // Formats as name(cid)/username; for example, name "A", cid "B" and username "C" give
            // "A(B)/C".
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
}

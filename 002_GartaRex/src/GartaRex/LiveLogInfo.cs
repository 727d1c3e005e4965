/*
 * Describes one live ticket with ids, names, caster, server address, port and thread, and
 * implements valrodexPlugin2.ILiveLogInfo. The Stream constructor loads the XML, hands it to Parse
 * and then closes the stream. The parameterless constructor leaves every field at its default.
 * Parse fills only the ticket fields, so Comment, User and Date stay at 0, 0 and DateTime.MinValue
 * until their setters are called.
 */
using System;
using System.IO;
using System.Xml;

namespace GartaRex {
    /// <summary>
    /// LiveLogInfo について
    /// コミュニティID、放送ID、時間、名称、タイトルがわかるクラスです。
    /// </summary>
    public class LiveLogInfo : valrodexPlugin2.ILiveLogInfo {
        string caster,communityId,communityName,liveId,liveName,roomLabel;
        long comment,user;
        DateTime date;
        int threadNo;
        /// <summary>
        /// port and server are public fields, unlike the other values, and Parse writes them from
        /// the Port and Address elements.
        /// </summary>
        public int port;
        public string server;
       

        public LiveLogInfo() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LiveLogInfo"/> class.
        /// ストリームから、ライブログを作成するコンストラクタです。
        /// </summary>
        public LiveLogInfo(Stream stream) {
            var doc = new XmlDocument();
            // A null XmlResolver keeps Load from fetching external resources, such as a referenced
            // DTD, while it reads the ticket.
            doc.XmlResolver = null;
            doc.Load(stream);
            Parse(doc);
            // Close runs only after Load and Parse return, so if either throws, the stream is left
            // for the caller to close.
            stream.Close();
        }

        private void Parse(XmlDocument ticket) {
            liveId = Utility.SelectString(ticket, "LiveTicket/LiveId");
            communityId = Utility.SelectString(ticket, "LiveTicket/CommunityId");
            // room and thread are set through their lower-case properties, which write roomLabel
            // and threadNo.
            room = Utility.SelectString(ticket, "LiveTicket/RoomLabel");

            server = Utility.SelectString(ticket, "LiveTicket/Address");
            port = Utility.SelectInt(ticket, "LiveTicket/Port", 0);
            thread = Utility.SelectInt(ticket, "LiveTicket/Thread", 0);
            liveName = Utility.SelectString(ticket, "LiveTicket/LiveName");
            communityName = Utility.SelectString(ticket, "LiveTicket/CommunityName");
            caster = Utility.SelectString(ticket, "LiveTicket/Caster");
        }

        public override string ToString() {
            return liveName;
        }

        public string Caster {
            get { return caster; }
            set { caster = value; }
        }


        public long Comment {
            get { return comment; }
            set { comment = value; }
        }


        public string CommunityId {
            get { return communityId; }
            set { communityId = value; }
        }


        public string CommunityName {
            get { return communityName; }
            set { communityName = value; }
        }


        public DateTime Date {
            get { return date; }
            set { date = value; }
        }


        public string LiveId {
            get { return liveId; }
            set { liveId = value; }
        }


        public string LiveName {
            get { return liveName; }
            set { liveName = value; }
        }


        public long User {
            get { return user; }
            set { user = value; }
        }

        /// <summary>
        /// Lower-case wrapper over the threadNo field.
        /// </summary>
        public int thread {
            get { return threadNo; }
            set { threadNo = value; }
        }

        public string room {
            get {
                return roomLabel;
            }
            set { this.roomLabel = value; }
        }
    }
}

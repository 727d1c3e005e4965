/*
 * Holds one broadcast's publish status as liveid, token and Unix-second times. It is built either
 * from an XML getpublishstatus reply or from a broadcast object, and the broadcast path
 * synthesises times from its start time. Every value is read-only after construction except
 * end_time, which callers may move. When the XML status is not "ok", only status is filled, so the
 * strings stay null and the numbers stay 0.
 */
using System.Xml;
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
        /// <summary>
        /// The only writable property: later code can push the end time without rebuilding the
        /// object.
        /// </summary>
        public int end_time { get { return _end_time; } set { _end_time = value; } }
        public int is_reserved { get { return _is_reserved; } }
        public int allow_vote { get { return _allow_vote; } }
        public string status { get { return _status; } }


        /// <summary>
        /// Leaves every field at its language default, with null strings (status included) and 0
        /// for the numbers.
        /// </summary>
        public ownerInfo()
        {
        }

        public ownerInfo(broadcast cast, bool isReserved)
        {
            _status = "ok";
            _token = "xxxx";
            _liveid = cast.liveid;
            _start_time = cast.start_time;
            // Open and base times are both taken from the broadcast's start time, so all three
            // match.
            _open_time = cast.start_time;
            _base_time = cast.start_time;
            // Converts start_time to a DateTime, adds 30 minutes and converts back; when the two
            // Utility conversions are inverses, a start of 1311580889 gives 1311582689 (plus 1800
            // seconds).
            _end_time = Utility.DateTimeToUnixTime(Utility.UnixTimeToDateTime(cast.start_time).AddMinutes(30));
            // Stored as 1 or 0, the same integer form that Parse reads from the is_reserved
            // element.
            _is_reserved = isReserved ? 1 : 0;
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

        private void Parse(XmlDocument doc)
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


            _status =  Utility.SelectString(doc, "getpublishstatus/@status");

            // Any status other than "ok" (a missing attribute included) stops here, leaving token,
            // liveid and all times at their defaults.
            if (_status != "ok")
                return;

            _token = Utility.SelectString(doc, "getpublishstatus/stream/token");
            _liveid = Utility.SelectString(doc, "getpublishstatus/stream/id");
            // Start, open, base and end times are all shifted by SerialTimeJSTtoLocal.
            _start_time = Utility.SerialTimeJSTtoLocal(Utility.SelectInt(doc, "getpublishstatus/stream/start_time", 0));
            _open_time = Utility.SerialTimeJSTtoLocal(Utility.SelectInt(doc, "getpublishstatus/stream/open_time", 0));
            _base_time = Utility.SerialTimeJSTtoLocal(Utility.SelectInt(doc, "getpublishstatus/stream/base_time", 0));
            _end_time = Utility.SerialTimeJSTtoLocal(Utility.SelectInt(doc, "getpublishstatus/stream/end_time", 0));
            // Unlike the four times, these flags are stored as read, with no SerialTimeJSTtoLocal
            // shift, and 0 is passed as the fallback.
            _is_reserved = Utility.SelectInt(doc, "getpublishstatus/stream/is_reserved", 0);
            _allow_vote = Utility.SelectInt(doc, "getpublishstatus/stream/allow_vote", 0);
        }
    }
}

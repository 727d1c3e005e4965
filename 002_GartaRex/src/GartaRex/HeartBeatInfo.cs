/*
 * Reads a heartbeat XML response into read-only values. The constructor sets only the id, and each
 * Parse call overwrites status and time. When status is "ok", it also overwrites the counts, slot
 * number, wait time, restriction flag and ticket.
 */
using System;
using System.Xml;

namespace GartaRex
{
	public class HeartBeatInfo
	{
		private int _watch_count;
		private int _comment_count;
		private string _freeSlotNum;
		private string _waitTime;
		private string _ticket;
		private string _status;
		private string _id;
		private string _is_restrict;
		private int _lastAccess;

		public int watch_count { get { return _watch_count; } }

		public int comment_count { get { return _comment_count; } }

		public string freeSlotNum { get { return _freeSlotNum; } }

		public string ticket { get { return _ticket; } }

		public string status { get { return _status; } }

		public string id { get { return _id; } }

		public int lastAccess { get { return _lastAccess; } }

		public string waitTime { get { return _waitTime; } }

		public HeartBeatInfo(string id)
		{
			_id = id;
		}

		public void Parse(XmlDocument doc)
		{
			_status = Utility.SelectString(doc, @"heartbeat/@status");
			// Passes the current local time, as Unix time, as the fallback for a missing time
			// attribute.
			_lastAccess = Utility.SelectInt(doc, @"heartbeat/@time", Utility.DateTimeToUnixTime(DateTime.Now));

			// On any other status the remaining fields keep whatever the previous Parse stored, or
			// their defaults on the first call.
			if (_status == "ok")
			{
				_watch_count = Utility.SelectInt(doc, @"heartbeat/watchCount", 0);
				_comment_count = Utility.SelectInt(doc, @"heartbeat/commentCount", 0);
				_freeSlotNum = Utility.SelectString(doc, @"heartbeat/freeSlotNum");
				_waitTime = Utility.SelectString(doc, @"heartbeat/waitTime");
				_is_restrict = Utility.SelectString(doc, @"heartbeat/is_restrict");
				_ticket = Utility.SelectString(doc, @"heartbeat/ticket");
			}
		}
	}
}

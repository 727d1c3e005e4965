// Stand-in for the SHOWROOM site used for runs and tests; not the real service.
// One room of the stub: the fixed data read from rooms.json plus the live state the stub changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace ShowroomStub
{
    public class Room
    {
        // From rooms.json (property names = keys of the file).
        public int room_id { get; set; }
        public string room_url_key { get; set; }
        public string room_name { get; set; }
        public int genre_id { get; set; }
        public string genre_name { get; set; }
        public bool live { get; set; }
        public int view_num { get; set; }
        public bool followed { get; set; }
        public string telop { get; set; }
        public int? next_live_epoch { get; set; }
        public string next_live_text { get; set; }

        // Live state; live_id is 0 and started_at null while offline.
        public int LiveId;
        public int? StartedAt;
        public string BroadcastKey;

        public static List<Room> Load(string file)
        {
            var rooms = new JavaScriptSerializer().Deserialize<List<Room>>(File.ReadAllText(file));
            var keys = new HashSet<string>();
            foreach (var r in rooms)
                if (string.IsNullOrEmpty(r.room_url_key) || !keys.Add(r.room_url_key))
                    throw new InvalidDataException("missing or duplicate room_url_key in " + file);
            return rooms;
        }
    }
}

/*
 * Tracks one followed room with its text fields, flags and last check time. Equality and hashing
 * use only room_id. Calling reset on an instance held in a hash set or dictionary changes its hash
 * and strands it there.
 */
using System;

namespace GartaRex {
    public class followInfo {
        public string room_id { get; set; }
        public string room_url { get; set; }
        public string room_image { get; set; }
        public string room_info { get; set; }
        public string room_memo { get; set; }
        public bool follow { get; set; }
        public bool alert { get; set; }
        public bool oshi { get; set; }
        public bool islive { get; set; }
        public int started_at;
        public bool visited;
        public int view_num;
        public string nextlive { get; set; }
        public string errmsg;
        public bool newitem = false;
        public DateTime lastcheck;

        public override bool Equals(object obj) {
            followInfo other = (followInfo)obj;
            return this.room_id.Equals(other.room_id);
        }
        public override int GetHashCode() {
            return this.room_id.GetHashCode();
        }

        public followInfo() {
            reset();
        }
        public followInfo(string roomId) {
            reset();
            // reset runs first because it clears room_id; in the other order, the id would be
            // erased.
            this.room_id = roomId;
        }

        /// <summary>
        /// Sets the strings to "" and follow to false, but leaves alert, oshi, islive, the numeric
        /// fields, newitem and lastcheck unchanged.
        /// </summary>
        public void reset() {
            room_url = "";
            room_image = "";
            room_info = "";
            room_memo = "";
            room_id = "";
            nextlive = "";
            this.follow = false;
            errmsg = "";
        }
    }
}

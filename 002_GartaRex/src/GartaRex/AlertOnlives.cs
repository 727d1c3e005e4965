/*
 * Models lives grouped by genre as nested data contracts. AlertOnlives carries corner_image_path
 * and a list of AlertOnlives_Onlives groups. Each group has genre_id, genre_name, has_upcoming and
 * its own list of AlertOnlives_lives entries. Members bind by property name because no DataMember
 * sets a Name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GartaRex {
    [DataContract()]
    public class AlertOnlives {
        [DataMember()]
        public string corner_image_path {
            get;
            set;
        }
        [DataMember()]
        public List<AlertOnlives_Onlives> onlives {
            get;
            set;
        }
    }

    [DataContract()]
    public class AlertOnlives_Onlives {
        /// <summary>
        /// genre_id appears both on the group and on each entry in lives, and nothing here checks
        /// that the two agree.
        /// </summary>
        [DataMember()]
        public int genre_id {
            get;
            set;
        }

        [DataMember()]
        public bool has_upcoming {
            get;
            set;
        }

        [DataMember()]
        public string genre_name {
            get;
            set;
        }

        /// <summary>
        /// lives and onlives stay null when the payload omits them, so iterating code must allow
        /// for a null list as well as an empty one.
        /// </summary>
        [DataMember()]
        public List<AlertOnlives_lives> lives {
            get;
            set;
        }
    }

    [DataContract()]
    public class AlertOnlives_lives {
        [DataMember()]
        public string room_url_key {
            get;
            set;
        }

        [DataMember()]
        public int official_lv {
            get;
            set;
        }

        [DataMember()]
        public string telop {
            get;
            set;
        }

        [DataMember()]
        public int follower_num {
            get;
            set;
        }

        /// <summary>
        /// started_at is a non-nullable int here, unlike the int? in APIRoomStatus, so an absent
        /// value reads as 0.
        /// </summary>
        [DataMember()]
        public int started_at {
            get;
            set;
        }

        [DataMember()]
        public int live_id {
            get;
            set;
        }

        [DataMember()]
        public string image_square {
            get;
            set;
        }

        [DataMember()]
        public bool is_follow {
            get;
            set;
        }

        [DataMember()]
        public int live_type {
            get;
            set;
        }

        [DataMember()]
        public string image {
            get;
            set;
        }

        [DataMember()]
        public int view_num {
            get;
            set;
        }

        [DataMember()]
        public int genre_id {
            get;
            set;
        }

        [DataMember()]
        public string main_name {
            get;
            set;
        }

        [DataMember()]
        public int premium_room_type {
            get;
            set;
        }

        [DataMember()]
        public int cell_type {
            get;
            set;
        }

        [DataMember()]
        public string bcsvr_key {
            get;
            set;
        }

        /// <summary>
        /// room_id is an int here, while followInfo stores room ids as strings, so matching the two
        /// needs a conversion.
        /// </summary>
        [DataMember()]
        public int room_id {
            get;
            set;
        }
    }
}

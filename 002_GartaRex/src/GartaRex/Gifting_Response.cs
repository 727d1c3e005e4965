/*
 * Holds a gifting response: the ok flag, num, remaining_num, gift_id, add_point, notify_level_up
 * and ua, all bound by property name. Every member is non-nullable, so missing keys read as 0 or
 * false and cannot be told apart from real zeros.
 */
using System.Runtime.Serialization;

namespace GartaRex {
    [DataContract()]
    public class Gifting_Response {
        [DataMember()]
        public int ua {
            get;
            set;
        }

        [DataMember()]
        public int num {
            get;
            set;
        }

        [DataMember()]
        public int remaining_num {
            get;
            set;
        }

        [DataMember()]
        public bool ok {
            get;
            set;
        }

        [DataMember()]
        public bool notify_level_up {
            get;
            set;
        }

        [DataMember()]
        public int gift_id {
            get;
            set;
        }

        [DataMember()]
        public int add_point {
            get;
            set;
        }
    }
}

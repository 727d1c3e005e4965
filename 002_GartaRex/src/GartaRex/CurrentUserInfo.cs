/*
 * Nests a gift list: CurrentUserInfo.gift_list.normal is a list of CurrentUserInfo_gift entries,
 * each pairing a gift_id with a free_num. Either level stays null when the payload omits it, so
 * callers walk the chain with null checks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GartaRex {
    [DataContract()]
    public class CurrentUserInfo {
        [DataMember()]
        public CurrentUserInfo_giftlist gift_list {
            get;
            set;
        }
    }

    [DataContract()]
    public class CurrentUserInfo_giftlist {
        [DataMember()]
        public List<CurrentUserInfo_gift> normal {
            get;
            set;
        }
    }

    [DataContract()]
    public class CurrentUserInfo_gift {
        [DataMember()]
        public int gift_id {
            get;
            set;
        }

        [DataMember()]
        public int free_num {
            get;
            set;
        }
    }
}

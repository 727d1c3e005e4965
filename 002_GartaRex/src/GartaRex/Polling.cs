/*
 * Reads a polling result: renew_room_data, is_login, online_user_num and a nested toast with
 * fontsize, duration, image and message. Polling members bind by property name, and toast stays
 * null when the payload carries none.
 */
using System.Runtime.Serialization;

namespace GartaRex {
    [DataContract()]
    public class Polling {
        [DataMember()]
        public int renew_room_data {
            get;
            set;
        }

        [DataMember()]
        public bool is_login {
            get;
            set;
        }

        [DataMember()]
        public int online_user_num {
            get;
            set;
        }
        
        [DataMember()]
        public Polling_toast toast{
            get; set;
        }
    }

    public class Polling_toast
    {
        [DataMember()]
        public int fontsize { get; set; }
        [DataMember()]
        public int duration { get; set; }
        [DataMember()]
        public string image { get; set; }
        [DataMember()]
        public string message { get; set; }
    }
}

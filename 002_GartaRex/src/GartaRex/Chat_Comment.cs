/*
 * Defines one chat message as a data contract, with nested telop entries and their color objects.
 * Nearly every number is int?, so a member missing from a message stays null and can be told apart
 * from zero. telops is an array of Chat_Telops, each with text, type and a Chat_Telops_color of
 * three ints, while telop is a separate single string. Keys bind by property name, so the short
 * member names must stay exactly as spelled.
 */
using System.Runtime.Serialization;

namespace GartaRex {
    [DataContract()]
    public class Chat_Comment {
        [DataMember()]
        public int? created_at {
            get;
            set;
        }

        [DataMember()]
        public int? ua {
            get;
            set;
        }

        [DataMember()]
        public int? n {
            get;
            set;
        }

        [DataMember()]
        public int? av {
            get;
            set;
        }

        [DataMember()]
        public int? d {
            get;
            set;
        }

        [DataMember()]
        public string cm {
            get;
            set;
        }

        [DataMember()]
        public string ac {
            get;
            set;
        }

        [DataMember()]
        public string u {
            get;
            set;
        }

        [DataMember()]
        public int? g {
            get;
            set;
        }

        [DataMember()]
        public int? p {
            get;
            set;
        }

        [DataMember()]
        public int? t {
            get;
            set;
        }

        [DataMember()]
        public string c {
            get;
            set;
        }

        [DataMember()]
        public string me {
            get;
            set;
        }

        [DataMember()]
        public string m {
            get;
            set;
        }

        [DataMember()]
        public int? tt {
            get;
            set;
        }

        /// <summary>
        /// telops is null when absent, so check it before indexing; an empty array means the key
        /// was present with no entries.
        /// </summary>
        [DataMember()]
        public Chat_Telops[] telops {
            get;
            set;
        }
        [DataMember()]
        public string telop {
            get;
            set;
        }

        /// <summary>
        /// interval is the only non-nullable number in Chat_Comment, so a missing interval reads as
        /// 0 and cannot be told apart from an explicit 0.
        /// </summary>
        [DataMember()]
        public int interval {
            get;
            set;
        }

        [DataMember()]
        public string api {
            get;
            set;
        }
    }

    [DataContract()]
    public class Chat_Telops {
        [DataMember()]
        public Chat_Telops_color color {
            get;
            set;
        }

        [DataMember()]
        public string text {
            get;
            set;
        }

        [DataMember()]
        public string type {
            get;
            set;
        }
    }

    [DataContract()]
    public class Chat_Telops_color {
        [DataMember()]
        public int r {
            get;
            set;
        }

        [DataMember()]
        public int g {
            get;
            set;
        }

        [DataMember()]
        public int b {
            get;
            set;
        }
    }
}

/*
 * Wraps a list of comments under the comment_log key. Each CommentLog_Comment has non-nullable
 * ints for ua, avatar_id, created_at and user_id, plus the comment, avatar_url and name strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GartaRex {
    [DataContract()]
    public class CommentLog {
        [DataMember()]
        public List<CommentLog_Comment> comment_log {
            get;
            set;
        }
    }

    [DataContract()]
    public class CommentLog_Comment {
        [DataMember()]
        public int ua {
            get;
            set;
        }

        [DataMember()]
        public int avatar_id {
            get;
            set;
        }

        /// <summary>
        /// Unlike in Chat_Comment, created_at here is a plain int, so a missing value reads as 0
        /// rather than null.
        /// </summary>
        [DataMember()]
        public int created_at {
            get;
            set;
        }

        [DataMember()]
        public string comment {
            get;
            set;
        }

        [DataMember()]
        public string avatar_url {
            get;
            set;
        }

        [DataMember()]
        public string name {
            get;
            set;
        }

        [DataMember()]
        public int user_id {
            get;
            set;
        }
    }
}

/*
 * Describes a room's live status as three nested data contracts. APIRoomStatus holds flat room and
 * broadcast fields, share points to API_Room_status_Share, and that points to
 * API_Room_status_Twitter with text and url. No DataMember sets a Name, so each member binds to
 * the payload key spelled exactly like its property. Renaming a property, or changing its casing,
 * changes which key it reads.
 */
using System.Runtime.Serialization;

namespace GartaRex
{
    [DataContract]
    public class APIRoomStatus
    {
        [DataMember]
        public bool did_send_live_bad_report { get; set; }
        [DataMember]
        public bool is_enquete { get; set; }
        [DataMember]
        public string room_url_key { get; set; }
        [DataMember]
        public bool is_owner { get; set; }
        /// <summary>
        /// share stays null when the payload has no such object, so readers check it before going
        /// on to share.twitter.
        /// </summary>
        [DataMember]
        public API_Room_status_Share share { get; set; }
        [DataMember]
        public bool can_comment { get; set; }
        /// <summary>
        /// started_at is the only nullable number in this contract, so it can hold null, while
        /// live_id, room_id and the other int members cannot.
        /// </summary>
        [DataMember]
        public int? started_at { get; set; }
        [DataMember]
        public bool is_live { get; set; }
        [DataMember]
        public int live_id { get; set; }
        [DataMember]
        public string room_name { get; set; }
        [DataMember]
        public string background_image_url { get; set; }
        [DataMember]
        public string broadcast_key { get; set; }
        [DataMember]
        public bool is_official { get; set; }
        [DataMember]
        public int video_type { get; set; }
        [DataMember]
        public int broadcast_port { get; set; }
        [DataMember]
        public string image_s { get; set; }
        [DataMember]
        public int live_type { get; set; }
        [DataMember]
        public string broadcast_host { get; set; }
        [DataMember]
        public string live_user_key { get; set; }
        [DataMember]
        public int genre_id { get; set; }
        [DataMember]
        public bool is_fav { get; set; }
        [DataMember]
        public string youtube_id { get; set; }
        [DataMember]
        public int live_status { get; set; }
        [DataMember]
        public int room_id { get; set; }
        [DataMember]
        public bool nsta_owner { get; set; }
    }

    [DataContract]
    public class API_Room_status_Share
    {
        [DataMember]
        public API_Room_status_Twitter twitter { get; set; }
    }

    [DataContract]
    public class API_Room_status_Twitter
    {
        [DataMember]
        public string text { get; set; }
        [DataMember]
        public string url { get; set; }
    }
}

/*
 * Models a room profile as plain classes. APIRoomProfile is the root and holds the nested types
 * below as single objects or arrays: images, banners, recommend comments with their users, social
 * links, avatar and EC settings. No serialization attributes are present, so each incoming key is
 * matched to a property name as written. Members typed object or object[] keep their values
 * without a fixed shape.
 */
namespace GartaRex
{
    public class APIRoomProfile
    {
        public int prev_league_id { get; set; }
        /// <summary>
        /// image_list, banner_list, recommend_comment_list and sns_list are arrays that stay null
        /// when their keys are absent from the data.
        /// </summary>
        public RoomProfile_Image_List[] image_list { get; set; }
        public RoomProfile_Banner_List[] banner_list { get; set; }
        public bool is_talk_online { get; set; }
        public object award_list { get; set; }
        public RoomProfile_Push_Send_Status push_send_status { get; set; }
        public string performer_name { get; set; }
        public int follower_num { get; set; }
        public int live_continuous_days { get; set; }
        public int next_league_id { get; set; }
        public int live_id { get; set; }
        public int league_id { get; set; }
        public bool is_official { get; set; }
        public bool is_follow { get; set; }
        public object[] voice_list { get; set; }
        public string show_rank_subdivided { get; set; }
        /// <summary>
        /// event is a C# keyword, so the property carries a leading underscore. Since nothing
        /// renames it, the name matched against incoming data is _event.
        /// </summary>
        public object _event { get; set; }
        public bool is_birthday { get; set; }
        public string description { get; set; }
        public object[] live_tags { get; set; }
        public int genre_id { get; set; }
        public int prev_score { get; set; }
        public string youtube_id { get; set; }
        public int visit_count { get; set; }
        public RoomProfile_Recommend_Comment_List[] recommend_comment_list { get; set; }
        public int current_live_started_at { get; set; }
        public string next_show_rank_subdivided { get; set; }
        public string share_text_live { get; set; }
        public RoomProfile_Sns_List[] sns_list { get; set; }
        public string recommend_comments_url { get; set; }
        public string share_url { get; set; }
        public string room_url_key { get; set; }
        public string league_label { get; set; }
        public bool is_live_tag_campaign_opened { get; set; }
        public RoomProfile_Avatar avatar { get; set; }
        public string share_url_live { get; set; }
        public string prev_show_rank_subdivided { get; set; }
        public bool is_talk_opened { get; set; }
        public string image_square { get; set; }
        public string recommend_comment_post_url { get; set; }
        public string genre_name { get; set; }
        public string room_name { get; set; }
        public int birthday { get; set; }
        public int room_level { get; set; }
        public int party_live_status { get; set; }
        public RoomProfile_Party party { get; set; }
        public RoomProfile_Ec_Config ec_config { get; set; }
        public string image { get; set; }
        public int recommend_comment_open_status { get; set; }
        public string main_name { get; set; }
        public int view_num { get; set; }
        public bool has_more_recommend_comment { get; set; }
        public bool is_party_enabled { get; set; }
        public int premium_room_type { get; set; }
        public int next_score { get; set; }
        public bool is_onlive { get; set; }
        public int room_id { get; set; }
    }

    /// <summary>
    /// Has no members, so a profile value here records only whether the object was present; any
    /// keys inside it are not kept.
    /// </summary>
    public class RoomProfile_Push_Send_Status
    {
    }

    public class RoomProfile_Avatar
    {
        public string description { get; set; }
        public string[] list { get; set; }
    }

    /// <summary>
    /// Empty like RoomProfile_Push_Send_Status: only presence or null survives deserialization, not
    /// the object's contents.
    /// </summary>
    public class RoomProfile_Party
    {
    }

    /// <summary>
    /// sales_available and is_external_ec are ints rather than bools, so they hold whatever numbers
    /// the data carries, and links stays an untyped array.
    /// </summary>
    public class RoomProfile_Ec_Config
    {
        public int sales_available { get; set; }
        public int is_external_ec { get; set; }
        public object[] links { get; set; }
    }

    public class RoomProfile_Image_List
    {
        public string m_original { get; set; }
        public int ts { get; set; }
        public int id { get; set; }
        public string m { get; set; }
    }
    public class RoomProfile_Banner_List
    {
        public string url { get; set; }
        public string image { get; set; }
    }
    /// <summary>
    /// Each recommend comment nests a RoomProfile_User holding the poster's name and image, so
    /// reading it needs a null check on user when that object is absent.
    /// </summary>
    public class RoomProfile_Recommend_Comment_List
    {
        public int created_at { get; set; }
        public string comment { get; set; }
        public RoomProfile_User user { get; set; }
    }
    public class RoomProfile_User
    {
        public string name { get; set; }
        public string image { get; set; }
    }
    public class RoomProfile_Sns_List
    {
        public string icon { get; set; }
        public string url { get; set; }
        public string name { get; set; }
    }
}

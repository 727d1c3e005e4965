using System.Runtime.Serialization;

namespace GartaRex
{
    /// <summary>
    /// Member types follow the keys one by one, so similar flags differ. is_live, is_owner and
    /// has_event are int, while is_login, can_comment and is_enquete are strings. Test each by its
    /// own type.
    /// </summary>
    [DataContract]
    public class SRCastPage
    {
        [DataMember]
        public SRCastPage_live_res live_res { get; set; }
        [DataMember]
        public string is_only_hls { get; set; }
        [DataMember]
        public string tweet_url { get; set; }
        /// <summary>
        /// support_users, gift_list and ranking may each be null, so check before iterating.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<SRCastPage_support_users> support_users { get; set; }
        [DataMember]
        public SRCastPage_support_data support_data { get; set; }
        [DataMember]
        public string telop { get; set; }
        [DataMember]
        public string is_login { get; set; }
        [DataMember]
        public string can_comment { get; set; }
        /// <summary>
        /// A string here, while APIRoomStatus and SRInit hold the live id as int. Comparing across
        /// them needs parsing that allows null or non-numeric text.
        /// </summary>
        [DataMember]
        public string live_id { get; set; }
        [DataMember]
        public string has_regular_event { get; set; }
        [DataMember]
        public string background_image_url { get; set; }
        [DataMember]
        public SRCastPage_ranking ranking { get; set; }
        [DataMember]
        public string broadcast_key { get; set; }
        [DataMember]
        public string online_user_num { get; set; }
        [DataMember]
        public string is_twitter_auth { get; set; }
        [DataMember]
        public string regular_event_data { get; set; }
        [DataMember]
        public string nsta_owner { get; set; }
        [DataMember]
        public string is_enquete { get; set; }
        [DataMember]
        public string get_daily_bonus { get; set; }
        [DataMember]
        public SRCastPage_room room { get; set; }
        [DataMember]
        public System.Collections.Generic.List<SRCastPage_gift_list> gift_list { get; set; }
        /// <summary>
        /// An int here, unlike the bool is_owner in APIRoomStatus and isOwner in SRInit.
        /// </summary>
        [DataMember]
        public int is_owner { get; set; }
        [DataMember]
        public int has_support { get; set; }
        [DataMember]
        public int is_live { get; set; }
        [DataMember]
        public string daily_bonus_item_id { get; set; }
        [DataMember]
        public int has_event { get; set; }
        /// <summary>
        /// Parsing doesn't tie this to has_event, so it may be null whatever has_event holds.
        /// </summary>
        [DataMember]
        public SRCastPage_event_data event_data { get; set; }
        /// <summary>
        /// An int, while broadcast_host is a string; a missing port reads 0.
        /// </summary>
        [DataMember]
        public int broadcast_port { get; set; }
        [DataMember]
        public SRCastPage_my_data my_data { get; set; }
        [DataMember]
        public SRCastPage_ec_config ec_config { get; set; }
        [DataMember]
        public string broadcast_host { get; set; }
        [DataMember]
        public string live_user_key { get; set; }
        [DataMember]
        public int premium_room_type { get; set; }
        [DataMember]
        public string tweet_default { get; set; }
        /// <summary>
        /// room_id is a string here and in SRCastPage_room and SRCastPage_live_res, but an int in
        /// APIRoomStatus and SRInit.
        /// </summary>
        [DataMember]
        public string room_id { get; set; }
        [DataMember]
        public string enquete_data { get; set; }
    }

    /// <summary>
    /// event_id is int while event_type is a string; members absent from a partial event object
    /// stay null or 0.
    /// </summary>
    [DataContract]
    public class SRCastPage_event_data
    {
        [DataMember]
        public string event_name { get; set; }
        [DataMember]
        public int event_id { get; set; }
        [DataMember]
        public string event_type { get; set; }
        [DataMember]
        public string image_s { get; set; }
    }

    /// <summary>
    /// Timestamps here are strings, unlike the int created_at and updated_at in
    /// SRCastPage_support_data.
    /// </summary>
    [DataContract]
    public class SRCastPage_ec_config
    {
        [DataMember]
        public string order_no { get; set; }
        [DataMember]
        public string sales_available { get; set; }
        [DataMember]
        public string telop_shown { get; set; }
        [DataMember]
        public string created_at { get; set; }
        [DataMember]
        public string present_available { get; set; }
        [DataMember]
        public string updated_at { get; set; }
        [DataMember]
        public string room_id { get; set; }
    }

    /// <summary>
    /// user_id is a string while support_id is an int; a missing int reads 0.
    /// </summary>
    [DataContract]
    public class SRCastPage_support_users
    {
        [DataMember]
        public int created_at { get; set; }
        [DataMember]
        public int point { get; set; }
        [DataMember]
        public int order { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string user_id { get; set; }
        [DataMember]
        public int support_id { get; set; }
    }

    /// <summary>
    /// goal_point reads 0 when absent, so an integer ratio such as current_point * 100 / goal_point
    /// throws DivideByZeroException. With 300 of 1000 it gives 30; dividing first, 300 / 1000 *
    /// 100, gives 0.
    /// </summary>
    [DataContract]
    public class SRCastPage_support_data
    {
        [DataMember]
        public int is_achieved { get; set; }
        [DataMember]
        public int goal_point { get; set; }
        [DataMember]
        public int created_at { get; set; }
        [DataMember]
        public int updated_at { get; set; }
        [DataMember]
        public int is_deleted { get; set; }
        [DataMember]
        public int support_id { get; set; }
        [DataMember]
        public string title { get; set; }
        [DataMember]
        public int room_id { get; set; }
        [DataMember]
        public int current_point { get; set; }
    }

    /// <summary>
    /// Mixed types: gold, badge and live_rank are int, while fan_level, next_fan_level and the
    /// level points are strings that need parsing before arithmetic.
    /// </summary>
    [DataContract]
    public class SRCastPage_my_data
    {
        [DataMember]
        public string order_no { get; set; }
        [DataMember]
        public string avatar_id { get; set; }
        [DataMember]
        public int live_rank { get; set; }
        [DataMember]
        public string gift_use_flg1 { get; set; }
        [DataMember]
        public string next_level_point { get; set; }
        [DataMember]
        public string no_confirm_gifting_point { get; set; }
        [DataMember]
        public string locale { get; set; }
        [DataMember]
        public string next_fan_level { get; set; }
        [DataMember]
        public int gold { get; set; }
        [DataMember]
        public int badge { get; set; }
        [DataMember]
        public string fan_level { get; set; }
        [DataMember]
        public int twitter_auth { get; set; }
        [DataMember]
        public string is_tutorial { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string avatar_url { get; set; }
        [DataMember]
        public string image_s { get; set; }
        [DataMember]
        public string current_level_point { get; set; }
        [DataMember]
        public string account_id { get; set; }
        /// <summary>
        /// Spelled live_usr_key to match its key. Aligning it with live_user_key on SRCastPage
        /// would stop it from being read.
        /// </summary>
        [DataMember]
        public string live_usr_key { get; set; }
        [DataMember]
        public string contribution_point { get; set; }
        [DataMember]
        public string user_id { get; set; }
        [DataMember]
        public int do_notify { get; set; }
    }

    /// <summary>
    /// order_no is an int here but a string in SRCastPage_ec_config and SRCastPage_my_data.
    /// </summary>
    [DataContract]
    public class SRCastPage_gift_list
    {
        [DataMember]
        public int order_no { get; set; }
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string image_m { get; set; }
        [DataMember]
        public int free_num { get; set; }
        [DataMember]
        public int gift_type { get; set; }
        [DataMember]
        public int created_at { get; set; }
        [DataMember]
        public string animation_id { get; set; }
        /// <summary>
        /// Nullable, unlike free_num, so an absent free stays null while an absent free_num reads
        /// 0.
        /// </summary>
        [DataMember]
        public int? free { get; set; }
        [DataMember]
        public string image_num { get; set; }
        [DataMember]
        public int is_hidden { get; set; }
        [DataMember]
        public string image_s { get; set; }
        [DataMember]
        public string new_label_expired_at { get; set; }
        [DataMember]
        public string gift_group_key { get; set; }
        [DataMember]
        public string gift_name_en { get; set; }
        [DataMember]
        public int gift_id { get; set; }
        [DataMember]
        public int point { get; set; }
        [DataMember]
        public int updated_at { get; set; }
        [DataMember]
        public int scale { get; set; }
        [DataMember]
        public string gift_name { get; set; }
    }

    /// <summary>
    /// Almost every member is a string, including counts such as follower_num and flags such as
    /// is_online. Only the birth parts and is_uploaded_image_square are numeric.
    /// </summary>
    [DataContract]
    public class SRCastPage_room
    {
        [DataMember]
        public string room_banner_file_type1 { get; set; }
        [DataMember]
        public string content_region_permission { get; set; }
        [DataMember]
        public int birth_mday { get; set; }
        [DataMember]
        public string image_square_l { get; set; }
        [DataMember]
        public string banner_image_url1 { get; set; }
        [DataMember]
        public string room_style_id { get; set; }
        [DataMember]
        public string last_live_id { get; set; }
        [DataMember]
        public string is_online { get; set; }
        [DataMember]
        public string follower_num { get; set; }
        [DataMember]
        public string performer_name { get; set; }
        [DataMember]
        public string banner_url2 { get; set; }
        [DataMember]
        public string archive_not_delete { get; set; }
        [DataMember]
        public string performer_hometown { get; set; }
        [DataMember]
        public string room_type { get; set; }
        [DataMember]
        public string is_free { get; set; }
        [DataMember]
        public string no_listing { get; set; }
        [DataMember]
        public string regular_event_id { get; set; }
        [DataMember]
        public string is_official { get; set; }
        [DataMember]
        public string organizer_id { get; set; }
        [DataMember]
        public string is_first_live { get; set; }
        [DataMember]
        public string image_l { get; set; }
        [DataMember]
        public string image_square_file_type { get; set; }
        [DataMember]
        public string image_s { get; set; }
        /// <summary>
        /// birth_month is nullable but birth_year and birth_mday are not, so a missing year or day
        /// reads 0, not null.
        /// </summary>
        [DataMember]
        public int? birth_month { get; set; }
        [DataMember]
        public int? is_uploaded_image_square { get; set; }
        [DataMember]
        public string account_id { get; set; }
        [DataMember]
        public string genre_id { get; set; }
        [DataMember]
        public string image_square_s { get; set; }
        [DataMember]
        public string cover_image_file_type { get; set; }
        [DataMember]
        public string level { get; set; }
        [DataMember]
        public string youtube_id { get; set; }
        [DataMember]
        public string updated_at { get; set; }
        [DataMember]
        public int birth_year { get; set; }
        [DataMember]
        public string image_ss { get; set; }
        [DataMember]
        public string last_lived_at { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string room_description { get; set; }
        [DataMember]
        public string room_url_key { get; set; }
        [DataMember]
        public string image_m { get; set; }
        [DataMember]
        public string performer_description { get; set; }
        [DataMember]
        public string popularity_point { get; set; }
        [DataMember]
        public string created_at { get; set; }
        [DataMember]
        public string room_image_file_type { get; set; }
        [DataMember]
        public string room_banner_file_type2 { get; set; }
        [DataMember]
        public string image_square_ss { get; set; }
        /// <summary>
        /// banner_image_url1/2 and banner_url1/2 are four distinct keys, and each property binds
        /// only its own.
        /// </summary>
        [DataMember]
        public string banner_image_url2 { get; set; }
        [DataMember]
        public string room_name { get; set; }
        [DataMember]
        public string birthday { get; set; }
        [DataMember]
        public string current_support_id { get; set; }
        [DataMember]
        public string twitter_text { get; set; }
        [DataMember]
        public string capacity { get; set; }
        [DataMember]
        public string archive_flag { get; set; }
        [DataMember]
        public string recommend_comment_open_status { get; set; }
        [DataMember]
        public string banner_url1 { get; set; }
        [DataMember]
        public string image_square_m { get; set; }
        [DataMember]
        public string room_id { get; set; }
    }

    [DataContract]
    public class SRCastPage_ranking
    {
        [DataMember]
        public System.Collections.Generic.List<SRCastPage_live_ranking> live_ranking { get; set; }
    }

    /// <summary>
    /// rank is nullable and stays null when absent, while order_no reads 0. point is a string.
    /// </summary>
    [DataContract]
    public class SRCastPage_live_ranking
    {
        [DataMember]
        public int order_no { get; set; }
        [DataMember]
        public string point { get; set; }
        [DataMember]
        public SRCastPage_user user { get; set; }
        [DataMember]
        public string live_id { get; set; }
        [DataMember]
        public string user_id { get; set; }
        [DataMember]
        public int? rank { get; set; }
    }

    [DataContract]
    public class SRCastPage_user
    {
        [DataMember]
        public string avatar_id { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string image_s { get; set; }
        [DataMember]
        public string avatar_url { get; set; }
        [DataMember]
        public string ng_flg { get; set; }
        /// <summary>
        /// Nullable, so a user without a badge keeps null, unlike the int badge in
        /// SRCastPage_my_data.
        /// </summary>
        [DataMember]
        public int? badge { get; set; }
        [DataMember]
        public string user_id { get; set; }
    }

    [DataContract]
    public class SRCastPage_high_point_gift_list
    {
        [DataMember]
        public string gi2 { get; set; }
        [DataMember]
        public string n { get; set; }
        [DataMember]
        public string uid { get; set; }
        [DataMember]
        public string ac { get; set; }
        [DataMember]
        public string aid { get; set; }
        [DataMember]
        public string gi { get; set; }
        [DataMember]
        public string c { get; set; }
        [DataMember]
        public string ai { get; set; }
        [DataMember]
        public string id { get; set; }
    }

    /// <summary>
    /// Every member is a string, including counts and times such as comment_num and started_at.
    /// Parse them, allowing null for missing keys.
    /// </summary>
    [DataContract]
    public class SRCastPage_live_res
    {
        [DataMember]
        public string image_created_at { get; set; }
        [DataMember]
        public string live_online_key_gift { get; set; }
        [DataMember]
        public string created_at { get; set; }
        [DataMember]
        public string started_at { get; set; }
        [DataMember]
        public string live_id { get; set; }
        [DataMember]
        public string streaming_key_main { get; set; }
        [DataMember]
        public string live_online_key_comment { get; set; }
        [DataMember]
        public string comment_num { get; set; }
        [DataMember]
        public string chat_token { get; set; }
        [DataMember]
        public string hot_point { get; set; }
        [DataMember]
        public string video_type { get; set; }
        [DataMember]
        public string gift_num { get; set; }
        [DataMember]
        public string live_type { get; set; }
        [DataMember]
        public string account_id { get; set; }
        [DataMember]
        public string ended_at { get; set; }
        [DataMember]
        public string streaming_key_sub3 { get; set; }
        [DataMember]
        public string streaming_key_sub2 { get; set; }
        [DataMember]
        public string view_uu { get; set; }
        [DataMember]
        public string streaming_key_sub1 { get; set; }
        [DataMember]
        public string gift_point { get; set; }
        [DataMember]
        public string room_id { get; set; }
        [DataMember]
        public string bcsvr_key { get; set; }
        [DataMember]
        public string heartbeated_at { get; set; }
    }
}

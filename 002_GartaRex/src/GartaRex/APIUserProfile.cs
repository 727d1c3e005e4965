/*
 * Plain property bag for a user profile response with no data contract attributes, so a serializer
 * fills it by public property name. sns_list holds UserProfile_Sns_List entries, each with an icon
 * and a url.
 */
namespace GartaRex
{
    /// <summary>
    /// api/v3/user/{value}/profile
    /// </summary>
    public class APIUserProfile
    {
        public UserProfile_Sns_List[] sns_list { get; set; }
        public int avatar_id { get; set; }
        public int active_fan_level { get; set; }
        public bool is_ng_nick_name { get; set; }
        public string avatar_url { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string account_id { get; set; }
        public string image { get; set; }
        /// <summary>
        /// room_profile is typed object, so its shape is whatever the deserializer builds for that
        /// key.
        /// </summary>
        public object room_profile { get; set; }
        public bool can_report { get; set; }
        public int active_fan_title_id { get; set; }
        public bool has_reported { get; set; }
        public bool is_blocked_post { get; set; }
        public int fan_level { get; set; }
    }

    public class UserProfile_Sns_List
    {
        public string icon { get; set; }
        public string url { get; set; }
    }
}

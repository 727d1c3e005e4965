/*
 * Holds the state of the current user as seen within a live. It has no serialization attributes,
 * so incoming keys are matched to these property names as written. gift_list links to
 * API_Current_User_Gift_List for the per-gift free counts.
 */
namespace GartaRex
{
    public class APILiveCurrentUser
    {
        public int live_rank { get; set; }
        public int avatar_id { get; set; }
        public bool gift_use_flg1 { get; set; }
        public int next_level_point { get; set; }
        public string locale { get; set; }
        public API_Current_User_Gift_List gift_list { get; set; }
        public int next_fan_level { get; set; }
        public bool is_confirm_gifting_use_gold { get; set; }
        public int add_free_gift { get; set; }
        public int badge_type { get; set; }
        public int gold { get; set; }
        public bool is_login { get; set; }
        public int badge { get; set; }
        public int fan_level { get; set; }
        public bool twitter_auth { get; set; }
        public bool is_tutorial { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Typed as object, so whatever value arrives is kept without a fixed shape, and callers
        /// must check its runtime type before use.
        /// </summary>
        public object own_room_url_key { get; set; }
        public string avatar_url { get; set; }
        public int current_level_point { get; set; }
        public string account_id { get; set; }
        public string image { get; set; }
        public int contribution_point { get; set; }
        public int user_id { get; set; }
    }
}

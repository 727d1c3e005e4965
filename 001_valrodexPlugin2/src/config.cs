using System.Windows.Forms;

namespace valrodexPlugin2
{
    /// <summary>
    /// コミュニティ情報
    /// </summary>
    public interface ICommunityInfo
    {
        string Coid { get; }
        string CommunityName { get; }
        string MasterName { get; }
        int CommunityLevel { get; }
        bool CommunityOnly { get; }
        string IconUrl { get; }
    }

    /// <summary>
    /// メンバー情報
    /// </summary>
    public interface IMemberInfo
    {
        /// <summary>
        /// Member names are lowercase to match the upstream field names.
        /// </summary>
        string userid { get; }
        string iconurl { get; }
        string profname { get; }
        bool live_broadcast { get; }
        bool backstage { get; }
    }

    /// <summary>
    /// プレイヤーステータス
    /// </summary>
    public interface IPlayerstatus
    {
        string liveid { get; }
        string standing { get; }
        string title { get; }
        string description { get; }
        string owner_id { get; }
        int comment_lock { get; }
        string provider_type { get; }
        string default_community { get; }
        /// <summary>
        /// Times are plain ints; the unit and epoch are set by the provider of the values.
        /// </summary>
        int base_time { get; }
        int open_time { get; }
        int start_time { get; }
        string room_label { get; }
        /// <summary>
        /// Flag values here are strings, not bools; compare their text.
        /// </summary>
        string is_join { get; }
        int is_owner { get; }
        int archive { get; }
        string room_sheetno { get; }
        string ms_addr { get; }
        int ms_port { get; }
        string ms_thread { get; }
        /// <summary>
        /// A number here, while user IDs elsewhere are strings, so convert before comparing.
        /// </summary>
        int user_id { get; }
        string userDomain { get; }
        int is_premium { get; }
    }

    /// <summary>
    /// 配信情報
    /// </summary>
    public interface IPublished
    {
        string liveid { get; }
        /// <summary>
        /// The token comes with the liveid it was issued for; keep the pair together.
        /// </summary>
        string token { get; }
    }
}

/*
 * Two read-only contracts: one gives a member's user ID, icon URL, profile name and two flags, the
 * other a live ID and token.
 */
using System.Windows.Forms;

namespace valrodexPlugin2
{
    /// <summary>
    /// メンバー情報
    /// </summary>
    public interface IMemberInfo
    {
        string userid { get; }
        string iconurl { get; }
        string profname { get; }
        bool live_broadcast { get; }
        bool backstage { get; }
    }


    /// <summary>
    /// 配信情報
    /// </summary>
    public interface IPublished
    {
        string liveid { get; }
        string token { get; }
    }
}

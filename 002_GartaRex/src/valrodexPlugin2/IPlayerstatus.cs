/*
 * Declares a COM dispatch interface of broadcast and player status values, mostly read-only. Many
 * flag-like values are exposed as int or string rather than bool. DispIds run from 502 to 536 with
 * gaps, and late-bound clients rely on these exact numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace valrodexPlugin2
{
    [Guid("C7EA02D7-F779-4990-8818-4EB5B3B879BF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPlayerstatus
    {
        [DispId(502)]
        int archive { get; }

        [DispId(503)]
        int base_time { get; }

        [DispId(504)]
        int comment_lock { get; }

        [DispId(505)]
        string status { get; }

        [DispId(506)]
        string default_community { get; }

        [DispId(507)]
        string description { get; }

        [DispId(511)]
        string is_join { get; }

        [DispId(512)]
        int is_owner { get; }

        [DispId(513)]
        string provider_type { get; }

        [DispId(515)]
        string room_label { get; }

        [DispId(516)]
        string room_seetno { get; }

        [DispId(517)]
        int start_time { get; }

        [DispId(519)]
        string owner_id { get; }

        [DispId(520)]
        string title { get; }

        [DispId(524)]
        int user_id { get; }

        [DispId(525)]
        string userDomain { get; }

        [DispId(526)]
        int is_premium { get; }

        [DispId(528)]
        string liveid { get; }

        //ピンポイントで取る情報
        [DispId(530)]
        int open_time { get; }

        [DispId(531)]
        string ms_addr { get; }

        [DispId(532)]
        int ms_port { get; }

        [DispId(533)]
        int ms_thread { get; }

        [DispId(534)]
        string standing { get; }

        /// <summary>
        /// timefix is the only property in this interface with a setter, so callers can write this
        /// one value back.
        /// </summary>
        [DispId(535)]
        int timefix { get; set; }

        /// <summary>
        /// 読み取り専用全体通知のみのチャット可能状態
        /// </summary>
        [DispId(536)]
        bool CanPostComment { get; }
    }
}

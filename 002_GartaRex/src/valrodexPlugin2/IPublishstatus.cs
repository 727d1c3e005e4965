/*
 * Declares a COM dispatch interface of publish status. It reuses some DispId numbers from
 * IPlayerstatus for other members, such as 536 here for start_time; DispIds only need to be unique
 * within one interface.
 */
using System;
using System.Runtime.InteropServices;

namespace valrodexPlugin2
{
    [Guid("485E0705-7416-4c79-ACB4-16C876DEBC99")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPublishStatus
    {
        [DispId(502)]
        int base_time { get; }

        [DispId(505)]
        string status { get; }

        [DispId(528)]
        string liveid { get; }

        [DispId(530)]
        int open_time { get; }

        [DispId(536)]
        int start_time { get; }

        /// <summary>
        /// end_time is the only writable member of this interface.
        /// </summary>
        [DispId(537)]
        int end_time { get; set; }

        [DispId(511)]
        int is_reserved { get; }

        [DispId(855)]
        int allow_vote { get; }

        [DispId(538)]
        string token { get; }
    }
}

/*
 * Declares a COM dispatch interface, fixed by its Guid, with read-write comment counters and
 * survey data. Late-bound callers find members by DispId, so changing a Guid or DispId breaks
 * existing clients.
 */
using System;
using System.Runtime.InteropServices;

namespace valrodexPlugin2
{
    [Guid("DBCE73ED-36E3-4116-BCBC-91CC64F46D5D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICastInfo
    {
        [DispId(556)]
        int commentCount { get; set; }

        [DispId(551)]
        int last_res { get; set; }

        [DispId(552)]
        int lastno { get; set; }

        /*アンケート*/
        /// <summary>
        /// アンケート選択肢
        /// </summary>
        [DispId(567)]
        string[] enqStr { get; set; }
        /// <summary>
        /// 回答回数
        /// </summary>
        [DispId(568)]
        int[] enqResult { get; set; }
        /// <summary>
        /// アンケートのタイトル
        /// </summary>
        [DispId(569)]
        string enqTitle { get; set; }
    }
}

/*
 * Declares a read-only COM dispatch interface for one broadcast log record. Its DispIds mostly
 * step by two from 1000, with no 1014; clients bind to these exact numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace valrodexPlugin2
{
    [Guid("375CD2D0-6253-4F70-BDBD-5BFF57BF81F2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILiveLogInfo
    {
        [DispId(1000)]
        string Caster { get; }
        [DispId(1002)]
        long Comment { get; }
        [DispId(1004)]
        string CommunityId { get; }
        [DispId(1006)]
        string CommunityName { get; }
        [DispId(1008)]
        DateTime Date { get; }
        [DispId(1010)]
        string LiveId { get; }
        [DispId(1012)]
        int thread { get; }
        [DispId(1016)]
        string LiveName { get; }
        [DispId(1018)]
        long User { get; }
        [DispId(1020)]
        string room { get; }
    }
}

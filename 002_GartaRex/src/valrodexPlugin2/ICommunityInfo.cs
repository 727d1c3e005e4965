/*
 * Declares a read-only COM dispatch interface of community fields, with DispIds numbered from 701
 * and a gap at 706.
 */
using System;
using System.Runtime.InteropServices;

namespace valrodexPlugin2
{
    [Guid("714CCE98-96FC-4919-B48B-2D079B7D4E69")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommunityInfo
    {
        [DispId(701)]
        string Coid { get; }
        [DispId(702)]
        string CommunityName { get; }
        [DispId(703)]
        string MasterName { get; }
        [DispId(704)]
        int CommunityLevel { get; }
        [DispId(705)]
        bool CommunityOnly { get; }
        [DispId(707)]
        string IconUrl { get; }
    }
}

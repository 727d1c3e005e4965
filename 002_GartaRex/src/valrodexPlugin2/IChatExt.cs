/*
 * Declares a read-only COM dispatch interface of per-chat extras: names, colors as plain Int32
 * values, an icon path and standing.
 */
using System;
using System.Runtime.InteropServices;

namespace valrodexPlugin2
{
    [Guid("717ef602-1e5f-47cf-821b-7ccc1ce2b464")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChatExt
    {
        [DispId(554)]
        string NickName { get; }
        [DispId(555)]
        string ProfName { get; }

        [DispId(557)]
        Int32 ForeColor { get; }

        [DispId(558)]
        Int32 BackColor { get; }

        [DispId(559)]
        string IconPath { get; }
        
        [DispId(571)]
        string standing { get; }
    }
}

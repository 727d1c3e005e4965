/*
 * Declares a COM dispatch interface for per-user records: identity, display settings, memos,
 * status flags and counters. Identity fields are read-only, while flags, counters and
 * last-activity values have setters. Two Flags enums hold combinable status bits.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace valrodexPlugin2
{
    [Guid("1D45F911-9F84-42D2-A2E2-1E591BE7A3B1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUserInfo
    {
        [DispId(1)]
        string userid
        {
            get;
        }

        [DispId(2)]
        string Coid
        {
            get;
        }

        [DispId(3)]
        string DisplayName
        {
            get;
        }

        [DispId(6)]
        string CharaName
        {
            get;
        }

        [DispId(7)]
        System.Drawing.Color backColor
        {
            get;
        }

        [DispId(10)]
        DateTime RegDate
        {
            get;
        }

        [DispId(101)]
        DateTime LastUpdate
        {
            get;
            set;
        }

        [DispId(100)]
        string IconUrl
        {
            get;
        }

        [DispId(11)]
        Int32 handleChangeCount
        {
            get;
        }

        /// <summary>
        /// DefaultValue(1) is only component-model metadata; it does not set the property, so
        /// implementers must start bouyomi at 1 themselves.
        /// </summary>
        [DispId(4), DefaultValue(1)]
        Int32 bouyomi
        {
            get;
            set;
        }

        [DispId(20)]
        string memo1
        {
            get;
        }

        [DispId(21)]
        string memo2
        {
            get;
        }

        [DispId(22)]
        string memo3
        {
            get;
        }

        /// <summary>
        /// Obsolete makes any compiled use of premium raise a warning; the member and its DispId
        /// still exist for COM callers.
        /// </summary>
        [DispId(14),Obsolete]
        bool premium
        {
            get;
        }

        //User属性
        [DispId(15)]
        bool isMember
        {
            get;
            set;
        }

        [DispId(16)]
        UserStatus status
        {
            get;
            set;
        }

        [DispId(17)]
        UserForce force
        {
            get;
            set;
        }

        [DispId(30)]
        int count1Get
        {
            get;
            set;
        }
        [DispId(99)]
        bool delete
        {
            get;
            set;
        }
        [DispId(13)]
        string LastMessage
        {
            get;
            set;
        }
        [DispId(102)]
        DateTime LastChatDatetime
        {
            get;
            set;
        }
        [DispId(1400)]
        int curCount
        {
            get;
            set;
        }
        [DispId(1402)]
        string CurLive
        {
            get;
            set;
        }
        [DispId(1404)]
        int Commentcount
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Flags lets bits combine. For example, flag_184 | flag_Profile is 17, and ToString prints
    /// "flag_184, flag_Profile". None (0) means no bit is set.
    /// </summary>
    [FlagsAttribute]
    public enum UserStatus
    {
        None = 0,
        flag_184 = 1,
        flag_UserNameed = 2,
        flag_OwnerNameed = 4,
        flag_AutoNameed = 8,
        flag_Profile = 16
    }
   
    /// <summary>
    /// Same bit scheme as UserStatus: force_bouyomi | force_unei is 3, and none is 0.
    /// </summary>
    [FlagsAttribute]
    public enum UserForce
    {
     none = 0,
     force_bouyomi=1,
     force_unei=2
    }
}

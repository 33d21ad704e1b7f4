/*
 * Bit flags for ScopeDescription.DownlevelFilter that choose which kinds of objects a down-level
 * scope includes. Each meaning sits in a Description attribute that reflection or TypeDescriptor
 * can read back. Every member is a distinct single bit from 0x1 to 0x100000 in a uint, so members
 * combine with bitwise OR without colliding.
 */
namespace Enterprise.Common.Interop.Interfaces.COMInterop
{
    using System;
    using System.ComponentModel;


    /// <summary>
    /// Flags makes ToString print combined values as member names, for example Users | Computers,
    /// value 0x9, prints as "Users, Computers".
    /// </summary>
    [Flags]
    public
        enum
        AdPickerDownlevelFilterFlags
            : uint
    {
        [Description("Includes user objects.")]
        Users = 0x00000001,


        [Description("Includes all local groups.")]
        LocalGroups = 0x00000002,


        [Description("Includes all global groups.")]
        GlobalGroups = 0x00000004,


        [Description("Includes computer objects.")]
        Computers = 0x00000008,


        [Description("Includes the well-known security principal \"World (Everyone)\", a group that includes all users.")]
        World = 0x00000010,


        [Description("Includes the well-known security principal \"Authenticated User\", a group that includes all authenticated accounts in the target domain and its trusted domains.")
        ]
        AuthenticatedUser = 0x00000020,


        [Description("Includes the well-known security principal \"Anonymous\", which refers to null session logons.")]
        Anonymous = 0x00000040,


        [Description("Includes the well-known security principal \"Batch\", which refers to batch server logons.")]
        Batch = 0x00000080,


        [Description("Includes the well-known security principal \"Creator Owner\".")]
        CreatorOwner = 0x00000100,


        [Description("Includes the well-known security principal \"Creator Group\".")]
        CreatorGroup = 0x00000200,


        [Description("Includes the well-known security principal \"Dialup\".")]
        Dialup = 0x00000400,


        [Description("Includes the well-known security principal \"Interactive\", which refers to users who log on to interactively use the computer.")
        ]
        Interactive = 0x00000800,


        [Description("Includes the well-known security principal \"Network\", which refers to network logons for high performance servers.")
        ]
        Network = 0x00001000,


        [Description("Includes the well-known security principal \"Service\", which refers to Win32 service logons.")]
        Service = 0x00002000,


        [Description("Includes the well-known security principal \"System\", which refers to the LocalSystem account.")]
        System = 0x00004000,


        /// <summary>
        /// Unlike its neighbours, this bit narrows the result instead of adding an object kind.
        /// LocalGroups | ExcludeBuiltinGroups, 0x2 | 0x8000 = 0x8002, asks for local groups without
        /// the built-in ones.
        /// </summary>
        [Description("Excludes local built-in groups returned by groups' enumeration.")]
        ExcludeBuiltinGroups = 0x00008000,


        [Description("Includes the \"Terminal Server\" well-known security principal.")]
        TerminalServer = 0x00010000,


        /// <summary>
        /// This is its own bit, not the OR of the individual principal bits. HasFlag(World) on a
        /// value holding only AllWellknownSids (0x20000) returns false, so code that inspects a
        /// filter has to test this bit as well as the specific ones.
        /// </summary>
        [Description
            ("Includes all well-known security principals. This flag is the same as specifying all of the well-known security principal flags listed in this table. This flag should be used for forward compatibility because it causes any other down-level, well-known SIDs that might be added in the future your code to automatically be included."
            )
        ]
        AllWellknownSids = 0x00020000,


        [Description("Includes the \"Local Service\" well-known security principal.")]
        LocalService = 0x00040000,


        [Description("Includes the \"Network Service\" well-known security principal.")]
        NetworkService = 0x00080000,


        /// <summary>
        /// Highest bit defined so far. Every member from 0x1 up to here is a single bit, so any
        /// subset ORs into a value no larger than 0x1FFFFF.
        /// </summary>
        [Description("Includes the \"Remote Logon\" well-known security principal.")]
        RemoteLogon = 0x00100000
    }
}

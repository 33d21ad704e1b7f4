/*
 * Bit flags for ScopeDescription.ScopeFlags that mark a scope as the starting one, choose the path
 * format returned for objects picked from it, and pre-check object-type boxes in the dialog. The
 * ten members are distinct single bits from 0x1 to 0x200, so one scope can set several, for
 * example StartingScope | WantProviderLdap | SelectUsers = 0x45.
 */
namespace Enterprise.Common.Interop.Interfaces.COMInterop
{
    using System;
    using System.ComponentModel;


    [Flags]
    public
        enum
        AdPickerScopeFlags : uint
    {
        /// <summary>
        /// Applies across the whole scopes array given to PickObjects: at most one entry should
        /// carry it, and with none set the array's first entry starts selected.
        /// </summary>
        [Description
            ("The scope described by this structure is initially selected in the Look in drop-down list.\nOnly one scope can specify this flag. If more than one scope specifies this flag, the one which\nis chosen to be the starting scope is implementation dependant.\nIf no scope specifies this flag, the initial scope is the first in list.")
        ]
        StartingScope = 0x00000001,


        /// <summary>
        /// WantProviderWinnt, WantProviderLdap and WantProviderGC each name a different path
        /// provider; the enum itself does not stop a caller from ORing several together.
        /// </summary>
        [Description("The ADsPaths are converted to use the WinNT provider. For more information, see WinNT _adsPath.")]
        WantProviderWinnt = 0x00000002,


        [Description("The ADsPaths are converted to use the LDAP provider. For more information, see LDAP _adsPath.")]
        WantProviderLdap = 0x00000004,


        [Description("The ADsPaths for objects selected from this scope are converted to use the GC provider.")]
        WantProviderGC = 0x00000008,


        [Description
            ("The ADsPaths having an objectSid attribute are converted to the form LDAP://<SID=x>,\n where x represents the hexadecimal digits of the objectSid attribute value.")
        ]
        WantSidPath = 0x00000010,


        [Description("The ADsPaths for down-level, well-known SID objects are an empty string unless this flag is specified.")
        ]
        WantDownlevelBuiltinPaths = 0x00000020,


        /// <summary>
        /// The four Select bits only pre-check boxes for kinds the scope's filters already include;
        /// setting SelectUsers without the Users filter bit has nothing to check.
        /// </summary>
        [Description("If the scope filter contains users, then select the Users check box in the dialog.")]
        SelectUsers = 0x00000040,


        [Description("If the scope filter contains groups, then select the Groups check box in the dialog.")]
        SelectGroups = 0x00000080,


        [Description("If the scope filter contains computers, then select the Computers check box in the dialog.")]
        SelectComputers = 0x00000100,


        [Description("If the scope filter contains contacts, then select the Contacts check box in the dialog.")]
        SelectContants = 0x00000200
    }
}

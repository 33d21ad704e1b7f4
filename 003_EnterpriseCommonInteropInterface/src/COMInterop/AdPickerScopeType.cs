/*
 * Bit flags for ScopeDescription.ScopeType that name which kinds of location a scope entry offers
 * in the picker's Look in list. The ten members are distinct single bits from 0x1 to 0x200. One
 * ScopeDescription can therefore cover several location kinds, and all of them share that entry's
 * filters and flags.
 */
namespace Enterprise.Common.Interop.Interfaces.COMInterop
{
    using System;
    using System.ComponentModel;


    [Flags]
    public
        enum
        AdPickerScopeType
            : uint
    {
        [Description
            ("Computer specified by TargetComputer property, null is local computer. If the target computer is an up-level or down-level domain controller, this flag is ignored unless the SkipTargetComputerDcCheck flag is set in the Options member of the DsopInitInfo structure."
            )
        ]
        TargetComputer = 0x00000001,


        /// <summary>
        /// This is the only scope type for which ScopeDescription.DomainControllerName is used. For
        /// any combination without this bit, that property has to stay null.
        /// </summary>
        [Description
            ("An up-level domain to which the target computer is joined. If this flag is set, use the DomainControllerName member to specify the name of a domain controller in the joined domain."
            )
        ]
        UplevelJoinedDomain = 0x00000002,


        [Description("A down-level domain to which the target computer is joined.")]
        DownlevelJoinedDomain = 0x00000004,


        /// <summary>
        /// These two types interact: UplevelJoinedDomain | EnterpriseDomain, 0x2 | 0x8 = 0xA, shows
        /// the joined domain once and the rest of the enterprise without it, not the joined domain
        /// twice.
        /// </summary>
        [Description
            ("All Windows® 2000 domains in the enterprise to which the target computer belongs. \nIf the UplevelJoinedDomain scope is specified, then the EnterpriseDomain scope represents \nall Windows 2000 domains in the enterprise except the joined domain.")
        ]
        EnterpriseDomain = 0x00000008,


        [Description
            ("A scope containing objects from all domains in the enterprise. An enterprise can contain only up-level domains."
            )
        ]
        GlobalCatalog = 0x00000010,


        [Description
            ("All up-level domains external to the enterprise but trusted by the domain to which the target computer is joined."
            )
        ]
        ExternalUplevelDomain = 0x00000020,


        [Description
            ("All down-level domains external to the enterprise, but trusted by the domain to which the target computer is joined."
            )
        ]
        ExternalDownlevelDomain = 0x00000040,


        /// <summary>
        /// Only meaningful for a target computer outside any domain, and it yields computers only,
        /// so user or group filter bits on such a scope select nothing from it.
        /// </summary>
        [Description
            ("The workgroup to which the target computer is joined. Applies only if the target computer is not joined to a domain. The only type of object that can be selected from a workgroup is a computer."
            )
        ]
        Workgroup = 0x00000080,


        /// <summary>
        /// UserEnteredUplevelScope and UserEnteredDownlevelScope are independent bits; leaving both
        /// clear confines the user to the listed scopes.
        /// </summary>
        [Description
            ("Enables the user to enter an up-level scope. If neither of the UserEntered* types is specified, the dialog box restricts the user to the scopes in the Look in drop-down list."
            )
        ]
        UserEnteredUplevelScope = 0x00000100,


        [Description("Enables the user to enter a down-level scope.")]
        UserEnteredDownlevelScope = 0x00000200
    }
}

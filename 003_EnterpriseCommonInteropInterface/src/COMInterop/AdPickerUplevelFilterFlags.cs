/*
 * Bit flags naming the object kinds an up-level scope includes. ScopeDescription holds three of
 * these values: one for both domain modes, one for mixed mode only and one for native mode only.
 * The twelve members are distinct single bits from 0x1 to 0x800, so kinds combine by OR, for
 * example Users | Computers = 0x802.
 */
namespace Enterprise.Common.Interop.Interfaces.COMInterop
{
    using System;
    using System.ComponentModel;


    [Flags]
    public
        enum
        AdPickerUplevelFilterFlags
            : uint
    {
        /// <summary>
        /// Widens visibility instead of adding an object kind, so on its own, with no kind bits
        /// set, it includes nothing.
        /// </summary>
        [Description("Includes objects that have the showInAdvancedViewOnly attribute set to TRUE.")]
        AdvancedView = 0x00000001,


        [Description("Includes user objects.")]
        Users = 0x00000002,


        /// <summary>
        /// The groupType numbers quoted in this description are directory values, not members of
        /// this enum; together they make 0x1 | 0x4 | 0x80000000 = 0x80000005.
        /// </summary>
        [Description
            ("Includes built-in group objects. Built-in groups are group objects with a groupType value that contain the GROUP_TYPE_BUILTIN_LOCAL_GROUP (0x00000001), GROUP_TYPE_RESOURCE_GROUP (0x00000004), and GROUP_TYPE_SECURITY_ENABLED (0x80000000) flags."
            )
        ]
        BuiltinGroups = 0x00000004,


        [Description("Includes the contents of the Well Known Security Principals container.")]
        WellKnownPrincipals = 0x00000008,


        [Description("Includes distribution group objects with universal scope.")]
        UniversalDistributionGroup = 0x00000010,


        /// <summary>
        /// Because mixed-mode domains lack universal security groups, putting this bit in
        /// UplevelFilterMixedModeOnly has no effect.
        /// </summary>
        [Description
            ("Includes security groups with universal scope. This flag has no affect in a mixed mode domain because universal security groups do not exist in mixed mode domains."
            )
        ]
        SecurityUniversalGroups = 0x00000020,


        [Description("Includes distribution group objects with global scope.")]
        GlobalDistributionGroup = 0x00000040,


        [Description("Includes security group objects with global scope.")]
        SecurityGlobalGroups = 0x00000080,


        [Description("Includes distribution group objects with domain local scope.")]
        DomainLocalDistributionGroup = 0x00000100,


        [Description("Includes security group objects with domain local scope.")]
        SecurityDomainLocalGroups = 0x00000200,


        [Description("Includes contact objects.")]
        Contacts = 0x00000400,


        [Description("Includes computer objects.")]
        Computers = 0x00000800
    }
}

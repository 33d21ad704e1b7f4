/*
 * Mutable settings for one entry of the picker's Look in list, given to PickObjects as an array.
 * ScopeType chooses the locations the entry covers and ScopeFlags shapes returned paths and
 * default check boxes. The filter properties choose which object kinds are included. No property
 * is validated here; a new instance has every enum at 0, meaning no flags, and
 * DomainControllerName at null.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    using System.ComponentModel;
    using COMInterop;


    public class ScopeDescription
    {
        [Description("A scope is an entry in the \"Look In\" dropdown list of the Object Picker dialog.")]
        public
            AdPickerScopeType
            ScopeType
        { get; set; }


        /// <summary>
        /// Nothing here ties this to ScopeType. Per its description it may be set only when
        /// ScopeType contains UplevelJoinedDomain: ScopeType = UplevelJoinedDomain |
        /// EnterpriseDomain allows a name, while ScopeType = GlobalCatalog requires null.
        /// </summary>
        [Description
            ("Contains the name of a domain controller of the domain to which the target computer is joined.\nThis member is used only if the ScopeType contains the UplevelJoinedDomain flag. If that flag\nis not set, DomainControllerName must be null.\nThis member can be null even if the UplevelJoinedDomain flag is specified, in which case,\nthe dialog box looks up the domain controller. This member enables you to name a specific\ndomain controller in a multimaster domain. For example, an administrative application might\nmake changes on a domain controller in a multimaster domain, and then open the object picker\ndialog box before the changes have been replicated on the other domain controllers.")]
        public
            string
            DomainControllerName
        { get; set; }


        [Description
            ("Flags that indicate the format used to return ADs paths for objects selected from this scope. The ScopeType member can also indicate the initial scope displayed in the Look in drop-down list.")
        ]
        public
            AdPickerScopeFlags
            ScopeFlags
        { get; set; }


        /// <summary>
        /// Relevant when ScopeType includes a down-level kind such as DownlevelJoinedDomain or
        /// ExternalDownlevelDomain; it defaults to 0, holding no object kinds.
        /// </summary>
        [Description("Filter flags to use for downlevel scopes.")]
        public
            AdPickerDownlevelFilterFlags
            DownlevelFilter
        { get; set; }


        /// <summary>
        /// Applies whatever the domain mode, alongside the two mode-specific filters below, and
        /// defaults to 0, holding no object kinds.
        /// </summary>
        [Description
            ("Filter flags to use for an up-level scope, regardless of whether it is a mixed or native mode domain.\nAn up-level scope is a scope that supports the ADSI LDAP provider. ")
        ]
        public
            AdPickerUplevelFilterFlags
            UplevelFilterBothModes
        { get; set; }


        /// <summary>
        /// Adds to UplevelFilterBothModes for mixed-mode domains only; SecurityUniversalGroups has
        /// no effect here.
        /// </summary>
        [Description
            ("Filter flags to use for an up-level domain in mixed mode.\nMixed mode refers to an up-level domain that may have Windows NT 4.0 Backup Domain Controllers present.")
        ]
        public
            AdPickerUplevelFilterFlags
            UplevelFilterMixedModeOnly
        { get; set; }


        /// <summary>
        /// Adds to UplevelFilterBothModes for native-mode domains only.
        /// </summary>
        [Description
            ("Filter flags to use for an up-level domain in native mode.\nWin32Native mode refers to an up-level domain in which all domain controllers are running\nWindows 2000 and an administrator has enabled native mode operation.")
        ]
        public
            AdPickerUplevelFilterFlags
            UplevelFilterNativeModeOnly
        { get; set; }
    }
}

/*
 * SelectUser and SelectComputer differ only in the filter flags they pass and in which property of
 * the selection they read. SelectObject builds one scope from these flags, opens the picker with
 * it, and calls the callback only when an object comes back.
 */
using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Common.Interop.Interfaces.COMInterop;

namespace Enterprise.Ui.Mmc.Presentation
{
    /// <summary>
    /// Lets the user pick one user or one computer in the directory object picker and hands on the
    /// user's logon name (user principal name) or the computer's name; when the dialog is cancelled
    /// nothing is handed on.
    /// </summary>
    public static class SelectActiveDirectoryObjectHelper
    {
        public static void SelectUser(IAdObjectPicker adObjectPicker, Action<string> objectNameSelected)
        {
            SelectObject(adObjectPicker, AdPickerUplevelFilterFlags.Users, AdPickerDownlevelFilterFlags.Users,
                         selection => selection.UserPrincipalName, objectNameSelected);
        }

        public static void SelectComputer(IAdObjectPicker adObjectPicker, Action<string> objectNameSelected)
        {
            SelectObject(adObjectPicker, AdPickerUplevelFilterFlags.Computers, AdPickerDownlevelFilterFlags.Computers,
                         selection => selection.Name, objectNameSelected);
        }

        private static void SelectObject(IAdObjectPicker adObjectPicker, AdPickerUplevelFilterFlags uplevelFilter,
                                         AdPickerDownlevelFilterFlags downlevelFilter, Func<ObjectSelection, string> getName,
                                         Action<string> objectNameSelected)
        {
            // Both arguments are checked before the picker opens, so a null callback fails at once
            // and not after the user has picked an object.
            AdvancedGuard.CheckValuesNotNull(adObjectPicker, objectNameSelected);

            // The OR-combined scope types let the search cover the joined domain, the enterprise
            // domain and the global catalog. StartingScope makes this scope the one the dialog
            // opens in.
            var scope = new ScopeDescription
                {
                    ScopeType = AdPickerScopeType.UplevelJoinedDomain | AdPickerScopeType.DownlevelJoinedDomain |
                                AdPickerScopeType.EnterpriseDomain | AdPickerScopeType.GlobalCatalog,
                    ScopeFlags = AdPickerScopeFlags.StartingScope,
                    UplevelFilterBothModes = uplevelFilter,
                    DownlevelFilter = downlevelFilter
                };
            // Only the first picked object is used. An empty result gives null, which the check
            // below turns into no callback.
            var selection = adObjectPicker.PickObjects(false, new[] { scope }).FirstOrDefault();
            if (selection != null)
            {
                objectNameSelected(getName(selection));
            }
        }
    }
}

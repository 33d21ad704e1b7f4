/*
 * Lists the three actions that can be chosen for an infected object, each tied to a localization
 * resource id.
 */
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets.Antivirus
{
    public enum AntivirusAction
    {
        [LocalizationId("AvSettings_Skip")]
        Skip,

        [LocalizationId("AvSettings_DeleteObject")]
        Clean,

        [LocalizationId("AvSettings_DeleteMessage")]
        Delete
    }
}

/*
 * A restricted action set with no Clean member, so Delete is 1 here but 2 in AntivirusAction.
 */
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets.Antivirus
{
    public enum AntivirusRestrictedAction
    {
        [LocalizationId("AvSettings_Skip")]
        Skip,

        [LocalizationId("AvSettings_DeleteMessage")]
        Delete
    }
}

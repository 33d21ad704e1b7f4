/*
 * Declares what to do with each scan outcome. Infected objects default to Clean, while protected
 * and corrupted objects default to Skip and may only be skipped or deleted. A flag for saving a
 * backup copy defaults to true.
 */
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Antivirus
{
    [ClusterStored]
    public interface IAntivirusActionSettings
    {
        [DefaultPropertyValue(AntivirusAction.Clean)]
        AntivirusAction Infected { get; set; }

        [DefaultPropertyValue(AntivirusRestrictedAction.Skip)]
        AntivirusRestrictedAction Protected { get; set; }

        [DefaultPropertyValue(AntivirusRestrictedAction.Skip)]
        AntivirusRestrictedAction Corrupted { get; set; }

        [DefaultPropertyValue(true)]
        bool SaveOriginalCopyToBackup { get; set; }
    }
}

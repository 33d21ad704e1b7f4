/*
 * Declares the backup storage limits. The day and size limits each have a Use flag that defaults
 * to true and a value with its own range. The object count and the pending queue size have no
 * flag.
 */
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Backup
{
    [FileStored]
    public interface IBackupConfigurationSubset
    {
        [DefaultPropertyValue(true)]
        bool UseMaxDaysSpentInStorage { get; set; }

        [IntRangeValidator(LowerBound = 1, UpperBound = 365)]
        [DefaultPropertyValue(45)]
        int MaxDaysSpentInStorage { get; set; }

        [DefaultPropertyValue(true)]
        bool UseMaxStorageSizeInMegaBytes { get; set; }

        [IntRangeValidator(LowerBound = 1, UpperBound = 1048576)]
        [DefaultPropertyValue(5120)]
        int MaxStorageSizeInMegaBytes { get; set; }

        [IntRangeValidator(LowerBound = 10000, UpperBound = 3000000)]
        [DefaultPropertyValue(1000000)]
        int MaxObjectsInStore { get; set; }

        /// <summary>
        /// Unlike the other numeric limits, this one has no range validator, so any int passes
        /// here.
        /// </summary>
        [DefaultPropertyValue(10000)]
        int MaxPendingObjectsInQueue { get; set; }
    }
}

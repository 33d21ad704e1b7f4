/*
 * Cluster-stored license expiration window that defaults to 15 and accepts only values from 1 to
 * 30.
 */
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Licensing
{
    [ClusterStored]
    public interface ILicensingSubset
    {
        [DefaultPropertyValue(15)]
        [IntRangeValidator(LowerBound = 1, UpperBound = 30)]
        int ExpirationDays { get; set; }
    }
}

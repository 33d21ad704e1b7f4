using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;
using Configuration.SecurityForExchange.ScanExcludedItem;

namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    /// <summary>
    /// Antispam exclusions with groups expanded to their members; built at run time, not stored in a file.
    /// </summary>
    [ExplicitlyStored]
    public interface IGroupExpandedAntispamUserScanExclusions : IEntityListSettings<IExpandedScanExcludedItem>
    {
    }
}

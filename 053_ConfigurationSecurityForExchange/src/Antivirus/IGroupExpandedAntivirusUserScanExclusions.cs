using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;
using Configuration.SecurityForExchange.ScanExcludedItem;

namespace Configuration.SecurityForExchange.Antivirus
{
    /// <summary>
    /// Antivirus exclusions with groups expanded to their members; built at run time, not stored in a file.
    /// </summary>
    [ExplicitlyStored]
    public interface IGroupExpandedAntivirusUserScanExclusions : IEntityListSettings<IExpandedScanExcludedItem>
    {
    }
}

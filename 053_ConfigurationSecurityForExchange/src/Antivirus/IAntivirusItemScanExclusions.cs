using Enterprise.Configuration.Subsets;
using Configuration.SecurityForExchange.ScanExcludedItem;

namespace Configuration.SecurityForExchange.Antivirus
{
    /// <summary>
    /// Users and groups excluded from antivirus scanning; part of IAntivirusExclusionSettings3.
    /// </summary>
    public interface IAntivirusItemScanExclusions : IEntityListSettings<IScanExcludedItem>
    {
    }
}

using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;
using Configuration.SecurityForExchange.ScanExcludedItem;

namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    /// <summary>
    /// Users and groups excluded from antispam scanning.
    /// </summary>
    [FileStored]
    public interface IAntispamUserScanExclusions3 : IEntityListSettings<IScanExcludedItem>
    {
    }
}

using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;

namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    /// <summary>
    /// Users excluded from antispam scanning (the older form, upgraded to IAntispamUserScanExclusions3).
    /// </summary>
    [FileStored]
    public interface IAntispamUserScanExclusions : IEntityListSettings<IScanExcludedUser>
    {
    }
}

using Enterprise.Configuration.Subsets;

namespace Configuration.SecurityForExchange.Antivirus
{
    /// <summary>
    /// Users excluded from antivirus scanning; part of IAntivirusExclusionSettings2.
    /// </summary>
    public interface IAntivirusUserScanExclusions : IEntityListSettings<IScanExcludedUser>
    {
    }
}

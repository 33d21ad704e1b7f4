/*
 * Specializes the group-expanding user scan exclusions provider for antispam settings. The base
 * receives its arguments unchanged, and the only antispam-specific step is taking the exclusion
 * list from an IAntispamUserScanExclusions3 subset.
 */
namespace BusinessRules.Antispam
{
    using Configuration.SecurityForExchange.Antispam.BusinessRules;
    using Configuration.SecurityForExchange.ScanExcludedItem;
    using Enterprise.Common;
    using Enterprise.Configuration.Subsets;
    using ExchangeIntegration;
    using Common.UserScanExclusion;

    public sealed class GroupExpandedAntispamUserScanExclusionsSubsetProvider: GroupExpandedUserScanExclusionsProvider<IAntispamUserScanExclusions3, IGroupExpandedAntispamUserScanExclusions>
    {
        public GroupExpandedAntispamUserScanExclusionsSubsetProvider(GroupExpandedUserScanExclusionsProviderArguments<IAntispamUserScanExclusions3> arguments)
            :base(arguments)
        {
        }

        protected override IEntityListSettings<IScanExcludedItem> GetExclusionListProperty(IAntispamUserScanExclusions3 userScanExclusionSubset)
        {
            AdvancedGuard.CheckValuesNotNull(new { userScanExclusionSubset });
            // The subset itself implements IEntityListSettings<IScanExcludedItem>, so the same
            // reference is returned as the list, without a copy.
            return userScanExclusionSubset;
        }
    }
}

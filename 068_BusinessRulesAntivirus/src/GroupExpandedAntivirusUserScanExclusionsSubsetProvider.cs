namespace BusinessRules.Antivirus
{
    using Common.UserScanExclusion;
    using Configuration.SecurityForExchange.Antivirus;
    using Configuration.SecurityForExchange.ScanExcludedItem;
    using Enterprise.Common;
    using Enterprise.Configuration.Subsets;

    /// <summary>
    /// Supplies the antivirus excluded e-mail addresses for the shared group-expansion logic.
    /// </summary>
    public sealed class GroupExpandedAntivirusUserScanExclusionsSubsetProvider : GroupExpandedUserScanExclusionsProvider<IAntivirusExclusionSettings3, IGroupExpandedAntivirusUserScanExclusions>
    {
        public GroupExpandedAntivirusUserScanExclusionsSubsetProvider(GroupExpandedUserScanExclusionsProviderArguments<IAntivirusExclusionSettings3> arguments)
            : base(arguments)
        {
        }

        /// <summary>
        /// The exclusion list is the subset's excluded e-mail addresses.
        /// </summary>
        protected override IEntityListSettings<IScanExcludedItem> GetExclusionListProperty(IAntivirusExclusionSettings3 userScanExclusionSubset)
        {
            AdvancedGuard.CheckValuesNotNull(new { userScanExclusionSubset });
            return userScanExclusionSubset.ExcludedEmailAddresses;
        }
    }
}

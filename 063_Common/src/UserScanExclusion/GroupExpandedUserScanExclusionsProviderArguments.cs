/*
 * Bundles the constructor inputs of GroupExpandedUserScanExclusionsProvider into one immutable
 * object. A derived provider passes a single argument, and the base class can read everything it
 * needs from it. The provider uses the holder and the executer as soon as it is constructed. It
 * subscribes to the holder's ValueChanged and starts the periodic refresh at RefreshInterval.
 * Every other member is used at each expansion.
 */
using System;
using Common.ActiveDirectoryProviders;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration;
using Enterprise.Configuration.Logging;
using Enterprise.Configuration.UpdateNotifications;

namespace Common.UserScanExclusion
{
    /// <summary>
    /// What a group-expanded exclusions provider works with: the holder of its exclusion subset,
    /// the directory providers that expand groups and how often the directory is read again.
    /// </summary>
    public sealed class GroupExpandedUserScanExclusionsProviderArguments<TUserScanExclusionSubset>
        where TUserScanExclusionSubset : class
    {
        public GroupExpandedUserScanExclusionsProviderArguments(SubsetTypeManager subsetTypeManager,
                                                                 ISubsetUpdatedEventRaiser subsetUpdatedEventRaiser,
                                                                 ActiveDirectoryGroupMembersProvider groupMembersProvider,
                                                                 ActiveDirectoryMemberEmailsProvider memberEmailsProvider,
                                                                 PersistedValueHolder<TUserScanExclusionSubset> userScanExclusionSubsetHolder,
                                                                 DelayedJobExecuter delayedJobExecuter,
                                                                 IComponentLogger<ConfigurationEventType> logger,
                                                                 TimeSpan refreshInterval)
        {
            // refreshInterval is a TimeSpan, a value type, so it is left out of the null check.
            // Zero or negative intervals are not rejected here; they go straight to
            // StartPeriodicJob.
            AdvancedGuard.CheckValuesNotNull(new { subsetTypeManager, subsetUpdatedEventRaiser, groupMembersProvider, memberEmailsProvider,
                                                   userScanExclusionSubsetHolder, delayedJobExecuter, logger });
            SubsetTypeManager = subsetTypeManager;
            SubsetUpdatedEventRaiser = subsetUpdatedEventRaiser;
            GroupMembersProvider = groupMembersProvider;
            MemberEmailsProvider = memberEmailsProvider;
            UserScanExclusionSubsetHolder = userScanExclusionSubsetHolder;
            DelayedJobExecuter = delayedJobExecuter;
            Logger = logger;
            RefreshInterval = refreshInterval;
        }

        /// <summary>
        /// Creates each expanded subset and item, and clones the cached expansion for every
        /// GetPrototype caller.
        /// </summary>
        public SubsetTypeManager SubsetTypeManager { get; private set; }
        /// <summary>
        /// After each refresh, the provider raises the updated event for the expanded subset type
        /// through this, so that readers load it again.
        /// </summary>
        public ISubsetUpdatedEventRaiser SubsetUpdatedEventRaiser { get; private set; }
        public ActiveDirectoryGroupMembersProvider GroupMembersProvider { get; private set; }
        public ActiveDirectoryMemberEmailsProvider MemberEmailsProvider { get; private set; }
        /// <summary>
        /// Its Value is read at every expansion. Setting Value raises ValueChanged, which queues an
        /// immediate refresh on DelayedJobExecuter.
        /// </summary>
        public PersistedValueHolder<TUserScanExclusionSubset> UserScanExclusionSubsetHolder { get; private set; }
        public DelayedJobExecuter DelayedJobExecuter { get; private set; }
        /// <summary>
        /// Receives one verbose line per refresh with the number of expanded addresses.
        /// </summary>
        public IComponentLogger<ConfigurationEventType> Logger { get; private set; }
        public TimeSpan RefreshInterval { get; private set; }
    }
}

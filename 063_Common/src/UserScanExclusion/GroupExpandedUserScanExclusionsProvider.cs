using System;
using System.Collections.Generic;
using System.Linq;
using Configuration.SecurityForExchange.ScanExcludedItem;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.UpdateNotifications;

namespace Common.UserScanExclusion
{
    /// <summary>
    /// Serves the exclusion list of <typeparamref name="TUserScanExclusionSubset"/> with every
    /// directory group replaced by its members' addresses, as the explicitly stored subset
    /// <typeparamref name="TGroupExpandedSubset"/>. The list is expanded again when the exclusion
    /// subset changes and at each refresh interval, and each expansion raises the subset's
    /// updated event so that its readers load it again.
    /// </summary>
    public abstract class GroupExpandedUserScanExclusionsProvider<TUserScanExclusionSubset, TGroupExpandedSubset>
        : ReadonlyPrototypeBasedSubsetStorage<TGroupExpandedSubset>
        where TUserScanExclusionSubset : class
        where TGroupExpandedSubset : class, IEntityListSettings<IExpandedScanExcludedItem>
    {
        private readonly GroupExpandedUserScanExclusionsProviderArguments<TUserScanExclusionSubset> _arguments;
        private readonly object _syncRoot = new object();
        private TGroupExpandedSubset _groupExpandedSubset;

        protected GroupExpandedUserScanExclusionsProvider(GroupExpandedUserScanExclusionsProviderArguments<TUserScanExclusionSubset> arguments)
        {
            AdvancedGuard.CheckValuesNotNull(new { arguments });
            _arguments = arguments;

            // The directory is read on the executer's thread, not on the thread that saved the
            // exclusions.
            arguments.UserScanExclusionSubsetHolder.ValueChanged += () => arguments.DelayedJobExecuter.AddDelayedJob(TimeSpan.Zero, Refresh);
            arguments.DelayedJobExecuter.StartPeriodicJob(arguments.RefreshInterval, Refresh);
        }

        protected abstract IEntityListSettings<IScanExcludedItem> GetExclusionListProperty(TUserScanExclusionSubset userScanExclusionSubset);

        /// <summary>
        /// A copy of the latest expansion; the first call expands the list.
        /// </summary>
        public override TGroupExpandedSubset GetPrototype()
        {
            lock (_syncRoot)
            {
                if (_groupExpandedSubset == null)
                {
                    _groupExpandedSubset = Expand();
                }
                return _arguments.SubsetTypeManager.CloneObject(_groupExpandedSubset);
            }
        }

        private void Refresh()
        {
            TGroupExpandedSubset groupExpandedSubset = Expand();
            lock (_syncRoot)
            {
                _groupExpandedSubset = groupExpandedSubset;
            }
            _arguments.Logger.Write(EventSeverity.Verbose, string.Format("{0}: {1} addresses are excluded after the groups were expanded.",
                                                                         typeof(TGroupExpandedSubset).Name, groupExpandedSubset.List.Count));
            _arguments.SubsetUpdatedEventRaiser.RaiseSubsetUpdatedEvent(typeof(TGroupExpandedSubset));
        }

        private TGroupExpandedSubset Expand()
        {
            IEntityListSettings<IScanExcludedItem> exclusionList = GetExclusionListProperty(_arguments.UserScanExclusionSubsetHolder.Value);
            var groupExpandedSubset = _arguments.SubsetTypeManager.CreateObject<TGroupExpandedSubset>();
            groupExpandedSubset.Enabled = exclusionList.Enabled;
            foreach (IExpandedScanExcludedItem expandedItem in exclusionList.List.SelectMany(ExpandItem))
            {
                groupExpandedSubset.List.Add(expandedItem);
            }
            return groupExpandedSubset;
        }

        /// <summary>
        /// A typed address stands for itself; a directory object for its addresses, and a group
        /// for those of all its members.
        /// </summary>
        private IEnumerable<IExpandedScanExcludedItem> ExpandItem(IScanExcludedItem item)
        {
            if (!item.IsAdVerified())
            {
                IExpandedScanExcludedItem expandedItem = CreateExpandedItem();
                expandedItem.Email = item.RawExclusionValue;
                expandedItem.DisplayName = item.RawExclusionValue;
                return new[] { expandedItem };
            }

            IEnumerable<Guid> objectGuids = item.IsContainer ? _arguments.GroupMembersProvider.GetGroupMembers(item.ItemGuid) : new[] { item.ItemGuid };
            return objectGuids.SelectMany(objectGuid => _arguments.MemberEmailsProvider.GetMemberEmails(objectGuid, CreateExpandedItem));
        }

        private IExpandedScanExcludedItem CreateExpandedItem()
        {
            return _arguments.SubsetTypeManager.CreateObject<IExpandedScanExcludedItem>();
        }
    }
}

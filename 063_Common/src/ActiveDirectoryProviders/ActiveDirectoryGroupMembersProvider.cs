using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration.Logging;

namespace Common.ActiveDirectoryProviders
{
    /// <summary>
    /// Lists the members of a directory group the exclusion lists name by its object Guid.
    /// </summary>
    public class ActiveDirectoryGroupMembersProvider
    {
        /// <summary>
        /// The LDAP matching rule that follows membership through nested groups.
        /// </summary>
        private const string InChainMemberOfFilter = "(memberOf:1.2.840.113556.1.4.1941:={0})";

        private readonly IComponentLogger<ConfigurationEventType> _logger;

        public ActiveDirectoryGroupMembersProvider(IComponentLogger<ConfigurationEventType> logger)
        {
            AdvancedGuard.CheckValuesNotNull(new { logger });
            _logger = logger;
        }

        /// <summary>
        /// The object Guids of the group's members, those of nested groups included. A group that
        /// cannot be found is logged and has no members.
        /// </summary>
        public virtual IEnumerable<Guid> GetGroupMembers(Guid groupGuid)
        {
            using (DirectoryEntry group = ActiveDirectoryProviderHelper.SearchByGuid(groupGuid))
            {
                if (group == null)
                {
                    _logger.Write(EventSeverity.Warning, string.Format("The group {0} was not found in Active Directory; it is excluded with no members.", groupGuid));
                    return Enumerable.Empty<Guid>();
                }

                // The distinguished name goes into a filter, where these characters must be escaped.
                string groupDn = group.Properties.GetStringAttribute("distinguishedName", string.Empty)
                    .Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29");
                using (var searcher = new DirectorySearcher(string.Format(InChainMemberOfFilter, groupDn), new[] { "objectGUID" }))
                using (SearchResultCollection members = searcher.FindAll())
                {
                    return members.Cast<SearchResult>().Select(member => new Guid((byte[])member.Properties["objectGUID"][0])).ToArray();
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using Configuration.SecurityForExchange.ScanExcludedItem;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration.Logging;

namespace Common.ActiveDirectoryProviders
{
    /// <summary>
    /// Reads the e-mail addresses of a directory user, contact or group found by its object Guid.
    /// </summary>
    public class ActiveDirectoryMemberEmailsProvider
    {
        private const string SmtpProxyAddressPrefix = "smtp:";

        private readonly IComponentLogger<ConfigurationEventType> _logger;

        public ActiveDirectoryMemberEmailsProvider(IComponentLogger<ConfigurationEventType> logger)
        {
            AdvancedGuard.CheckValuesNotNull(new { logger });
            _logger = logger;
        }

        /// <summary>
        /// One item, made by <paramref name="createItem"/>, for each SMTP address of the object (its
        /// proxy addresses and its mail attribute), each with the object's legacyExchangeDN and
        /// display name. An object that cannot be found is logged and has no addresses.
        /// </summary>
        public virtual IEnumerable<IExpandedScanExcludedItem> GetMemberEmails(Guid memberGuid, Func<IExpandedScanExcludedItem> createItem)
        {
            using (DirectoryEntry member = ActiveDirectoryProviderHelper.SearchByGuid(memberGuid))
            {
                if (member == null)
                {
                    _logger.Write(EventSeverity.Warning, string.Format("The object {0} was not found in Active Directory; none of its addresses is excluded.", memberGuid));
                    return Enumerable.Empty<IExpandedScanExcludedItem>();
                }

                string legacyExchangeDn = member.Properties.GetStringAttribute("legacyExchangeDN", string.Empty);
                string displayName = member.Properties.GetStringAttribute("displayName", string.Empty);
                return member.Properties["proxyAddresses"].Cast<object>().Select(address => address.ToString())
                    .Where(address => address.StartsWith(SmtpProxyAddressPrefix, StringComparison.OrdinalIgnoreCase))
                    .Select(address => address.Substring(SmtpProxyAddressPrefix.Length))
                    .Concat(new[] { member.Properties.GetStringAttribute("mail", string.Empty) })
                    .Where(email => email.Length > 0)
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .Select(email =>
                    {
                        IExpandedScanExcludedItem item = createItem();
                        item.Email = email;
                        item.LegacyExchangeDn = legacyExchangeDn;
                        item.DisplayName = displayName;
                        return item;
                    })
                    .ToArray();
            }
        }
    }
}

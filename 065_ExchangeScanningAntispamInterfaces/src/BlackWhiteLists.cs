/*
 * Carries the six lists that IKasDatabase.CreateSession takes. Two are weighted zone lists: the
 * DNS blacklist and the spam URL realtime blocklist. The other four are black and white lists of
 * e-mail addresses and IPs as plain strings.
 */
using System.Collections.ObjectModel;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The black and white lists a session is created with.
    /// </summary>
    public class BlackWhiteLists
    {
        /// <summary>
        /// Nothing is checked for null. A ReadOnlyCollection is a view over its list, so later
        /// changes to a list behind one of these show through to the session's creator.
        /// </summary>
        public BlackWhiteLists(ReadOnlyCollection<ItemWithWeight> dnsBlacklist,
            ReadOnlyCollection<ItemWithWeight> spamUrlRealtimeBlocklist,
            ReadOnlyCollection<string> emailBlacklist,
            ReadOnlyCollection<string> emailWhitelist,
            ReadOnlyCollection<string> ipBlacklist,
            ReadOnlyCollection<string> ipWhitelist)
        {
            DnsBlacklist = dnsBlacklist;
            SpamUrlRealtimeBlocklist = spamUrlRealtimeBlocklist;
            EmailBlacklist = emailBlacklist;
            EmailWhitelist = emailWhitelist;
            IpBlacklist = ipBlacklist;
            IpWhitelist = ipWhitelist;
        }

        public ReadOnlyCollection<ItemWithWeight> DnsBlacklist { get; private set; }
        public ReadOnlyCollection<ItemWithWeight> SpamUrlRealtimeBlocklist { get; private set; }
        public ReadOnlyCollection<string> EmailBlacklist { get; private set; }
        public ReadOnlyCollection<string> EmailWhitelist { get; private set; }
        public ReadOnlyCollection<string> IpBlacklist { get; private set; }
        public ReadOnlyCollection<string> IpWhitelist { get; private set; }
    }
}

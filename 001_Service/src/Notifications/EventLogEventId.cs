/*
 * Fixed numeric ids used when writing notifications about outdated bases, message reports and
 * licensing states to the event log.
 */
namespace Service.Notifications
{
    public static class EventLogEventId
    {
        public static readonly int BasesOutdated = 1000;
        public static readonly int MessageReport = 1001;
        public static readonly int LicensingExpiration = 1004;
        public static readonly int LicensingOutdated = 1005;
        public static readonly int LicensingBlacklisted = 1006;
        public static readonly int LicensingNotInstalled = 1007;
    }
}

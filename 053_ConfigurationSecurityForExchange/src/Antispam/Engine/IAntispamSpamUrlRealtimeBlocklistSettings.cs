using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
    /// <summary>
    /// Realtime blocklist zones for URLs found in messages.
    /// </summary>
    [FileStored]
    public interface IAntispamSpamUrlRealtimeBlocklistSettings : IEntityListSettings<IDnsListItem>
    {
    }
}

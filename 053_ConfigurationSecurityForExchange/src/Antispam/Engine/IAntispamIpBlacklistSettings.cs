using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
    /// <summary>
    /// Blocked sender IP addresses.
    /// </summary>
    [FileStored]
    public interface IAntispamIpBlacklistSettings : IEntityListSettings<IIpListItem>
    {
    }
}

using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
    /// <summary>
    /// Trusted sender IP addresses.
    /// </summary>
    [FileStored]
    public interface IAntispamIpWhitelistSettings : IEntityListSettings<IIpListItem>
    {
    }
}

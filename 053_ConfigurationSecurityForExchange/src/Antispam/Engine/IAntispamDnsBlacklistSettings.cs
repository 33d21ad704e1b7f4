using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
    /// <summary>
    /// DNS blacklist zones that the antispam engine checks.
    /// </summary>
    [FileStored]
    public interface IAntispamDnsBlacklistSettings : IEntityListSettings<IDnsListItem>
    {
    }
}

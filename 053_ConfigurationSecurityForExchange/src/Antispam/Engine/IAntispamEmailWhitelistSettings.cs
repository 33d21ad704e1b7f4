using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.Subsets.Miscellaneous;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
    /// <summary>
    /// Trusted sender e-mail addresses.
    /// </summary>
    [FileStored]
    public interface IAntispamEmailWhitelistSettings : IEntityListSettings<IEmailListItem>
    {
    }
}

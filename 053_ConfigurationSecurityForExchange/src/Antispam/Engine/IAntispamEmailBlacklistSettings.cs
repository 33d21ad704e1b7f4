using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.Subsets.Miscellaneous;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
    /// <summary>
    /// Blocked sender e-mail addresses.
    /// </summary>
    [FileStored]
    public interface IAntispamEmailBlacklistSettings : IEntityListSettings<IEmailListItem>
    {
    }
}

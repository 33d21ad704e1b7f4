using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.Subsets.Miscellaneous;

namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    /// <summary>
    /// Recipient e-mail addresses excluded from antispam scanning.
    /// </summary>
    [FileStored]
    public interface IAntispamEmailExclusionListSettings : IEntityListSettings<IEmailListItem>
    {
    }
}

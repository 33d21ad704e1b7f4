using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Updates;

namespace Configuration.SecurityForExchange.Updates
{
    /// <summary>
    /// Result of the last antispam database update on this server.
    /// </summary>
    [FileStored]
    public interface IAntispamUpdateStatusSubset : IUpdateStatus
    {
    }
}

using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Updates;

namespace Configuration.SecurityForExchange.Updates
{
    /// <summary>
    /// Marks an antivirus database update that has started and not finished.
    /// </summary>
    [FileStored]
    public interface IAntivirusUpdaterTransactionSubset : IUpdaterTransactionSubset
    {
    }
}

using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Generated mailbox reports, shared by the cluster.
    /// </summary>
    [ClusterStored]
    public interface IReportStorageRegistryMailboxSubset : IReportStorageRegistrySubsetBase
    {
    }
}

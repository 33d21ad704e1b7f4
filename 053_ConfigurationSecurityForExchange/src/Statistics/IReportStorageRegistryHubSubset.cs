using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Generated reports kept on this (hub transport) server.
    /// </summary>
    [FileStored]
    public interface IReportStorageRegistryHubSubset : IReportStorageRegistrySubsetBase
    {
    }
}

using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange
{
    /// <summary>
    /// Product version that wrote the shared (cluster) configuration.
    /// </summary>
    [ClusterStored]
    public interface IProductVersionSubsetClustered : IProductVersionSubset
    {
    }
}

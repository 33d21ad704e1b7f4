using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange
{
    /// <summary>
    /// Product version that wrote the local configuration of this server.
    /// </summary>
    [FileStored]
    public interface IProductVersionSubsetLocal : IProductVersionSubset
    {
    }
}

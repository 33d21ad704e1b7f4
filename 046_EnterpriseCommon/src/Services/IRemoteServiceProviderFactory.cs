/*
 * Returns a connection-aware remote service provider for a server name.
 */
namespace Enterprise.Common.Services
{
    public interface IRemoteServiceProviderFactory
    {
        IRemoteServiceProvider GetRemoteServiceProvider(string serverName);
    }
}

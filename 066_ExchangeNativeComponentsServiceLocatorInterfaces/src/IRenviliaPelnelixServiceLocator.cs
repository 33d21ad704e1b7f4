using Enterprise.Pelnelix.Interfaces;

namespace Exchange.NativeComponents.ServiceLocator.Interfaces
{
    /// <summary>
    /// The service locator of the antispam engine's components, which also takes the proxy the
    /// components reach the network through.
    /// </summary>
    public interface IRenviliaPelnelixServiceLocator : IPelnelixServiceLocator
    {
        void SetProxySettings(ProxySettings proxySettings);
    }
}

/*
 * Hands out WCF client proxies for one endpoint describer, creating one reflected wrapper per
 * service type on first request and caching it in a synchronized dictionary, so later requests for
 * that type return the same wrapper's service. Dispose disposes every cached wrapper and empties
 * the cache.
 */
using System;
using Enterprise.Common.Threading;

namespace Enterprise.Common.Services.Wcf
{
    [Concurrent]
    public sealed class WcfLocalServiceProvider : IWcfDisposableServiceProvider, IDisposable
    {
        private readonly IWcfServiceEndpointDescriber _serviceEndpointDescriber;
        private readonly IWcfReflectedServiceWrapperFactory _wrapperFactory;
        private readonly Threading.SynchronizedCollections.SynchronizedDictionary<Type, IWcfReflectedServiceWrapper> _wrappers =
            new Threading.SynchronizedCollections.SynchronizedDictionary<Type, IWcfReflectedServiceWrapper>();

        public WcfLocalServiceProvider(IWcfServiceEndpointDescriber serviceEndpointDescriber, IWcfReflectedServiceWrapperFactory wrapperFactory)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { serviceEndpointDescriber, wrapperFactory });

            _serviceEndpointDescriber = serviceEndpointDescriber;
            _wrapperFactory = wrapperFactory;
        }

        public T GetService<T>() where T : class
        {
            // The cast throws InvalidCastException if the wrapper's service does not implement T.
            return (T)GetService(typeof(T));
        }

        public object GetService(Type serviceType)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { serviceType });

            return _wrappers.GetOrCreateValue(serviceType, () => _wrapperFactory.Create(serviceType, _serviceEndpointDescriber))
                .GetService();
        }

        public void Dispose()
        {
            foreach (var wrapper in _wrappers.Values)
            {
                wrapper.Dispose();
            }
            // After Clear, a later GetService builds and caches a fresh wrapper.
            _wrappers.Clear();
        }
    }
}

/*
 * Produces a proxy for service interface T that sends every call through a WcfRemotingInterceptor.
 * The interceptor uses an invoke wrapper built around the service object that the inner WCF
 * wrapper returns. That invoke wrapper's remoting-error and target-acquired events are wired to
 * log entries naming the service address, so lost and restored connections are logged with their
 * endpoint. The inner wrapper is obtained once in the constructor. Each GetService call builds a
 * new proxy, a new invoke wrapper and new event subscriptions.
 */
using System;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Spring.Aop;
using Spring.Aop.Framework;

namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfServiceRemoteWrapper<T> : IWcfServiceWrapper<T> where T : class
    {
        private readonly IWcfServiceWrapper<T> _wrappedWrapper;
        private readonly WcfInvokeWrapperFactory<T> _invokeWrapperFactory;
        private readonly IWcfServiceEndpointDescriber _serviceEndpointDescriber;
        private readonly IComponentLogger<RemoteProviderEvent> _logger;
        private readonly IResourceProvider _resourceProvider;

        public WcfServiceRemoteWrapper(IWcfServiceWrapperFactory wrappedProviderFactory, WcfInvokeWrapperFactory<T> invokeWrapperFactory,
                                       IWcfServiceEndpointDescriber serviceEndpointDescriber, IComponentLogger<RemoteProviderEvent> logger,
                                       IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(wrappedProviderFactory, invokeWrapperFactory, serviceEndpointDescriber, logger, resourceProvider);

            // Taken once here, so all proxies created by GetService share this inner wrapper.
            _wrappedWrapper = wrappedProviderFactory.GetWrapper<T>();
            _invokeWrapperFactory = invokeWrapperFactory;
            _serviceEndpointDescriber = serviceEndpointDescriber;
            _logger = logger;
            _resourceProvider = resourceProvider;
        }

        private void HandleRemotingError(Exception exception)
        {
            // The localized text is a format string that receives the service address as {0}. The
            // exception's ToString output is appended after a space.
            _logger.Write(string.Format(_resourceProvider.GetString_Server_ConnectionLost(), _serviceEndpointDescriber.GetServiceAddress(typeof(T))) + " " + exception,
                RemoteProviderEvent.ConnectionLost);
        }

        private void OnConnectionRestored()
        {
            _logger.Write(string.Format(_resourceProvider.GetString_Server_ConnectionEstablished(), _serviceEndpointDescriber.GetServiceAddress(typeof(T))),
                RemoteProviderEvent.ConnectionEstablished);
        }

        #region IWcfServiceWrapper<T> Members

        public T GetService()
        {
            // The proxy's target source is built from T alone; actual calls are routed through the
            // interceptor added below.
            var factory = new ProxyFactory
                              {
                                  TargetSource = new SurrogateStaticTargetSource(typeof(T))
                              };
            factory.AddInterface(typeof(T));
            // The inner wrapper's GetService is called once for each proxy built here.
            var invokeWrapper = _invokeWrapperFactory.CreateInvokeWrapper(_wrappedWrapper.GetService());
            // The handlers stay attached to this invoke wrapper for as long as the wrapper is
            // alive.
            invokeWrapper.RemotingErrorOccured += HandleRemotingError;
            invokeWrapper.RemoteTargetAcquired += OnConnectionRestored;
            factory.AddAdvice(new WcfRemotingInterceptor<T>(invokeWrapper));
            return (T)factory.GetProxy();
        }
        #endregion
    }
}

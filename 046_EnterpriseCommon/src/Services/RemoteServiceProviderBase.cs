/*
 * Serves remote services as interface proxies. GetService gets the RemoteWrapper for the requested
 * type from a cache, creating it through the wrapper factory if needed, and wraps it in a new
 * proxy whose advice comes from the subclass's CreateMethodInterceptor. The remote provider given
 * to every wrapper is itself a proxy over the provider-level wrapper, built once. Wrappers report
 * back through events. An error marks the provider-level wrapper and the other wrappers as lost,
 * logs it and raises ConnectionLost. A target acquisition restores all of them, logs it and raises
 * ConnectionEstablished.
 */
using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading.SynchronizedCollections;
using AopAlliance.Intercept;
using Spring.Aop;
using Spring.Aop.Framework;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Services
{
    public abstract class RemoteServiceProviderBase : IRemoteServiceProvider
    {
        private event Action _connectionLost = Actions.DoNothing;
        private event Action _connectionEstablished = Actions.DoNothing;

        /// <summary>
        /// This is the provider-level wrapper: it reaches the remote IProvider object, and every
        /// service wrapper resolves its target through it.
        /// </summary>
        private readonly IServiceWrapper _remoteProviderWrapper;
        /// <summary>
        /// Holds one wrapper per service type, kept for the provider's lifetime; the synchronized
        /// dictionary is shared by GetService and the connection fan-out.
        /// </summary>
        private readonly SynchronizedDictionary<Type, RemoteWrapper> _createdWrappers = new SynchronizedDictionary<Type, RemoteWrapper>();
        /// <summary>
        /// An IProvider proxy over _remoteProviderWrapper, created lazily by GetWrappedProvider.
        /// </summary>
        private IProvider _wrapped;
        private readonly IRemoteWrapperFactory _defaultWrapperFactory;
        private readonly IComponentLogger<RemoteProviderEvent> _logger;
        private readonly IResourceProvider _resourceProvider;
        private readonly string _serverName;

        protected RemoteServiceProviderBase(IServiceWrapper remoteProviderWrapper, IRemoteWrapperFactory serviceWrapperFactory, IComponentLogger<RemoteProviderEvent> logger, IResourceProvider resourceProvider, string serverName)
        {
            AdvancedGuard.CheckValuesNotNull(remoteProviderWrapper, serviceWrapperFactory, logger, resourceProvider);

            _logger = logger;
            _resourceProvider = resourceProvider;
            _defaultWrapperFactory = serviceWrapperFactory;
            _serverName = serverName;
            _remoteProviderWrapper = remoteProviderWrapper;
        }

        public event Action ConnectionLost
        {
            add { _connectionLost += value; }
            remove { _connectionLost -= value; }
        }
        public event Action ConnectionEstablished
        {
            add { _connectionEstablished += value; }
            remove { _connectionEstablished -= value; }
        }

        public object GetService(Type serviceType)
        {
            AdvancedGuard.CheckValuesNotNull(serviceType, _defaultWrapperFactory);
            // The proxy is generated from the interface alone, so class types are rejected here,
            // before any wrapper is created.
            Guard.CheckTrue<ArgumentException>(serviceType.IsInterface, () => new ArgumentException("T must be an interface."));
            return CreateAdvicedRemoteService(GetServiceWrapper(serviceType), serviceType);
        }

        public void EstablishConnection()
        {
            // Establishing a connection means acquiring the remote provider object through the
            // provider-level wrapper.
            _remoteProviderWrapper.AquireRemoteTarget();
        }

        /// <summary>
        /// Runs whenever any service wrapper raises RemoteTargetAcquired, so one reacquisition
        /// notifies the provider-level wrapper and every cached wrapper, including the one that
        /// reported it.
        /// </summary>
        private void OnConnectionRestored()
        {
            _remoteProviderWrapper.OnConnectionRestored();
            foreach (var value in _createdWrappers.Values)
                value.OnConnectionRestored();

            _logger.Write(string.Format(_resourceProvider.GetString_Server_ConnectionEstablished(), _serverName), RemoteProviderEvent.ConnectionEstablished);
            _connectionEstablished();
        }

        protected abstract IMethodInterceptor CreateMethodInterceptor(IServiceWrapper wrapper);

        private RemoteWrapper GetServiceWrapper(Type serviceType)
        {
            // The first wrapper created for a type is stored, and later calls reuse it together
            // with its event subscriptions.
            return _createdWrappers.GetOrCreateValue(serviceType, () => CreateServiceWrapper(serviceType));
        }

        private RemoteWrapper CreateServiceWrapper(Type serviceType)
        {
            AdvancedGuard.CheckValuesNotNull(serviceType);
            // serverName is only passed through to the factory; this class does not check it.
            var wrapper = _defaultWrapperFactory.CreateRemoteWrapper(serviceType, _serverName, GetWrappedProvider());
            // The lambda captures serviceType, so the error handler knows which wrapper reported
            // the error and can skip it.
            wrapper.RemotingErrorOccured += exception => HandleRemotingError(serviceType, exception);
            wrapper.RemoteTargetAcquired += OnConnectionRestored;
            return wrapper;
        }

        private object CreateAdvicedRemoteService(IServiceWrapper wrapper, Type serviceType)
        {
            AdvancedGuard.CheckValuesNotNull(wrapper, serviceType);
            Guard.CheckTrue(serviceType.IsInterface, "IsInterface");

            var ret = new ProxyFactory()
                          {
                              TargetSource = new SurrogateStaticTargetSource(serviceType)
                          };
            ret.AddInterface(serviceType);
            ret.AddAdvice(CreateMethodInterceptor(wrapper));

            var proxy = ret.GetProxy();

            Guard.EnsureNotNull(proxy, "ret");

            // Confirms that the generated proxy implements the requested interface before
            // returning it, since GetWrappedProvider casts the result to IProvider.
            Guard.CheckTrue(serviceType.IsAssignableFrom(proxy.GetType()), "serviceType.IsAssignableFrom(ret.GetType())");
            return proxy;
        }

        /// <summary>
        /// Steps run in order: the provider-level wrapper, then the other service wrappers, then a
        /// log entry with the exception text appended, then subscribers.
        /// </summary>
        private void HandleRemotingError(Type reportingServiceType, Exception exception)
        {
            _remoteProviderWrapper.OnConnectionLost();
            InvalidateExistingWrappers(reportingServiceType);

            _logger.Write(string.Format(_resourceProvider.GetString_Server_ConnectionLost(), _serverName) + " " + exception, RemoteProviderEvent.ConnectionLost);
            _connectionLost();
        }

        private void InvalidateExistingWrappers(Type reportingServiceType)
        {
            // all wrappers except for the reporting one shold be invalidated whenver an error
            // occur as these scenarios are mutualy exclusive - error happens either on reconnect
            // or reporting wrapper reveals connection error
            foreach (var wrapperEntry in _createdWrappers.Where(wrapperEntry => !wrapperEntry.Key.Equals(reportingServiceType)))
                wrapperEntry.Value.OnConnectionLost();
        }

        private IProvider GetWrappedProvider()
        {
            // Built when the first service wrapper is created and reused afterwards, so every
            // remote lookup goes through _remoteProviderWrapper.
            _wrapped = _wrapped ?? (IProvider)CreateAdvicedRemoteService(_remoteProviderWrapper, typeof(IProvider));
            return _wrapped;
        }
    }
}

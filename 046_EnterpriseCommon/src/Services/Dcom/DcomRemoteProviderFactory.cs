/*
 * Creates DCOM remote service providers by server name. Each provider gets a delegate that asks
 * the wrapped factory for that server's provider object while the activation context is active.
 * The delegate runs when a connection is needed, not when the provider is created. The default
 * wrapper factory and activation context can be replaced, and each new provider takes their
 * current values.
 */
using Enterprise.Common;
using Enterprise.Common.SideBySide;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Services.Dcom
{
    public sealed class DcomRemoteProviderFactory : IProviderFactory, IRemoteServiceProviderFactory
    {
        private readonly IProviderFactory _wrappedFactory;
        private readonly IComponentLogger<RemoteProviderEvent> _logger;
        private readonly IResourceProvider _resourceProvider;
        /// <summary>
        /// Reassigned through ExecutionContext; GetRemoteProvider reads this field at call time,
        /// not the value captured when a provider was made.
        /// </summary>
        private IActivationContext _activationContext;
        private IRemoteWrapperFactory _defaultWrapperFactory;

        public DcomRemoteProviderFactory(IProviderFactory wrappedFactory, IComponentLogger<RemoteProviderEvent> logger, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(wrappedFactory, logger, resourceProvider);

            _wrappedFactory = wrappedFactory;
            _logger = logger;
            _resourceProvider = resourceProvider;

            // These defaults make the factory usable without setup: DCOM wrappers that retry once,
            // and an activation context that does nothing.
            DefaultWrapperFactory =  new DcomReconnectingOnCallWrapperFactory(resourceProvider);
            ExecutionContext = new EmptyActivationContext();
        }

        public IActivationContext ExecutionContext
        {
            get { return _activationContext; }
            set
            {
                Guard.CheckNotNull(value, "value");
                _activationContext = value;
            }
        }

        public IRemoteWrapperFactory DefaultWrapperFactory
        {
            get { return _defaultWrapperFactory; }
            set
            {
                AdvancedGuard.CheckValuesNotNull(value);
                _defaultWrapperFactory = value;
            }
        }

        public IProvider GetProvider(string serverName)
        {
            return GetRemoteServiceProvider(serverName);
        }

        public IRemoteServiceProvider GetRemoteServiceProvider(string serverName)
        {
            // Returns a new provider on every call, and GetProvider does the same; nothing is
            // cached per server name.
            return new DcomRemoteProvider(() => GetRemoteProvider(serverName), DefaultWrapperFactory, ExecutionContext, _logger, _resourceProvider, serverName);
        }

        private object GetRemoteProvider(string serverName)
        {
            // Because the field is read here, a context set after a provider was created applies
            // to its later connections, while that provider's interceptor keeps the earlier
            // context. The using block disposes the activation once the wrapped factory returns.
            using (_activationContext.Activate())
            {
                return _wrappedFactory.GetProvider(serverName);
            }
        }
    }
}

/*
 * Creates one DCOM fallback wrapper per requested service type. Each wrapper gets a delegate that
 * asks the remote provider for that type only when a target is needed. It also gets the fallback
 * service for the same type, resolved once when the wrapper is created. The shared settings come
 * from the base class.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Services.Dcom
{
    public sealed class DcomFallbackedWrapperFactory : FallbackedWrapperFactoryBase
    {
        private readonly IResourceProvider _resourceProvider;

        public DcomFallbackedWrapperFactory(IProvider fallbackServiceProvider, TimeSpan reconnectAttemptLag, ICurrentTimeProvider timeProvider, IResourceProvider resourceProvider)
            : base(fallbackServiceProvider, reconnectAttemptLag, timeProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);
            _resourceProvider = resourceProvider;
        }

        public override RemoteWrapper CreateRemoteWrapper(Type serviceType, string serverName, IProvider remoteProvider)
        {
            AdvancedGuard.CheckValuesNotNull(serviceType, remoteProvider);
            // The remote lookup sits inside a lambda, so it runs each time the manager acquires a
            // target, while the fallback is fetched here once; a null serverName is left to
            // DcomRemoteServiceManager's constructor guard.
            return new DcomFallbackedRemoteWrapper(
                () => remoteProvider.GetService(serviceType),
                serverName,
                FallbackServiceProvider.GetService(serviceType),
                ReconnectAttemptLag,
                TimeProvider,
                _resourceProvider);
        }
    }
}

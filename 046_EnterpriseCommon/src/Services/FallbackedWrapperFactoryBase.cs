/*
 * Holds the settings shared by the fallback wrapper factories: the fallback service provider, the
 * reconnect lag and the time provider. All three are validated in the constructor and exposed
 * read-only to subclasses, which implement CreateRemoteWrapper.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Common.Services
{
    public abstract class FallbackedWrapperFactoryBase : IRemoteWrapperFactory
    {
        public abstract RemoteWrapper CreateRemoteWrapper(Type serviceType, string serverName, IProvider remoteProvider);

        protected FallbackedWrapperFactoryBase(IProvider fallbackServiceProvider, TimeSpan reconnectAttemptLag, ICurrentTimeProvider timeProvider)
        {
            AdvancedGuard.CheckValuesNotNull(fallbackServiceProvider, timeProvider);
            // RemoteProviderUtils checks the lag before any property is assigned; the parameter
            // name is passed in for its error message.
            RemoteProviderUtils.CheckReconnectAttemptLag(reconnectAttemptLag, "reconnectAttemptLag");

            FallbackServiceProvider = fallbackServiceProvider;
            TimeProvider = timeProvider;
            ReconnectAttemptLag = reconnectAttemptLag;
        }

        protected TimeSpan ReconnectAttemptLag { get; private set; }
        protected IProvider FallbackServiceProvider { get; private set; }
        protected ICurrentTimeProvider TimeProvider { get; private set; }
    }
}

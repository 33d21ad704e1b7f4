/*
 * Builds WCF fallback wrappers: for a requested service type it fetches the service from the
 * remote provider and the same type from the fallback provider, and pairs them with the shared
 * reconnect lag and time provider.
 */
using System;

namespace Enterprise.Common.Services.Wcf
{
    public sealed class WcfFallbackedServiceWrapperFactory : FallbackedWrapperFactoryBase
    {
        public WcfFallbackedServiceWrapperFactory(
            IProvider fallbackServiceProvider, TimeSpan reconnectAttemptLag, ICurrentTimeProvider timeProvider) :
            base(fallbackServiceProvider, reconnectAttemptLag, timeProvider)
        {
        }

        public override RemoteWrapper CreateRemoteWrapper(System.Type serviceType, string serverName, IProvider remoteProvider)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { serviceType, remoteProvider });

            return new WcfFallbackedServiceWrapper(
                remoteProvider.GetService(serviceType),
                FallbackServiceProvider.GetService(serviceType),
                ReconnectAttemptLag, TimeProvider);
        }
    }
}

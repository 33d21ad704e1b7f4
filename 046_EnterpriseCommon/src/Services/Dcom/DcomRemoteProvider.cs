/*
 * Provides DCOM services to callers. The base class reaches the remote provider object through a
 * DCOM wrapper that retries once. Calls on each per-service proxy go through a RemotingInterceptor
 * that holds the activation context given here.
 */
using System;
using AopAlliance.Intercept;
using Spring.Aop;
using Enterprise.Common.SideBySide;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Services.Dcom
{
    public sealed class DcomRemoteProvider : RemoteServiceProviderBase
    {
        private readonly IActivationContext _activationContext;

        public DcomRemoteProvider(Func<object> getRemoteTarget, IRemoteWrapperFactory wrapperFactory, IActivationContext activationContext, IComponentLogger<RemoteProviderEvent> logger, IResourceProvider resourceProvider, string serverName)
            : base(new DcomReconnectingOnCallRemoteWrapper(getRemoteTarget, serverName, resourceProvider), wrapperFactory, logger, resourceProvider, serverName)
        {
            AdvancedGuard.CheckValuesNotNull(activationContext);
            _activationContext = activationContext;
        }

        /// <summary>
        /// The base class calls this for every proxy it builds, so each service proxy gets its own
        /// interceptor, and all of them share this provider's activation context.
        /// </summary>
        protected override IMethodInterceptor CreateMethodInterceptor(IServiceWrapper wrapper)
        {
            return new RemotingInterceptor(wrapper, _activationContext);
        }
    }
}

/*
 * Pairs a DcomRemoteServiceManager, built from the target delegate, server name and resource
 * provider, with FallbackedRemoteWrapperBase, which receives the fallback object, reconnect lag
 * and time provider unchanged.
 */
using System;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Services.Dcom
{
    public sealed class DcomFallbackedRemoteWrapper : FallbackedRemoteWrapperBase
    {
        public DcomFallbackedRemoteWrapper(
            Func<object> getRemoteTarget,
            string serverName,
            object fallback,
            TimeSpan reconnectAttemptLag,
            ICurrentTimeProvider timeProvider,
            IResourceProvider resourceProvider)
            : base(new DcomRemoteServiceManager(getRemoteTarget, serverName, resourceProvider), fallback, reconnectAttemptLag, timeProvider)
        {
        }
    }
}

/*
 * Wraps a DcomRemoteServiceManager so that a call failing with RemoteServiceAccessException is
 * attempted once more. The manager clears its cached target before throwing that exception, so the
 * second attempt reacquires a target through the delegate. The factory in this file builds one
 * such wrapper per service type, with a delegate that resolves that type from the remote provider.
 */
using System;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Services;
using Enterprise.Common.Threading;

namespace Enterprise.Common.Services.Dcom
{
    [Concurrent]
        public sealed class DcomReconnectingOnCallRemoteWrapper : RemoteWrapper
    {
        public DcomReconnectingOnCallRemoteWrapper(Func<object> getRemoteTarget, string serverName, IResourceProvider resourceProvider) : base(new DcomRemoteServiceManager(getRemoteTarget, serverName, resourceProvider))
        {
        }

        public override object Invoke(Func<object, object> invokeAction)
        {
            AdvancedGuard.CheckValuesNotNull(invokeAction);
            // A budget of 2 means the original attempt plus at most one retry.
            return RecursiveInvoke(invokeAction, 2);
        }

        // Assumes error is only temporary (COM recovery)
        private object RecursiveInvoke(Func<object, object> invokeAction, int triesLeft)
        {
            // The budget drops before each attempt: starting from 2, the first attempt leaves 1,
            // so a failure retries; the retry leaves 0, so a second failure is rethrown.
            triesLeft--;
            try
            {
                return ServiceManager.Invoke(invokeAction);
            }
            catch (RemoteServiceAccessException)
            {
                // Only RemoteServiceAccessException is caught, which the manager raises for
                // recognised DCOM errors; any other exception propagates without a retry.
                if (triesLeft > 0)
                {

                    return RecursiveInvoke(invokeAction, triesLeft);
                }
                throw;
            }
        }
    }

    public sealed class DcomReconnectingOnCallWrapperFactory : IRemoteWrapperFactory
    {
        private readonly IResourceProvider _resourceProvider;

        public DcomReconnectingOnCallWrapperFactory(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);
            _resourceProvider = resourceProvider;
        }

        public RemoteWrapper CreateRemoteWrapper(Type serviceType, string serverName, IProvider remoteProvider)
        {
            AdvancedGuard.CheckValuesNotNull(serviceType, remoteProvider);
            return new DcomReconnectingOnCallRemoteWrapper(() => remoteProvider.GetService(serviceType), serverName, _resourceProvider);
        }
    }
}

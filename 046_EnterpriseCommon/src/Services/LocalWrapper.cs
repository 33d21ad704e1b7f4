/*
 * Wraps an in-process object: Invoke passes the held service straight to the action. The
 * connection hooks are empty because a local object has no connection.
 */
using System;
using Enterprise.Common.SideBySide;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Services
{
    public class LocalWrapper : IServiceWrapper
    {
        private readonly object _service;

        public LocalWrapper(object service)
        {
            AdvancedGuard.CheckValuesNotNull(service);
            _service = service;
        }

        /// <summary>
        /// Both events start with no-op handlers, and this class never raises either one.
        /// </summary>
        public event Action<Exception> RemotingErrorOccured = Actions.DoNothing;
        public event Action RemoteTargetAcquired = Actions.DoNothing;

        public object Invoke(Func<object, object> invokeAction)
        {
            AdvancedGuard.CheckValuesNotNull(invokeAction);
            return invokeAction(_service);
        }

        public void OnConnectionLost()
        {
        }

        public void OnConnectionRestored()
        {
        }

        public void AquireRemoteTarget()
        {
        }
    }
}

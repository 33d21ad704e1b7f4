/*
 * Manages a DCOM target that is acquired lazily and cached. Invoke runs the caller's action
 * against the cached target, acquiring it through the supplied delegate on first use or after
 * invalidation. A successful acquisition raises ConnectionEstablished. Acquisition failures are
 * rethrown as ConnectionEstablishFailedException naming the server. When an action throws an error
 * that DcomRemotingErrors classifies as a remoting error, the cache is cleared, ConnectionLost
 * fires and RemoteServiceAccessException is thrown, so the next call reconnects.
 */
using System;
using System.Runtime.InteropServices;
using Enterprise.Common.Remoting;
using Enterprise.Common.Threading;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Services.Dcom
{
    [Concurrent]
    public class DcomRemoteServiceManager : IServiceInstanceManager
    {
        /// <summary>
        /// Null means no live target; only AquireRemoteTarget sets it and only InvalidateConnection
        /// clears it.
        /// </summary>
        private object _remoteTarget;
        /// <summary>
        /// The events start with no-op handlers, so they can be raised without a null check.
        /// </summary>
        private event Action _connectionEstablished = Actions.DoNothing;
        private event Action<Exception> _connectionLost = Actions.DoNothing<Exception>;

        private readonly Func<object> _getRemoteTarget;
        private readonly string _serverName;
        private readonly IResourceProvider _resourceProvider;

        public DcomRemoteServiceManager(Func<object> getRemoteTarget, string serverName, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(serverName, getRemoteTarget, resourceProvider);

            _getRemoteTarget = getRemoteTarget;
            _serverName = serverName;
            _resourceProvider = resourceProvider;
        }

        public event Action ConnectionEstablished
        {
            add { _connectionEstablished += value; }
            remove { _connectionEstablished -= value; }
        }

        public event Action<Exception> ConnectionLost
        {
            add { _connectionLost += value; }
            remove { _connectionLost -= value; }
        }

        public object Invoke(Func<object, object> invokeAction)
        {
            AdvancedGuard.CheckValuesNotNull(invokeAction);

            try
            {
                return invokeAction.Invoke(GetRemoteTarget());
            }
            catch (SystemException ex)
            {
                // Only COM exceptions whose HRESULT is in DcomRemotingErrors.ErrorCodes, and
                // UnauthorizedAccessException, count as remoting errors; other system exceptions
                // are rethrown unchanged and leave the cached target in place.
                if (DcomRemotingErrors.IsRemotingError(ex))
                {
                    // The cache is cleared before ConnectionLost is raised, so handlers, and any
                    // call they make, see a disconnected manager and reacquire.
                    InvalidateConnection();
                    _connectionLost(ex);
                    throw new RemoteServiceAccessException("Error while accessing remote service", ex);
                }

                throw;
            }
        }

        public void InvalidateConnection()
        {
            _remoteTarget = null;
        }

        public void EstablishConnection()
        {
            GetRemoteTarget();
        }

        private object GetRemoteTarget()
        {
            // A cached target is reused without calling the delegate; only an empty cache triggers
            // acquisition.
            return _remoteTarget ?? AquireRemoteTarget();
        }

        private object AquireRemoteTarget()
        {
            try
            {
                // A null result is rejected by the guard rather than cached, because a null cache
                // means not connected.
                var remoteTarget = Guard.CheckNotNullContract(_getRemoteTarget.Invoke(), "getRemoteTarget delegate returned null");
                _remoteTarget = remoteTarget;
                _connectionEstablished();
                return remoteTarget;
            }
            catch (UnauthorizedAccessException ex)
            {
                // An access denial gets a localized message from the resource provider instead of
                // the exception's own text.
                throw new ConnectionEstablishFailedException(_serverName, _resourceProvider.GetString_Common_AccessDenied(), ex);
            }
            catch (COMException ex)
            {
                // The HRESULT is converted back into its framework exception only to take that
                // exception's message text.
                throw new ConnectionEstablishFailedException(_serverName, Marshal.GetExceptionForHR(ex.ErrorCode).Message, ex);
            }
            catch (RemoteCallHandlingStoppedException ex)
            {
                throw new ConnectionEstablishFailedException(_serverName, ex.Message, ex);
            }
            catch (RemoteServiceAccessException ex)
            {
                throw new ConnectionEstablishFailedException(_serverName, ex.Message, ex);
            }
        }
    }
}

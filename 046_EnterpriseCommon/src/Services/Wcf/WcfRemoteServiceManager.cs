/*
 * Runs calls against one remote service object and tracks whether its connection is up. A
 * communication or timeout error raises ConnectionLost and throws RemoteServiceAccessException.
 * The first successful call after such an error raises ConnectionEstablished. A fault carrying
 * RemoteCallHandlingStoppedException is unwrapped, and its detail is rethrown. Both events are
 * backed by delegate fields that are changed lock-free with compare-and-swap. The fields start as
 * do-nothing delegates, so they can be invoked without a null check. EstablishConnection and
 * InvalidateConnection have empty bodies.
 */
using System;
using System.ServiceModel;
using Enterprise.Common.Remoting;
using Enterprise.Common.Threading;

namespace Enterprise.Common.Services.Wcf
{
    [Concurrent]
    public sealed class WcfRemoteServiceManager : IServiceInstanceManager
    {
        private readonly object _remoteService;
        /// <summary>
        /// Set by a remoting failure and cleared by the next successful call, so
        /// ConnectionEstablished is raised only for a success that follows a failure.
        /// </summary>
        private bool _connectionLost;
        private Action _connectionEstablished = Actions.DoNothing;
        private Action<Exception> _connectionLost_ = Actions.DoNothing<Exception>;

        public WcfRemoteServiceManager(object remoteService)
        {
            AdvancedGuard.CheckValuesNotNull(remoteService);
            _remoteService = remoteService;
        }

        #region IServiceInstanceManager Members

        public object Invoke(Func<object, object> invokeAction)
        {
            AdvancedGuard.CheckValuesNotNull(invokeAction);
            try
            {
                // The result is taken before the flag is checked, so a call that throws never
                // reaches the recovery notification.
                var result = invokeAction(_remoteService);

                if (_connectionLost)
                {
                    _connectionLost = false;
                    _connectionEstablished();
                }

                return result;
            }
            catch (FaultException<RemoteCallHandlingStoppedException> exception)
            {
                // Rethrowing Detail hands callers the server-side exception object itself, not the
                // WCF fault that carried it.
                throw exception.Detail;
            }
            catch (Exception exception)
            {
                // Exceptions that are not remoting errors, including other faults, are rethrown
                // with a bare throw so their stack trace is kept.
                if (IsRemotingError(exception))
                {
                    _connectionLost = true;
                    _connectionLost_(exception);
                    throw new RemoteServiceAccessException("Error while accessing remote service", exception);
                }
                throw;
            }
        }

        public event Action ConnectionEstablished
        {
            add
            {
                // Compare-and-swap loop: combine the handler onto a snapshot and publish it only
                // if no other thread changed the field in between. Otherwise retry with the value
                // that CompareExchange returned. The remove accessor and the ConnectionLost
                // accessors follow the same pattern.
                Action _ = _connectionEstablished;
                Action a, b;
                do
                {
                    a = _;
                    b = (Action)Delegate.Combine(a, value);
                    _ = System.Threading.Interlocked.CompareExchange(ref _connectionEstablished, b, a);
                }
                while (_ != a);
            }
            remove
            {
                Action _ = _connectionEstablished;
                Action a, b;
                do
                {
                    a = _;
                    b = (Action)Delegate.Remove(a, value);
                    _ = System.Threading.Interlocked.CompareExchange(ref _connectionEstablished, b, a);
                }
                while (_ != a);
            }
        }

        public event Action<Exception> ConnectionLost
        {
            add
            {
                Action<Exception> _ = _connectionLost_;
                Action<Exception> a, b;
                do
                {
                    a = _;
                    b = (Action<Exception>)Delegate.Combine(a, value);
                    _ = System.Threading.Interlocked.CompareExchange(ref _connectionLost_, b, a);
                }
                while (_ != a);
            }
            remove
            {
                Action<Exception> _ = _connectionLost_;
                Action<Exception> a, b;
                do
                {
                    a = _;
                    b = (Action<Exception>)Delegate.Remove(a, value);
                    _ = System.Threading.Interlocked.CompareExchange(ref _connectionLost_, b, a);
                }
                while (_ != a);
            }
        }

        public void EstablishConnection()
        {
        }

        public void InvalidateConnection()
        {
        }

        #endregion

        /// <summary>
        /// FaultException derives from CommunicationException, so it has to be excluded first. A
        /// fault is a reply from the service, not a broken channel.
        /// </summary>
        private static bool IsRemotingError(Exception exception)
        {
            return !(exception is FaultException) &&
                (exception is CommunicationException || exception is TimeoutException);
        }
    }
}

/*
 * Base for wrappers that run a delegate against a WCF target and report outcomes through two
 * events, one for remoting errors and one for a target reached successfully. Subclasses implement
 * Invoke and call OnRemotingError and OnTargetAcquired; OnConnectionRestored and OnConnectionLost
 * are empty hooks for them to override.
 */
using System;

namespace Enterprise.Common.Services.Wcf
{
    public abstract class WcfInvokeWrapper<T> where T : class
    {
        /// <summary>
        /// Both delegates start as do-nothing actions rather than null, so raising them needs no
        /// null check.
        /// </summary>
        private Action<Exception> _remotingErrorOccured = Actions.DoNothing<Exception>;
        private Action _remoteTargetAcquired = Actions.DoNothing;

        public abstract object Invoke(Func<T, object> invokeAction);

        protected WcfInvokeWrapper(T target)
        {
            Target = target;
        }

        public event Action<Exception> RemotingErrorOccured
        {
            add
            {
                // Lock-free add: combine the handler with a snapshot and store it with
                // CompareExchange only if no other thread has changed the field since; if one has,
                // retry from the value that thread stored.
                var current = _remotingErrorOccured;
                Action<Exception> comparand;
                do
                {
                    comparand = current;
                    current = (Action<Exception>)System.Threading.Interlocked.CompareExchange(
                        ref _remotingErrorOccured, comparand + value, comparand);
                }
                while (current != comparand);
            }
            remove
            {
                // Same compare-and-retry loop for removal; removing a handler that is not attached
                // leaves the list unchanged.
                var current = _remotingErrorOccured;
                Action<Exception> comparand;
                do
                {
                    comparand = current;
                    current = (Action<Exception>)System.Threading.Interlocked.CompareExchange(
                        ref _remotingErrorOccured, comparand - value, comparand);
                }
                while (current != comparand);
            }
        }

        public event Action RemoteTargetAcquired
        {
            add
            {
                // Same lock-free pattern as RemotingErrorOccured, for the target-acquired
                // handlers.
                var current = _remoteTargetAcquired;
                Action comparand;
                do
                {
                    comparand = current;
                    current = (Action)System.Threading.Interlocked.CompareExchange(
                        ref _remoteTargetAcquired, comparand + value, comparand);
                }
                while (current != comparand);
            }
            remove
            {
                var current = _remoteTargetAcquired;
                Action comparand;
                do
                {
                    comparand = current;
                    current = (Action)System.Threading.Interlocked.CompareExchange(
                        ref _remoteTargetAcquired, comparand - value, comparand);
                }
                while (current != comparand);
            }
        }

        public virtual void OnConnectionRestored()
        {
        }

        public virtual void OnConnectionLost()
        {
        }

        protected void OnRemotingError(Exception exception)
        {
            // Handlers run on the calling thread in order; one that throws stops the rest and the
            // exception reaches the caller of Invoke.
            _remotingErrorOccured(exception);
        }

        protected void OnTargetAcquired()
        {
            _remoteTargetAcquired();
        }

        protected T Target { get; private set; }
    }
}

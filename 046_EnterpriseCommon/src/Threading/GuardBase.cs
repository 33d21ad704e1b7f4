namespace Enterprise.Common.Threading
{
    using System;

    /// <summary>
    /// Base class for guards that hold a lock for the lifetime of an acquired session.
    /// </summary>
    public abstract class GuardBase : IGuard
    {
        /// <inheritdoc/>
        public IDisposable Aquire()
        {
            // The lock is entered in the Session constructor; disposing the session releases it.
            return new Session(this);
        }

        /// <summary>
        /// Implements locking algorithm.
        /// </summary>
        protected abstract void EnterLock();

        /// <summary>
        /// Releases lock resources.
        /// </summary>
        protected abstract void ExitLock();

        private sealed class Session : IDisposable
        {
            private readonly GuardBase _guardBase;

            private bool _isDisposed;

            public Session(GuardBase guardBase)
            {
                this._guardBase = guardBase;
                this._guardBase.EnterLock();
            }

            public void Dispose()
            {
                // The disposed flag makes repeated Dispose calls release the lock only once. The
                // flag is not synchronized across threads.
                if (!this._isDisposed)
                {
                    this._isDisposed = true;
                    this._guardBase.ExitLock();
                }
            }
        }
    }
}

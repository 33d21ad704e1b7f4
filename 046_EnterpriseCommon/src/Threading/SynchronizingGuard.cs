/*
 * Gives GuardBase its lock entry and exit through Monitor on a lock object. That object is either
 * private to the instance or passed in, so several guards can share one lock. Monitor is
 * reentrant, and ExitLock must run on the thread that entered.
 */
using System.Threading;
using Enterprise.Common.Patterns;
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    public class SynchronizingGuard : GuardBase
    {
        private readonly object _locker;

        public SynchronizingGuard()
            : this(new object())
        {
        }

        public SynchronizingGuard(object locker)
        {
            AdvancedGuard.CheckValuesNotNull(new { locker });

            _locker = locker;
        }

        #region Overrides of GuardBase

        protected override void EnterLock()
        {
            Monitor.Enter(_locker);
        }

        protected override void ExitLock()
        {
            Monitor.Exit(_locker);
        }

        #endregion
    }
}

/*
 * Runs an action at most once per instance, across threads. Only the first caller that swaps the
 * flag from 0 to 1 runs executedOnceAction; every later caller runs doIfCalledMoreThanOnce
 * instead, which defaults to doing nothing.
 */
using System;
using System.Threading;
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    public sealed class OnceDoer
    {
        private int _wasInvoked;

        public void DoOnce(Action action)
        {
            Guard.CheckNotNull(action, "action");

            DoOnce(action, Actions.DoNothing);
        }

        public void DoOnce(Action executedOnceAction, Action doIfCalledMoreThanOnce)
        {
            Guard.CheckNotNull(executedOnceAction, "executedOnceAction");
            Guard.CheckNotNull(doIfCalledMoreThanOnce, "doIfCalledMoreThanOnce");

            // The flag is set before the action runs, so an action that throws is never retried.
            if (Interlocked.Exchange(ref _wasInvoked, 1) == 0)
            {
                executedOnceAction();
                return;
            }

            doIfCalledMoreThanOnce();
        }
    }
}

/*
 * Schedules an action after a delay and returns a cancelable handle.
 */
using System;

namespace Enterprise.Common.Threading
{
    public interface IDelayedJobExecuter
    {
        ICancelableDelayedJob AddDelayedJob(TimeSpan delay, Action action);
    }
}

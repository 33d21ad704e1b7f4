/*
 * Tries to run an action within a timeout and returns a bool result.
 */
using System;

namespace Enterprise.Common.Threading
{
    public interface ITimeoutingExecuter
    {
        bool TryExecute(Action actionToExecute, TimeSpan actionExecutionTimeOut);
    }
}

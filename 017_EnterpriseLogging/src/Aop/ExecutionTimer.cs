/*
 * Times delegate calls with a Stopwatch and adds each duration to ElapsedTime. Several calls on
 * one instance therefore give a total.
 */
using System;
using System.Diagnostics;
using Enterprise.Common;

namespace Enterprise.Logging.Aop
{
    public sealed class ExecutionTimer
    {
        public TimeSpan ElapsedTime { get; private set; }

        public T MeasuredExecute<T>(Func<T> invocation)
        {
            Guard.CheckNotNull(invocation, "invocation");

            var stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                return invocation();
            }
            finally
            {
                // Runs in finally, so time spent before an exception is still counted.
                stopwatch.Stop();
                ElapsedTime += stopwatch.Elapsed;
            }
        }
        
        public void MeasuredExecute(Action invocation)
        {
            // Wraps the action as a function that returns null, so the generic overload does the
            // timing.
            MeasuredExecute(() => { invocation(); return (object) null; });
        }
    }
}

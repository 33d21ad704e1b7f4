/*
 * Runs an action through an IJobExecuter and waits up to a timeout for it to finish. It returns
 * false when the action does not finish in time or throws TimeoutException. The caller and the job
 * each take their own reference to the finish event from a reference-counted holder and dispose it
 * when done. Any other exception is rethrown inside the job and, if the action finished in time,
 * wrapped and thrown to the caller.
 */
using System;
using System.Threading;
using Enterprise.Common.Patterns;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Threading
{
    public class TimeoutingExecuter : ITimeoutingExecuter
    {
        private readonly IJobExecuter _jobExecuter;
        private readonly IComponentLogger _logger;

        public TimeoutingExecuter(IJobExecuter jobExecuter, IComponentLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { jobExecuter, logger });

            _jobExecuter = jobExecuter;
            _logger = logger;
        }

        public bool TryExecute(Action actionToExecute, TimeSpan actionExecutionTimeOut)
        {
            AdvancedGuard.CheckValuesNotNull(new { actionToExecute });

            using (var executiionFinishedEventHolder = new ReferenceCountedDisposableHolder<ManualResetEvent>(new ManualResetEvent(false), _logger))
            using (var executionCompleteEvent = executiionFinishedEventHolder.GetReference())
            {
                // This is the job's reference, taken before Add; the job disposes it through
                // localRef when it ends.
                var executerScanFinishingEventReference = executiionFinishedEventHolder.GetReference();
                var timeoutException = false;
                Exception executionException = null;
                // This structure prevents storing self referenced value in enclosed closure (executiionFinishedEventHolder)
                // Otherwise undispoded object will lead to memory leaking
                _jobExecuter.Add(() =>
                                     {
                                         using (var localRef = executerScanFinishingEventReference)
                                             try
                                             {
                                                 actionToExecute();
                                             }
                                             catch (TimeoutException)
                                             {
                                                 timeoutException = true;
                                             }
                                             catch (Exception e)
                                             {
                                                 executionException = e;
                                                 throw;
                                             }
                                             finally
                                             {
                                                 // Runs before localRef is disposed, because the try
                                                 // statement is the body of the using.
                                                 executerScanFinishingEventReference.Reference.Set();
                                             }
                                     });
                // A late finish is ignored. For example, a 5 s action with a 1 s timeout returns
                // false after 1 s, and its flags are never read.
                if (!executionCompleteEvent.Reference.WaitOne(actionExecutionTimeOut) || timeoutException)
                {
                    return false;
                }
                if (executionException != null)
                {
                    // Wrapping keeps the message and the original as the inner exception.
                    throw new Exception(executionException.Message, executionException);
                }
            }
            return true;
        }
    }
}

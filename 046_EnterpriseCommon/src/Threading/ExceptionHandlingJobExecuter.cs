/*
 * Decorates another IJobExecuter so that each added job's action runs inside ExecuteUsingStrategy.
 * That method reports any exception to the strategy and rethrows it only when the strategy says
 * so. Dispose does nothing, so the inner executer is not disposed here.
 */
using System;
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    [Concurrent]
    public class ExceptionHandlingJobExecuter : IJobExecuter
    {
        private readonly IJobExecuter _jobExecuter;
        private readonly IJobExceptionHandlingStrategy _jobExceptionHandlingStrategy;

        public ExceptionHandlingJobExecuter(IJobExecuter jobExecuter, IJobExceptionHandlingStrategy jobExceptionHandlingStrategy)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { jobExecuter, jobExceptionHandlingStrategy });

            _jobExecuter = jobExecuter;
            _jobExceptionHandlingStrategy = jobExceptionHandlingStrategy;
        }

        #region Implementation of IJobExecuter

        public void Add(Job job)
        {
            AdvancedGuard.CheckValuesNotNull(new { job });
            // The lambda given to WrapWith maps the job's original action to a new action that
            // calls ExecuteUsingStrategy with it.
            _jobExecuter.Add(job.WrapWith(action => () => ExecuteUsingStrategy(action)));
        }

        public void Dispose()
        {
        }
        #endregion

        #region Tools

        private void ExecuteUsingStrategy(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                _jobExceptionHandlingStrategy.NotifyOnException(exception);
                if (_jobExceptionHandlingStrategy.ShouldRethrow(exception))
                {
                    // A bare throw keeps the original stack trace for the inner executer.
                    throw;
                }
            }
        }

        #endregion
    }
}

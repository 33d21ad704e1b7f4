/*
 * Runs a set of locally timed tasks by polling: a periodic job calls Pulse every pollPeriod, and
 * Pulse asks each schedule runner whether its task is due. UpdateSchedules replaces the whole
 * runner array, building one runner per schedule from its calculator and the task runner that the
 * factory returns for its TaskId. Dispose cancels the polling job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common.Collections;
using Enterprise.Common.Threading;

namespace Enterprise.Common.Scheduling.LocalTimedScheduling
{
   [Concurrent]
   public sealed class LocalTimedScheduler : IDisposable
   {
      private LocalTimedTaskScheduleRunner[] _taskScheduleRunners = new LocalTimedTaskScheduleRunner[0];
      private readonly ILocalTaskRunnerFactory _taskRunnerFactory;
      private readonly ICurrentTimeProvider _currentTimeProvider;
      private readonly ICancelableDelayedJob _pulseJob;

      public LocalTimedScheduler(IDelayedJobExecuter delayedJobExecuter, ILocalTaskRunnerFactory taskRunnerFactory, ICurrentTimeProvider currentTimeProvider, TimeSpan pollPeriod)
      {
         _taskRunnerFactory = taskRunnerFactory;
         _currentTimeProvider = currentTimeProvider;
         _pulseJob = delayedJobExecuter.StartPeriodicJob(pollPeriod, Pulse);
      }

      public void UpdateSchedules(IEnumerable<LocalTimedTaskSchedule> taskSchedules)
      {
         // The field is reassigned in one step rather than modified in place, so a Pulse running
         // concurrently iterates either the old array or the new one. New runners recompute their
         // next start time from the current time, so any schedule passed in here starts over.
         _taskScheduleRunners = taskSchedules
            .Select(schedule => new LocalTimedTaskScheduleRunner(schedule.NextTimeCalculator, _taskRunnerFactory.GetTaskRunner(schedule.TaskId), _currentTimeProvider))
            .ToArray();
      }

      public void Dispose()
      {
         _pulseJob.Cancel();
      }

      private void Pulse()
      {
         // With no schedules set, the array is empty and a pulse does nothing.
         _taskScheduleRunners.ForEach(runner => runner.RunTaskIfItsTime());
      }
   }
}

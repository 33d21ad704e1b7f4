/*
 * Decides when one scheduled task should run, using the local time from the time provider. The
 * constructor computes the first start strictly after the current time, and each RunTaskIfItsTime
 * call runs the task once it is due, then computes the next start from that moment.
 */
using System;
using Enterprise.Common.Scheduling.NextTimeCalculators;

namespace Enterprise.Common.Scheduling.LocalTimedScheduling
{
   public sealed class LocalTimedTaskScheduleRunner
   {
      private DateTime _nextStartTime;
      private readonly INextTimeCalculator _nextTimeCalculator;
      private readonly ITaskRunner _taskRunner;
      private readonly ICurrentTimeProvider _currentTimeProvider;

      public LocalTimedTaskScheduleRunner(INextTimeCalculator nextTimeCalculator, 
         ITaskRunner taskRunner, ICurrentTimeProvider currentTimeProvider)
      {
         _nextTimeCalculator = nextTimeCalculator;
         _taskRunner = taskRunner;
         _currentTimeProvider = currentTimeProvider;
         UpdateNextStartTime(_currentTimeProvider.GetCurrentLocalTime());
      }

      public void RunTaskIfItsTime()
      {
         var currentTime = _currentTimeProvider.GetCurrentLocalTime();
         if (currentTime < _nextStartTime)
         {
            return;
         }
         _taskRunner.Run(TaskStartReason.Scheduled);
         // The next start is computed from the current time rather than from the previous start,
         // so several occurrences missed between polls result in only one run.
         UpdateNextStartTime(currentTime);
      }

      private void UpdateNextStartTime(DateTime lowerBound)
      {
         var nextTime = _nextTimeCalculator.GetNextTime(lowerBound);
         // Requiring a result strictly after lowerBound means every run moves the start time
         // forward; a calculator that returned lowerBound would otherwise make the task run on
         // every poll.
         Guard.CheckTrue(nextTime > lowerBound, "INextTimeCalculator returned invalid next start time");
         Guard.CheckTrue(nextTime.IsLocalOrNeverRunTime(), "INextTimeCalculator returned non-local time");
         _nextStartTime = nextTime;
      }
   }
}

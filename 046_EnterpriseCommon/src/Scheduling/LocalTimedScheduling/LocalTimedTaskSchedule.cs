/*
 * Pairs a next-time calculator with a task id; the id is checked with TaskIdHelper.Check on
 * construction, and both values are read-only afterwards.
 */
using Enterprise.Common.Scheduling.NextTimeCalculators;

namespace Enterprise.Common.Scheduling.LocalTimedScheduling
{
   public sealed class LocalTimedTaskSchedule
   {
      public INextTimeCalculator NextTimeCalculator { get; private set; }
      public string TaskId { get; private set; }

      public LocalTimedTaskSchedule(INextTimeCalculator nextTimeCalculator, string taskId)
      {
         TaskIdHelper.Check(taskId);
         NextTimeCalculator = nextTimeCalculator;
         TaskId = taskId;
      }
   }
}

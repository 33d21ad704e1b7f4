/*
 * Keeps a LocalTimedScheduler in sync with a schedules provider by pushing the provider's
 * TaskSchedules to it on construction and again on every SchedulesUpdated event.
 */
namespace Enterprise.Common.Scheduling.LocalTimedScheduling
{
   public sealed class LocalTimedSchedulerManager
   {
      private readonly ILocalTimedTaskSchedulesProvider _schedulesProvider;
      private readonly LocalTimedScheduler _scheduler;

      public LocalTimedSchedulerManager(ILocalTimedTaskSchedulesProvider schedulesProvider, LocalTimedScheduler scheduler)
      {
         _schedulesProvider = schedulesProvider;
         _scheduler = scheduler;
         // The handler is subscribed before the initial load, so an update raised from this point
         // on also triggers a reload.
         _schedulesProvider.SchedulesUpdated +=
            OnSchedulesUpdated;
         OnSchedulesUpdated();
      }

      private void OnSchedulesUpdated()
      {
         _scheduler.UpdateSchedules(_schedulesProvider.TaskSchedules);
      }
   }
}

/*
 * Keeps a Scheduler in step with a set of schedule providers. Once at construction, and each time
 * any provider raises Updated, it gathers the schedules of all providers plus the fixed invariant
 * ones into one list and passes that list to Scheduler.Refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Scheduling.Configuration;

namespace Enterprise.Scheduling
{
	public sealed class ScheduleProviderDrivenScheduler : IDisposable
	{
		private readonly IEnumerable<TaskSchedule> _invariantSchedules;
		private readonly IEnumerable<IScheduleProvider> _scheduleProviders;
		private readonly Scheduler _scheduler;

		public ScheduleProviderDrivenScheduler(
			ITaskAwareDelayedJobExecuterFactory taskAwareDelayedJobExecuterFactory,
			ITaskManager taskManager,
			IEnumerable<TaskSchedule> invariantSchedules,
			IEnumerable<IScheduleProvider> scheduleProviders,
			ICurrentTimeProvider currentTimeProvider)
		{
			AdvancedGuard.CheckValuesNotNull(
				new
					{
						invariantSchedules,
						scheduleProviders,
						taskAwareDelayedJobExecuterFactory,
						taskManager,
						currentTimeProvider
					});
			
			_scheduler = new Scheduler(taskAwareDelayedJobExecuterFactory, taskManager, currentTimeProvider);
			_invariantSchedules = invariantSchedules;
			_scheduleProviders = scheduleProviders;

			// Subscribing before the first refresh means an update raised in between triggers its
			// own refresh.
			foreach (var sp in _scheduleProviders)
			{
				sp.Updated += ProviderUpdated;
			}

			ProviderUpdated();
		}

		public void Dispose()
		{
			_scheduler.Dispose();
		}

		private void ProviderUpdated()
		{
			// ToList takes one snapshot, since Refresh enumerates its argument several times; a
			// schedule listed twice across providers makes Refresh throw NotSupportedException.
			_scheduler.Refresh(_scheduleProviders.SelectMany(provider => provider.TaskSchedules).Concat(_invariantSchedules).ToList());
		}
	}
}

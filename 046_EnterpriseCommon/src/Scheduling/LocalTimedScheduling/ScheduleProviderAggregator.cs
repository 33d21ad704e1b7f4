/*
 * Presents several schedule providers as one: TaskSchedules concatenates their schedules in
 * provider order, and an update from any provider is re-raised as this object's SchedulesUpdated
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.Scheduling.LocalTimedScheduling
{
   public sealed class ScheduleProviderAggregator : ILocalTimedTaskSchedulesProvider
   {
      private readonly IEnumerable<ILocalTimedTaskSchedulesProvider> _providers;

      public ScheduleProviderAggregator(ILocalTimedTaskSchedulesProvider[] providers)
      {
            _providers = providers;
            Action publishSchedulesUpdated = null;
            foreach (var provider in providers)
            {
                var p = provider;
                if (publishSchedulesUpdated == null)
                {
                    // A single delegate is created and attached to every provider. It reads the
                    // event field at the moment it is invoked, so handlers added after
                    // construction are still notified.
                    publishSchedulesUpdated = () => this.SchedulesUpdated.Invoke();
                }
                p.SchedulesUpdated += publishSchedulesUpdated;
            }
      }

      public IEnumerable<LocalTimedTaskSchedule> TaskSchedules
      {
         // The concatenation is lazy, so each enumeration asks the providers again for their
         // current schedules.
         get { return _providers.SelectMany(provider => provider.TaskSchedules); }
      }

      /// <summary>
      /// Initialising the event with a do-nothing action means invoking it with no subscribers does
      /// not throw.
      /// </summary>
      public event Action SchedulesUpdated = Actions.DoNothing;
   }
}

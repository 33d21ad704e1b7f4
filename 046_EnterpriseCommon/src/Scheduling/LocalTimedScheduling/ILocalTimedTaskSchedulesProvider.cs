/*
 * Exposes local timed task schedules plus a parameterless SchedulesUpdated event for change
 * notification.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Common.Scheduling.LocalTimedScheduling
{
    public interface ILocalTimedTaskSchedulesProvider
    {
        IEnumerable<LocalTimedTaskSchedule> TaskSchedules
        {
            get;
        }

        event Action SchedulesUpdated;
    }
}

/*
 * Presents a days-of-week schedule stored in UTC in local time, including its listed days, which
 * move by one day when the time conversion crosses midnight. The base class drives the conversion
 * and calls the three hooks here to copy and shift the day list. SpecifiedDaysOfWeek reads a
 * converted copy and writes through SetScheduleProperty. Returned collections are observable
 * wrappers whose callback assigns them back to the property, which sends them through the same
 * setter.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling
{
    public class DaysOfWeekScheduleLocalTimeDecorator : ScheduleLocalTimeDecoratorBase<IDaysOfWeekSchedule, TimeZoneAwareScheduling.ScheduleDataHolders.DaysOfWeekScheduleDataHolder>, IDaysOfWeekSchedule
    {
        public DaysOfWeekScheduleLocalTimeDecorator(IDaysOfWeekSchedule utcSchedule, ICurrentTimeProvider currentTimeProvider)
            : base(utcSchedule, currentTimeProvider) 
        {
        }

        protected override void CopyScheduleFields(IDaysOfWeekSchedule from, IDaysOfWeekSchedule destination)
        {
            // The destination receives the same collection instance, not a copy.
            destination.SpecifiedDaysOfWeek = from.SpecifiedDaysOfWeek;
        }

        protected override void ShiftScheduleDayForward(IDaysOfWeekSchedule schedule)
        {
            var daysOfWeek = DateTimeShifter.ShiftForward(schedule.SpecifiedDaysOfWeek);
            // The shifted days are wrapped again, so the schedule keeps an observable collection.
            schedule.SpecifiedDaysOfWeek = CreateWrapperForSpecifiedDaysOfWeek(daysOfWeek);
        }

        protected override void ShiftScheduleDayBackward(IDaysOfWeekSchedule schedule)
        {
            var daysOfWeek = DateTimeShifter.ShiftBackward(schedule.SpecifiedDaysOfWeek);
            schedule.SpecifiedDaysOfWeek = CreateWrapperForSpecifiedDaysOfWeek(daysOfWeek);
        }

        #region Implementation of IDaysOfWeekSchedule

        public ICollection<DayOfWeek> SpecifiedDaysOfWeek
        {
            get
            {
                // Each read converts a fresh copy of the UTC schedule, so the result follows the
                // current UTC offset.
                var localScheduleCopy = ConvertUtcScheduleToLocal();

                return CreateWrapperForSpecifiedDaysOfWeek(localScheduleCopy.SpecifiedDaysOfWeek);
            }
            set
            {
                AdvancedGuard.CheckValuesNotNull(value);
                
                // The base clones the local view, puts these days into it, converts that copy to
                // UTC and writes the result into the wrapped schedule.
                SetScheduleProperty(value, scheduleInGetter => scheduleInGetter.SpecifiedDaysOfWeek,
                                    (scheduleInSetter, daysOfWeek) => scheduleInSetter.SpecifiedDaysOfWeek = daysOfWeek);
            }
        }

        #endregion

        private ICollection<DayOfWeek> CreateWrapperForSpecifiedDaysOfWeek(IEnumerable<DayOfWeek> daysOfWeek)
        {
            // The variable is declared first so that the callback closure can capture it before it
            // is assigned in the next statement.
            ObservableList<DayOfWeek> wrapper = null;

            wrapper = new ObservableList<DayOfWeek>(daysOfWeek,
                              () => SpecifiedDaysOfWeek = wrapper // Triggers the setter of SpecifiedDaysOfWeek
                          );

            return wrapper;
        }
    }
}

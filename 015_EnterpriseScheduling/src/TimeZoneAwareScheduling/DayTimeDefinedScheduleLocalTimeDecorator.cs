/*
 * Exposes an IDayTimeDefinedSchedule that is stored in UTC as local hour and minute values, and
 * leaves all of the conversion to the base class.
 */
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration.Subsets.Scheduling;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling
{
    public class DayTimeDefinedScheduleLocalTimeDecorator : ScheduleLocalTimeDecoratorBase<IDayTimeDefinedSchedule, ScheduleDataHolders.DayTimeDefinedScheduleDataHolder>
    {
        public DayTimeDefinedScheduleLocalTimeDecorator(IDayTimeDefinedSchedule utcSchedule, ICurrentTimeProvider currentTimeProvider)
            : base(utcSchedule, currentTimeProvider) 
        {
        }

        /// <summary>
        /// This schedule has no fields beyond hour and minute, which the base already copies and
        /// shifts, so all three hooks are empty.
        /// </summary>
        protected override void CopyScheduleFields(IDayTimeDefinedSchedule from, IDayTimeDefinedSchedule destination)
        {
        }

        protected override void ShiftScheduleDayForward(IDayTimeDefinedSchedule schedule)
        {
        }

        protected override void ShiftScheduleDayBackward(IDayTimeDefinedSchedule schedule)
        {
        }
    }
}

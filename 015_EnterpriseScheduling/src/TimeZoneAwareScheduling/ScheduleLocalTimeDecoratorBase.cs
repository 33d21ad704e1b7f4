/*
 * Wraps a schedule stored in UTC and exposes its hour and minute in local time, using the offset
 * from ICurrentTimeProvider. A read clones the UTC schedule into a TScheduleHolder, shifts its
 * time of day by the offset, and lets the derived class move day-based fields when the shift
 * crosses midnight. A write clones the current local view, applies the new value, shifts back by
 * the inverted offset and copies the result into the wrapped UTC object in place. Derived classes
 * supply the hooks that copy and shift their extra fields.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders;

namespace Enterprise.Scheduling.TimeZoneAwareScheduling
{
    public abstract class ScheduleLocalTimeDecoratorBase<TSchedule, TScheduleHolder> : IDayTimeDefinedSchedule
        where TSchedule : class, IDayTimeDefinedSchedule
        where TScheduleHolder : TSchedule, new()
    {
        /// <summary>
        /// Never replaced after construction; setters overwrite its fields, so every holder of this
        /// instance sees each change.
        /// </summary>
        private readonly TSchedule _utcSchedule;

        protected abstract void CopyScheduleFields(TSchedule from, TSchedule destination);
        protected abstract void ShiftScheduleDayForward(TSchedule schedule);
        protected abstract void ShiftScheduleDayBackward(TSchedule schedule);

        protected ScheduleLocalTimeDecoratorBase(TSchedule utcSchedule, ICurrentTimeProvider currentTimeProvider)
        {
            AdvancedGuard.CheckValuesNotNull(
                utcSchedule, currentTimeProvider);

            _utcSchedule = utcSchedule;
            CurrentTimeProvider = currentTimeProvider;
        }

        #region Implementation of IDayTimeDefinedSchedule

        public int Hour
        {
            get
            {
                var localScheduleCopy = ConvertUtcScheduleToLocal();
                return localScheduleCopy.Hour;
            }
            set
            {
                // Each setter converts the whole schedule, so setting Hour and then Minute runs
                // the round trip twice.
                SetScheduleProperty(value, scheduleInGetter => scheduleInGetter.Hour, (scheduleInSetter, hour) => scheduleInSetter.Hour = hour);
            }
        }

        public int Minute
        {
            get
            {
                var localScheduleCopy = ConvertUtcScheduleToLocal();
                return localScheduleCopy.Minute;
            }
            set
            {
                SetScheduleProperty(value, scheduleInGetter => scheduleInGetter.Minute, (scheduleInSetter, minute) => scheduleInSetter.Minute = minute);
            }
        }

        #endregion

        protected TSchedule ConvertUtcScheduleToLocal()
        {
            var localScheduleCopy = CloneSchedule(_utcSchedule);
            
            // The offset is read again on every call, so the local view follows the provider's
            // current offset.
            var shiftResult = DateTimeShifter.ShiftDayTime(
                localScheduleCopy.Hour,
                localScheduleCopy.Minute,
                CurrentTimeProvider.GetUtcOffset());
            localScheduleCopy.Hour = shiftResult.Hour;
            localScheduleCopy.Minute = shiftResult.Minute;


            // If the time shift crossed midnight, the derived class moves its day fields one day
            // in the same direction.
            ShiftSchedule(localScheduleCopy, shiftResult);

            return localScheduleCopy;
        }

        /// <summary>
        /// Applies the specified value to a local time copy of the schedule, converts that copy
        /// to UTC and copies its fields to the underlying UTC schedule, so that all the config objects
        /// referencing the UTC schedule instance get the new values.
        /// </summary>
        /// <param name="value">The value in local time.</param>
        /// <param name="propertyGetter">Reads the property from a schedule.</param>
        /// <param name="propertySetter">Writes the property to a schedule.</param>
        /// <typeparam name="T">The type of the property.</typeparam>
        protected void SetScheduleProperty<T>(T value, Func<TSchedule, T> propertyGetter, Action<TSchedule, T> propertySetter)
        {
            // Cloning this reads every property through the local-time getters, so the clone
            // starts as the full local view and only one property then changes.
            var utcSchedule = CloneSchedule(this as TSchedule);
            propertySetter(utcSchedule, value);
                        
            var shiftResult = DateTimeShifter.ShiftDayTime(
                utcSchedule.Hour,
                utcSchedule.Minute,
                CurrentTimeProvider.GetUtcOffset().Invert());
            utcSchedule.Hour = shiftResult.Hour;
            utcSchedule.Minute = shiftResult.Minute;

            ShiftSchedule(utcSchedule, shiftResult);

            // Copies into the existing UTC object instead of replacing it: hour and minute first,
            // then the derived fields.
            CopyScheduleFieldsBase(utcSchedule, _utcSchedule);
        }

        private void CopyScheduleFieldsBase(TSchedule from, TSchedule destination)
        {
            destination.Hour = from.Hour;
            destination.Minute = from.Minute;
            CopyScheduleFields(from, destination);
        }

        private TSchedule CloneSchedule(TSchedule schedule)
        {
            // The new() constraint lets the base create a detached copy without knowing the
            // concrete schedule type.
            var scheduleClone = new TScheduleHolder();
            CopyScheduleFieldsBase(schedule, scheduleClone);
            return scheduleClone;
        }

        private void ShiftSchedule(TSchedule schedule, DayTimeShiftingResult shiftResult)
        {
            if (shiftResult.IsOverflownForward)
                ShiftScheduleDayForward(schedule);

            if (shiftResult.IsOverflownBackward)
                ShiftScheduleDayBackward(schedule);
        }

        protected ICurrentTimeProvider CurrentTimeProvider { get; private set; }
    }
}

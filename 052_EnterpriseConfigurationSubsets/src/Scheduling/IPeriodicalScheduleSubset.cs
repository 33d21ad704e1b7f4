/*
 * Periodic schedule with a period type and a count from 1 to 360, defaulting to 1. The
 * interface-level validator further caps the count at 49 when the period type is Day.
 */
using Enterprise.Common.Scheduling;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    [PeriodicalScheduleValidator]
    public interface IPeriodicalScheduleSubset
    {
        PeriodType PeriodType { get; set; }

        [DefaultPropertyValue(Constants.MinimumNumberOfPeriodsInPeriodicSchedule)]
        [IntRangeValidator(LowerBound = Constants.MinimumNumberOfPeriodsInPeriodicSchedule, UpperBound = Constants.MaximumNumberOfPeriodsInPeriodicSchedule)]
        int TimesPerPeriod { get; set; }
    }
}

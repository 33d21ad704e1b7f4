/*
 * Adds a day of month from 1 to 31 with a default of 1; month length is not checked here.
 */
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    public interface IMonthlySchedule : IDayTimeDefinedSchedule
    {
        [IntRangeValidator(LowerBound = 1, UpperBound = 31)]
        [DefaultPropertyValue(1)]
        int DayOfMonth { get; set; }
    }
}

/*
 * The time of day shared by the schedule types, validated as Hour 0 to 23 and Minute 0 to 59.
 */
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    public interface IDayTimeDefinedSchedule
    {
        [IntRangeValidator(LowerBound = 0, UpperBound = 23)]
        int Hour { get; set; }

        [IntRangeValidator(LowerBound = 0, UpperBound = 59)]
        int Minute { get; set; }
    }
}

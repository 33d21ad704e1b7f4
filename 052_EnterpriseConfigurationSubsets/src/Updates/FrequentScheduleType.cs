/*
 * Update schedule kinds, numbered 0 to 3 in declaration order.
 */
namespace Enterprise.Configuration.Subsets.Updates
{
    public enum FrequentScheduleType
    {
        Manual,
        Periodical,
        EveryDay,
        SpecifiedDaysOfWeek
    }
}

/*
 * Holds the number of days in a week for scheduling code.
 */
namespace Enterprise.Common.Scheduling
{
    public static class Days
    {
        public const int DaysCountInWeek = 7;
    }
}

/*
 * Three schedule kinds for statistics, numbered 0 to 2.
 */
namespace Enterprise.Configuration.Subsets.Statistics
{
    public enum StatisticsScheduleType
    {
        Daily,
        Weekly,
        Monthly
    }
}

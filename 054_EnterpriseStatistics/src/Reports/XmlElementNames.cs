/*
 * Constant names of the statistics and generic statistics XML elements.
 */
namespace Enterprise.Statistics.Reports
{
    public static class XmlElementNames
    {
        public const string StatisticsElementName = "stats";
        public const string GenericStatisticsElementName = "generic_stats";
    }
}

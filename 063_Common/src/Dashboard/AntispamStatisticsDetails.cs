/*
 * Holds the antispam component's daily verdict statistics for the dashboard. The parameterless
 * constructor leaves the list null.
 */
using System.Collections.Generic;

namespace Common.Dashboard
{
    public class AntispamStatisticsDetails
    {
        public AntispamStatisticsDetails()
        {
        }

        public AntispamStatisticsDetails(List<DatedVerdictStatistics> datedVerdictStatistics)
        {
            DatedVerdictStatistics = datedVerdictStatistics;
        }

        public List<DatedVerdictStatistics> DatedVerdictStatistics { get; set; }
    }
}

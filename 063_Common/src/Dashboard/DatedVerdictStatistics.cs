/*
 * Pairs a day with its verdict counts. The parameterless constructor starts with empty statistics
 * and a default date, while the other stores the given instance without copying it.
 */
using System;

namespace Common.Dashboard
{
    /// <summary>
    /// The verdict statistics of one day.
    /// </summary>
    public class DatedVerdictStatistics
    {
        public DatedVerdictStatistics()
        {
            Statistics = new VerdictStatistics();
        }

        public DatedVerdictStatistics(DateTime date, VerdictStatistics statistics)
        {
            Date = date;
            Statistics = statistics;
        }

        public DateTime Date { get; set; }

        public VerdictStatistics Statistics { get; set; }
    }
}

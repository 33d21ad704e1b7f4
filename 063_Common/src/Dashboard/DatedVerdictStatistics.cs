using System;

namespace Common.Dashboard
{
    /// <summary>
    /// The verdict counts of one day.
    /// </summary>
    public class DatedVerdictStatistics
    {
        public DatedVerdictStatistics()
            : this(default(DateTime), new VerdictStatistics())
        {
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

/*
 * Groups the per-day verdict lists of mailbox and transport antivirus with the antispam
 * statistics. It stores only references, so lists passed to the constructor stay shared with the
 * caller. The parameterless constructor leaves all three null.
 */
using System.Collections.Generic;

namespace Common.Dashboard
{
    /// <summary>
    /// The daily statistics of the three protection components.
    /// </summary>
    public class StatisticsDetails
    {
        public StatisticsDetails()
        {
        }

        public StatisticsDetails(List<DatedVerdictStatistics> mailboxAntivirusStatistics, List<DatedVerdictStatistics> transportAntivirusStatistics, AntispamStatisticsDetails antispamStatisticsDetails)
        {
            MailboxAntivirusStatistics = mailboxAntivirusStatistics;
            TransportAntivirusStatistics = transportAntivirusStatistics;
            AntispamStatisticsDetails = antispamStatisticsDetails;
        }

        public List<DatedVerdictStatistics> MailboxAntivirusStatistics { get; set; }

        public List<DatedVerdictStatistics> TransportAntivirusStatistics { get; set; }

        public AntispamStatisticsDetails AntispamStatisticsDetails { get; set; }
    }
}

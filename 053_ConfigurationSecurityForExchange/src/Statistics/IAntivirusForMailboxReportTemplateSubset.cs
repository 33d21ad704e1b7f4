using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Scheduled mailbox antivirus report template, shared by the cluster.
    /// </summary>
    [ClusterStored]
    public interface IAntivirusForMailboxReportTemplateSubset : IScheduledReportTemplateSubset
    {
    }
}

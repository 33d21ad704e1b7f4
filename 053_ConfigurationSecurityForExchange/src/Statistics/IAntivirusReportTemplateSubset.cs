using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Scheduled antivirus report template, shared by the cluster.
    /// </summary>
    [ClusterStored]
    public interface IAntivirusReportTemplateSubset : IScheduledReportTemplateSubset
    {
    }
}

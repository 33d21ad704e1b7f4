using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Scheduled antispam report template of this server.
    /// </summary>
    [FileStored]
    public interface IAntispamReportTemplateSubset : IScheduledReportTemplateSubset
    {
    }
}

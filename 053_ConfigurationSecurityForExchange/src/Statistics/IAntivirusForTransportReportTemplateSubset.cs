using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Scheduled transport antivirus report template of this server.
    /// </summary>
    [FileStored]
    public interface IAntivirusForTransportReportTemplateSubset : IScheduledReportTemplateSubset
    {
    }
}

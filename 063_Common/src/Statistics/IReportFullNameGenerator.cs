using Configuration.SecurityForExchange.Statistics;

namespace Common.Statistics
{
    /// <summary>
    /// The full name of a report from the name given to it, its type and its level of detail.
    /// </summary>
    public interface IReportFullNameGenerator
    {
        string GenerateReportFullName(string name, ReportType reportType, ReportDetalization detalization);
    }
}

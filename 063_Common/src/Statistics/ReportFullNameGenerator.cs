/*
 * Picks a report's display name. A given non-empty name is returned untouched. Otherwise the
 * report type selects a pair of localized strings from the resource provider, and the level of
 * detail selects one of the two. No other state is kept, so one instance can serve any number of
 * calls.
 */
using System;
using System.Globalization;
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Common.Statistics
{
    /// <summary>
    /// A report keeps the name given to it; a report without one is named after its type and level
    /// of detail (the Report_Default{Standard|Detailed}{Type}ReportName strings).
    /// </summary>
    public sealed class ReportFullNameGenerator : IReportFullNameGenerator
    {
        private readonly IResourceProvider _resourceProvider;

        public ReportFullNameGenerator(IResourceProvider resourceProvider)
        {
            // The provider is checked once here, so the switch below calls it without further
            // checks.
            _resourceProvider = Guard.GetNotNull(resourceProvider, "resourceProvider");
        }

        public string GenerateReportFullName(string name, ReportType reportType, ReportDetalization detalization)
        {
            // Both null and "" fall through to the default names. A name of only spaces is
            // returned as it is.
            if (!string.IsNullOrEmpty(name))
            {
                return name;
            }

            // Only Detailed selects the detailed string; any other detalization value gets the
            // standard one. For example, an empty name with Antispam and Detailed returns the
            // default detailed antispam report name.
            var detailed = detalization == ReportDetalization.Detailed;
            switch (reportType)
            {
                case ReportType.AntivirusForMailbox:
                    return detailed ? _resourceProvider.GetString_Report_DefaultDetailedAntivirusForMailboxReportName() : _resourceProvider.GetString_Report_DefaultStandardAntivirusForMailboxReportName();
                case ReportType.Antivirus:
                    return detailed ? _resourceProvider.GetString_Report_DefaultDetailedAntivirusReportName() : _resourceProvider.GetString_Report_DefaultStandardAntivirusReportName();
                case ReportType.AntivirusForTransport:
                    return detailed ? _resourceProvider.GetString_Report_DefaultDetailedAntivirusForTransportReportName() : _resourceProvider.GetString_Report_DefaultStandardAntivirusForTransportReportName();
                case ReportType.Antispam:
                    return detailed ? _resourceProvider.GetString_Report_DefaultDetailedAntispamReportName() : _resourceProvider.GetString_Report_DefaultStandardAntispamReportName();
                default:
                    // Any report type without a case here throws, and the message gives the type
                    // in the invariant culture. A new report type therefore needs its own case and
                    // its own pair of strings.
                    throw new ArgumentOutOfRangeException("reportType", reportType, string.Format(CultureInfo.InvariantCulture, "No default name for {0} reports", reportType));
            }
        }
    }
}

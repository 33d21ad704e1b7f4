/*
 * Supplies the transport antivirus report view model, which only routes its settings into the
 * shared scheduled template and reports its type as AntivirusForTransport.
 */
namespace Ui.Mmc.Controls.Reports.ViewModel
{
    using global::Configuration.SecurityForExchange.Statistics;

    public class AntivirusForTransportReportViewModel : PredefinedReportViewModel
    {
        public AntivirusForTransportReportViewModel(ReportViewModelArguments viewModelArguments)
            : base(viewModelArguments)
        {
        }

        public IAntivirusForTransportReportTemplateSubset ReportSettings { set { Settings = value; } }

        protected override ReportType GetReportType()
        {
            return ReportType.AntivirusForTransport;
        }
    }
}

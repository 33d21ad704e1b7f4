/*
 * Predefined report view model fixed to the antispam report type; its write-only settings property
 * passes the antispam template subset into the base Settings.
 */
using Configuration.SecurityForExchange.Statistics;

namespace Ui.Mmc.Nodes.Reports.ViewModel
{
    public class AntispamReportViewModel : Controls.Reports.ViewModel.PredefinedReportViewModel
    {
        public AntispamReportViewModel(Controls.Reports.ViewModel.ReportViewModelArguments viewModelArguments)
            : base(viewModelArguments)
        {
        }

        public IAntispamReportTemplateSubset AntispamReportSettings
        {
            set { Settings = value; }
        }

        protected override ReportType GetReportType()
        {
            return ReportType.Antispam;
        }
    }
}

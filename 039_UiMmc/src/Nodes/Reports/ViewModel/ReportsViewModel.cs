/*
 * Groups what the reports pane binds to: a features view model, four report view models and a
 * generated-report list. All of them must be non-null at construction and are exposed read-only.
 * It also turns execution of EditEmailSendingSettingsCommand into the
 * EditEmailSendingSettingsRequested event, so whichever host subscribes decides how email sending
 * settings are edited.
 */
using System;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel.Features;
using Ui.Mmc.Controls.Reports.ViewModel;

namespace Ui.Mmc.Nodes.Reports.ViewModel
{
    public sealed class ReportsViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts as a no-op delegate, so the command can raise the event without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action EditEmailSendingSettingsRequested = Actions.DoNothing;

        public ReportsViewModel(FeaturesViewModel features, ReportViewModel antivirusForMailboxReport, ReportViewModel antivirusForTransportReport, ReportViewModel antispamReport, ReportViewModel quickReports, GeneratedReportListViewModel generatedReports)
        {
            AdvancedGuard.CheckValuesNotNull(features, antivirusForMailboxReport, antivirusForTransportReport, antispamReport, quickReports, generatedReports);
            Features = features;
            AntivirusForMailboxReport = antivirusForMailboxReport;
            AntivirusForTransportReport = antivirusForTransportReport;
            AntispamReport = antispamReport;
            QuickReports = quickReports;
            GeneratedReports = generatedReports;
            // The lambda reads the event when the command runs, so handlers added after
            // construction are still called.
            EditEmailSendingSettingsCommand = new CommandSkeleton(() => EditEmailSendingSettingsRequested());
        }

        public FeaturesViewModel Features { get; private set; }
        public ReportViewModel AntivirusForMailboxReport { get; private set; }
        public ReportViewModel AntivirusForTransportReport { get; private set; }
        public ReportViewModel AntispamReport { get; private set; }
        public ReportViewModel QuickReports { get; private set; }
        public GeneratedReportListViewModel GeneratedReports { get; private set; }
        public ICommand EditEmailSendingSettingsCommand { get; set; }
    }
}

/*
 * Supplies the mailbox antivirus report view model: it binds the report template settings through
 * the base class and keeps a caption that switches between mailbox and DAG wording. Assigning the
 * clustering-mode subset updates that caption and decides whether reports may be generated on
 * several servers. ReportSettings must be assigned first, because that decision reads the
 * generation host name from the settings.
 */
namespace Ui.Mmc.Controls.Reports.ViewModel
{
    using global::Configuration.SecurityForExchange.Antivirus;
    using global::Configuration.SecurityForExchange.Statistics;

    using global::Enterprise.Common.Localizing;

    public class AntivirusForMailboxReportViewModel : PredefinedReportViewModel
    {
        /// <summary>
        /// Starts as the non-DAG caption set by the constructor and changes only through the
        /// ExpanderName setter.
        /// </summary>
        private string _expanderName;

        public AntivirusForMailboxReportViewModel(ReportViewModelArguments viewModelArguments)
            : base(viewModelArguments)
        {
            _expanderName = GetExpanderName(isDagMember: false);
        }

        public string ExpanderName
        {
            get { return _expanderName; }
            set
            {
                // Skips the change notice when the caption is unchanged, so reassigning the same
                // clustering mode raises no event.
                if (value == _expanderName)
                {
                    return;
                }

                _expanderName = value;
                InvokePropertyChanged(() => ExpanderName);
            }
        }

        public IAntivirusForMailboxReportTemplateSubset ReportSettings { set { Settings = value; }}

        public IMailboxClusteringModeSubset MailboxClusteringModeSubset
        {
            set
            {
                ExpanderName = GetExpanderName(value.IsDagGroupMember);
                // True only for a DAG member with a configured host name; a DAG member whose host
                // name is null or empty gives false.
                ReportsCanBeGeneratedOnSeveralServers = value.IsDagGroupMember &&
                                                        !string.IsNullOrEmpty(ReportGenerationServerHostName);
            }
        }

        protected override ReportType GetReportType()
        {
            return ReportType.AntivirusForMailbox;
        }

        private string GetExpanderName(bool isDagMember)
        {
            if (!isDagMember)
            {
                return ResourceProvider.GetString_Report_AntivirusForMailboxReport();
            }

            return ResourceProvider.GetString_Report_AntivirusForDagReport();
        }
    }
}

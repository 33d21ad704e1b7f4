/*
 * Holds the editable state shared by the report view models and starts report generation from it.
 * The constructor creates sub-view-models for detail level, period, extra recipients and name, and
 * each reads one field of a template subset. Assigning BaseSettings points all of them at a new
 * subset and announces every property. The generate command copies the current settings into a
 * quick report request, checks its start time and queues the build on the job executer.
 * ReportGenerator, JobExecuter and BaseSettings must all be assigned before that command runs.
 */
namespace Ui.Mmc.Controls.Reports.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;

    using global::Common.Statistics;

    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    using global::Enterprise.Common;
    using global::Enterprise.Common.Collections;
    using global::Enterprise.Common.Localizing;
    using global::Enterprise.Common.Threading;
    using global::Enterprise.Ui.Mmc;
    using global::Enterprise.Ui.Mmc.Presentation.Commands;
    using global::Enterprise.Ui.Mmc.Presentation.ViewModel;

    using global::Configuration.SecurityForExchange.Statistics;

    public abstract class ReportViewModel : ViewModelBase
    {
        /// <summary>
        /// Null until a subclass assigns BaseSettings. The recipient and administrator flags read
        /// and write it directly.
        /// </summary>
        private IReportTemplateConfigurationSubset _baseSettings;
        private bool _reportsCanBeGeneratedOnSeveralServers;

        protected ReportViewModel(ReportViewModelArguments viewModelArguments)
        {
            AdvancedGuard.CheckValuesNotNull(new { viewModelArguments });

            ReportViewModelArguments = viewModelArguments;

            ResourceProvider = viewModelArguments.ResourceProvider;

            // Each lambda chooses which subset field its sub-view-model edits; the subset itself
            // is supplied later through UpdatePropertySource in the BaseSettings setter.
            DetailLevel = new EnumViewModel<IReportTemplateConfigurationSubset, ReportDetalization>(
                settings => settings.Detalization, viewModelArguments.ResourceProvider);
            Period = new EnumViewModel<IReportTemplateConfigurationSubset, ReportTimeFrameLength>(
                settings => settings.TimeFrameLength, viewModelArguments.ResourceProvider);
            AdditionalRecipients = new SubsetStringItemViewModel<IReportTemplateConfigurationSubset>(
                settings => settings.CustomNotificationList, ReportViewModelArguments.Validator);
            Name = new SubsetStringItemViewModel<IReportTemplateConfigurationSubset>(settings => settings.Name,
                ReportViewModelArguments.Validator);

            // AdditionalRecipients.Value is read when the command runs, so the test mail goes to
            // the list as currently entered.
            TestEmailRecepientsCommand = new CommandSkeleton(() => ReportViewModelArguments.EmailTester.TrySendTestEmail(AdditionalRecipients.Value));
            GenerateCommand = new CommandSkeleton(GenerateReport);
        }

        /// <summary>
        /// Used as the report name when the template name is null or empty; see GetFullReportName.
        /// </summary>
        public virtual string DefaultReportName
        {
            get { return string.Empty; }
        }

        public virtual LocalizedReportType Type
        {
            // Always reports PredefinedReport and ignores assignments.
            get { return new LocalizedReportType(ReportType.PredefinedReport, ReportViewModelArguments.ResourceProvider); }
            set { }
        }

        public virtual IEnumerable<LocalizedReportType> TypeList
        {
            get
            {
                // Select is deferred, so each enumeration builds fresh localized entries for the
                // three report types.
                return
                    new[] { ReportType.AntivirusForMailbox, ReportType.AntivirusForTransport, ReportType.ReportBySender }.
                        Select(reportType => new LocalizedReportType(reportType, ReportViewModelArguments.ResourceProvider)) ;
            }
        }

        public bool SendReportToAdditionalRecepients
        {
            get { return _baseSettings.SendToCustomNotificationList; }
            set
            {
                _baseSettings.SendToCustomNotificationList = value;
                InvokePropertyChanged(() => SendReportToAdditionalRecepients);
            }
        }

        public bool SendReportToAdministrator
        {
            get { return _baseSettings.SendToAdministrator; }
            set { _baseSettings.SendToAdministrator = value; }
        }

        public DateTime PeriodStartUpperBound
        {
            get { return CurrentTimeProvider.GetCurrentLocalTime(); }
        }

        public EnumViewModel<IReportTemplateConfigurationSubset, ReportDetalization> DetailLevel { get; private set; }

        public EnumViewModel<IReportTemplateConfigurationSubset, ReportTimeFrameLength> Period { get; private set; }

        /// <summary>
        /// The base value is the current UTC time on every read, and assignments are ignored. The
        /// property is virtual so that a subclass can supply its own value.
        /// </summary>
        public virtual DateTime PeriodStart
        {
            get { return CurrentTimeProvider.GetCurrentUtcTime(); }
            set { }
        }

        public SubsetStringItemViewModel<IReportTemplateConfigurationSubset> AdditionalRecipients { get; private set; }

        public SubsetStringItemViewModel<IReportTemplateConfigurationSubset> Name { get; private set; }

        public ICommand TestEmailRecepientsCommand { get; private set; }

        public ICommand GenerateCommand { get; private set; }

        public Visibility TypeVisibility { get; protected set; }

        public Visibility ScheduleVisibility { get; protected set; }

        public Visibility PeriodCustomizationVisibility { get; protected set; }

        /// <summary>
        /// Write-only from outside. GenerateReport throws InvalidOperationException when this or
        /// ReportGenerator is unset.
        /// </summary>
        public IJobExecuter JobExecuter { private get; set; }

        public IReportGenerator ReportGenerator { private get; set; }

        public bool ReportsCanBeGeneratedOnSeveralServers
        {
            get { return _reportsCanBeGeneratedOnSeveralServers; }
            set
            {
                // Raises the change notice only when the value actually differs.
                if (value == _reportsCanBeGeneratedOnSeveralServers)
                {
                    return;
                }

                _reportsCanBeGeneratedOnSeveralServers = value;
                InvokePropertyChanged(() => ReportsCanBeGeneratedOnSeveralServers);
            }
        }

        protected IReportTemplateConfigurationSubset BaseSettings
        {
            get
            {
                return _baseSettings;
            }

            set
            {
                _baseSettings = value;

                // Each sub-view-model is rebound to the new subset before OnPropertiesChanged, so
                // bindings that reread after the notice see the new values.
                DetailLevel.UpdatePropertySource(value);
                Period.UpdatePropertySource(value);
                AdditionalRecipients.UpdatePropertySource(value);
                Name.UpdatePropertySource(value);

                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Gives the start of a period that ends now, not a period start aligned to midnight. For
        /// example, Weekly at 10:30 UTC returns the same time seven days back, and Daily the same
        /// time one day back.
        /// </summary>
        protected DateTime EvaluatePeriodEndingAtNow(ReportTimeFrameLength periodType)
        {
            switch (periodType)
            {
                case ReportTimeFrameLength.Day:
                    return CurrentTimeProvider.GetCurrentUtcTime().AddDays(-1);
                case ReportTimeFrameLength.Month:
                    return CurrentTimeProvider.GetCurrentUtcTime().AddMonths(-1);
                case ReportTimeFrameLength.Week:
                    return CurrentTimeProvider.GetCurrentUtcTime().AddDays(-7);
                default:
                    throw new NotSupportedException();
            }
        }

        protected ICurrentTimeProvider CurrentTimeProvider
        {
            get { return ReportViewModelArguments.CurrentTimeProvider; }
        }

        protected ReportViewModelArguments ReportViewModelArguments { get; private set; }

        protected IResourceProvider ResourceProvider { get; private set; }

        protected abstract DateTime GetPeriodStart();

        protected abstract ReportType GetReportType();

        private void GenerateReport()
        {
            var reportGenerator = Guard.GetNotNull(ReportGenerator, () => new InvalidOperationException("ReportGenerator not set"));
            var jobExecuter = Guard.GetNotNull(JobExecuter, () => new InvalidOperationException("JobExecuter not set"));

            var reportType = GetReportType();
            // All values are read once here, when the command runs, and the queued job captures
            // this request rather than the template.
            var reportSettings = new QuickReportSettings
            {
                CustomNotificationList = _baseSettings.CustomNotificationList,
                Detalization = _baseSettings.Detalization,
                Name = GetFullReportName(reportType),
                SendToAdministrator = _baseSettings.SendToAdministrator,
                SendToCustomNotificationList = _baseSettings.SendToCustomNotificationList,
                TimeFrameLength = _baseSettings.TimeFrameLength,
                TimeFrameStart = GetPeriodStart(),
                Type = reportType
            };

            // An invalid start time notifies the user, and nothing is queued.
            if (!ReportGeneratorChecks.IsStartTimeValid(reportSettings.TimeFrameStart))
            {
                ReportViewModelArguments.UserNotifier.Notify(MessageBoxIcon.None, ResourceProvider.GetString_Report_StartTimeInvalid());
                return;
            }

            // The build runs through the job executer rather than inline in the command handler.
            jobExecuter.Add(() => reportGenerator.Build(reportSettings));
        }

        private string GetFullReportName(ReportType reportType)
        {
            // For example, a predefined report with an empty template name uses the detail level
            // text, which the generator then combines with the report type and detail level.
            string name = string.IsNullOrEmpty(_baseSettings.Name) ? DefaultReportName : _baseSettings.Name;

            return ReportViewModelArguments.ReportFullNameGenerator.GenerateReportFullName(
                name, reportType, DetailLevel.EnumerationValue);
        }
    }
}

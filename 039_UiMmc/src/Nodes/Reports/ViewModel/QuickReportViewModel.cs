/*
 * View model for an ad-hoc report whose type the user picks from those the deployed features
 * allow, and which runs once rather than on a repeating schedule. It acts as its own schedule
 * model, exposing only OnceRun and throwing for every other schedule shape. Period start has two
 * modes: auto-evaluated from the selected period ending now, recomputed when the period changes or
 * settings are assigned, and user-specified once the user edits the date. Features must be set
 * before report types are read, and Settings before Type is read or written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Configuration.SecurityForExchange.Antivirus;
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel.Features;

namespace Ui.Mmc.Nodes.Reports.ViewModel
{
    public sealed class QuickReportViewModel : Controls.Reports.ViewModel.ReportViewModel, IScheduleModel
    {
        /// <summary>
        /// Tracks whether _periodStart follows the selected period or was chosen by the user; the
        /// field starts as AutoEvaluated, the enum's default value.
        /// </summary>
        private enum PeriodStartMode
        {
            AutoEvaluated,
            UserSpecified,
        }

        private IQuickReportTemplateSubset _settings;
        private DateTime _periodStart;
        private PeriodStartMode _periodStartMode;
        /// <summary>
        /// When true, the Antivirus report type is shown with a DAG-specific caption.
        /// </summary>
        private bool _isDagMember;
        /// <summary>
        /// One fixed once-run schedule instance, returned unchanged by OnceRunSchedule.
        /// </summary>
        private readonly IOnceRunSchedule _onceRunSchedule = new Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders.OnceRunScheduleDataHolder();

        public QuickReportViewModel(Controls.Reports.ViewModel.ReportViewModelArguments viewModelArguments)
            : base(viewModelArguments)
        {
            TypeVisibility = System.Windows.Visibility.Visible;
            ScheduleVisibility = System.Windows.Visibility.Collapsed;
            PeriodCustomizationVisibility = System.Windows.Visibility.Visible;

            Schedule = new ScheduleViewModel(viewModelArguments.ResourceProvider);
            // Any change of period switches back to automatic mode, so picking a new period
            // discards a start date the user chose earlier.
            Period.ValueChanged += SwitchPeriodStartToAutomaticMode;
        }

        public override Controls.Reports.ViewModel.LocalizedReportType Type
        {
            // Reads through GetReportType, so a stored type the deployed features no longer allow
            // is shown as the first available type instead.
            get { return ConvertReportTypeToLocalizedString(GetReportType()); }
            set
            {
                AdvancedGuard.CheckValuesNotNull(new { value });
                // Only the enum value is stored; the localized caption is rebuilt on every read.
                _settings.ReportType = value.ReportType;
            }
        }

        public override IEnumerable<Controls.Reports.ViewModel.LocalizedReportType> TypeList
        {
            // Each read builds new LocalizedReportType objects, and the Antivirus caption depends
            // on the current _isDagMember.
            get { return from reportType in GetAvailableReportTypes() select ConvertReportTypeToLocalizedString(reportType); }
        }

        public IQuickReportTemplateSubset Settings
        {
            set
            {
                _settings = value;
                // Each Settings assignment points the schedule control at this object as its
                // model.
                Schedule.Model = this;
                BaseSettings = value;

                // A user-chosen start survives a settings reassignment; otherwise the start is
                // recomputed for the current period.
                UpdatePeriodStartIfNotUserSpecified();
            }
        }

        public IMailboxClusteringModeSubset MailboxClusteringModeSubset
        {
            set
            {
                // Only a change in DAG membership raises a TypeList change, since only that alters
                // the Antivirus caption.
                if (value.IsDagGroupMember == _isDagMember)
                {
                    return;
                }
                _isDagMember = value.IsDagGroupMember;
                InvokePropertyChanged(() => TypeList);
            }
        }

        public override string DefaultReportName
        {
            get { return EnterpriseResourcesStringsResourceProviderHelper.GetString_Report_GenericReportTemplateDefaultName(ResourceProvider); }
        }

        public IFeaturesViewModel Features { get; set; }

        public ScheduleViewModel Schedule { get; private set; }

        public ScheduleTypes ScheduleType
        {
            // Only OnceRun is supported; setting the type throws, and this class never raises
            // ScheduleTypeChanged.
            get { return ScheduleTypes.OnceRun; }
            set { throw new NotSupportedException(); }
        }

        public ScheduleTypes AllowedScheduleTypes
        {
            get { return ScheduleTypes.OnceRun; }
        }

        public IEveryDaySchedule EveryDaySchedule
        {
            // Like the other non-OnceRun schedule getters, this throws NotSupportedException, so
            // it must not be read for this model.
            get { throw new NotSupportedException(); }
        }

        public IWeeklySchedule WeeklySchedule
        {
            get { throw new NotSupportedException(); }
        }

        public IMonthlySchedule MonthlySchedule
        {
            get { throw new NotSupportedException(); }
        }

        public event Action ScheduleTypeChanged;

        public IDaysOfWeekSchedule DaysOfWeekSchedule
        {
            get { throw new NotSupportedException(); }
        }

        public IPeriodicalScheduleSubset PeriodicalSchedule
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The single run the schedule control shows for the allowed OnceRun type: the report runs
        /// when it is generated.
        /// </summary>
        public IOnceRunSchedule OnceRunSchedule
        {
            get { return _onceRunSchedule; }
        }

        public override DateTime PeriodStart
        {
            get { return _periodStart; }
            set
            {
                // Time of day is dropped and the kind is set to Utc without any conversion, e.g.
                // 14:30 on a given day becomes 00:00 of that day marked Utc; an equal value leaves
                // the mode unchanged.
                DateTime newValue = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
                if (_periodStart.Equals(newValue))
                {
                    return;
                }

                SetUserSpecifiedPeriodStart(newValue);
            }
        }

        protected override ReportType GetReportType()
        {
            // If the stored type isn't deployed, the first available one in the order Antivirus,
            // AntivirusForTransport, Antispam is used; with no feature deployed, First throws
            // InvalidOperationException.
            return GetAvailableReportTypes().Contains(_settings.ReportType)
                       ? _settings.ReportType
                       : GetAvailableReportTypes().First();
        }

        protected override DateTime GetPeriodStart()
        {
            return _periodStart;
        }

        private void UpdatePeriodStartIfNotUserSpecified()
        {
            if (_periodStartMode == PeriodStartMode.UserSpecified)
            {
                return;
            }
            SwitchPeriodStartToAutomaticMode();
        }

        private void SetUserSpecifiedPeriodStart(DateTime newValue)
        {
            // Marking the start user-specified keeps later Settings assignments from overwriting
            // it until the period changes.
            _periodStartMode = PeriodStartMode.UserSpecified;
            SetPeriodStart(newValue);
        }

        private void SwitchPeriodStartToAutomaticMode()
        {
            _periodStartMode = PeriodStartMode.AutoEvaluated;
            // The start is whatever EvaluatePeriodEndingAtNow returns for the selected period,
            // evaluated again from now each time this runs.
            SetPeriodStart(EvaluatePeriodEndingAtNow(Period.EnumerationValue));
        }

        private void SetPeriodStart(DateTime value)
        {
            _periodStart = value;
            // The PeriodStart change is raised in both modes, so bindings refresh even when only
            // the automatic value moves.
            InvokePropertyChanged(() => PeriodStart);
        }

        private IEnumerable<ReportType> GetAvailableReportTypes()
        {
            // Because this method is an iterator, the Features null check runs on first
            // enumeration rather than at the call.
            IFeaturesViewModel features = AdvancedGuard.GetNotNullProperty(() => Features);

            if (features.IsFeatureDeployed(Common.FeatureId.AntivirusVsapi))
            {
                yield return ReportType.Antivirus;
            }
            if (features.IsFeatureDeployed(Common.FeatureId.AntivirusTransport))
            {
                yield return ReportType.AntivirusForTransport;
            }
            if (features.IsFeatureDeployed(Common.FeatureId.Antispam))
            {
                yield return ReportType.Antispam;
            }
        }

        private Controls.Reports.ViewModel.LocalizedReportType ConvertReportTypeToLocalizedString(ReportType reportType)
        {
            // Only the Antivirus type on a DAG member gets the DAG-specific caption; every other
            // case uses the default localized name for the type.
            if (!_isDagMember || reportType != ReportType.Antivirus)
            {
                return new Controls.Reports.ViewModel.LocalizedReportType(reportType, ReportViewModelArguments.ResourceProvider);
            }
            return new Controls.Reports.ViewModel.LocalizedReportType(reportType, ResourcesStringsResourceProviderHelper.GetString_Report_AntivirusForDag(ReportViewModelArguments.ResourceProvider));
        }
    }
}

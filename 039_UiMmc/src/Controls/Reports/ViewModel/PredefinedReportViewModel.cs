/*
 * Adds scheduling to the report editing view model for predefined reports, and acts as the
 * schedule model that its own ScheduleViewModel reads from. Assigning Settings stores the template
 * subset, rebinds the base fields, attaches the schedule view and aligns the stored schedule type
 * with the selected period. After that, each period change reruns the alignment, and choosing a
 * schedule type writes the matching period length back, so period and schedule type stay paired.
 * Settings must be assigned before any scheduling member is read, because they all read the stored
 * subset.
 */
namespace Ui.Mmc.Controls.Reports.ViewModel
{
    using System;
    using System.Windows;

    using global::Configuration.SecurityForExchange.Statistics;

    using global::Enterprise.Common;
    using global::Enterprise.Common.Helpers;
    using global::Enterprise.Configuration.Subsets.Scheduling;
    using global::Enterprise.Configuration.Subsets.Statistics;
    using global::Enterprise.Scheduling.TimeZoneAwareScheduling;
    using global::Enterprise.Ui.Mmc;
    using global::Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model;
    using global::Enterprise.Ui.Mmc.Presentation.Controls.Schedule.ViewModel;
    using global::Enterprise.Ui.Mmc.Presentation.ViewModel;

    public abstract class PredefinedReportViewModel : ReportViewModel,
                                                      IScheduleModel
    {
        /// <summary>
        /// Null until Settings is assigned, and read by every scheduling member.
        /// </summary>
        private IScheduledReportTemplateSubset _model;

        /// <summary>
        /// Pairs Day, Week and Month with Daily, Weekly and Monthly statistics schedules. It is
        /// used forward when the period changes and backward when a schedule type is chosen.
        /// </summary>
        private readonly OneToOneMapper<ReportTimeFrameLength, StatisticsScheduleType> _periodLengthToScheduleTypeMapper;
        /// <summary>
        /// Translates between the stored statistics schedule type and the ScheduleTypes values that
        /// the schedule view works with.
        /// </summary>
        private readonly OneToOneMapper<StatisticsScheduleType, ScheduleTypes> _statisticsToOrdinalScheduleTypeMapper;

        protected PredefinedReportViewModel(ReportViewModelArguments viewModelArguments)
            : base(viewModelArguments)
        {
            AdvancedGuard.CheckValuesNotNull(new { viewModelArguments });

            TypeVisibility = Visibility.Collapsed;
            ScheduleVisibility = Visibility.Visible;
            PeriodCustomizationVisibility = Visibility.Collapsed;

            Schedule = new ScheduleViewModel(viewModelArguments.ResourceProvider);
            // Makes the stored schedule type follow the period choice; see UpdateScheduleType.
            Period.ValueChanged += UpdateScheduleType;
            _periodLengthToScheduleTypeMapper =
                new OneToOneMapper<ReportTimeFrameLength, StatisticsScheduleType>()
                    .DefineMapping(ReportTimeFrameLength.Day, StatisticsScheduleType.Daily)
                    .DefineMapping(ReportTimeFrameLength.Week, StatisticsScheduleType.Weekly)
                    .DefineMapping(ReportTimeFrameLength.Month, StatisticsScheduleType.Monthly);

            _statisticsToOrdinalScheduleTypeMapper =
                new OneToOneMapper<StatisticsScheduleType, ScheduleTypes>()
                    .DefineMapping(StatisticsScheduleType.Daily, ScheduleTypes.Daily)
                    .DefineMapping(StatisticsScheduleType.Weekly, ScheduleTypes.Weekly)
                    .DefineMapping(StatisticsScheduleType.Monthly, ScheduleTypes.Monthly);

            // DefaultReportName is the detail level text, so a detail level change must also
            // announce it.
            DetailLevel.ValueChanged += () => InvokePropertyChanged(() => DefaultReportName);
        }

        public bool SchedulingEnabled
        {
            get { return _model.PerformScheduledGeneration; }
            set
            {
                if (SchedulingEnabled == value)
                {
                    return;
                }

                _model.PerformScheduledGeneration = value;
                InvokePropertyChanged(() => SchedulingEnabled);
            }
        }

        public ScheduleViewModel Schedule { get; private set; }

        public string ReportGenerationServerHostName
        {
            get { return _model.ReportGenerationServerHostName; }
        }

        public IScheduledReportTemplateSubset Settings
        {
            set
            {
                // Order matters here: _model is stored before the schedule view is attached and
                // before UpdateScheduleType runs, because both read it.
                _model = value;
                BaseSettings = _model;
                Schedule.Model = this;
                UpdateScheduleType();

                OnPropertiesChanged();
            }
        }

        public event Action ScheduleTypeChanged = Actions.DoNothing;

        public ScheduleTypes ScheduleType
        {
            get { return _statisticsToOrdinalScheduleTypeMapper.Map(_model.ScheduleType); }
            set
            {
                _model.ScheduleType = _statisticsToOrdinalScheduleTypeMapper.MapBackward(value);
                // Keeps the period length matched to the schedule. For example, choosing Weekly
                // stores the Weekly statistics type and then Week as the time frame length.
                _model.TimeFrameLength = _periodLengthToScheduleTypeMapper.MapBackward(_model.ScheduleType);
            }
        }


        public ScheduleTypes AllowedScheduleTypes
        {
            get
            {
                // These three kinds are the only ones with mappings and decorators here; the
                // remaining schedule members throw NotSupportedException.
                return ScheduleTypes.Daily | ScheduleTypes.Weekly | ScheduleTypes.Monthly;
            }
        }

        public IEveryDaySchedule EveryDaySchedule
        {
            // Each read returns a new wrapper around the stored daily schedule and the shared time
            // provider; the weekly and monthly getters below work the same way.
            get { return new EveryDayScheduleLocalTimeDecorator(_model.DailySchedule, ReportViewModelArguments.CurrentTimeProvider); }
        }

        public IWeeklySchedule WeeklySchedule
        {
            get { return new WeeklyScheduleLocalTimeDecorator(_model.WeeklySchedule, ReportViewModelArguments.CurrentTimeProvider); }
        }

        public IMonthlySchedule MonthlySchedule
        {
            get { return new MonthlyScheduleLocalTimeDecorator(_model.MonthlySchedule, ReportViewModelArguments.CurrentTimeProvider); }
        }

        public IDaysOfWeekSchedule DaysOfWeekSchedule
        {
            get { throw new NotSupportedException(); }
        }

        public IPeriodicalScheduleSubset PeriodicalSchedule
        {
            get { throw new NotSupportedException(); }
        }

        public IOnceRunSchedule OnceRunSchedule
        {
            get { throw new NotSupportedException(); }
        }

        protected override DateTime GetPeriodStart()
        {
            // Unlike EvaluatePeriodEndingAtNow, this start is aligned to UTC midnight. At 10:30
            // UTC, Day gives midnight of the previous day and Week gives midnight seven days
            // before today. Month uses AddMonths, which clamps the day, so the 31st gives the 30th
            // in a 30-day month.
            switch (Period.EnumerationValue)
            {
                case ReportTimeFrameLength.Day:
                    return CurrentTimeProvider.GetCurrentUtcTime().Date.AddDays(-1);
                case ReportTimeFrameLength.Month:
                    return CurrentTimeProvider.GetCurrentUtcTime().Date.AddMonths(-1);
                case ReportTimeFrameLength.Week:
                    return CurrentTimeProvider.GetCurrentUtcTime().Date.AddDays(-7);
                default:
                    throw new NotSupportedException();
            }
        }

        public override string DefaultReportName
        {
            get { return DetailLevel.CurrentValue; }
        }

        private void UpdateScheduleType()
        {
            var scheduleType = _periodLengthToScheduleTypeMapper.Map(Period.EnumerationValue);
            // Only a real change is written and announced, so assigning Settings whose schedule
            // type already matches raises no ScheduleTypeChanged.
            if (scheduleType == _model.ScheduleType)
            {
                return;
            }

            _model.ScheduleType = scheduleType;
            ScheduleTypeChanged();
        }
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Scheduling.TimeZoneAwareScheduling;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model;
using global::Configuration.SecurityForExchange.Antivirus;

 
namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    /// <summary>
    /// Provides model for background scanning scheduling user control in antivirus 2.x.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1724")]
    public class AntivirusBackgoundScanScheduleModel: IScheduleModel
    {
        private readonly ICurrentTimeProvider _currentTimeProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="AntivirusBackgoundScanScheduleModel"/> class.
        /// </summary>
        public AntivirusBackgoundScanScheduleModel(ICurrentTimeProvider currentTimeProvider)
        {
            AdvancedGuard.CheckValuesNotNull(currentTimeProvider);

            _currentTimeProvider = currentTimeProvider;
        }

        private IVsapiBackgroundScanningScheduleSettings _model;

        /// <summary>
        /// Gets or sets the source of schedule type.
        /// </summary>
        public IVsapiBackgroundScanningScheduleSettings Model
        {
            get { return _model; }
            set
            {
                // Reassigning the same settings object raises no event. A new object raises
                // ScheduleTypeChanged so the editor rereads every schedule property from the new
                // source.
                if (value == _model)
                {
                    return;
                }
                _model = value;
                ScheduleTypeChanged();
            }
        }
        
        /// <summary>
        /// The mapping is one-to-one in both directions: Manually corresponds to Periodically. A
        /// ScheduleTypes value outside these four cannot be mapped back.
        /// </summary>
        private static readonly OneToOneMapper<BackgroundScanningScheduleType, ScheduleTypes>
                BackgroundScanningScheduleTypeToScheduleTypesMap = new OneToOneMapper<BackgroundScanningScheduleType, ScheduleTypes>().
                    DefineMapping(BackgroundScanningScheduleType.Daily, ScheduleTypes.Daily).
                    DefineMapping(BackgroundScanningScheduleType.Manually, ScheduleTypes.Periodically).
                    DefineMapping(BackgroundScanningScheduleType.SelectedDays, ScheduleTypes.DaysOfWeek).
                    DefineMapping(BackgroundScanningScheduleType.Monthly, ScheduleTypes.Monthly);

        /// <summary>
        /// Gets or sets the type of the schedule.
        /// </summary>
        /// <value>The type of the schedule.</value>
        public ScheduleTypes ScheduleType
        {
            // Model must be set before this is read; a null Model throws here.
            get { return BackgroundScanningScheduleTypeToScheduleTypesMap.Map(Model.Type); }
            set { Model.Type = BackgroundScanningScheduleTypeToScheduleTypesMap.MapBackward(value); }
        }

        /// <summary>
        /// Gets the allowed schedule types.
        /// </summary>
        public ScheduleTypes AllowedScheduleTypes
        {
            get
            {
                // Weekly and OnceRun are excluded, matching the getters below that throw
                // NotSupportedException for unsupported kinds.
                return ScheduleTypes.Daily |
                       ScheduleTypes.Periodically |
                       ScheduleTypes.DaysOfWeek |
                       ScheduleTypes.Monthly;
            }
        }

        /// <summary>
        /// Gets the schedule if the ScheduleType = <see cref="ScheduleTypes.EveryDay"/>.
        /// </summary>
        /// <value>Every day schedule.</value>
        public IEveryDaySchedule EveryDaySchedule
        {
            get
            { 
                // A new wrapper is built on each read over the same underlying subset, so edits go
                // straight to Model. Local-time conversion uses the injected time provider.
                return new EveryDayScheduleLocalTimeDecorator(
                    Model.EveryDaySchedule, _currentTimeProvider); 
            }
        }

        /// <summary>
        /// Gets the schedule if the ScheduleType = <see cref="ScheduleTypes.Weekly"/>.
        /// </summary>
        /// <value>Weekly schedule.</value>
        public IWeeklySchedule WeeklySchedule
        {
            // Weekly is not in AllowedScheduleTypes, so the editor is not expected to request it.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets the schedule if the ScheduleType = <see cref="ScheduleTypes.Monthly"/>.
        /// </summary>
        /// <value>Monthly schedule.</value>
        public IMonthlySchedule MonthlySchedule
        {
            get
            {
                return new MonthlyScheduleLocalTimeDecorator(Model.MonthlySchedule, _currentTimeProvider);
            }
        }

        /// <summary>
        /// Gets the schedule if the ScheduleType = <see cref="ScheduleTypes.DaysOfWeek"/>.
        /// </summary>
        /// <value>Days of week schedule.</value>
        public IDaysOfWeekSchedule DaysOfWeekSchedule
        {
            get
            {
                return
                    new DaysOfWeekScheduleLocalTimeDecorator(Model.SelectedDaysSchedule, _currentTimeProvider);
            }
        }

        /// <summary>
        /// Gets the schedule if the ScheduleType = <see cref="ScheduleTypes.Periodical"/>.
        /// </summary>
        /// <value>Periodical schedule.</value>
        public IPeriodicalScheduleSubset PeriodicalSchedule
        {
            // Periodically is allowed and mapped from Manually, yet this getter throws. The editor
            // must not read it for this model.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets the schedule if the ScheduleType = <see cref="ScheduleTypes.OnceRun"/>.
        /// </summary>
        /// <value>Once run schedule.</value>
        public IOnceRunSchedule OnceRunSchedule
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Occurs when schedule type is changed by the user.
        /// </summary>
        public event Action ScheduleTypeChanged = Actions.DoNothing;
    }
}

/*
 * Holds an update schedule choice as a ScheduleType value alongside three child schedule objects:
 * days-of-week, every-day and periodical. Each child is reachable through an explicit
 * interface-typed property and a public concrete property that share one backing field. Both
 * setters check and store the value, link the child to this object's SubsetAction and call it when
 * that action is set, then validate by property name. Nothing in this class ties ScheduleType to
 * which child is filled, so all three children can hold values at once.
 */
#pragma warning disable 1591

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// The FrequentScheduleConfiguration class is part of the StoredSubsetTypes configuration template.
    /// <para/>Defines configuration of the update ui for representing
    /// <para/>  the schedule.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class FrequentScheduleConfiguration : global::Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration
    {
        
        /// <summary>
        /// Change callback for this configuration; when it is null, stored children are not linked
        /// to it and no notification is sent.
        /// </summary>
        private System.Action SubsetAction;
        
        /// <summary>
        /// Selected schedule kind. Changing it leaves the three child fields untouched, so
        /// switching back restores the earlier child's values.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Updates.FrequentScheduleType _scheduleType;
        
        /// <summary>
        /// Child backing fields, all null after construction because the constructor assigns
        /// nothing.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule _daysOfWeekSchedule;
        
        private global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule _everyDaySchedule;
        
        private global::Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset _periodicalSchedule;
        
        /// <summary>
        /// FrequentScheduleConfiguration constructor
        /// </summary>
        public FrequentScheduleConfiguration()
        {
        }
        
        /// <summary>
        /// <para/>Type of schedule selected.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Updates.FrequentScheduleType ScheduleType
        {
            get
            {
                return _scheduleType;
            }
            set
            {
                // Stores the kind first, so a SubsetAction handler that reads ScheduleType sees
                // the new value.
                this._scheduleType = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ScheduleType");
            }
        }
        
        /// <summary>
        /// Explicit interface property returning the days-of-week child as its interface type. It
        /// writes the same field as the public property further down.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Scheduling.IDaysOfWeekSchedule global::Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.DaysOfWeekSchedule
        {
            get
            {
                return _daysOfWeekSchedule;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule));
                // Accepts null or a DaysOfWeekSchedule; another IDaysOfWeekSchedule implementation
                // would fail this cast unless CheckValue rejects it first.
                this._daysOfWeekSchedule = ((Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule)(value));
                if ((this.SubsetAction != null))
                {
                    // Links the new child to this object's action so that its own setters, such as
                    // Hour or the day list, have the same callback to call.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._daysOfWeekSchedule, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DaysOfWeekSchedule");
            }
        }
        
        /// <summary>
        /// <para/>Schedule for updates that are to be done on distinct days
        /// <para/>  of week.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule DaysOfWeekSchedule
        {
            get
            {
                return _daysOfWeekSchedule;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule));
                // Direct store of the concrete child; the checks, linking and validation after it
                // match the interface setter.
                this._daysOfWeekSchedule = value;
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._daysOfWeekSchedule, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DaysOfWeekSchedule");
            }
        }
        
        /// <summary>
        /// Interface view of the every-day child, with the same check, cast, link and validate
        /// sequence writing _everyDaySchedule.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule global::Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.EveryDaySchedule
        {
            get
            {
                return _everyDaySchedule;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
                this._everyDaySchedule = ((Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._everyDaySchedule, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "EveryDaySchedule");
            }
        }
        
        /// <summary>
        /// <para/>Schedule for updates that are to be done every day.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule EveryDaySchedule
        {
            get
            {
                return _everyDaySchedule;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
                this._everyDaySchedule = value;
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._everyDaySchedule, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "EveryDaySchedule");
            }
        }
        
        /// <summary>
        /// Interface view of the periodical child, following the same pattern and writing
        /// _periodicalSchedule.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Scheduling.IPeriodicalScheduleSubset global::Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.PeriodicalSchedule
        {
            get
            {
                return _periodicalSchedule;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset));
                this._periodicalSchedule = ((Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._periodicalSchedule, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "PeriodicalSchedule");
            }
        }
        
        /// <summary>
        /// <para/>Schedule for updates that are to be done usually more than
        /// <para/>  once a day.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset PeriodicalSchedule
        {
            get
            {
                return _periodicalSchedule;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset));
                // Stores the periodical child as given. The child's own TimesPerPeriod range is
                // checked by that child's setter, not here.
                this._periodicalSchedule = value;
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._periodicalSchedule, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "PeriodicalSchedule");
            }
        }
    }
}
#pragma warning restore 1591

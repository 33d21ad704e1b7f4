#pragma warning disable 1591

namespace Enterprise.Configuration.Subsets.Scheduling
{
    /// <summary>
    /// The DayTimeDefinedSchedule class is part of the StoredSubsetTypes configuration template.
    /// <para/>Describes a known day time event.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class DayTimeDefinedSchedule : global::Enterprise.Configuration.Subsets.Scheduling.IDayTimeDefinedSchedule
    {
        
        /// <summary>
        /// A point in local time. The validators allow 00:00 through 23:59.
        /// </summary>
        private System.Action SubsetAction;
        
        private int _hour;
        
        private int _minute;
        
        /// <summary>
        /// DayTimeDefinedSchedule constructor
        /// </summary>
        public DayTimeDefinedSchedule()
        {
        }
        
        /// <summary>
        /// <para/>An hour component of the defined local time.
        /// </summary>
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=0, UpperBound=23, Negated=false, Ruleset="")]
        public virtual int Hour
        {
            get
            {
                return _hour;
            }
            set
            {
                // The range 0 to 23 comes from the attribute and is checked only in
                // ValidateProperty, after the value is stored and reported. A value of 24 is
                // therefore already stored when it is flagged.
                this._hour = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Hour");
            }
        }
        
        /// <summary>
        /// <para/>A minute component of the defined local time.
        /// </summary>
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=0, UpperBound=59, Negated=false, Ruleset="")]
        public virtual int Minute
        {
            get
            {
                return _minute;
            }
            set
            {
                // The minute must be between 0 and 59. For example, 23:59 is the last valid time
                // and 23:60 fails validation.
                this._minute = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Minute");
            }
        }
    }
}
namespace Enterprise.Configuration.Subsets.Scheduling
{
    /// <summary>
    /// The DaysOfWeekSchedule class is part of the StoredSubsetTypes configuration template.
    /// <para/>Schedule element that defines updates that are to be
    /// <para/>  done on defined dadys of the week.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class DaysOfWeekSchedule : global::Enterprise.Configuration.Subsets.Scheduling.IDaysOfWeekSchedule
    {
        
        /// <summary>
        /// The change action for this schedule. It is passed to the day list so that adding or
        /// removing a day is reported.
        /// </summary>
        private System.Action SubsetAction;
        
        private global::Enterprise.Configuration.Persistence.ObservableList<System.DayOfWeek> _specifiedDaysOfWeek;
        
        private int _hour;
        
        private int _minute;
        
        /// <summary>
        /// DaysOfWeekSchedule constructor
        /// </summary>
        public DaysOfWeekSchedule()
        {
        }
        
        /// <summary>
        /// <para/>The list of days of week that given ut will be done.
        /// </summary>
        global::System.Collections.Generic.ICollection<System.DayOfWeek> global::Enterprise.Configuration.Subsets.Scheduling.IDaysOfWeekSchedule.SpecifiedDaysOfWeek
        {
            // Shares _specifiedDaysOfWeek with the array property below.
            get
            {
                return _specifiedDaysOfWeek;
            }
            set
            {
                // The cast on the next line needs the concrete ObservableList of DayOfWeek.
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.ObservableList<System.DayOfWeek>));
                this._specifiedDaysOfWeek = ((Enterprise.Configuration.Persistence.ObservableList<System.DayOfWeek>)(value));
                if ((this.SubsetAction != null))
                {
                    // Day edits are reported only if the list was assigned while an action
                    // existed.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._specifiedDaysOfWeek, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SpecifiedDaysOfWeek");
            }
        }
        
        /// <summary>
        /// <para/>The list of days of week that given ut will be done.
        /// </summary>
        public virtual System.DayOfWeek[] SpecifiedDaysOfWeek
        {
            get
            {
                // Rebuilt from the list on every read. Nothing in this class removes duplicate
                // days.
                return ((System.DayOfWeek[])(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToArray<System.DayOfWeek>(this._specifiedDaysOfWeek)));
            }
            set
            {
                // Uses only ToList with SubsetAction. There is no direct report and no validation.
                this._specifiedDaysOfWeek = ((Enterprise.Configuration.Persistence.ObservableList<System.DayOfWeek>)(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToList(typeof(Enterprise.Configuration.Persistence.ObservableList<System.DayOfWeek>), value, SubsetAction)));
            }
        }
        
        /// <summary>
        /// <para/>An hour component of time when each update instance
        /// <para/>  is to be done.
        /// </summary>
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=0, UpperBound=23, Negated=false, Ruleset="")]
        public virtual int Hour
        {
            get
            {
                return _hour;
            }
            set
            {
                // The hour must be 0 to 23 and is checked after the value is stored. All of the
                // listed days share one time of day.
                this._hour = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Hour");
            }
        }
        
        /// <summary>
        /// <para/>A minute componenet of the time when each update takes place.
        /// </summary>
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=0, UpperBound=59, Negated=false, Ruleset="")]
        public virtual int Minute
        {
            get
            {
                return _minute;
            }
            set
            {
                // The minute must be 0 to 59. For example, Monday and Thursday with Hour 6 and
                // Minute 30 means 06:30 on both days.
                this._minute = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Minute");
            }
        }
    }
}
namespace Enterprise.Configuration.Subsets.Scheduling
{
    /// <summary>
    /// The EveryDaySchedule class is part of the StoredSubsetTypes configuration template.
    /// <para/>Scheduling element that holds the informations about
    /// updates that are
    /// <para/>  to be done every day.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class EveryDaySchedule : global::Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule
    {
        
        /// <summary>
        /// A once-a-day time with the same 0 to 23 and 0 to 59 limits as DayTimeDefinedSchedule.
        /// </summary>
        private System.Action SubsetAction;
        
        private int _hour;
        
        private int _minute;
        
        /// <summary>
        /// EveryDaySchedule constructor
        /// </summary>
        public EveryDaySchedule()
        {
        }
        
        /// <summary>
        /// <para/>An hour component of time when each update instance
        /// <para/>  is to be done.
        /// </summary>
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=0, UpperBound=23, Negated=false, Ruleset="")]
        public virtual int Hour
        {
            get
            {
                return _hour;
            }
            set
            {
                // The range is checked in ValidateProperty after the value is stored and reported.
                this._hour = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Hour");
            }
        }
        
        /// <summary>
        /// <para/>A minute componenet of the time when each update takes place.
        /// </summary>
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=0, UpperBound=59, Negated=false, Ruleset="")]
        public virtual int Minute
        {
            get
            {
                return _minute;
            }
            set
            {
                // The minute must be 0 to 59.
                this._minute = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Minute");
            }
        }
    }
}
namespace Enterprise.Configuration.Subsets.Scheduling
{
    /// <summary>
    /// The PeriodicalScheduleSubset class is part of the StoredSubsetTypes configuration template.
    /// <para/>Describes a periodical event or that occurs more than once per day.
    /// </summary>
    [PeriodicalScheduleValidatorAttribute(Negated=false, Ruleset="")]
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class PeriodicalScheduleSubset : global::Enterprise.Configuration.Subsets.Scheduling.IPeriodicalScheduleSubset
    {
        
        /// <summary>
        /// The class-level PeriodicalScheduleValidatorAttribute checks the object as a whole, in
        /// addition to the range checks on each property.
        /// </summary>
        private System.Action SubsetAction;
        
        private global::Enterprise.Common.Scheduling.PeriodType _periodType;
        
        private int _timesPerPeriod;
        
        /// <summary>
        /// PeriodicalScheduleSubset constructor
        /// </summary>
        public PeriodicalScheduleSubset()
        {
        }
        
        /// <summary>
        /// <para/>A frequency of the occurrence of the event.
        /// </summary>
        public virtual global::Enterprise.Common.Scheduling.PeriodType PeriodType
        {
            get
            {
                return _periodType;
            }
            set
            {
                // The period type sets the unit of time over which TimesPerPeriod is counted.
                this._periodType = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "PeriodType");
            }
        }
        
        /// <summary>
        /// <para/>A number of occurances of the event per a period of time,
        /// defined
        /// <para/>  by the PeriodType property.
        /// </summary>
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=1, UpperBound=360, Negated=false, Ruleset="")]
        [global::Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
            1})]
        public virtual int TimesPerPeriod
        {
            get
            {
                return _timesPerPeriod;
            }
            set
            {
                // The value must be 1 to 360 and defaults to 1. Zero fails validation, so there is
                // always at least one run per period. For example, with TimesPerPeriod 4 the event
                // runs four times in each period of the PeriodType unit.
                this._timesPerPeriod = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "TimesPerPeriod");
            }
        }
    }
}
#pragma warning restore 1591

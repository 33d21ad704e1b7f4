/*
 * Stores the updater task's schedule and update source, with the same members and setter logic as
 * AntivirusUpdaterTaskSubset but without a storage attribute. Each of the three schedule objects
 * appears twice: as a public property of the concrete class and as an explicit
 * IFrequentScheduleConfiguration member of the interface type, both backed by one field. Schedule
 * setters run CheckValue, cast to the concrete class, pass SubsetAction to the new child through
 * SetActionOnModify when a callback exists, invoke it, then validate. Scalar setters skip the
 * check and the hand-off.
 */
namespace Enterprise.Configuration.Subsets.Updates {
    #pragma warning disable 1591
    
    
    
    /// <summary>
    ///  Subset for storing schedule settings.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class UpdaterTaskSettings : IUpdaterTaskSettings {
        
        /// <summary>
        /// Change callback invoked by every setter when it is non-null and handed on to newly
        /// assigned schedules; no member of this class assigns it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// Independent of the schedule fields: choosing a type does not create, clear or select any
        /// of them.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Updates.FrequentScheduleType scheduleType;
        
        /// <summary>
        /// One field behind both the explicit interface member and the public property; null until
        /// either is assigned.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule daysOfWeekSchedule;
        
        private global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule everyDaySchedule;
        
        private global::Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset periodicalSchedule;
        
        /// <summary>
        /// The constructor sets nothing and no default attribute is declared, so this starts at the
        /// enum's zero value.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Updates.UpdateSourceUsagePolicy updateSource;
        
        private string userSpecifiedSource;
        
        /// <summary>
        ///  Subset for storing schedule settings.
        /// </summary>
        public UpdaterTaskSettings() {
        }
        
        /// <summary>
        ///  Defines schedule type.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Updates.FrequentScheduleType ScheduleType {
            get {
                return this.scheduleType;
            }
            set {
                this.scheduleType = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ScheduleType");
            }
        }
        
        /// <summary>
        ///  DaysOfWeekSchedule.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Scheduling.IDaysOfWeekSchedule global::Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.DaysOfWeekSchedule {
            // Explicit, because the interface member is typed IDaysOfWeekSchedule while the public
            // property is typed DaysOfWeekSchedule, and C# needs an exact type match for an
            // implicit implementation.
            get {
                return this.daysOfWeekSchedule;
            }
            set {
                // The check comes before the cast; an IDaysOfWeekSchedule implementation other
                // than DaysOfWeekSchedule that gets past it makes the cast throw
                // InvalidCastException before the field changes, while null passes through the
                // cast.
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule));
                this.daysOfWeekSchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule)(value));
                if ((this.SubsetAction != null)) {
                    // The child receives the callback before it is invoked, so it already holds it
                    // by the time observers react to this assignment; with no callback, the child
                    // is stored without one and the old schedule is not touched.
                    global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.daysOfWeekSchedule, this.SubsetAction);
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DaysOfWeekSchedule");
            }
        }
        
        /// <summary>
        ///  DaysOfWeekSchedule.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule DaysOfWeekSchedule {
            get {
                return this.daysOfWeekSchedule;
            }
            set {
                // The argument is already a DaysOfWeekSchedule here, so the cast on the next line
                // cannot fail.
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule));
                this.daysOfWeekSchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule)(value));
                if ((this.SubsetAction != null)) {
                    global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.daysOfWeekSchedule, this.SubsetAction);
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DaysOfWeekSchedule");
            }
        }
        
        /// <summary>
        ///  EveryDaySchedule.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule global::Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.EveryDaySchedule {
            get {
                return this.everyDaySchedule;
            }
            set {
                // Same order as the days-of-week setter: check, cast (which throws for other
                // IEveryDaySchedule implementations), store, hand-off, invoke, validate.
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
                this.everyDaySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value));
                if ((this.SubsetAction != null)) {
                    global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.everyDaySchedule, this.SubsetAction);
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "EveryDaySchedule");
            }
        }
        
        /// <summary>
        ///  EveryDaySchedule.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule EveryDaySchedule {
            get {
                return this.everyDaySchedule;
            }
            set {
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
                this.everyDaySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value));
                if ((this.SubsetAction != null)) {
                    global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.everyDaySchedule, this.SubsetAction);
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "EveryDaySchedule");
            }
        }
        
        /// <summary>
        ///  PeriodicalSchedule.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Scheduling.IPeriodicalScheduleSubset global::Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.PeriodicalSchedule {
            get {
                return this.periodicalSchedule;
            }
            set {
                // Same sequence again, with PeriodicalScheduleSubset as the required concrete
                // type.
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset));
                this.periodicalSchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset)(value));
                if ((this.SubsetAction != null)) {
                    global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.periodicalSchedule, this.SubsetAction);
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "PeriodicalSchedule");
            }
        }
        
        /// <summary>
        ///  PeriodicalSchedule.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset PeriodicalSchedule {
            get {
                return this.periodicalSchedule;
            }
            set {
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset));
                this.periodicalSchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset)(value));
                if ((this.SubsetAction != null)) {
                    global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.periodicalSchedule, this.SubsetAction);
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "PeriodicalSchedule");
            }
        }
        
        /// <summary>
        ///  Update source.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Updates.UpdateSourceUsagePolicy UpdateSource {
            get {
                return this.updateSource;
            }
            set {
                // Other rules read this value: UserSpecifiedSource is checked against its pattern
                // only while this equals UserSpecified.
                this.updateSource = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UpdateSource");
            }
        }
        
        /// <summary>
        ///  User defined update source.
        /// </summary>
        [global::Enterprise.Configuration.Subsets.Validation.MustMatchRegexIfOtherPropertyMatchesAttribute(RegularExpression=@"^((https?|ftp)://)|\\\\\w*|([a-zA-Z]:(\\|/))", OtherPropertyName="UpdateSource", OtherPropertyValue=Enterprise.Configuration.Subsets.Updates.UpdateSourceUsagePolicy.UserSpecified, MessageTemplateResourceId="Update_SourceIncorrect", Negated=false, Ruleset="")]
        public virtual string UserSpecifiedSource {
            get {
                return this.userSpecifiedSource;
            }
            set {
                this.userSpecifiedSource = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UserSpecifiedSource");
            }
        }
    }
}

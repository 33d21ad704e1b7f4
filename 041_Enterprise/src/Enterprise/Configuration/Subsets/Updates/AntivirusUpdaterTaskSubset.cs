/*
 * Holds an updater task's schedule and source settings: a schedule type, three schedule objects, a
 * source policy and a user-entered source string. Each schedule object is reached through a public
 * property typed as its concrete class and through an explicit IFrequentScheduleConfiguration
 * member typed as its interface. Each pair shares one backing field, so a value set through either
 * member is read back through both. Schedule setters check and cast the value, and when
 * SubsetAction is set they pass it to the new child through SetActionOnModify before invoking it;
 * scalar setters just store, invoke and validate.
 */
namespace Enterprise.Configuration.Subsets.Updates {
    #pragma warning disable 1591
    
    
    /// <summary>
    ///  Subset for storing schedule settings.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [global::Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    public class AntivirusUpdaterTaskSubset : IAntivirusUpdaterTaskSubset {
        
        /// <summary>
        /// Change callback; each setter invokes it after storing when it is non-null, and the
        /// schedule setters also hand it to the newly assigned child. No member of this class
        /// assigns it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// Stored on its own: setting it neither creates nor clears any schedule field, so all
        /// three schedules may be non-null whatever type is chosen.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Updates.FrequentScheduleType scheduleType;
        
        /// <summary>
        /// Backing field for both DaysOfWeekSchedule members; it stays null until either one is
        /// assigned, since the constructor creates no schedule objects.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule daysOfWeekSchedule;
        
        private global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule everyDaySchedule;
        
        private global::Enterprise.Configuration.Subsets.Scheduling.PeriodicalScheduleSubset periodicalSchedule;
        
        /// <summary>
        /// The constructor sets nothing and no default attribute is declared, so a new instance
        /// starts at the enum's zero value.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Updates.UpdateSourceUsagePolicy updateSource;
        
        private string userSpecifiedSource;
        
        /// <summary>
        ///  Subset for storing schedule settings.
        /// </summary>
        public AntivirusUpdaterTaskSubset() {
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
            // Implemented explicitly because the interface declares this property with the
            // interface type while the public property uses the concrete class, and C# lets a
            // property implement an interface member implicitly only when the types match exactly.
            get {
                return this.daysOfWeekSchedule;
            }
            set {
                // CheckValue runs first, with the concrete type. If it lets through an object that
                // implements IDaysOfWeekSchedule but is not a DaysOfWeekSchedule, the cast on the
                // next line throws InvalidCastException and the field keeps its old value. A null
                // value casts without error.
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule));
                this.daysOfWeekSchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule)(value));
                if ((this.SubsetAction != null)) {
                    // Done only while a callback exists; with SubsetAction null the new child is
                    // stored without one. The schedule being replaced is left as it was.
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
                // Same steps as the interface setter above, but the argument already has the
                // concrete type, so the cast on the next line cannot fail.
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
                // As for DaysOfWeekSchedule, the check runs before the cast, so an
                // IEveryDaySchedule that is not an EveryDaySchedule reaches a failing cast and
                // leaves the old value in place.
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
                // Same check, cast and callback hand-off as the two schedules above, applied to
                // PeriodicalScheduleSubset.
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
                // Controls whether UserSpecifiedSource is validated: its pattern applies only when
                // this is UserSpecified.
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
                // Any string, including null, is stored before validation runs, so an invalid
                // source is already in the field when ValidateProperty is called.
                this.userSpecifiedSource = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UserSpecifiedSource");
            }
        }
    }
}

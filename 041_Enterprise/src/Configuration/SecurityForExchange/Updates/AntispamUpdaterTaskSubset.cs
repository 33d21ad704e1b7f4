/*
 * Configures when and from where the anti-spam updater runs. ScheduleType holds the schedule kind,
 * and three child subsets hold the days-of-week, every-day and periodical schedules, which all
 * stay stored side by side whatever ScheduleType says. The source is an UpdateSourceUsagePolicy
 * plus a user-specified path or URL, and the path is checked by a regular expression only when the
 * policy is UserSpecified. Child setters check and cast the value, link it through
 * SetActionOnModify when an action is attached, fire the action and validate. Plain setters store,
 * fire and validate.
 */
namespace Configuration.SecurityForExchange.Updates {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.CodeGenerationHelpers;
	using Enterprise.Configuration.Persistence;
	using Enterprise.Configuration.Storage;
	using Enterprise.Configuration.Subsets.Scheduling;
	using Enterprise.Configuration.Subsets.Updates;
	using Enterprise.Configuration.Subsets.Validation;
	
	[FileStoredAttribute()]
	[PersistenceGeneratedAttribute()]
	public class AntispamUpdaterTaskSubset : IAntispamUpdaterTaskSubset {
		/// <summary>
		/// Never assigned in this class. When it is null, child setters neither link the child nor
		/// notify.
		/// </summary>
		private System.Action SubsetAction;
		
		/// <summary>
		/// Selects one of the schedules below. Setting it does not clear or replace the other two.
		/// </summary>
		private FrequentScheduleType scheduleType;
		
		/// <summary>
		/// Starts null, as do the other two schedule fields. Nothing here builds a default
		/// schedule.
		/// </summary>
		private DaysOfWeekSchedule daysOfWeekSchedule;
		
		private EveryDaySchedule everyDaySchedule;
		
		private PeriodicalScheduleSubset periodicalSchedule;
		
		private UpdateSourceUsagePolicy updateSource;
		
		private string userSpecifiedSource;
		
		public AntispamUpdaterTaskSubset() {
		}
		
		public virtual FrequentScheduleType ScheduleType {
			get {
				return this.scheduleType;
			}
			set {
				this.scheduleType = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ScheduleType");
			}
		}
		
		/// <summary>
		/// IFrequentScheduleConfiguration path into the same field. It does not go through the
		/// virtual property, so an override there is bypassed for interface callers.
		/// </summary>
		Enterprise.Configuration.Subsets.Scheduling.IDaysOfWeekSchedule Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.DaysOfWeekSchedule {
			get {
				return this.daysOfWeekSchedule;
			}
			set {
				// An interface value that is not a DaysOfWeekSchedule reaches the cast on the next
				// line, which throws InvalidCastException unless CheckValue has already stopped
				// it.
				CodeGenerationHelper.CheckValue(value, typeof(DaysOfWeekSchedule));
				this.daysOfWeekSchedule = ((DaysOfWeekSchedule)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.daysOfWeekSchedule, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "DaysOfWeekSchedule");
			}
		}
		
		public virtual DaysOfWeekSchedule DaysOfWeekSchedule {
			get {
				return this.daysOfWeekSchedule;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(DaysOfWeekSchedule));
				this.daysOfWeekSchedule = ((DaysOfWeekSchedule)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.daysOfWeekSchedule, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "DaysOfWeekSchedule");
			}
		}
		
		Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.EveryDaySchedule {
			get {
				return this.everyDaySchedule;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(EveryDaySchedule));
				this.everyDaySchedule = ((EveryDaySchedule)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.everyDaySchedule, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "EveryDaySchedule");
			}
		}
		
		public virtual EveryDaySchedule EveryDaySchedule {
			get {
				return this.everyDaySchedule;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(EveryDaySchedule));
				this.everyDaySchedule = ((EveryDaySchedule)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.everyDaySchedule, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "EveryDaySchedule");
			}
		}
		
		Enterprise.Configuration.Subsets.Scheduling.IPeriodicalScheduleSubset Enterprise.Configuration.Subsets.Updates.IFrequentScheduleConfiguration.PeriodicalSchedule {
			get {
				return this.periodicalSchedule;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(PeriodicalScheduleSubset));
				this.periodicalSchedule = ((PeriodicalScheduleSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.periodicalSchedule, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "PeriodicalSchedule");
			}
		}
		
		public virtual PeriodicalScheduleSubset PeriodicalSchedule {
			get {
				return this.periodicalSchedule;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(PeriodicalScheduleSubset));
				this.periodicalSchedule = ((PeriodicalScheduleSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.periodicalSchedule, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "PeriodicalSchedule");
			}
		}
		
		/// <summary>
		/// Setting the policy to UserSpecified validates only under the name UpdateSource. The path
		/// rule is attached to UserSpecifiedSource and is checked when that property is set.
		/// </summary>
		public virtual UpdateSourceUsagePolicy UpdateSource {
			get {
				return this.updateSource;
			}
			set {
				this.updateSource = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UpdateSource");
			}
		}
		
		[MustMatchRegexIfOtherPropertyMatchesAttribute(RegularExpression = @"^((https?|ftp)://)|\\\\\w*|([a-zA-Z]:(\\|/))", OtherPropertyName = "UpdateSource", OtherPropertyValue = (object)UpdateSourceUsagePolicy.UserSpecified, MessageTemplateResourceId = "Update_SourceIncorrect", Negated = false, Ruleset = "")]
		public virtual string UserSpecifiedSource {
			get {
				return this.userSpecifiedSource;
			}
			set {
				this.userSpecifiedSource = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UserSpecifiedSource");
			}
		}
	}
}

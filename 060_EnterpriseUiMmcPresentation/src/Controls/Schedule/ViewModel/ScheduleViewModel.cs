/*
 * Exposes a schedule model as bindable properties: the schedule type, per-type sub-view-models,
 * per-weekday flags, the run-once date and localized choice lists. The sub-view-models are created
 * once in the constructor. They receive their part of the model only in OnModelChanged, and only
 * for schedule types the model allows. Localized strings pass through EnumValueLocalizer with the
 * shared resource provider in both directions. Changing the interval resets the period-count
 * maximum from a fixed table and re-coerces the current count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Helpers.FlaggedEnum;
using Enterprise.Common.Localizing;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Schedule.ViewModel
{
	public sealed class ScheduleViewModel : ModelBasedViewModel<IScheduleModel>
	{
		/// <summary>
		/// Upper bound on the period count for each period type. A type missing from this table
		/// makes the lookup below fail its guard.
		/// </summary>
		private static readonly IDictionary<PeriodType, int> PeriodTypeToMaximumNumberOfSuchPeriodsInPeriodicScheduleMap
			= new Dictionary<PeriodType, int>
				{
					{PeriodType.Day, 49},
					{PeriodType.Minute, 60},
					{PeriodType.Hour, 360},
				};

		private readonly IResourceProvider _resourceProvider;

		public ScheduleViewModel(IResourceProvider resourceProvider)
		{
			// Rejects a null provider before any localizer is built with it.
			AdvancedGuard.CheckValuesNotNull(new {resourceProvider});
			DailyTimeOfDay = new TimeOfDayViewModel();

			WeeklyTimeOfDay = new TimeOfDayViewModel();
			// Binds to the weekly schedule's DayOfWeek, taking weekday names from a custom
			// localizer rather than the generic enum localizer.
			WeeklyDayOfWeek = new EnumViewModel<IWeeklySchedule, DayOfWeek>(settings => settings.DayOfWeek,
			                                                                 new WeeklyDayOfWeekLocalizer(resourceProvider));
			MonthlyTimeOfDay = new TimeOfDayViewModel();
			DayOfMonth = new SubsetRangedIntValueViewModel<IMonthlySchedule>(settings => settings.DayOfMonth);

			DayOfWeekTimeOfDay = new TimeOfDayViewModel();
			NumberOfPeriodsInPeriodicSchedule = new SubsetRangedIntValueViewModel<IPeriodicalScheduleSubset>(settings => settings.TimesPerPeriod);

			OnceRunTimeOfDay = new TimeOfDayViewModel();

			_resourceProvider = resourceProvider;
		}

		public ScheduleTypes ScheduleType
		{
			get { return Model.ScheduleType; }
			// Raises the localized string as well, because both properties read the same model
			// value.
			set
			{
				Model.ScheduleType = value;
				InvokePropertyChanged(() => ScheduleType);
				InvokePropertyChanged(() => ScheduleTypeString);
			}
		}

		public IEnumerable<ScheduleTypes> EnabledScheduleTypes
		{
			// Keeps only types whose flags all lie in the allowed set. ScheduleTypeValues uses the
			// same filter, so both lists hold the same types in the same order.
			get { return EnumExtensions.GetValues<ScheduleTypes>().Where(scheduleType => IsScheduleEnabled(Model.AllowedScheduleTypes, scheduleType)); }
		}

		public string ScheduleTypeString
		{
			get { return EnumValueLocalizer.GetLocalizedValue(Model.ScheduleType, _resourceProvider); }
			// Parses the text back to an enum value and assigns it through ScheduleType, which
			// raises both notifications.
			set { ScheduleType = EnumValueLocalizer.GetValueFromLocalizedString<ScheduleTypes>(value, _resourceProvider); }
		}

		public IEnumerable<string> ScheduleTypeValues
		{
			get
			{
				return
					EnumExtensions.GetValues<ScheduleTypes>().Where(
						scheduleType => IsScheduleEnabled(Model.AllowedScheduleTypes, scheduleType)).Select(
							scheduleType => EnumValueLocalizer.GetLocalizedValue(scheduleType, _resourceProvider));
			}
		}

		public TimeOfDayViewModel MonthlyTimeOfDay { get; private set; }

		public TimeOfDayViewModel WeeklyTimeOfDay { get; private set; }
		public EnumViewModel<IWeeklySchedule, DayOfWeek> WeeklyDayOfWeek { get; private set; }

		public TimeOfDayViewModel DailyTimeOfDay { get; private set; }

		public TimeOfDayViewModel DayOfWeekTimeOfDay { get; private set; }

		public TimeOfDayViewModel OnceRunTimeOfDay { get; private set; }

		public SubsetRangedIntValueViewModel<IMonthlySchedule> DayOfMonth { get; private set; }

		public SubsetRangedIntValueViewModel<IPeriodicalScheduleSubset> NumberOfPeriodsInPeriodicSchedule { get; set; }

		public string Interval
		{
			get { return EnumValueLocalizer.GetLocalizedValue(Model.PeriodicalSchedule.PeriodType, _resourceProvider); }
			set
			{
				var newValue = EnumValueLocalizer.GetValueFromLocalizedString<PeriodType>(value, _resourceProvider);
				Model.PeriodicalSchedule.PeriodType = newValue;
				// For example, switching from Hour to Minute lowers the maximum from 360 to 60,
				// and the stored count is then passed through CoerceValue against 60.
				AdjustMaximumValueAndCoerceCurrentValueIfNeeded(newValue);
				InvokePropertyChanged(() => Interval);
			}
		}

		public IEnumerable<string> IntervalValues
		{
			get
			{
				// The display order is fixed as Minute, Day, Hour, and a new list is built on each
				// read.
				return new[] {PeriodType.Minute, PeriodType.Day, PeriodType.Hour}.Select(periodType => EnumValueLocalizer.GetLocalizedValue(periodType, _resourceProvider))
					.ToList();
			}
		}

		/// <summary>
		/// Each weekday flag reads and edits the days-of-week schedule's collection directly, and
		/// only that flag is raised.
		/// </summary>
		public bool MondaySelected
		{
			get { return GetDayOfWeekSelected(DayOfWeek.Monday); }
			set
			{
				SetDayOfWeekSelected(DayOfWeek.Monday, value);
				InvokePropertyChanged(() => MondaySelected);
			}
		}

		public bool TuesdaySelected
		{
			get { return GetDayOfWeekSelected(DayOfWeek.Tuesday); }
			set
			{
				SetDayOfWeekSelected(DayOfWeek.Tuesday, value);
				InvokePropertyChanged(() => TuesdaySelected);
			}
		}

		public bool WednesdaySelected
		{
			get { return GetDayOfWeekSelected(DayOfWeek.Wednesday); }
			set
			{
				SetDayOfWeekSelected(DayOfWeek.Wednesday, value);
				InvokePropertyChanged(() => WednesdaySelected);
			}
		}

		public bool ThursdaySelected
		{
			get { return GetDayOfWeekSelected(DayOfWeek.Thursday); }
			set
			{
				SetDayOfWeekSelected(DayOfWeek.Thursday, value);
				InvokePropertyChanged(() => ThursdaySelected);
			}
		}

		public bool FridaySelected
		{
			get { return GetDayOfWeekSelected(DayOfWeek.Friday); }
			set
			{
				SetDayOfWeekSelected(DayOfWeek.Friday, value);
				InvokePropertyChanged(() => FridaySelected);
			}
		}

		public bool SaturdaySelected
		{
			get { return GetDayOfWeekSelected(DayOfWeek.Saturday); }
			set
			{
				SetDayOfWeekSelected(DayOfWeek.Saturday, value);
				InvokePropertyChanged(() => SaturdaySelected);
			}
		}

		public bool SundaySelected
		{
			get { return GetDayOfWeekSelected(DayOfWeek.Sunday); }
			set
			{
				SetDayOfWeekSelected(DayOfWeek.Sunday, value);
				InvokePropertyChanged(() => SundaySelected);
			}
		}

		public DateTime RunOnceDate
		{
			get { return Model.OnceRunSchedule.RunDate; }
			set
			{
				// SpecifyKind marks the value as UTC without shifting it, and Date then drops the
				// time. A pick at 14:30 becomes midnight of the same day with kind Utc.
				Model.OnceRunSchedule.RunDate = DateTime.SpecifyKind(value, DateTimeKind.Utc).Date;
				InvokePropertyChanged(() => RunOnceDate);
			}
		}

		/// <summary>
		/// Runs on every Model assignment. Sub-view-models of types that are not allowed stay
		/// unattached, and reading their Model throws InvalidOperationException.
		/// </summary>
		protected override void OnModelChanged()
		{
			var allowedSchedules = Model.AllowedScheduleTypes;

			// Relays the model's own type changes so that both bound type properties refresh.
			Model.ScheduleTypeChanged += () =>
				{
					InvokePropertyChanged(() => ScheduleType);
					InvokePropertyChanged(() => ScheduleTypeString);
				};

			if (IsScheduleEnabled(allowedSchedules, ScheduleTypes.Daily))
			{
				DailyTimeOfDay.Model = Model.EveryDaySchedule;
			}

			if (IsScheduleEnabled(allowedSchedules, ScheduleTypes.Weekly))
			{
				WeeklyTimeOfDay.Model = Model.WeeklySchedule;
				WeeklyDayOfWeek.UpdatePropertySource(Model.WeeklySchedule);
			}

			if (IsScheduleEnabled(allowedSchedules, ScheduleTypes.Monthly))
			{
				MonthlyTimeOfDay.Model = Model.MonthlySchedule;
				DayOfMonth.UpdatePropertySource(Model.MonthlySchedule);
			}

			if (IsScheduleEnabled(allowedSchedules, ScheduleTypes.DaysOfWeek))
			{
				DayOfWeekTimeOfDay.Model = Model.DaysOfWeekSchedule;
			}

			if (IsScheduleEnabled(allowedSchedules, ScheduleTypes.Periodically))
			{
				NumberOfPeriodsInPeriodicSchedule.UpdatePropertySource(Model.PeriodicalSchedule);
			}

			if (IsScheduleEnabled(allowedSchedules, ScheduleTypes.Once))
			{
				OnceRunTimeOfDay.Model = Model.OnceRunSchedule;
				// Assigning through the property stores the date normalized to a UTC date and
				// raises its change.
				RunOnceDate = Model.OnceRunSchedule.RunDate;
			}

			// The base call comes last, so ModelChanged and the property refresh run after the
			// sub-view-models are attached.
			base.OnModelChanged();
		}

		/// <summary>
		/// True when every bit of scheduleType is also set in allowedSchedules. With allowed
		/// Daily|Weekly, Weekly's bit is clear in ~allowed, the AND is 0, and the type is enabled;
		/// Monthly keeps its bit and is rejected. A value with no bits set passes for any mask.
		/// </summary>
		private static bool IsScheduleEnabled(ScheduleTypes allowedSchedules, ScheduleTypes scheduleType)
		{
			return (~allowedSchedules & scheduleType) == 0;
		}

		private bool GetDayOfWeekSelected(DayOfWeek day)
		{
			return Model.DaysOfWeekSchedule.SpecifiedDaysOfWeek.Contains(day);
		}

		/// <summary>
		/// The day is removed first and added back only when selected. Setting true again does not
		/// add it a second time, and setting false on an absent day does nothing.
		/// </summary>
		private void SetDayOfWeekSelected(DayOfWeek day, bool selected)
		{
			var selectedDays = Model.DaysOfWeekSchedule.SpecifiedDaysOfWeek;
			selectedDays.Remove(day);

			if (selected) selectedDays.Add(day);
		}

		private void AdjustMaximumValueAndCoerceCurrentValueIfNeeded(PeriodType newValue)
		{
			NumberOfPeriodsInPeriodicSchedule.Maximum = GetMaximumNumberOfPeriodsForPeriodicalSchedulePeriodType(newValue);

			// Writes the coerced stored count back to the model.
			NumberOfPeriodsInPeriodicSchedule.ModelValue = NumberOfPeriodsInPeriodicSchedule.CoerceValue(NumberOfPeriodsInPeriodicSchedule.ModelValue);
		}

		private static int GetMaximumNumberOfPeriodsForPeriodicalSchedulePeriodType(PeriodType periodType)
		{
			int maximumNumberForPeriodType;
			var result = PeriodTypeToMaximumNumberOfSuchPeriodsInPeriodicScheduleMap.TryGetValue(periodType, out maximumNumberForPeriodType);

			// Throws when the type has no table entry, and names the type in the message.
			Guard.CheckTrue(result, "Unknown maximum NumberOfPeriodsInPeriodicSchedule for PeriodType " + Enum.GetName(typeof (PeriodType), periodType));

			return maximumNumberForPeriodType;
		}
	}
}

/*
 * Maps each DayOfWeek to a resource string for the weekly schedule, so a shown weekday name parses
 * back to the same day.
 */
using System;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Schedule.ViewModel
{
	public sealed class WeeklyDayOfWeekLocalizer : CustomEnumValueLocalizer<DayOfWeek>
	{
		public WeeklyDayOfWeekLocalizer(IResourceProvider resourceProvider)
		{
			// All seven strings must differ; a repeated one fails the base class guard and stops
			// construction.
			AddEntryToLocalizationMap(DayOfWeek.Monday, resourceProvider.GetString_Update_OnMonday());
			AddEntryToLocalizationMap(DayOfWeek.Tuesday, resourceProvider.GetString_Update_OnTuesday());
			AddEntryToLocalizationMap(DayOfWeek.Wednesday, resourceProvider.GetString_Update_OnWednesday());
			AddEntryToLocalizationMap(DayOfWeek.Thursday, resourceProvider.GetString_Update_OnThursday());
			AddEntryToLocalizationMap(DayOfWeek.Friday, resourceProvider.GetString_Update_OnFriday());
			AddEntryToLocalizationMap(DayOfWeek.Saturday, resourceProvider.GetString_Update_OnSaturday());
			AddEntryToLocalizationMap(DayOfWeek.Sunday, resourceProvider.GetString_Update_OnSunday());
		}
	}
}

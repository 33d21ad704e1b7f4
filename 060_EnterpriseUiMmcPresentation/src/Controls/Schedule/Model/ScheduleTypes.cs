/*
 * Defines the schedule kinds as single-bit flags, so several combine into one value. For example,
 * Manual | Daily is 0x01 + 0x04 = 0x05. Each member carries a LocalizationId for its display text.
 */
using System;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Schedule.Model
{
	/// <summary>
	/// Supported scheduling variants
	/// </summary>
	[CLSCompliant(true)]
	[Flags]
	public enum ScheduleTypes
	{
		[LocalizationId("Update_Manually")]
		Manual = 0x01, // 2^(1-1)
		[LocalizationId("Update_Periodically")]
		Periodically = 0x02, // 2^(2-1)
		[LocalizationId("Update_EveryDay")]
		Daily = 0x04, // 2^(3-1)
		[LocalizationId("Update_AtSpecifiedDay")]
		DaysOfWeek = 0x08, // 2^(4-1)
		[LocalizationId("Update_Weekly")]
		Weekly = 0x10, // 2^(5-1)
		[LocalizationId("Update_Monthly")]
		Monthly = 0x20, // 2^(6-1)
		/// <summary>
		/// Once and OnceRun share the value 0x40 and the same LocalizationId, so the two names
		/// compare equal.
		/// </summary>
		[LocalizationId("Scheduling_Once")]
		Once = 0x40, // 2^(7-1)
		// The name the console's quick report (039) uses.
		[LocalizationId("Scheduling_Once")]
		OnceRun = Once
	} //ScheduleTypes
} //ns

/*
 * Rolls log files at local midnight: rolling is always enabled, and the next roll time is the
 * start of the day after the current local time.
 */
using System;
using Enterprise.Common;
using Enterprise.Logging.Roll;

namespace Enterprise.Logging.TraceListeners
{
	public class DailyFileRoller : FileRollerBase
	{
		public DailyFileRoller( FileRollerConfigurationBase configuration, ICurrentTimeProvider currentTimeProvider,
			IPathInfoProvider pathInfoProvider )
			: base( configuration, currentTimeProvider, pathInfoProvider )
		{
		}

		protected override bool IsRollEnabled()
		{
			return true;
		}

		protected override DateTime CalculateNextRollDate()
		{
			DateTime currentTime = CurrentTimeProvider.GetCurrentLocalTime();

			// At 15:30 on any day, Date gives 00:00 of that day, and adding one day yields 00:00
			// of the following day.
			return currentTime.Date.AddDays( 1 );
		}

		protected override bool CheckIsTimeRollNecessary( DateTime timestamp )
		{
			// The comparison is strict, so a timestamp exactly at the roll time does not roll; the
			// first later one does.
			return NextRollTime < timestamp;
		}
	}
}

/*
 * Decides when the current log file must roll on time, on top of the size limit handled by the
 * base roller. The next roll time is the file's local creation time plus the configured interval.
 * Rolling stays enabled while either an interval or a positive size limit is set.
 */
using System;
using Enterprise.Common;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// Rolls files on time intervals, or size limit, whichever fires first
	/// </summary>
	public sealed class IntervalFileRoller : FileRollerBase {
		private readonly FileRollerConfiguration _configuration;

		public IntervalFileRoller(FileRollerConfiguration configuration, ICurrentTimeProvider currentTimeProvider, IPathInfoProvider pathInfoProvider)
			: base(configuration, currentTimeProvider, pathInfoProvider) {
			_configuration = configuration;
		}

		protected override bool IsRollEnabled() {
			 return (_configuration.RollInterval != RollInterval.None) || (_configuration.FileSizeLimitInKb > 0);
		}

		/// <summary>
		/// DateTime.MaxValue means no time roll will ever fire; it is also returned when reading
		/// the current file's creation time throws.
		/// </summary>
		protected override DateTime CalculateNextRollDate() {
			if (_configuration.RollInterval == RollInterval.None) {
				return DateTime.MaxValue;
			}

			try {
				DateTime creationTimestamp = PathInfoProvider.GetLocalCreationTime(GetCurrentFile().Name);
				return CalculateNextRollDate(creationTimestamp);
			}
			catch (Exception) {
				return DateTime.MaxValue;
			}
		}

		protected override bool CheckIsTimeRollNecessary(DateTime timestamp) {
			// The comparison is inclusive, so a timestamp equal to NextRollTime already triggers a
			// roll.
			return ((_configuration.RollInterval != RollInterval.None) && (timestamp.CompareTo(NextRollTime) >= 0));
		}

		private DateTime CalculateNextRollDate(DateTime fileCreationTime) {
			switch (_configuration.RollInterval) {
				case RollInterval.Minute:
					return fileCreationTime.AddMinutes(1);
				case RollInterval.Hour:
					return fileCreationTime.AddHours(1);
				case RollInterval.Day:
					return fileCreationTime.AddDays(1);
				case RollInterval.Week:
					return fileCreationTime.AddDays(7);
				case RollInterval.Month:
					return fileCreationTime.AddMonths(1);
				case RollInterval.Year:
					return fileCreationTime.AddYears(1);
				case RollInterval.Midnight:
					// A file created at 00:05 gives the next day at 00:05, and .Date cuts that to
					// 00:00, the midnight that ends its creation day.
					return fileCreationTime.AddDays(1).Date; // always one day if day finished
				default:
					return DateTime.MaxValue;
			}
		}
   	}
}

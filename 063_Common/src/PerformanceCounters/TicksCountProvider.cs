using System.Diagnostics;

namespace Common.PerformanceCounters
{
	/// <summary>
	/// The time base of the average-time counters: the ticks of the high-resolution timer, whose
	/// frequency the counters divide by.
	/// </summary>
	public class TicksCountProvider
	{
		public virtual long GetTicksCount()
		{
			return Stopwatch.GetTimestamp();
		}
	}
}

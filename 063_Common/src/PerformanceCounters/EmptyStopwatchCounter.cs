using System;
using Enterprise.Common;

namespace Common.PerformanceCounters
{
	/// <summary>
	/// The counter of a host without performance counters: it measures nothing.
	/// </summary>
	public sealed class EmptyStopwatchCounter : IStopwatchCounter
	{
		public IDisposable Start()
		{
			return new ActionOnDisposeCaller(Actions.DoNothing);
		}
	}
}

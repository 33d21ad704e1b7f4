using System;

namespace Common.PerformanceCounters
{
	/// <summary>
	/// A counter of elapsed time: it measures from Start until the returned object is disposed.
	/// </summary>
	public interface IStopwatchCounter
	{
		IDisposable Start();
	}
}

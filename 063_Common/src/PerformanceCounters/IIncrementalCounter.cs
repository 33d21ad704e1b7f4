namespace Common.PerformanceCounters
{
	/// <summary>
	/// A counter of events.
	/// </summary>
	public interface IIncrementalCounter
	{
		void Increment();
	}
}

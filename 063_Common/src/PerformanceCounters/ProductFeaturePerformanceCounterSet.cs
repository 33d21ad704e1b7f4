namespace Common.PerformanceCounters
{
	/// <summary>
	/// The performance counters of a scanning feature whose verdicts are
	/// <typeparamref name="TVerdict"/>; one shared instance per feature.
	/// </summary>
	public abstract class ProductFeaturePerformanceCounterSet<TVerdict>
	{
	}
}

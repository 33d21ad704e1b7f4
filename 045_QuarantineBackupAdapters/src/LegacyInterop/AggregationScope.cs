/*
 * Scope of an aggregate: global (0) or within the current filter (1).
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public enum AggregationScope
	{
		Globally = 0,
		InFilter = 1,
	}
}

/*
 * Kinds of filter condition: a list of values, an interval, or a single value.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public enum FilterConditionType
	{
		EnumeratingCondition = 0,
		IntervalCondition = 1,
		SingleValueCondition = 2,
	}
}

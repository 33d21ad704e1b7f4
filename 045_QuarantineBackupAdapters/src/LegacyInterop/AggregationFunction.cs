/*
 * Aggregation functions a statistics column can use: sum (0) or count (1).
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public enum AggregationFunction
	{
		Sum = 0,
		Count = 1
	}
}

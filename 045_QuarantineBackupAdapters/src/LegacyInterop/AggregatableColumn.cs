/*
 * Pairs a backup column descriptor with the aggregation function applied to it.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public struct AggregatableColumn
	{
		public BackupPropertyDescriptor Column;
		public AggregationFunction Function;
	}
}

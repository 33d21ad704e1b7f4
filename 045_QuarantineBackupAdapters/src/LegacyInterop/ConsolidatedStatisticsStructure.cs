/*
 * Detailed statistics layout: the column to group by and the aggregates computed per group.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public struct ConsolidatedStatisticsStructure
	{
		public string GroupingColumnName;
		public AggregatableColumn[] AggregatableColumns;
	}
}

/*
 * One brief statistics row: its display name, the aggregated column and the aggregate's scope.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public struct BriefStatisticsStructureElement
	{
		public string LocalizedName;
		public AggregatableColumn AggregationInfo;
		public AggregationScope Scope;
	}
}

/*
 * Statistics over filter conditions: brief name and value pairs per brief structure element, and
 * detailed statistics as bytes.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IConsolidatedStatistics
	{
		IBackupBrowser Quarantine { get; }
		LogicalPropertyCondition[] Source { get; }
		BriefStatisticsStructureElement[] BriefStructure { get; }

		ConsolidatedStatisticsStructure DetaildStructure { get; }

		NameValuePair[] GetBriefStatistics();

		byte[] GetDetailedStatistics();
	}
}

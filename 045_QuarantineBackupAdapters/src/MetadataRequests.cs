/*
 * Builds two statistics queries over a quarantine metadata provider: a brief summary of the whole
 * collection, and per-verdict totals for a given filter. Both methods reject a null provider
 * before querying.
 */
using System.Linq;
using BackupServices.ClientFacade;
using Enterprise.Backup;
using Enterprise.Backup.Helpers;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;
using MetadataProperties = BackupServices.ClientFacade.BackupColumnNames;

namespace QuarantineBackup.Adapters
{
	public static class MetadataRequests
	{
		#region Public Methods

		public static BriefMetadataStatistics GetBriefCollectionSummary(IQuarantineBackupMetadataProvider metadataProvider)
		{
			Guard.CheckNotNull(metadataProvider, "metadataProvider");

			// An everything-match expression makes the summary cover every object, whatever filter
			// the caller is using.
			return StandardMetedataRequests.GetBriefCollectionSummary(metadataProvider, new EverythingMatchExpression());
		}

		public static DetailedStatisticsItem[] GetDetailedStatistics(IQuarantineBackupMetadataProvider metadataProvider, MetadataFilteringExpression metadataFilteringExpression)
		{
			Guard.CheckNotNull(metadataProvider, "metadataProvider");
			Guard.CheckNotNull(metadataFilteringExpression, "metadataFilteringExpression");

			var totalCountField = new StatisticsCalculationField("*", StatisticsFunctions.Count);
			var sizeField = new StatisticsCalculationField(MetadataProperties.Size, StatisticsFunctions.Sum);
			var verdictField = new StatisticsCalculationField(MetadataProperties.Verdict, StatisticsFunctions.Min);

			// Grouping by Verdict makes the Min of Verdict equal each group's own verdict, so
			// every result row carries its verdict, its object count and its total Size.
			var res = metadataProvider.CalculateStatistics(new StatisticsCalculationParameters(new[] {totalCountField, sizeField, verdictField}, metadataFilteringExpression, new[] {MetadataProperties.Verdict}));
			return res.Select(it => new DetailedStatisticsItem(it.GetFieldResult<string>(verdictField), it.GetFieldResult<int>(totalCountField), it.GetFieldResult<long>(sizeField)))
			          .ToArray();
		}

		#endregion
	}
}

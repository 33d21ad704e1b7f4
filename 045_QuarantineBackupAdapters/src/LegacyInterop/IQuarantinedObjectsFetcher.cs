/*
 * Fetches all object IDs, a page of objects, or raw page data by page size and index, using
 * settable filtering conditions and ordering.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IQuarantinedObjectsFetcher
	{
		long[] FetchAllObjectIds();

		IQuarantinedObjectCollection FetchPage(int pageSize, int pageIndex);

		BackupDataPage FetchPageData(int pageSize, int pageIndex, bool removeInternalColumns, bool resolveDictionaryValues);

		LogicalPropertyCondition[] FilteringConditions { get; set; }

		OrderBySettings OrderBy { get; set; }

		IBackupBrowser Quarantine { get; }
	}
}

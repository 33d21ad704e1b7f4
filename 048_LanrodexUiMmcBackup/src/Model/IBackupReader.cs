/*
 * Each read is narrowed by fully qualified filters or object ids; it covers paged fetches with
 * sorting, brief summaries, consolidated property tables, per-object properties and matching
 * object ids.
 */
using System.Collections.Generic;
using System.Data;
using BackupServices.ClientFacade;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	/// <summary>
	/// Encapsulates performing readings from backup objects store.
	/// </summary>
	public interface IBackupReader
	{
		FetchedDataPage FetchPage(int pageSize, int pageIndex, int pagesCount, IEnumerable<IFullyQualifiedFilter> filters, SortingRule orderBy);

		BriefCollectionSummary GetBriefSummaryFor(IEnumerable<IFullyQualifiedFilter> filters);

		DataTable GetConsolidatedProperties(IEnumerable<int> objectIDs);

		DataTable GetConsolidatedProperties(IEnumerable<IFullyQualifiedFilter> filters);

		/// <summary>
		/// Each inner list of columnGroups is one group of column names, so one object's properties
		/// are requested group by group.
		/// </summary>
		DataTable GetObjectProperties(int objectId, IEnumerable<IList<string>> columnGroups);

		int[] GetFilteredObjectIds(IEnumerable<IFullyQualifiedFilter> filters);
	}
}

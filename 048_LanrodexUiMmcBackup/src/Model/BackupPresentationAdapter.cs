/*
 * Implements IBackupReader over an IBackupPresentation. Every filter-based query first turns the
 * UI filters into BackupPropertyCondition arrays through the condition repository, then sends them
 * with the stored culture name. Paged fetches come back as typed quarantine metadata, summaries
 * are returned as they arrive, and detailed statistics arrive as XML that is parsed into
 * DataTables. GetObjectProperties reuses FetchPage with an ID filter to load one record and builds
 * a property/value table ordered by the caller's column groups. GetFilteredObjectIds skips the
 * backend when a single filter already lists the IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using BackupServices.ClientFacade;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Lanrodex.Ui.Mmc.Backup.Db;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	public class BackupPresentationAdapter : IBackupReader
	{
		/// <summary>
		/// Sorting ascending by the identity column gives a fixed order for the single-record fetch
		/// in GetObjectProperties.
		/// </summary>
		private static readonly SortingRule CanonicalSortingRule = new SortingRule
			{
				ColumnName = IdentityColumn.Name, SortDirection = ListSortDirection.Ascending
			};
		public BackupPresentationAdapter(
			string cultureName,
			FilteringConditionRepository conditionRepository,
			IEnumerable<IColumnDescriptor> columns,
			IBackupPresentation backup,
			IXmlSerializerProvider xmlSerializerProvider,
			IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new { cultureName, conditionRepository, columns, backup, xmlSerializerProvider, resourceProvider });
			_xmlSerializerProvider = xmlSerializerProvider;
			_cultureName = cultureName;
			_conditionRepository = conditionRepository;
			_columns = columns;
			_backup = backup;
			_resourceProvider = resourceProvider;
			// The repository's conversion method is bound once here; every method that takes
			// filters converts them through this delegate.
			_logicalConditionFactory = conditionRepository.ConvertFiltersToLogicalConditions;
		}

		public FetchedDataPage FetchPage(
			int pageSize,
			int pageIndex,
			int pagesCount,
			IEnumerable<IFullyQualifiedFilter> filters,
			SortingRule orderBy)
		{
			var logicalConditions = _logicalConditionFactory(filters);
			var fetchedPage = _backup.FetchPage(_cultureName, pageSize, pageIndex, pagesCount, logicalConditions, orderBy);
			var page = new FetchedDataPage(fetchedPage.GetTypedQuarantineMetadatas(_xmlSerializerProvider));
			return page;
		}

		public BriefCollectionSummary GetBriefSummaryFor(IEnumerable<IFullyQualifiedFilter> filters)
		{
			var logicalConditions = _logicalConditionFactory(filters);
			var summary = _backup.GetBriefCollectionSummary(_cultureName, logicalConditions);
			return summary;
		}

		public DataTable GetConsolidatedProperties(IEnumerable<int> objectIDs)
		{
			Guard.CheckNotNull(objectIDs, "objectIDs");
			// The caller's IDs go straight into one enumerating condition on the identity column,
			// without going through the repository; an empty sequence yields a condition listing
			// no values.
			var logicalConditions = new[]
				{new BackupPropertyCondition
					{
						PropertyName = IdentityColumn.Name,
						ConditionType = BackupPropertyConditionType.EnumeratingCondition,
						ListedValues = objectIDs.ToArray()
					}
				};
			// The backend returns the statistics table serialized as XML, which AdoDb turns back
			// into a DataTable.
			string xmlTableMetadata = _backup.GetDetailedStatisticsForObjects(_cultureName, logicalConditions);

			var metadataTable = AdoDb.DataTableFromXml(xmlTableMetadata);
			return metadataTable;
		}

		public DataTable GetConsolidatedProperties(IEnumerable<IFullyQualifiedFilter> filters)
		{
			var logicalConditions = _logicalConditionFactory(filters);
			string xmlTableMetadata = _backup.GetDetailedStatisticsForObjects(_cultureName, logicalConditions);

			var metadataTable = AdoDb.DataTableFromXml(xmlTableMetadata);
			return metadataTable;
		}

		public DataTable GetObjectProperties(int objectId, IEnumerable<IList<string>> columnGroups)
		{
			var filterSelectingOnlyThisObject = _conditionRepository.CreateFilterSelectingObjectsByIds(new[] { objectId });
			// Page size 1, page index 0 and page count 1 ask for exactly the first record matching
			// the ID filter.
			var selectedPage = FetchPage(1, 0, 1, Enumerable.Repeat(filterSelectingOnlyThisObject, 1), CanonicalSortingRule);
			var rawData = selectedPage.FetchedData;
			var actualIds = (from it in selectedPage.FetchedData select it.MetadataId).ToArray();
			// When no record comes back for the ID, a localized human-readable exception is thrown
			// instead of an empty table.
			if (selectedPage == null || (actualIds.Length == 0))
			{
				throw new HumanReadableException(EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_NoPropertiesForAbsentObject(_resourceProvider));
			}

			if (columnGroups == null)
			{
				// With no groups given, all columns form a single group in their _columns order.
				columnGroups = new[] { (from column in _columns select column.Name).ToList() };
			}

			var groupsAsArrays = (from g in columnGroups select g.ToArray()).ToArray();
			// An ID filter that matched more than one record fails this guard.
			Guard.CheckTrue(actualIds.Length == 1, "Request for single object's properties returned several records!");
			var dataRow = rawData[0] as TypedQuarantineMetadata;
			var namedValues = from column in _columns select new { CultureNeutralName = column.CultureNeutralName, Name = column.Name, Value = dataRow.GetMetadataValue(column.Name) };
			// Each column gets the index of the first group that names it and its position within
			// that group; columns in no group get -1 and are dropped, and the rest are sorted by
			// group, then by position. Example: groups [[A,B],[C]] with columns C,A,B,D yield rows
			// A, B, a blank row, then C; D is left out.
			var orderedNamedValues =
				from it in (from namedValue in namedValues
				            select new {namedValue, groupIndex = Array.FindIndex(groupsAsArrays, (g => g.Any(s => s == namedValue.Name)))})
				let value = new { it, indexInGroup = it.groupIndex >= 0 ? Array.FindIndex(groupsAsArrays[it.groupIndex], s => s == it.namedValue.Name) : -1 }
				where value.it.groupIndex >= 0
				orderby value.it.groupIndex, value.indexInGroup
				select new { GroupIndex = value.it.groupIndex, value.indexInGroup, value.it.namedValue.Name, value.it.namedValue.Value };

			var table = new DataTable();
			table.Columns.Add(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_WordProperty(_resourceProvider), typeof(string));
			table.Columns.Add(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_WordValue(_resourceProvider), typeof(object));
			// Null means no row has been written yet, so no separator appears before the first
			// group.
			int? lastGroupIndex = null;
			foreach (var it in orderedNamedValues)
			{
				if (lastGroupIndex != null)
				{
					var groupIndex = lastGroupIndex;
					if (it.GroupIndex != groupIndex || groupIndex == null)
					{
						// A blank property/value row separates consecutive groups in the output.
						table.Rows.Add("", "");
					}
				}
				table.Rows.Add(it.Name, it.Value);
				lastGroupIndex = it.GroupIndex;
			}
			return table;
		}

		public int[] GetFilteredObjectIds(IEnumerable<IFullyQualifiedFilter> filters)
		{
			// When the only filter already enumerates object IDs, those IDs are returned directly
			// and the backend is not queried; filters may be enumerated several times here.
			if (filters != null && filters.Count() == 1 && _conditionRepository.FilterExplicitlyListsObjectIds(filters.Single()))
			{
				return _conditionRepository.ExtractObjectIdsFromFilters(filters.Single());
			}
			var logicalConditions = _logicalConditionFactory(filters);
			var foundIds = _backup.GetObjectIdsInFilter(logicalConditions);
			return foundIds;
		}

		private readonly FilteringConditionRepository _conditionRepository;
		private readonly IBackupPresentation _backup;
		private readonly IEnumerable<IColumnDescriptor> _columns;
		private readonly string _cultureName;
		private readonly Func<IEnumerable<IFullyQualifiedFilter>, BackupPropertyCondition[]> _logicalConditionFactory;
		private readonly IXmlSerializerProvider _xmlSerializerProvider;
		private readonly IResourceProvider _resourceProvider;
	}
}

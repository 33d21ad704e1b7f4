/*
 * Answers the presentation queries for the quarantine backup store through the metadata provider:
 * summaries, filtered pages, per-verdict statistics, id lists and object streams. Filter
 * conditions always go through FilteringConditionsConverter before they reach the provider. Pages
 * are parsed into typed metadata and wrapped with the XML serializer provider. Statistics are
 * built as a localized DataSet and returned as XML with an inline schema. Localized strings come
 * from a resource provider that the factory creates for the requested culture on each lookup.
 */
using System.Data;
using System.IO;
using System.Linq;
using BackupServices.ClientFacade;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Backup;
using Enterprise.Backup.Helpers;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
using System;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
    public class BackupPresentation : IBackupPresentation
    {
		private readonly IQuarantineBackupMetadataProvider _metadataProvider;
        private readonly ITypedMetadataParser _typedMetadataParser;
        private readonly IXmlSerializerProvider _xmlSerializerProvider;
        private readonly IResourceProviderFactory _resourceProviderFactory;

        public BackupPresentation(IQuarantineBackupMetadataProvider metadataProvider, ITypedMetadataParser typedMetadataParser, IXmlSerializerProvider xmlSerializerProvider, IResourceProviderFactory resourceProviderFactory)
        {
			AdvancedGuard.CheckValuesNotNull(new {metadataProvider , typedMetadataParser , xmlSerializerProvider , resourceProviderFactory});

			_metadataProvider = Guard.GetNotNull(metadataProvider, "metadataProvider");
            _typedMetadataParser = Guard.GetNotNull(typedMetadataParser, "typedMetadataParser");
            _xmlSerializerProvider = Guard.GetNotNull(xmlSerializerProvider, "xmlSerializerProvider");
            _resourceProviderFactory = resourceProviderFactory;
        }

        /// <summary>
        /// Delegates counting and sizing to the standard request helper, then copies the count into
        /// an int and the total size into a long for the summary.
        /// </summary>
        public BriefCollectionSummary GetBriefCollectionSummary(string cultureName, BackupPropertyCondition[] conditions)
        {
            var briefStat = StandardMetedataRequests.GetBriefCollectionSummary(_metadataProvider, FilteringConditionsConverter.Convert(conditions));
            return new BriefCollectionSummary
            {
                ObjectCount = (int)briefStat.ObjectCount, TotalSize = (long)briefStat.TotalSize
            };
        }

        public BackupDataPage FetchPage(string cultureName, int pageSize, int pageIndex, int pagesCount, BackupPropertyCondition[] conditions, SortingRule orderBy)
        {
            Guard.CheckNotNull(conditions, "conditions");

            // The criteria take the page index, page size and page count in that order, and the
            // converted conditions become the filter.
            var criteria = new MetadataProvidingCriteria(pageIndex, pageSize, pagesCount) { FilteringCriteria = FilteringConditionsConverter.Convert(conditions) };
            
            var columnName = orderBy.ColumnName;
            if (!String.IsNullOrEmpty(columnName))
            {
                // Callers sort by QuarantineID, but the metadata store names that column
                // MetadataId, so only that name is mapped. An empty column name leaves the
                // criteria without any sorting rule.
                if (columnName == "QuarantineID")
                {
                    columnName = "MetadataId";
                }
                
                criteria.SortingRule = new MetadataSortingRule(columnName, orderBy.SortDirection);
            }

            var metadataProvidingResult = _metadataProvider.GetMetadata(criteria);

            // Each raw metadata record is parsed into typed metadata, and the results are
            // materialized into an array before the page is built.
            var typedMetadata = metadataProvidingResult.FoundMetadata.Select(metadata => _typedMetadataParser.ParseTypedMetadata(metadata)).ToArray();

			return new BackupDataPage(_xmlSerializerProvider, typedMetadata);
        }

        public string GetDetailedStatisticsForObjects(string cultureName, BackupPropertyCondition[] conditions)
        {
            DetailedStatisticsItem[] tableWithData = MetadataRequests.GetDetailedStatistics(_metadataProvider, FilteringConditionsConverter.Convert(conditions));

            // Builds a single table named Result with three string-typed columns whose headers are
            // localized. Each row gets the localized verdict name, its object count and its total
            // size, and the numbers are stored as strings in those columns.
            var resultSet = new DataSet();
            var resultTable = new DataTable("Result");
            resultSet.Tables.Add(resultTable);
            
            AddColumnToResultTable(resultTable, "Backup_Verdict", cultureName);
            AddColumnToResultTable(resultTable, "Backup_ObjectsNumber", cultureName);
            AddColumnToResultTable(resultTable, "Backup_TotalSize", cultureName);

            foreach (var statisticItem in tableWithData)
            {
                // The verdict is turned into a resource key by prefixing it with Backup_, so a
                // verdict V is looked up as Backup_V.
                resultTable.Rows.Add(new object[] { GetResource("Backup_" + statisticItem.Verdict, cultureName), statisticItem.ObjectsCount, statisticItem.TotalSize });
            }

            // A final total row sums both columns over the items. For example, items (V1, 3, 100)
            // and (V2, 2, 50) give the total row (Total, 5, 150). With no items, the total row
            // holds 0 and 0.
            resultTable.Rows.Add(new object[] { GetResourceProvider(cultureName).GetString_Backup_Total(), tableWithData.Select(it => it.ObjectsCount).Sum(), tableWithData.Select(it => it.TotalSize).Sum() });

            return ToSerializedXmlWithSchema(resultSet);
        }

	    public int[] GetObjectIdsInFilter(BackupPropertyCondition[] conditions)
	    {
            // Page index 0 with a page size of int.MaxValue and a count of one page asks for every
            // match in a single page.
            var criteria = new MetadataProvidingCriteria(0, int.MaxValue, 1) { FilteringCriteria = FilteringConditionsConverter.Convert(conditions) };
            var metadataProvidingResult = _metadataProvider.GetMetadata(criteria);
		    return metadataProvidingResult.FoundMetadata.Select(it => it.MetadataId).ToArray();
		}

        public IStream GetObjectStream(string cultureName, long objectId)
        {
            return _metadataProvider.GetStoreMetadataById((int)objectId).StoreObject;
        }
        
        public void Dispose(){}

        private void AddColumnToResultTable(DataTable resultTable, string resourceId, string cultureName)
        {
            resultTable.Columns.Add(GetResource(resourceId, cultureName), typeof(string));
        }

        private static string ToSerializedXmlWithSchema(DataSet dataSet)
        {
            using (var resultStream = new MemoryStream())
            {
                // Writing the schema lets a reader rebuild the table with its column names and
                // types.
                dataSet.WriteXml(resultStream, XmlWriteMode.WriteSchema);
                // The writer leaves the position at the end of the stream, so without this rewind
                // ReadToEnd would return an empty string.
                resultStream.Seek(0, SeekOrigin.Begin);
                using (var reader = new StreamReader(resultStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private string GetResource(string resourceName, string cultureName)
        {
            return GetResourceProvider(cultureName).GetString(resourceName);
        }

        /// <summary>
        /// A new provider is created for every lookup, so building one statistics table asks the
        /// factory several times.
        /// </summary>
        private IResourceProvider GetResourceProvider(string cultureName)
        {
            return _resourceProviderFactory.CreateResourceProvider(cultureName);
        }
    }
}

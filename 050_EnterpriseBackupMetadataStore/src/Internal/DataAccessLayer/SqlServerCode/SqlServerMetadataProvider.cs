/*
 * Reads metadata from dbo.Metadata in three ways: a single row by identifier, a sorted page of
 * rows matching a filtering expression together with the total match count, or aggregate
 * statistics over matching rows. The injected filtering expression processor turns a filter into
 * SQL WHERE text plus parameters for a given table alias, and that alias has to match the alias
 * used in the surrounding query. Sort and field names are bracket-quoted before they are placed in
 * the SQL text, while values travel as command parameters. Every public method opens a
 * ThreadConnection, and row data is mapped to Metadata by ExtractMetadata.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.DatabaseAccess;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode
{
    internal sealed class SqlServerMetadataProvider : IMetadataProvider
    {
        /// <summary>
        /// Command timeout, in seconds, set only on the statistics command; the other commands in
        /// this class do not set a timeout.
        /// </summary>
        private const int StatisticsCommandTimeoutInSeconds = 1000;
        private readonly IDatabaseConnectionFactory _databaseConnectionFactory;
        private readonly IFilteringExpressionProcessor _filteringExpressionProcessor;

        public SqlServerMetadataProvider(IDatabaseConnectionFactory databaseConnectionFactory, IFilteringExpressionProcessor filteringExpressionProcessor)
        {
            _databaseConnectionFactory = Guard.GetNotNull(databaseConnectionFactory, "databaseConnectionFactory");
            _filteringExpressionProcessor = Guard.GetNotNull(filteringExpressionProcessor, "filteringExpressionProcessor");
        }

        #region IMetadataProvider Members

        /// <summary>
        /// Looks up one row by identifier and maps it through ExtractMetadata; when no row matches,
        /// the result is whatever ExecuteReader yields for an empty reader.
        /// </summary>
        public Metadata GetMetadataById(int metadataId)
        {
            using (var connection = new ThreadConnection(_databaseConnectionFactory))
            {
                return connection.Connection.ExecuteReader(
                    "SELECT m.MetadataId, m.RawXml FROM dbo.Metadata m WHERE m.MetadataId=@p_MetadataId",
                    new Dictionary<string, object> { { "@p_MetadataId", metadataId } },
                    ExtractMetadata);
            }
        }

        public MetadataProvidingResult GetMetadata(MetadataProvidingCriteria metadataProvidingCriteria)
        {
            Guard.CheckNotNull(metadataProvidingCriteria, "metadataProvidingCriteria");
            // Criteria that the processor cannot translate are rejected before any connection is
            // opened or any SQL is generated.
            if (!_filteringExpressionProcessor.CanHandle(metadataProvidingCriteria.FilteringCriteria))
            {
                throw new ApplicationException("Invalid filtering expression");
            }

            // An empty sort field defaults to ascending MetadataId, so ROW_NUMBER always has a
            // column to order by; the default is written back onto the caller's criteria object.
            if (metadataProvidingCriteria.SortingRule.FieldName == string.Empty)
            {
                metadataProvidingCriteria.SortingRule = new MetadataSortingRule("MetadataId", ListSortDirection.Ascending);
            }
            
            using (var connection = new ThreadConnection(_databaseConnectionFactory))
            {                
                // The count query builds its own filter with alias m, separate from the filter
                // below, because the two queries name the table differently.
                var totalResultsCount = GetTotalResultCount(metadataProvidingCriteria.FilteringCriteria);

                // Alias metadataInternal matches the table alias in the inner subquery of the
                // command text, so the generated WHERE clause refers to the right table.
                var filter = _filteringExpressionProcessor.GenerateSqlFilter(
                    metadataProvidingCriteria.FilteringCriteria,
                    new SqlGenerationContext("metadataInternal"));

                // The inner query numbers the matching rows in sort order, and the outer query
                // joins back on MetadataId to fetch the full rows whose numbers fall inside the
                // requested window.
                var commandText = string.Format(@"
select 
	m.MetadataId,
	m.RawXml
from 
	dbo.Metadata m
	JOIN
	(
		SELECT 
			metadataInternal.MetadataId, 
			ROW_NUMBER() OVER(ORDER BY metadataInternal.{0} {1}) AS ROWNUM 
		FROM 
			dbo.Metadata metadataInternal
		WHERE {2}
	) AS internal 
	ON m.MetadataId = internal.MetadataId
WHERE 
	internal.ROWNUM BETWEEN @p_rowFirst AND @p_rowLast;
",                    
                    QuoteIdentifier(metadataProvidingCriteria.SortingRule.FieldName),
                    metadataProvidingCriteria.SortingRule.SortDirection == ListSortDirection.Ascending ? "ASC" : "DESC",
                    filter.SqlFilter);

                // The filter's parameters are attached when the command is created, and the two
                // window bounds are added next to them.
                using (var dbCommand = connection.Connection.CreateCommand(
                    commandText, 
                    filter.SqlCommangParameters))
                {
                    // Row numbers start at 1. With PageNum 2, PageSize 10 and PagesCount 1 the
                    // window is rows 21 to 30, and with PagesCount 3 it widens to rows 21 to 50.
                    dbCommand.AddParameter("@p_rowFirst", metadataProvidingCriteria.PageNum*metadataProvidingCriteria.PageSize + 1);
                    dbCommand.AddParameter("@p_rowLast", (metadataProvidingCriteria.PageNum + metadataProvidingCriteria.PagesCount)*metadataProvidingCriteria.PageSize);

                    var enumerable = dbCommand.ExecuteReaderEnum(ExtractMetadata);

                    // Materialises every row while the command and connection are still open,
                    // before the using blocks dispose them.
                    var results = enumerable.ToArray();

                    return new MetadataProvidingResult(totalResultsCount, results);
                }
            }
        }

        public StatisticsCalculationResult[] CalculateStatistics(StatisticsCalculationParameters statisticsCalculationParameters)
        {
            Guard.CheckNotNull(statisticsCalculationParameters, "statisticsCalculationParameters");

            using (var connection = new ThreadConnection(_databaseConnectionFactory))
            {
                var filter = _filteringExpressionProcessor.GenerateSqlFilter(
                    statisticsCalculationParameters.MetadataFilteringExpression,
                    new SqlGenerationContext("m"));

                // Each requested field with function F becomes F(m.[Name]), using the string form
                // of the enum value, and * stays unquoted as F(*). A NotNullValuesOnly field
                // selects the bare column instead. When GroupByFields is empty, no GROUP BY clause
                // is added.
                var commandText = string.Format(@"SELECT {0} FROM dbo.Metadata m WHERE {1} {2}",
                                                statisticsCalculationParameters.StatisticsCalculationFields
                                                                               .Select(
                                                                                   field =>
                                                                                   field.StatisticsFunction != StatisticsFunctions.NotNullValuesOnly
                                                                                       ? field.StatisticsFunction +
                                                                                         "(" +
                                                                                         GetFieldReference("m.",
                                                                                                           field.FieldName) +
                                                                                         ")"
                                                                                       : GetFieldReference("m.", field.FieldName))
                                                                               .JoinToString(","),
                                                filter.SqlFilter,
                                                statisticsCalculationParameters.GroupByFields.Length > 0
                                                    ? "GROUP BY " + statisticsCalculationParameters.GroupByFields
                                                                                                   .Select(field => GetFieldReference("m.", field))
                                                                                                   .JoinToString(",")
                                                    : string.Empty
                    );
                using (var dbCommand = connection.Connection.CreateCommand(commandText, filter.SqlCommangParameters))
                {
                    dbCommand.CommandTimeout = StatisticsCommandTimeoutInSeconds;
                    // Result columns are read by position, so column i belongs to the i-th
                    // requested field in the order of the SELECT list built above; ToArray reads
                    // every row before disposal.
                    return dbCommand.ExecuteReaderEnum(
                        reader => new StatisticsCalculationResult(
                                      statisticsCalculationParameters.StatisticsCalculationFields
                                                                     .Select((field, index) => new StatisticsCalculationResultField(field, ExtractStatisticsField(reader, index)))
                                                                     .ToArray())).ToArray();
                }
            }
        }

        #endregion

        /// <summary>
        /// Maps a row's MetadataId and RawXml columns onto a new Metadata; both the single-row
        /// query and the paged query select exactly these two columns.
        /// </summary>
        private static Metadata ExtractMetadata(IDataRecord reader)
        {
            var metadata = new Metadata
            {
                MetadataId = Convert.ToInt32(reader["MetadataId"]),
                Xml = Convert.ToString(reader["RawXml"]),
            };
            return metadata;
        }

        /// <summary>
        /// Leaves * as it is so that aggregates over all columns stay valid, and gives any other
        /// name the alias prefix plus bracket quoting, so (m., Size) gives m.[Size].
        /// </summary>
        private static string GetFieldReference(string tableAlias, string fieldName)
        {
            return fieldName == "*" ? fieldName : tableAlias + QuoteIdentifier(fieldName);
        }

        /// <summary>
        /// Wraps the name in square brackets and doubles every closing bracket so the name cannot
        /// end the quoted identifier early; a]b becomes [a]]b], and a null name becomes [].
        /// </summary>
        private static string QuoteIdentifier(string identifier)
        {
            return "[" + (identifier ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Normalises one statistics value: a database NULL becomes a boxed integer 0, a DateTime
        /// is marked as UTC without shifting its clock value, and any other value is returned
        /// unchanged.
        /// </summary>
        private static object ExtractStatisticsField(IDataRecord reader, int index)
        {
            var statisticsField = reader[index];
            if (statisticsField is DBNull)
            {
                return 0;
            }
            if (statisticsField is DateTime)
            {
                return DateTime.SpecifyKind((DateTime)statisticsField, DateTimeKind.Utc);
            }                
            return statisticsField;
        }

        /// <summary>
        /// Counts every row matching the filter with alias m, on a ThreadConnection of its own that
        /// is opened and disposed inside this method.
        /// </summary>
        private int GetTotalResultCount(MetadataFilteringExpression filteringExpression)
        {
            using (var connection = new ThreadConnection(_databaseConnectionFactory))
            {
                var filter = _filteringExpressionProcessor.GenerateSqlFilter(
                    filteringExpression,
                    new SqlGenerationContext("m"));

                return connection.Connection.ExecuteScalar<int>(
                    "SELECT COUNT(*) FROM dbo.Metadata m WHERE " + filter.SqlFilter,
                    filter.SqlCommangParameters);
            }
        }
    }
}

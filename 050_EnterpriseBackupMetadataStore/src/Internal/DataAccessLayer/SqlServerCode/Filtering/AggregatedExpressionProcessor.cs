using System.Linq;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;
using Enterprise.Common.Collections;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// Processors aggregated expression (AND/OR).
    /// </summary>
    internal sealed class AggregatedExpressionProcessor : IFilteringExpressionProcessor
    {
        private readonly IFilteringExpressionProcessor _filteringExpressionProcessor;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="filteringExpressionProcessor">The root of expressions processor.</param>
        public AggregatedExpressionProcessor(IFilteringExpressionProcessor filteringExpressionProcessor)
        {
            _filteringExpressionProcessor = Guard.GetNotNull(filteringExpressionProcessor,
                                                             "filteringExpressionProcessor");
        }

        /// <summary>
        /// Defines whether this processor can handle an arbitrary expression.
        /// </summary>
        /// <param name="expression">Expression to handle.</param>
        /// <returns>"True" if can handle, "false" otherwise.</returns>
        public bool CanHandle(MetadataFilteringExpression expression)
        {
            return expression is AggregatedExpression;
        }

        /// <summary>
        /// Generates SQL filter.
        /// </summary>
        /// <param name="expression">Expression to process.</param>
        /// <param name="sqlGenerationContext">SQL generation context.</param>
        /// <returns>Generated SQL filter.</returns>
        public GeneratedSqlFilter GenerateSqlFilter(
            MetadataFilteringExpression expression,
            SqlGenerationContext sqlGenerationContext)
        {
            var aggregatedExpression = (AggregatedExpression) expression;

            // An empty AND/OR list is treated as match-everything, so the result is "(1=1)" and
            // not an empty "()", which would be invalid SQL.
            if (aggregatedExpression.AggregatedExpressions.Length == 0)
            {
                return _filteringExpressionProcessor.GenerateSqlFilter(new EverythingMatchExpression(), sqlGenerationContext);
            }

            // Lazy sequence: sub-expressions create their parameters only when the join below
            // enumerates it, in list order, and before the shared Parameters dictionary is
            // returned.
            var generatedSqlFilters =
                aggregatedExpression.AggregatedExpressions.Select(
                    subExpression => _filteringExpressionProcessor.GenerateSqlFilter(subExpression, sqlGenerationContext));

            // Every sub-filter writes into the same context, so the returned dictionary holds the
            // parameters of all branches. For example, two equality children joined by AND give
            // "((t.A = @p_0) AND (t.B = @p_1))".
            return new GeneratedSqlFilter(
                "(" + generatedSqlFilters.Select(r => r.SqlFilter).
                                          JoinToString(expression is AndAggregatedExpression ? " AND " : " OR ") + ")",
                sqlGenerationContext.Parameters);
        }
    }
}

using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// Filter always returns positive (everything) result.
    /// </summary>
    internal sealed class AlwaysPositivePredicateExpressionProcessor : IFilteringExpressionProcessor
    {
        /// <summary>
        /// Defines whether this processor can handle an arbitrary expression.
        /// </summary>
        /// <param name="expression">Expression to handle.</param>
        /// <returns>"True" if can handle, "false" otherwise.</returns>
        public bool CanHandle(MetadataFilteringExpression expression)
        {
            return expression is EverythingMatchExpression;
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
            Guard.CheckNotNull(sqlGenerationContext, "sqlGenerationContext");

            return new GeneratedSqlFilter("(1=1)", sqlGenerationContext.Parameters);
        }
    }
}

using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// Represents expression that match values with xPath between two values.
    /// </summary>
    internal sealed class RangePredicateExpressionProcessor: IFilteringExpressionProcessor
    {
        /// <summary>
        /// Defines whether this processor can handle an arbitrary expression.
        /// </summary>
        /// <param name="expression">Expression to handle.</param>
        /// <returns>"True" if can handle, "false" otherwise.</returns>
        public bool CanHandle(MetadataFilteringExpression expression)
        {
            return expression is RangePredicate;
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
            Guard.CheckNotNull(expression, "expression");
            Guard.CheckNotNull(sqlGenerationContext, "sqlGenerationContext");

            var rangePredicate = ((RangePredicate) expression);

            var leftValue = sqlGenerationContext.CreateParameter(rangePredicate.RangeValueLeft);
            var rightValue = sqlGenerationContext.CreateParameter(rangePredicate.RangeValueRight);

            return new GeneratedSqlFilter(
                string.Format("({0}.{1} {2}BETWEEN {3} AND {4})",
                              sqlGenerationContext.MetadataTablePrefix,
                              rangePredicate.FieldName,
                              rangePredicate.InvertRegion? "NOT ": string.Empty,
                              leftValue,
                              rightValue), sqlGenerationContext.Parameters);        
        }
    }
}

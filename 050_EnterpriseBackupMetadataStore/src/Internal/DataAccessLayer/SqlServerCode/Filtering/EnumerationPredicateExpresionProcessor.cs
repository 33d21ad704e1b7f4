using System.Linq;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;
using Enterprise.Common.Collections;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// Processes expression that contains simple enumeration predicate (xPath filed = one of parameters)
    /// </summary>
    internal sealed class EnumerationPredicateExpresionProcessor: IFilteringExpressionProcessor
    {
        /// <summary>
        /// Defines whether this processor can handle an arbitrary expression.
        /// </summary>
        /// <param name="expression">Expression to handle.</param>
        /// <returns>"True" if can handle, "false" otherwise.</returns>
        public bool CanHandle(MetadataFilteringExpression expression)
        {
            return expression is EnumerationPredicate;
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

            var enumerationPredicate = (EnumerationPredicate) expression;

            if (!enumerationPredicate.Values.Any())
            {
                return new GeneratedSqlFilter("(1=0)", sqlGenerationContext.Parameters);
            }

            return new GeneratedSqlFilter(
                string.Format(
                    "({0}.{1} IN ({2}))",
                    sqlGenerationContext.MetadataTablePrefix,
                    enumerationPredicate.FieldName,
                    enumerationPredicate.Values.Select(sqlGenerationContext.CreateParameter).JoinToString(",")),
                sqlGenerationContext.Parameters);
        }
    }
}

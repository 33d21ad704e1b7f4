using System.Collections.Generic;
using System.Linq;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// The root of expression processors.
    /// </summary>
    internal sealed class FilteringExpressionProcessor: IFilteringExpressionProcessor
    {
        private IEnumerable<IFilteringExpressionProcessor> _filteringExpressionProcessors;

        /// <summary>
        /// The default constructor.
        /// </summary>
        public FilteringExpressionProcessor()
        {
            _filteringExpressionProcessors = new IFilteringExpressionProcessor[0];
        }

        /// <summary>
        /// Defines whether this processor can handle an arbitrary expression.
        /// </summary>
        /// <param name="expression">Expression to handle.</param>
        /// <returns>"True" if can handle, "false" otherwise.</returns>
        public bool CanHandle(MetadataFilteringExpression expression)
        {
            return _filteringExpressionProcessors.Any(processor => processor.CanHandle(expression));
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

            return _filteringExpressionProcessors.First(processor => processor.CanHandle(expression)).
                GenerateSqlFilter(expression, sqlGenerationContext);
        }

        /// <summary>
        /// Expression processors.
        /// </summary>
        public IEnumerable<IFilteringExpressionProcessor> FilteringExpressionProcessors
        {
            get { return _filteringExpressionProcessors; }
            set
            {
                _filteringExpressionProcessors = Guard.GetNotNull(value, "FilteringExpressionProcessors");
            }
        }
    }
}

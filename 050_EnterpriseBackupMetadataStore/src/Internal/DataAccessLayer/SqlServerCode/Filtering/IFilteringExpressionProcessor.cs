using Enterprise.Backup.MetadataStore.MetadataFiltering;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// This interface is to be implemented by all implementations of expression processors.
    /// 
    /// Note, that implementations of this interface are supposed to be stateless (simmilar to the 
    /// metadata expression specific decorators).</summary>
    internal interface IFilteringExpressionProcessor
    {
        /// <summary>
        /// Must be checked before GenerateSqlFilter; processors are picked by this result.
        /// </summary>
        bool CanHandle(MetadataFilteringExpression expression);
        /// <summary>
        /// The context is passed in from outside, so state is held there and the processor can be
        /// shared.
        /// </summary>
        GeneratedSqlFilter GenerateSqlFilter(MetadataFilteringExpression expression, SqlGenerationContext sqlGenerationContext);
    }
}

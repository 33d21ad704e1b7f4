namespace Enterprise.Backup.MetadataStore.MetadataFiltering
{
    public enum BinaryPredicateTypes
    {
        /// <summary>
        /// Comparison operators for filtering predicates.
        /// </summary>
        IsEqualTo,
        IsNotEqualTo,

        Includes,
        DoesNotInclude,
        
        BeginsFromLine,
        EndsWithLine,

        IsGreater,
        IsLess
    }
}

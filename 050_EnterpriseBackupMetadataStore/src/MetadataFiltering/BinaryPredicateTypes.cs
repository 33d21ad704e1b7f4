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
        IsLess,

        GreaterOrEqual,
        LessOrEqual,

        // The names the backup (029) and its adapters (045) use for the operators above.
        Equal = IsEqualTo,
        NotEqual = IsNotEqualTo,
        ApproximatedLike = Includes,
        NotApproximatedLike = DoesNotInclude,
        ApproximatedRightLike = BeginsFromLine,
        ApproximatedLeftLike = EndsWithLine
    }
}

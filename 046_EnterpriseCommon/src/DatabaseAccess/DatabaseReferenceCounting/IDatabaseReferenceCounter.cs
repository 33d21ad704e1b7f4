namespace Enterprise.Common.DatabaseAccess.DatabaseReferenceCounting
{
    public interface IDatabaseReferenceCounter
    {
        /// <summary>
        /// Each Add should be matched by one ReleaseAndReturnNewCounterValue.
        /// </summary>
        void Add();

        /// <summary>
        /// Returns new value of the counter. 
        /// Can be non-zero even if the counter was not zero before the call
        /// since each thread could have increased the value.
        /// </summary>
        int ReleaseAndReturnNewCounterValue();
    }
}

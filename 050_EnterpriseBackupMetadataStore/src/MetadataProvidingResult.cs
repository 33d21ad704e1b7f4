/*
 * Holds one page of found metadata together with the number of records matched across all pages.
 */
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore
{
    public class MetadataProvidingResult
    {
        #region Properties

        public int TotalMatchedObjects { get; private set; }

        public Metadata[] FoundMetadata { get; private set; }

        #endregion

        #region ctor

        public MetadataProvidingResult(int totalMatchedObjects, Metadata[] foundMetadata)
        {
            // Zero is allowed; FoundMetadata must not be null but may be empty.
            Guard.CheckTrue(totalMatchedObjects >= 0, "totalMatchedObjects should be nonnegative");

            TotalMatchedObjects = totalMatchedObjects;
            FoundMetadata = Guard.GetNotNull(foundMetadata, "foundMetadata");
        }

        #endregion
    }

}

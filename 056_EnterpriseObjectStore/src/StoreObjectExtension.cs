using Enterprise.Common;

namespace Enterprise.ObjectStore
{
    public static class StoreObjectExtension
    {
        /// <summary>
        ///     Duplicates the stream
        /// </summary>
        /// <returns>The new <see cref="IStoreObject" /></returns>
        /// <remarks>
        ///     The new stream has a seek pointer set to 0
        /// </remarks>
        public static IStoreObject Duplicate(this IStoreObject storeObject)
        {
            // Throws before the call, so a null object never reaches the instance Duplicate.
            Guard.CheckNotNull(storeObject, "storeObject");
            // The copy is always temporary; use the instance overload to choose another type.
            return storeObject.Duplicate(StoreObjectType.Temporary);
        }
    }
}

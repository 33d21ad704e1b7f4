namespace Enterprise.ObjectStore
{
    /// <summary>
    /// Interface for objectStore factory
    /// </summary>
    public interface IObjectStoreFactory
    {        
        /// <summary>
        /// Creates objectStore
        /// </summary>
        IObjectStore CreateObjectStore(ObjectStoreSettings settings);
    }
}

namespace Enterprise.Configuration {
    /// <summary>
    /// Represents an object able to Build subsets
    /// </summary>
    public interface IBuildingPersistenceManager : IPersistenceManager, ISubsetSaver {        
        /// <summary>Builds a new instance of subset with current values</summary>        
        /// <returns>Existing or new instance of the type with current values inside.</returns>
        object Build();
    }
}

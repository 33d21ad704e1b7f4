namespace Enterprise.Configuration {
    /// <summary>
    /// Configures the persistence manager, typically after construction
    /// </summary>
    /// <remarks>
    /// Configuration to do following Initialize call: AddPersistedProperty,
    /// unfortunately we cannot enforce this on the type level :(.
    /// </remarks>
    public interface IPersistenceManagerConfigurator {
        /// <summary>Marks the given object as owning current subset only for configuration persisting purposes</summary>
        /// <param name="instance">Instance of object that should persist a subset</param>
        /// <returns>Instance of <see cref="IInitializedPersistenceManagerConfigurator"/> for chained calls</returns>
        IInitializedPersistenceManagerConfigurator Initialize(object instance);
    }
}

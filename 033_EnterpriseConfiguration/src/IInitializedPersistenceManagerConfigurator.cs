using System.Reflection;

namespace Enterprise.Configuration {
    /// <summary>
    /// Represents configurator for PersistenceManager after a call to Initialize
    /// </summary>
    public interface IInitializedPersistenceManagerConfigurator {
        /// <summary>Marks given property to be persisted by PersistenceManager</summary>
        /// <param name="propertyInfo">Property info on which subset gets persisted</param>
        /// <param name="onNewValueLoaded">Action to invoke when new subset is loaded</param>
        /// <returns>Instance of <see cref="IInitializedPersistenceManagerConfigurator"/> for chained calls</returns>
        IInitializedPersistenceManagerConfigurator AddPersistedProperty(PropertyInfo propertyInfo, System.Action onNewValueLoaded);
    }
}

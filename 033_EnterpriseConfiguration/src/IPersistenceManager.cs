using System;

namespace Enterprise.Configuration {
    /// <summary>
    /// Represents generic persistence manager. It performs all the logic necessary for validating and persisting configuration.
    /// </summary>
    public interface IPersistenceManager : ISubsetSaver {
        /// <summary>Event fired when modification happens after the last code call to Save() or Build().</summary>
        event EventHandler Modified;

        /// <summary>Gets a value indicating whether the configuration is modified</summary>        
        bool IsModified { get; }

        /// <summary>Initiates manager to load all configuration in persisted objects by calling its external service.</summary>
        void Load();
    }
}

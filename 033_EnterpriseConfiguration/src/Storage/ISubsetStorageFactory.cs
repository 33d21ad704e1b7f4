namespace Enterprise.Configuration.Storage {
    using System;

    /// <summary>Represents a service that can create subset storage for a subset</summary>
    public interface ISubsetStorageFactory {
        /// <summary>
        /// Creates the subset storage
        /// </summary>
        /// <param name="settingsType">Type of subset that would be used in the storage</param>
        /// <returns>An instance of subset storage</returns>        
        ISubsetStorage CreateSubsetStorage(Type settingsType);

        /// <summary>
        /// Determines whether the factory is able to handle the subset type
        /// </summary>
        /// <param name="settingsType">Type of settings to handle</param>
        /// <returns><see langword="true"/> if the factory is able to handle the type specified, otherwise - <see langword="false"/>.</returns>
        /// <remarks>This method can be used when the user is scanning multiple subset factories to find the one that supports all the settings leading</remarks>
        bool CanHandleSubsetType(Type settingsType);
    }
}

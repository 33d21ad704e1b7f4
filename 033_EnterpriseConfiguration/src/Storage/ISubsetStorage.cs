namespace Enterprise.Configuration.Storage {
    using System;

    /// <summary>
    /// Represents an object that can load any possible subset and save subsets of the given type
    /// </summary>
    public interface ISubsetStorage {
        /// <summary>Loads the subset of determined type  from back-end.</summary>
        /// <exception cref="ArgumentException">The settingsType is not supported</exception>
        /// <returns>Object of subset type <see cref="SettingsType"/></returns>
        object Load();

        /// <summary>
        /// Saves the subset instance passed into the original format the storage is aware of
        /// </summary>
        /// <param name="settings">The instance that would be saved</param>
        /// <exception cref="ArgumentException">The settingsType is not supported by the instance of this class</exception>
        void Save(object settings);

        /// <summary>Gets the subset type that the instance is capable of loading and saving</summary>
        Type SettingsType { get; }

        /// <summary>Checks whether the subset exists in the subset storage</summary>
        /// <returns>true if the subset is supported and has been saved before, false otherwise</returns>
        bool CanProvideValue();
    }
}

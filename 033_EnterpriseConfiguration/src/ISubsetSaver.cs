namespace Enterprise.Configuration {
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    /// <summary>
    /// Represents the object that is able to save subset in persistence
    /// </summary>
    public interface ISubsetSaver {
        /// <summary>
        /// Validates the current object
        /// </summary>
        /// <returns><see langword="true"/> if the object is valid, otherwise - <see langword="false"/>.</returns>
        bool Validate();

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        void Save();
    }
}

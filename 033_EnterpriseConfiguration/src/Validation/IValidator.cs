namespace Enterprise.Configuration.Validation {
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    /// <summary>
    /// Interface for defining classes that can validate values.
    /// </summary>
    public interface IValidator {
        /// <summary>
        /// Validates the <paramref name="value"/> and returns a <see cref="ValidationResults"/> object
        /// containing all validation errors that were found while validating.
        /// </summary>
        /// <returns><see cref="ValidationResults"/> with all validation errors that were discovered during <see cref="Validate"/> execution.</returns>
        ValidationResults Validate(object value);
    }
}

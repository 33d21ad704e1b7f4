namespace Enterprise.Configuration.Validation {
    using System.Linq;

    using Microsoft.Practices.EnterpriseLibrary.Validation;

    using Common;

    /// <summary>
    /// Static class that implements an extension method for the <see cref="IValidator"/> interface.
    /// </summary>
    public static class ValidatorExtensions {
        /// <summary>
        /// Validates the <paramref name="values"/> sequence and returns a <see cref="ValidationResults"/>
        /// object containing all validation errors that were found while validating all the object in the sequence.
        /// </summary>
        /// <param name="validator">Instance of <see cref="IValidator"/> to use for validation.</param>
        /// <param name="values">Collection of objects to validate with the specified <see cref="IValidator"/> object.</param>
        /// <returns><see cref="ValidationResults"/> with all validation errors that were discovered during <see cref="Validate"/> execution.</returns>
        public static ValidationResults Validate(this IValidator validator, params object[] values) {
            // Only the array itself is checked; null elements go to validator.Validate as they
            // are.
            AdvancedGuard.CheckValuesNotNull(validator, values);
            // One ValidationResults instance is filled in place across all values. An empty values
            // array gives an empty, valid result.
            return values.Aggregate(new ValidationResults(), (results, nextObject) => {
                var nextResult = validator.Validate(nextObject);
                results.AddAllResults(nextResult);
                return results;
            });
        }
    }
}

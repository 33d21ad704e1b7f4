using System;
using Enterprise.Common;

namespace Enterprise.Configuration.Validation {
    /// <summary>
    /// Defines exception that should be thrown when settings are invalid
    /// </summary>
    [Serializable]
    public sealed class ValidationException : ApplicationException {
        private readonly Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults _results;

        /// <summary>
        /// The Validation results containing description of the errors found during validation of the object
        /// </summary>
        public Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults Results {
            get { return _results; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class.
        /// </summary>
        /// <param name="results">The validation results.</param>
        /// <param name="message">Message describing the reason for the exception.</param>
        /// <param name="exception">The exception that caused this one.</param>
        public ValidationException(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results, string message, Exception exception)
                : base(message, exception) {
            // Both result-taking constructors reject null results. The parameterless one leaves
            // Results null, and so does deserialization, because _results is not restored from
            // SerializationInfo.
            AdvancedGuard.CheckValuesNotNull(results);
            _results = results;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class.
        /// </summary>
        /// <param name="results">The validation results.</param>
        /// <param name="message">Message describing the reason for the exception.</param>
        public ValidationException(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results, string message) : base(message) {
            AdvancedGuard.CheckValuesNotNull(results);
            _results = results;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class.
        /// </summary>
        public ValidationException() {
        }
    }
}

// Stand-in for Enterprise Library Validation: Validator, checks a value and logs a
// ValidationResult for each failure.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public abstract class Validator
    {
        private readonly string _messageTemplate;

        protected Validator(string messageTemplate, string tag)
        {
            _messageTemplate = messageTemplate;
            Tag = tag;
        }

        /// <summary>
        /// The template given, else the validator's default one.
        /// </summary>
        public string MessageTemplate
        {
            get { return _messageTemplate ?? DefaultMessageTemplate; }
        }

        public string Tag { get; private set; }

        protected abstract string DefaultMessageTemplate { get; }

        public ValidationResults Validate(object target)
        {
            var validationResults = new ValidationResults();
            DoValidate(target, target, null, validationResults);
            return validationResults;
        }

        /// <summary>
        /// Checks objectToValidate, read as member key of currentTarget (or currentTarget itself
        /// when key is null), and adds a result to validationResults for each failure.
        /// </summary>
        protected internal abstract void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults);

        protected void LogValidationResult(ValidationResults validationResults, string message, object target, string key)
        {
            validationResults.AddResult(new ValidationResult(message, target, key, Tag, this));
        }
    }
}

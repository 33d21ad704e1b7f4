// Stand-in for Enterprise Library Validation: ValidationResult, one failed check.

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public class ValidationResult
    {
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            Message = message;
            Target = target;
            Key = key;
            Tag = tag;
            Validator = validator;
        }

        public string Message { get; private set; }

        /// <summary>
        /// The object the failed value belongs to.
        /// </summary>
        public object Target { get; private set; }

        /// <summary>
        /// The name of the failed member, or null when the object as a whole failed.
        /// </summary>
        public string Key { get; private set; }

        public string Tag { get; private set; }

        public Validator Validator { get; private set; }
    }
}

// Stand-in for Enterprise Library Validation: ValueValidator<T>, a validator of values of type T;
// any other value fails.
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public abstract class ValueValidator<T> : ValueValidator
    {
        protected ValueValidator(string messageTemplate, string tag, bool negated)
            : base(messageTemplate, tag, negated)
        {
        }

        protected internal sealed override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null ? typeof(T).IsValueType : !(objectToValidate is T))
            {
                LogValidationResult(validationResults,
                    string.Format(CultureInfo.CurrentCulture, "The value {0} is not a {1}.", objectToValidate, typeof(T)), currentTarget, key);
                return;
            }

            DoValidate((T)objectToValidate, currentTarget, key, validationResults);
        }

        protected abstract void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults);
    }
}

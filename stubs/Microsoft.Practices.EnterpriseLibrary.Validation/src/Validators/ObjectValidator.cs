// Stand-in for Enterprise Library Validation: ObjectValidator, validates an object of the given
// type by the validator attributes of that type; a null object has nothing to check.
using System;
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public class ObjectValidator : Validator
    {
        private readonly Type _targetType;

        public ObjectValidator(Type targetType)
            : base(null, null)
        {
            _targetType = targetType;
        }

        protected override string DefaultMessageTemplate
        {
            get { return "The object must be a {0}."; }
        }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null)
            {
                return;
            }

            if (!_targetType.IsInstanceOfType(objectToValidate))
            {
                LogValidationResult(validationResults, string.Format(CultureInfo.CurrentCulture, MessageTemplate, _targetType), currentTarget, key);
                return;
            }

            ValidationFactory.CreateValidator(_targetType).DoValidate(objectToValidate, currentTarget, key, validationResults);
        }
    }
}

// Stand-in for Enterprise Library Validation: MemberAccessValidator, validates one member's value
// of the object it is given.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    internal sealed class MemberAccessValidator : Validator
    {
        private readonly ValueAccess _valueAccess;
        private readonly Validator _valueValidator;

        public MemberAccessValidator(ValueAccess valueAccess, Validator valueValidator)
            : base(null, null)
        {
            _valueAccess = valueAccess;
            _valueValidator = valueValidator;
        }

        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            object value;
            string valueAccessFailureMessage;
            if (!_valueAccess.GetValue(objectToValidate, out value, out valueAccessFailureMessage))
            {
                LogValidationResult(validationResults, valueAccessFailureMessage, objectToValidate, _valueAccess.Key);
                return;
            }

            _valueValidator.DoValidate(value, objectToValidate, _valueAccess.Key, validationResults);
        }
    }
}

// Stand-in for Enterprise Library Validation: AndCompositeValidator, runs every validator it
// holds on the same value.
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    internal sealed class AndCompositeValidator : Validator
    {
        private readonly IEnumerable<Validator> _validators;

        public AndCompositeValidator(IEnumerable<Validator> validators)
            : base(null, null)
        {
            _validators = validators;
        }

        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        protected internal override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            foreach (Validator validator in _validators)
            {
                validator.DoValidate(objectToValidate, currentTarget, key, validationResults);
            }
        }
    }
}

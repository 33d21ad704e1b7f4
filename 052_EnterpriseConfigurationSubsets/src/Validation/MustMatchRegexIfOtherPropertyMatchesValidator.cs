/*
 * Applies a wrapped validator to a value only when another property of the same target holds an
 * expected value. The other property is read through ValueAccess on each call. A null expected
 * value and a null actual value count as a match, a null on only one side is no match, and
 * otherwise Equals decides. On failure, one result is logged using the stored template.
 */
using System;
using Enterprise.Common;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Enterprise.Configuration.Subsets.Validation
{
    public sealed class MustMatchRegexIfOtherPropertyMatchesValidator : ValueValidator
    {
        public MustMatchRegexIfOtherPropertyMatchesValidator(string messageTemplate, ValueAccess valueAccess, object otherPropertyMatch, Validator wrappedValidator, string tag, bool negated)
            : base(messageTemplate, tag, negated)
        {
            _messageTemplate = messageTemplate;
            _valueAccess = Guard.GetNotNull(valueAccess, "valueAccess");
            _wrappedValidator = Guard.GetNotNull(wrappedValidator, "wrappedValidator");
            _otherPropertyMatch = otherPropertyMatch;
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { throw new NotSupportedException("Default negated message template is not supported for OtherProperyValueValidator."); }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { throw new NotSupportedException("Default message template is not supported for OtherProperyValueValidator."); }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            string messageTemplate;
            object otherPropertyValue;
            // If the read fails, no result is logged, so an unreadable sibling never fails the
            // value.
            if (!_valueAccess.GetValue(currentTarget, out otherPropertyValue, out messageTemplate))
            {
                return;
            }

            Action validate = () =>
                {
                    if (!_wrappedValidator.Validate(objectToValidate).IsValid)
                    {
                        // The format slots are {0} the value, {1} key, {2} tag, {3} the other
                        // value and {4} its key.
                        LogValidationResult(validationResults, string.Format(_messageTemplate, objectToValidate, key, Tag, otherPropertyValue, _valueAccess.Key), currentTarget, key);
                    }
                };

            if (_otherPropertyMatch == null && otherPropertyValue == null)
            {
                validate();
                return;
            }

            if (_otherPropertyMatch == null || otherPropertyValue == null)
            {
                return;
            }

            // Boxed enums are equal only when both type and value match. For example, with
            // UpdateSource set to UserSpecified and the source set to "updates", the regex fails
            // and a result is logged.
            if (otherPropertyValue.Equals(_otherPropertyMatch))
            {
                validate();
            }
        }

        private readonly ValueAccess _valueAccess;
        private readonly Validator _wrappedValidator;
        private readonly object _otherPropertyMatch;
        private readonly string _messageTemplate;
    }
}

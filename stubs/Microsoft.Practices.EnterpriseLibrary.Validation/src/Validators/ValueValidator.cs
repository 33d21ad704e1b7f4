// Stand-in for Enterprise Library Validation: ValueValidator, a validator whose check can be
// negated, with a default message for each case.
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public abstract class ValueValidator : Validator
    {
        protected ValueValidator(string messageTemplate, string tag, bool negated)
            : base(messageTemplate, tag)
        {
            Negated = negated;
        }

        public bool Negated { get; private set; }

        protected sealed override string DefaultMessageTemplate
        {
            get { return Negated ? DefaultNegatedMessageTemplate : DefaultNonNegatedMessageTemplate; }
        }

        protected abstract string DefaultNonNegatedMessageTemplate { get; }

        protected abstract string DefaultNegatedMessageTemplate { get; }

        /// <summary>
        /// Logs the message template filled with templateArgs when the check's outcome, turned
        /// round when negated, is a failure.
        /// </summary>
        internal void LogUnlessValid(bool checkPassed, ValidationResults validationResults, object currentTarget, string key, params object[] templateArgs)
        {
            if (checkPassed != Negated)
            {
                return;
            }

            LogValidationResult(validationResults, string.Format(CultureInfo.CurrentCulture, MessageTemplate, templateArgs), currentTarget, key);
        }
    }
}

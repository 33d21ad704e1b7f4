// Stand-in for Enterprise Library Validation: RegexValidator, checks that a string matches a
// pattern; null matches nothing. Message template arguments: {0} value, {1} key, {2} tag,
// {3} pattern, {4} options.
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public class RegexValidator : ValueValidator<string>
    {
        private readonly string _pattern;
        private readonly RegexOptions _options;

        public RegexValidator(string pattern, RegexOptions options, bool negated)
            : this(pattern, options, null, negated)
        {
        }

        public RegexValidator(string pattern, RegexOptions options, string messageTemplate, bool negated)
            : base(messageTemplate, null, negated)
        {
            _pattern = pattern;
            _options = options;
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "The value must match the regular expression \"{3}\"."; }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return "The value must not match the regular expression \"{3}\"."; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Null counts as a non-match, so a negated validator passes it; Enterprise Library's
            // RegexValidator logs null as invalid even when negated.
            bool matches = objectToValidate != null && Regex.IsMatch(objectToValidate, _pattern, _options);
            LogUnlessValid(matches, validationResults, currentTarget, key, objectToValidate, key, Tag, _pattern, _options);
        }
    }
}

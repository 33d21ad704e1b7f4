using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Validation {
    /// <summary>
    /// Represents field or property to validate input string value by regular expression 
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public sealed class RegexValidatorAttribute : ValueValidatorAttribute {
        /// <summary>
        /// The regular expression options
        /// </summary>
        public RegexOptions Options { get; set; }

        /// <summary>
        /// The regular expression itself
        /// </summary>
        public string Pattern { get; set; }

        /// <summary>
        /// Resource Id of the resource from configuration validation resources with message template to display when validation is failed
        /// </summary>
        public string MessageTemplateResourceId { get; set; }

        /// <internaldoc/>
        protected override Validator DoCreateValidator(Type targetType) {
            // A resource id is mandatory here, unlike the int range attribute; an empty id throws
            // instead of falling back to MessageTemplate.
            var messageTemplate = ResourceProvider.Default.GetString(Guard.GetNotEmpty(MessageTemplateResourceId, "MessageTemplateResourceId"));
            MessageTemplate = messageTemplate;
            // Pattern is handed over unchecked, so regex errors surface from the validator.
            return new RegexValidator(Pattern, Options, messageTemplate, Negated);
        }
    }
}

using System;
using System.Linq;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Validation {
    /// <summary>
    /// Represents field or property to validate input integer value to be between specified bounds 
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IntRangeValidatorAttribute : ValueValidatorAttribute {
        /// <summary>
        /// The minimal inclusive lower bound of the allowed range
        /// </summary>
        public int LowerBound { get; set; }

        /// <summary>
        /// The maximal inclusive upper bound of the allowed range
        /// </summary>
        public int UpperBound { get; set; }

        /// <summary>
        /// Resource Id of the resource from configuration validation resources with message template to display when validation is failed
        /// </summary>
        public string MessageTemplateResourceId { get; set; }

        /// <internaldoc/>
        protected override Validator DoCreateValidator(Type targetType) {
            // The resource id wins over an explicit MessageTemplate. Writing the result back to
            // MessageTemplate means later calls see the resolved text.
            string messageTemplate = !string.IsNullOrEmpty(MessageTemplateResourceId) ?
                    ResourceProvider.Default.GetString(MessageTemplateResourceId) : MessageTemplate;

            MessageTemplate = messageTemplate;

            // If neither source gives text, a default is built from the bounds, e.g. LowerBound 1
            // and UpperBound 10 are formatted into the range message.
            if (string.IsNullOrEmpty(messageTemplate)) {
                messageTemplate =
                        string.Format(
                                ResourceProvider.Default.GetString_Configuration_IntRangeValidatorMessage(),
                                LowerBound,
                                UpperBound);
            }
            
            // Both bounds are inclusive, so with 1 and 10 both 1 and 10 pass. Negated inverts the
            // check.
            return new RangeValidator<int>(LowerBound, RangeBoundaryType.Inclusive, UpperBound, RangeBoundaryType.Inclusive, messageTemplate, Negated);
        }
    }
}

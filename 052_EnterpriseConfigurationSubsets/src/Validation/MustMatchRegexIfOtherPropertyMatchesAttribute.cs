/*
 * Attribute that builds a validator which applies RegularExpression to the decorated value only
 * while a named sibling property equals OtherPropertyValue. It needs the owner type to find that
 * sibling, so the single-argument factory throws NotSupportedException. The message is a resource
 * looked up by MessageTemplateResourceId. In IUpdateSourceSettings the sibling is UpdateSource and
 * the expected value is UserSpecified.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Enterprise.Configuration.Subsets.Validation
{
    public sealed class MustMatchRegexIfOtherPropertyMatchesAttribute : ValueValidatorAttribute
    {
        public string RegularExpression { get; set; }
        public string OtherPropertyName { get; set; }
        public object OtherPropertyValue { get; set; }
        public string MessageTemplateResourceId { get; set; }

        protected override Validator DoCreateValidator(Type targetType)
        {
            throw new NotSupportedException("Validator requires the owner type to be created.");
        }

        protected override Validator DoCreateValidator(Type targetType, Type ownerType, MemberValueAccessBuilder memberValueAccessBuilder)
        {
            // Only public instance properties are found; a missing name fails with the supplied
            // InvalidOperationException.
            PropertyInfo otherProperty = ownerType.GetProperty(OtherPropertyName, BindingFlags.Public | BindingFlags.Instance);

            Guard.CheckNotNull(otherProperty, () => new InvalidOperationException("Can't find property named " + OtherPropertyName + " on type " + ownerType));

            // An empty or null resource id fails here, before any lookup.
            var messageTemplate = ResourceProvider.Default.GetString(Guard.GetNotEmpty(MessageTemplateResourceId, "MessageTemplateResourceId"));

            // The same text is also kept on the attribute's MessageTemplate.
            MessageTemplate = messageTemplate;

            return new MustMatchRegexIfOtherPropertyMatchesValidator(messageTemplate, memberValueAccessBuilder.GetPropertyValueAccess(otherProperty), OtherPropertyValue, new RegexValidator(RegularExpression, RegexOptions.None, Negated), Tag, Negated);
        }
    }
}

// Stand-in for Enterprise Library Validation: ValueValidatorAttribute, the base of the attributes
// that put a validator on a type or a property.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public abstract class ValueValidatorAttribute : Attribute
    {
        public string MessageTemplate { get; set; }

        public string Tag { get; set; }

        public bool Negated { get; set; }

        /// <summary>
        /// The rule set the validator belongs to; empty for the default one.
        /// </summary>
        public string Ruleset { get; set; }

        internal Validator CreateValidator(Type targetType)
        {
            return DoCreateValidator(targetType);
        }

        internal Validator CreateValidator(Type targetType, Type ownerType, MemberValueAccessBuilder memberValueAccessBuilder)
        {
            return DoCreateValidator(targetType, ownerType, memberValueAccessBuilder);
        }

        /// <summary>
        /// Creates the validator for a value of targetType.
        /// </summary>
        protected abstract Validator DoCreateValidator(Type targetType);

        /// <summary>
        /// Creates the validator for a member of type targetType of ownerType; by default the same
        /// as for any value of targetType.
        /// </summary>
        protected virtual Validator DoCreateValidator(Type targetType, Type ownerType, MemberValueAccessBuilder memberValueAccessBuilder)
        {
            return DoCreateValidator(targetType);
        }
    }
}

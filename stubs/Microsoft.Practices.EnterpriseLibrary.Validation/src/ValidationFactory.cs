// Stand-in for Enterprise Library Validation: ValidationFactory, builds a type's validator from
// the validator attributes of the default rule set on the type and on its public properties.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public static class ValidationFactory
    {
        public static Validator CreateValidator(Type targetType)
        {
            var memberValueAccessBuilder = new MemberValueAccessBuilder();
            var validators = new List<Validator>();

            // Attributes on the type check the object as a whole.
            validators.AddRange(GetAttributes(targetType).Select(attribute => attribute.CreateValidator(targetType)));

            foreach (PropertyInfo property in targetType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length != 0)
                {
                    continue;
                }

                foreach (ValueValidatorAttribute attribute in GetAttributes(property))
                {
                    validators.Add(new MemberAccessValidator(
                        memberValueAccessBuilder.GetPropertyValueAccess(property),
                        attribute.CreateValidator(property.PropertyType, targetType, memberValueAccessBuilder)));
                }
            }

            return new AndCompositeValidator(validators);
        }

        private static IEnumerable<ValueValidatorAttribute> GetAttributes(MemberInfo member)
        {
            return Attribute.GetCustomAttributes(member, typeof(ValueValidatorAttribute), true)
                .Cast<ValueValidatorAttribute>()
                .Where(attribute => string.IsNullOrEmpty(attribute.Ruleset));
        }
    }
}

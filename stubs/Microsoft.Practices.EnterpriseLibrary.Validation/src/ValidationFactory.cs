// Stand-in for Enterprise Library Validation: ValidationFactory, builds a type's validator from
// the validator attributes of the default rule set on the type and on its public properties.
// Attributes declared on the interfaces the type implements (on the interface, or on its
// property of the same name) count too; each attribute class is taken from the first of these
// that has it, the type's own first, as the generated subsets repeat their interfaces' attributes.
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
            Type[] interfaces = targetType.GetInterfaces();

            // Attributes on the type check the object as a whole.
            var validators = GetAttributes(new[] { targetType }.Concat(interfaces))
                .Select(attribute => attribute.CreateValidator(targetType))
                .ToList();

            foreach (PropertyInfo property in targetType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length != 0)
                {
                    continue;
                }

                IEnumerable<MemberInfo> declarations = new[] { property }.Concat(
                    interfaces.Select(type => type.GetProperty(property.Name)).Where(declaration => declaration != null));
                foreach (ValueValidatorAttribute attribute in GetAttributes(declarations))
                {
                    validators.Add(new MemberAccessValidator(
                        memberValueAccessBuilder.GetPropertyValueAccess(property),
                        attribute.CreateValidator(property.PropertyType, targetType, memberValueAccessBuilder)));
                }
            }

            return new AndCompositeValidator(validators);
        }

        private static IEnumerable<ValueValidatorAttribute> GetAttributes(IEnumerable<MemberInfo> declarations)
        {
            var attributes = new List<ValueValidatorAttribute>();
            foreach (MemberInfo member in declarations)
            {
                var classesTaken = new HashSet<Type>(attributes.Select(attribute => attribute.GetType()));
                attributes.AddRange(Attribute.GetCustomAttributes(member, typeof(ValueValidatorAttribute), true)
                    .Cast<ValueValidatorAttribute>()
                    .Where(attribute => string.IsNullOrEmpty(attribute.Ruleset) && !classesTaken.Contains(attribute.GetType())));
            }

            return attributes;
        }
    }
}

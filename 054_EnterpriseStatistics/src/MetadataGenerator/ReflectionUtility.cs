/*
 * Reflection checks on schema types, shared by SchemaVerifier and DataPacker. Each Ensure method
 * finds a property or type and confirms the required attribute, raising MetadataException on
 * failure. DispatchProperty chooses one of three handlers from a property's type, so supported
 * types are enums, UInt64 and String.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Enterprise.Common;

namespace Enterprise.Statistics.MetadataGenerator
{
    public static class ReflectionUtility
    {
        public static T DispatchProperty<T>(PropertyInfo property, Func<PropertyInfo, T> enumHandler, Func<PropertyInfo, T> integerHandler, Func<PropertyInfo, T> stringHandler)
        {
            // Enum is tested first, then UInt64, then String; any other type, including Int32 or a
            // nullable, throws.
            if (property.PropertyType.IsEnum)
            {
                return enumHandler(property);
            }
            if (property.PropertyType == typeof(UInt64))
            {
                return integerHandler(property);
            }
            if (property.PropertyType == typeof(String))
            {
                return stringHandler(property);
            }

            throw new MetadataException(String.Format(CultureInfo.InvariantCulture, "Can't process property of type {0}. Only enumeration, string and uint64 are supported.", property.PropertyType));
        }

        public static void EnsureSchemaHasKey(Type schemaType, String keyName)
        {
            // FindProperty's continuation throws, so a missing property never reaches
            // EnsurePropertyIsKey as null.
            EnsurePropertyIsKey(FindProperty(schemaType, keyName, () => { throw new MetadataException(String.Format(CultureInfo.InvariantCulture, "Schema type {0} doesn't contain requested key field {1}.", schemaType, keyName)); }));
        }

        public static void EnsureSchemaHasCounterOrAccumulator(Type schemaType, String fieldName)
        {
            EnsurePropertyIsCounterOrAccumulator(FindProperty(schemaType, fieldName, () => { throw new MetadataException(String.Format(CultureInfo.InvariantCulture, "Schema type {0} doesn't contain requested counter or accumulator field {1}.", schemaType, fieldName)); }));
        }

        public static void EnsurePropertyIsCounterOrAccumulator(PropertyInfo property)
        {
            // Either attribute is enough to pass.
            if (Attribute.IsDefined(property, typeof(CounterAttribute)) == false && Attribute.IsDefined(property, typeof(AccumulatorAttribute)) == false)
            {
                throw new MetadataException(String.Format(CultureInfo.InvariantCulture, "Property of type {0} should be decorated with Counter or Accumulator.", property.PropertyType));
            }
        }

        public static void EnsurePropertyIsKey(PropertyInfo property)
        {
            EnsureMemberIsDecorated<PropertyInfo, KeyAttribute>(property, () => { throw new MetadataException(String.Format(CultureInfo.InvariantCulture, "Property of type {0} should be decorated with Key attribute", typeof(KeyAttribute))); });
        }

        public static void EnsureTypeIsSchema(Type type)
        {
            EnsureMemberIsDecorated<Type, StatisticsComponentAttribute>(type, () => { throw new MetadataException(String.Format(CultureInfo.InvariantCulture, "Given schema type {0} is not decorated with StatisticsComponent attrbiute.", type)); });
        }

        public static void EnsureMemberIsDecorated<TMemberInfo, TAttribute>(TMemberInfo memberInfo, Action failContinuation) where TMemberInfo : MemberInfo
        {
            if (Attribute.IsDefined(memberInfo, typeof(TAttribute)) == false)
            {
                failContinuation();
            }
        }

        static PropertyInfo FindProperty(Type schema, String name, Action failureContinuation)
        {
            // Matches the exact, case-sensitive name among public properties and takes the first
            // match.
            var result = schema.GetProperties().FirstOrDefault(property => property.Name == name);
            if (result == null)
            {
                // The continuation is expected to throw; if it returns, null is passed back.
                failureContinuation();
            }

            return result;
        }
    }
}

/*
 * Attribute that supplies a property's default value from literal constructor arguments. GetValue
 * works out the element type (the item type for generic collections, otherwise the target type
 * itself). If the first value's type differs from it, every value is converted through a
 * TypeConverter from its invariant string form. A collection target yields an object array of all
 * converted items; a scalar target must have exactly one value and yields that value.
 */
namespace Enterprise.Configuration
{
    using System;
    using System.Linq;

    using Enterprise.Common.Helpers;
    using Enterprise.Configuration.DefaultValues;

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DefaultPropertyValueAttribute : Attribute, IDefaultValueProvider
    {
        public DefaultPropertyValueAttribute()
        {
        }

        public DefaultPropertyValueAttribute(params object[] values)
        {
            Values = values;
        }

        public Type ExplicitTypeConverterType { get; set; }

        public object[] Values { get; set; }

        /// <summary>
        /// Example: for an int property with Values {"5"}, sourceType is string, the int converter
        /// turns "5" into 5, and 5 is returned. For List&lt;int&gt; with {"1","2"}, the result is
        /// object[] {1, 2}.
        /// </summary>
        public object GetValue(Type targetType)
        {
            var isGenericCollection = false;
            Type elementType = targetType;

            if (targetType.IsGenericCollection())
            {
                // Collections need at least one value, because the first value decides the source
                // type below.
                if (Values == null || Values.Length == 0)
                {
                    throw new InvalidOperationException("Default value not specified.");
                }

                elementType = targetType.GetCollectionItemType();
                isGenericCollection = true;
            }

            var sourceType = Values.First().GetType();
            // The first value's type is used as the source type for every value, and each one is
            // cast to string before conversion. When the element type already matches, the raw
            // Values array is returned as is.
            var items = elementType.Equals(sourceType) ? Values : Values.Select(value => GetTypeConverter(elementType, sourceType).ConvertFromInvariantString((string)value)).ToArray();

            // Zero or several values are an error for a scalar target; only collections may take
            // more than one.
            if (!isGenericCollection && items.Length != 1)
            {
                throw new InvalidOperationException("Can't return multiple element for not-enumerable type.");
            }

            return isGenericCollection ? (object)items : items.First();
        }

        private static System.ComponentModel.TypeConverter CreateTypeConverter(Type typeConverterType)
        {
            var constructor = typeConverterType.GetConstructor(Type.EmptyTypes);
            return (System.ComponentModel.TypeConverter)constructor.Invoke(new object[] { });
        }

        private System.ComponentModel.TypeConverter GetTypeConverter(Type targetType, Type sourceType)
        {
            // An explicit converter type wins over the converter that TypeDescriptor registers for
            // the element type. Because this runs once per value, the explicit converter is
            // instantiated again for each item.
            var typeConverter = ExplicitTypeConverterType != null
                                    ? CreateTypeConverter(ExplicitTypeConverterType)
                                    : System.ComponentModel.TypeDescriptor.GetConverter(targetType);

            // Rejects the conversion up front with a message naming the source type, instead of
            // failing later inside ConvertFromInvariantString.
            if (!typeConverter.CanConvertFrom(sourceType))
            {
                throw new InvalidOperationException("Can't convert from " + sourceType);
            }

            return typeConverter;
        }
    }
}

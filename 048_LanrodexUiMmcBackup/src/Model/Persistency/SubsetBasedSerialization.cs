/*
 * Converts between plain objects and the IStrictlyTypedValue storage form, where a ValueType tag
 * chooses which of five nullable slots holds the value. Loading reads only the slot named by the
 * tag. Saving sets the tag first, then converts the object for that slot and leaves the other
 * slots untouched. An unknown tag throws InvalidOperationException in both directions.
 */
using System;
using System.ComponentModel;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Enterprise.Resources.Strings;
using Resources.Strings;

namespace Lanrodex.Ui.Mmc.Backup.Model.Persistency
{
    public static class SubsetBasedSerialization
    {
        public static object LoadStrictlyTypedValue(IStrictlyTypedValue strictValue)
        {
            Guard.CheckNotNull(strictValue, "strictValue");
            switch (strictValue.ValueType)
            {
                case SupportedValueType.Integer:
                    // The nullable slot is boxed, so an empty slot comes back as null rather than
                    // a default such as 0.
                    return strictValue.IntegerValue;
                case SupportedValueType.Decimal:
                    return strictValue.DecimalValue;
                case SupportedValueType.Varchar:
                    return strictValue.StringValue;
                case SupportedValueType.DateAndTime:
                    return strictValue.DateTimeValue;
                case SupportedValueType.DictionaryItem:
                    return strictValue.DictionaryValue;
                default:
                    throw new InvalidOperationException("Unknown IStrictlyTypedValue.ValueType " + strictValue.ValueType);
            }
        }

        /// <summary>
        /// Being an extension on object, this is called as value.SaveStrictlyTypedValue(type,
        /// target). A null value is allowed and stores null in the chosen slot.
        /// </summary>
        public static void SaveStrictlyTypedValue(this object value, SupportedValueType valueType, IStrictlyTypedValue strictValue)
        {
            Guard.CheckNotNull(strictValue, "strictValue");
            strictValue.ValueType = valueType;
            switch (valueType)
            {
                case SupportedValueType.Integer:
                    strictValue.IntegerValue = ExtractValue<long>(value);
                    break;
                case SupportedValueType.Decimal:
                    strictValue.DecimalValue = ExtractValue<decimal>(value);
                    break;
                case SupportedValueType.Varchar:
                    // Strings skip ExtractValue: any object is stored through ToString, so the
                    // number 42 becomes "42".
                    strictValue.StringValue = value == null ? null : value.ToString();
                    break;
                case SupportedValueType.DateAndTime:
                    strictValue.DateTimeValue = ExtractValue<DateTime>(value);
                    break;
                case SupportedValueType.DictionaryItem:
                    strictValue.DictionaryValue = ExtractValue<int>(value);
                    break;
                default:
                    throw new InvalidOperationException("Unknown IStrictlyTypedValue.ValueType " + valueType);
            }
        }

        /// <summary>
        /// Returns null for null input or for text that is empty or only whitespace. A value
        /// already of type T is used directly, and anything else goes through its string form.
        /// </summary>
        private static T? ExtractValue<T>(object value) where T : struct
        {
            if (value == null)
            {
                return null;
            }
            // The as-cast succeeds only when the boxed object is exactly a T. A boxed int saved as
            // Integer (long) fails here and takes the string path below.
            var structTypedValue = value as T?;
            if (structTypedValue.HasValue)
            {
                return structTypedValue.Value;
            }
            var stringValue = value.ToString();
            if (stringValue.Trim().Length == 0)
            {
                return null;
            }
            // TypeDescriptor instead of Convert is used here for the following reason:
            // Convert.ChangeType((long)0, typeof(decimal?)) fails (both value and the target type are structs, so it isn't smart enough),
            // whereas TypeDescriptor is smart enough to convert such structs to strings and parse them back, and consequently, to work with such types.
            var converter = TypeDescriptor.GetConverter(typeof(T));
            // For example, int 5 saved as Integer becomes "5" and parses back to 5L. Text the
            // converter cannot parse makes it throw, and the exception leaves
            // SaveStrictlyTypedValue.
            return (T)converter.ConvertFromString(stringValue);
        }
    }
}

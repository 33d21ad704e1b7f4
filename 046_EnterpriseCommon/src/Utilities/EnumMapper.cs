/*
 * Converts between an annotated enum and the enum its [EnumMappingType] names, using the
 * [EnumMapping] lists on its members. Map and ReverseMap turn GetMapping's member-to-values list
 * into from-to pairs and pass them to Convert. Convert tries an exact match first; for a [Flags]
 * source it then builds the result flag by flag through ToBits. Any other outcome ends in
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// Converts between an enum annotated with [EnumMappingType] / [EnumMapping] and the enum it
    /// names. A value with no member of its own in a [Flags] enum is mapped flag by flag.
    /// </summary>
    public static class EnumMapper
    {
        /// <summary>
        /// From the mapped enum to the annotated one.
        /// </summary>
        public static TAnnotated Map<TMapped, TAnnotated>(TMapped value)
            where TMapped : struct
            where TAnnotated : struct
        {
            // Every value listed on a member points back to that member, so several mapped values
            // can turn into one annotated value.
            var pairs = GetMapping<TAnnotated, TMapped>()
                .SelectMany(entry => entry.Value.Select(mapped => new KeyValuePair<object, object>(mapped, entry.Key)));

            return (TAnnotated)Convert(value, typeof(TMapped), typeof(TAnnotated), pairs);
        }

        /// <summary>
        /// From the annotated enum to the mapped one.
        /// </summary>
        public static TMapped ReverseMap<TAnnotated, TMapped>(TAnnotated value)
            where TAnnotated : struct
            where TMapped : struct
        {
            // Only the first listed value is used, so a member maps back to one value however many
            // it lists.
            var pairs = GetMapping<TAnnotated, TMapped>()
                .Select(entry => new KeyValuePair<object, object>(entry.Key, entry.Value.First()));

            return (TMapped)Convert(value, typeof(TAnnotated), typeof(TMapped), pairs);
        }

        private static IEnumerable<KeyValuePair<object, object[]>> GetMapping<TAnnotated, TMapped>()
        {
            var annotatedType = typeof(TAnnotated);
            var mappingType = (EnumMappingTypeAttribute)Attribute.GetCustomAttribute(annotatedType, typeof(EnumMappingTypeAttribute));
            Guard.CheckTrue(
                mappingType != null && mappingType.MappedType == typeof(TMapped),
                () => new ArgumentException(annotatedType + " is not mapped to " + typeof(TMapped) + "."));

            return annotatedType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(field => new { field, mapping = (EnumMappingAttribute)Attribute.GetCustomAttribute(field, typeof(EnumMappingAttribute)) })
                .Where(item => item.mapping != null)
                .Select(item => new KeyValuePair<object, object[]>(item.field.GetValue(null), item.mapping.MappedValues));
        }

        private static object Convert(object value, Type fromType, Type toType, IEnumerable<KeyValuePair<object, object>> pairs)
        {
            var pairList = pairs.ToList();
            foreach (var pair in pairList)
            {
                // A boxed enum equals only a value of the same enum type, so mapped values must be
                // members of the mapped enum and not their numbers; the first matching pair wins.
                if (pair.Key.Equals(value))
                {
                    return pair.Value;
                }
            }

            Guard.CheckTrue(
                fromType.IsDefined(typeof(FlagsAttribute), false),
                () => new ArgumentException("Value " + value + " of " + fromType + " has no mapping to " + toType + "."));

            var bits = ToBits(value);
            ulong result = 0;
            // Example: source flags A=1 and C=4 map to X=8 and Z=32, and value 5 has no exact
            // pair; A takes bit 1 (result 8, bits 4), then C takes bit 4 (result 40, bits 0),
            // giving X|Z. Pairs are tried in member order, so a combined member listed earlier
            // takes its bits first.
            foreach (var pair in pairList)
            {
                var flag = ToBits(pair.Key);
                if (flag != 0 && (bits & flag) == flag)
                {
                    result |= ToBits(pair.Value);
                    bits &= ~flag;
                }
            }

            // Bits that no pair covered fail here; a zero value with no exact pair passes and
            // gives the target's zero.
            Guard.CheckTrue(
                bits == 0,
                () => new ArgumentException("Value " + value + " of " + fromType + " has no mapping to " + toType + "."));

            return Enum.ToObject(toType, result);
        }

        private static ulong ToBits(object enumValue)
        {
            // Signed values are widened and then reinterpreted, so -1 of an int enum becomes all
            // 64 bits set.
            return Enum.GetUnderlyingType(enumValue.GetType()) == typeof(ulong)
                ? System.Convert.ToUInt64(enumValue)
                : unchecked((ulong)System.Convert.ToInt64(enumValue));
        }
    }
}

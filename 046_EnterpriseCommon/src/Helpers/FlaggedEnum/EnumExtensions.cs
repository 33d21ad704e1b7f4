using System;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.Helpers.FlaggedEnum
{
    /// <summary>
    /// Typed helpers over enum values, mostly [Flags] ones.
    /// </summary>
    public static class EnumExtensions
    {
        public static IEnumerable<T> GetValues<T>()
            where T : struct
        {
            CheckIsEnum<T>();

            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        /// <summary>
        /// All the flags ORed into one value.
        /// </summary>
        public static T CombineFlags<T>(IEnumerable<T> flags)
            where T : struct
        {
            CheckIsEnum<T>();
            Guard.CheckNotNull(flags, "flags");

            ulong result = 0;
            foreach (var flag in flags)
            {
                result |= ToBits(flag);
            }

            return (T)Enum.ToObject(typeof(T), result);
        }

        /// <summary>
        /// True when every bit of the flag is set in the value.
        /// </summary>
        public static bool IsFlagSet<T>(this T value, T flag)
            where T : struct
        {
            CheckIsEnum<T>();

            var flagBits = ToBits(flag);
            return (ToBits(value) & flagBits) == flagBits;
        }

        private static void CheckIsEnum<T>()
        {
            Guard.CheckTrue(typeof(T).IsEnum, () => new ArgumentException(typeof(T) + " is not an enum."));
        }

        private static ulong ToBits<T>(T value)
        {
            return Enum.GetUnderlyingType(typeof(T)) == typeof(ulong)
                ? Convert.ToUInt64(value)
                : unchecked((ulong)Convert.ToInt64(value));
        }
    }
}

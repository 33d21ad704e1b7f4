using System.ComponentModel;
using System.Linq;
using Enterprise.Common.Helpers;

namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// The [Description] text of an enum value.
    /// </summary>
    public static class EnumDescription
    {
        /// <summary>
        /// Null where the value has no description, or no member of its own.
        /// </summary>
        public static string TryGet<T>(T value)
            where T : struct
        {
            if (typeof(T).GetField(value.ToString()) == null)
            {
                return null;
            }

            var description = value.GetEnumItemAttributes<T, DescriptionAttribute>().FirstOrDefault();
            return description == null ? null : description.Description;
        }
    }
}

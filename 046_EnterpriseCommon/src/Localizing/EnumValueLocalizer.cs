/*
 * Turns enum values into localized strings through the LocalizationIdAttribute on each enum field
 * and an IResourceProvider. It turns strings back into values by localizing every member and
 * matching them.
 */
using System;
using System.Linq;
using Enterprise.Common.Helpers;

namespace Enterprise.Common.Localizing
{
    public static class EnumValueLocalizer
    {
        /// <summary>
        /// A null nullable returns defaultString without any lookup, but the provider is still
        /// null-checked first.
        /// </summary>
        public static string GetLocalizedValue<T>(T? enumeration, IResourceProvider resourceProvider, string defaultString)
            where T : struct
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            if (!enumeration.HasValue)
            {
                return defaultString;
            }

            return GetLocalizedValue(enumeration.Value, resourceProvider);
        }

        public static string GetLocalizedValue<T>(this T enumeration, IResourceProvider resourceProvider)
            where T : struct
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            CheckIsEnum<T>();

            // Single throws unless the attribute query yields exactly one LocalizationIdAttribute
            // for the value.
            return GetEnumFieldLocalizedName(enumeration.GetEnumItemAttributes<T, LocalizationIdAttribute>().Single(), resourceProvider);
        }

        /// <summary>
        /// The lookup is linear and localizes every member. It throws InvalidOperationException
        /// when zero or several members match, which includes a null localizedValue.
        /// </summary>
        public static T GetValueFromLocalizedString<T>(string localizedValue, IResourceProvider resourceProvider)
            where T : struct
        {
            CheckIsEnum<T>();

            return Enum.GetValues(typeof(T))
                        .Cast<T>()
                        .Where(enumValue => localizedValue != null && localizedValue.Equals(GetLocalizedValue(enumValue, resourceProvider)))
                        .Single();
        }

        private static void CheckIsEnum<T>()
        {
            // The struct constraint also admits non-enum types such as int, so the check runs at
            // runtime.
            Guard.CheckTrue(typeof(T).IsEnum, () => new ArgumentException(typeof (T) + " is not a enum."));
        }

        private static string GetEnumFieldLocalizedName(LocalizationIdAttribute localizationIdAttribute, IResourceProvider resourceProvider)
        {
            // A missing resource gives null, and a null never matches a non-null string in the
            // reverse lookup.
            var localizationValue = resourceProvider.GetResource(localizationIdAttribute.ResourceName);

            if (localizationValue != null)
            {
                return localizationValue.ToString();
            }

            return null;
        }
    }
}

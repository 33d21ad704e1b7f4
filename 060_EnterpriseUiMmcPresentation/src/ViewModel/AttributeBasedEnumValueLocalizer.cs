/*
 * Adapts the static EnumValueLocalizer to IEnumValueLocalizer for value type T. It converts both
 * ways through the one resource provider given at construction.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class AttributeBasedEnumValueLocalizer<T> : IEnumValueLocalizer<T>
        where T : struct
    {
        private readonly IResourceProvider _resourceProvider;

        public AttributeBasedEnumValueLocalizer(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            _resourceProvider = resourceProvider;
        }

        public string GetLocalizedString(T enumerationValue)
        {
            return EnumValueLocalizer.GetLocalizedValue(enumerationValue, _resourceProvider);
        }

        public T GetValueFromLocalizedString(string localizedString)
        {
            // A null string fails here, with the argument name localizedString, before any lookup.
            return EnumValueLocalizer.GetValueFromLocalizedString<T>(Guard.GetNotNull(localizedString, "localizedString"), _resourceProvider);
        }
    }
}

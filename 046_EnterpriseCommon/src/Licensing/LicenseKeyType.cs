using System.Runtime.InteropServices;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Licensing
{
    /// <summary>
    /// Contains information about license key type.
    /// </summary>
    // ReSharper disable once CheckNamespace
    [ComVisible(true)]
    public enum LicenseKeyType
    {
        /// <summary>
        /// Бета-версия 
        /// </summary>
        [LocalizationId("Licensing_KeyTypeBeta")]
        Beta,

        /// <summary>
        /// Коммерческая версия 
        /// </summary>
        [LocalizationId("Licensing_KeyTypeCommercial")]
        Commercial,

        /// <summary>
        /// Неограниченная версия 
        /// </summary>
        [LocalizationId("Licensing_KeyTypeOEM")]
        OEM,

        /// <summary>
        /// Коммерческая подписная версия 
        /// </summary>
        [LocalizationId("Licensing_KeyTypeSubscription")]
        Subscription,

        /// <summary>
        /// Версия, обеспечивающая защиту при истечении подписной версии
        /// </summary>
        [LocalizationId("Licensing_KeyTypeSubscriptionProtection")]
        SubscriptionProtection,

        /// <summary>
        /// Тестовая версия
        /// </summary>
        [LocalizationId("Licensing_KeyTypeTest")]
        Test,

        /// <summary>
        /// Пробная версия 
        /// </summary>
        [LocalizationId("Licensing_KeyTypeTrial")]
        Trial,

        /// <summary>
        /// License doesn't present because software activation needed
        /// </summary>
        [LocalizationId("Licensing_KeyTypeAbsent")]
        Absent,

        // The names the licensing engine's mapper tables (022, 051) and their callers use, joined
        // here.
        [LocalizationId("Licensing_KeyTypeRtmActive")]
        RtmActive,
        [LocalizationId("Licensing_KeyTypeRtmReserved")]
        RtmReserved,
        [LocalizationId("Licensing_KeyTypeBaseKey")]
        BaseKey,
        [LocalizationId("Licensing_KeyTypeSoftKeyActive")]
        SoftKeyActive,
        [LocalizationId("Licensing_KeyTypeSoftKeyReserved")]
        SoftKeyReserved,
        [LocalizationId("Licensing_KeyTypeDemo")]
        Demo,
        [LocalizationId("Licensing_KeyTypeDemoS")]
        DemoS,
    }
}

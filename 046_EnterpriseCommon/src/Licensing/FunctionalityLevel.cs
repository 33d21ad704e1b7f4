using System.Runtime.InteropServices;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Licensing
{
    /// <summary>
    ///     Contains values of annotation system functionality levels.
    /// </summary>
    [ComVisible(true)]
    public enum FunctionalityLevel
    {
        /// <summary>
        ///     Полная функциональность
        /// </summary>
        [LocalizationId("Licensing_FunctionalityLevelFullFunctionality")]
        FullFunctionality,

        /// <summary>
        ///     Функционирование на данных до даты обновления
        /// </summary>
        [LocalizationId("Licensing_FunctionalityLevelFunctionWithoutUpdates")]
        FunctionWithoutUpdates,

        /// <summary>
        ///     Нет доступных функций
        /// </summary>
        [LocalizationId("Licensing_FunctionalityLevelNoFeatures")]
        NoFeatures,

        /// <summary>
        ///     Обновления разрешены на данные после даты обновления
        /// </summary>
        [LocalizationId("Licensing_FunctionalityLevelOnlyUpdates")]
        OnlyUpdates,

        // The names the licensing engine's mapper tables (022, 051) and their callers use, joined
        // here.
        [LocalizationId("Licensing_FunctionalityLevelNoFeatures")]
        MissingLicense,
        [LocalizationId("Licensing_FunctionalityLevelFunctionWithoutUpdates")]
        BaseFunctionalityAllowed,
        [LocalizationId("Licensing_FunctionalityLevelNoFeatures")]
        Failure,
        [LocalizationId("Licensing_FunctionalityLevelFullFunctionality")]
        FullFunctionalityAllowed,
    }
}

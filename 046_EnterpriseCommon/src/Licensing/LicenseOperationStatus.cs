using System.Runtime.InteropServices;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Licensing
{
    /// <summary>
    ///     Contains possible values of license key operation status.
    /// </summary>
    /// <remarks>
    ///     Warning: Just "BlackListCorrupted" and "SystemError" statuses currently supported.
    /// </remarks>
    [ComVisible(true)]
    public enum LicenseOperationStatus
    {
        /// <summary>
        ///     Операция завершилась неудачно.
        /// </summary>
        [LocalizationId("Licensing_OperationFail")]
        OperationFail,

        /// <summary>
        ///     В результате операции статус не был изменен.
        /// </summary>
        [LocalizationId("Licensing_OperationInformational")]
        OperationInformational,

        /// <summary>
        ///     Операция успешно завершилась.
        /// </summary>
        [LocalizationId("Licensing_OperationSuccess")]
        OperationSuccess,

        /// <summary>
        ///     Операция завершилась успеншо, но с предупреждениями.
        /// </summary>
        [LocalizationId("Licensing_OperationWarning")]
        OperationWarning,

        // The names the licensing engine's mapper tables (022, 051) and their callers use, joined
        // here.
        [LocalizationId("Licensing_OperationFail")]
        Critical,
        [LocalizationId("Licensing_OperationWarning")]
        Nonfatal,
        [LocalizationId("Licensing_OperationFail")]
        Declined,
        [LocalizationId("Licensing_OperationSuccess")]
        Successful,
    }
}

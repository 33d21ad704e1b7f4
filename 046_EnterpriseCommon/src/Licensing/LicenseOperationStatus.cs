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

        // The names the licensing engine's mapper table (051) and the console (060) use, joined
        // here as aliases: a declined key is a failed operation; the console tells a success as
        // Information and says nothing of an operation that left the status as it was (Void).
        [LocalizationId("Licensing_OperationFail")]
        Critical = OperationFail,
        [LocalizationId("Licensing_OperationWarning")]
        Nonfatal = OperationWarning,
        [LocalizationId("Licensing_OperationFail")]
        Declined = OperationFail,
        [LocalizationId("Licensing_OperationSuccess")]
        Successful = OperationSuccess,
        [LocalizationId("Licensing_OperationFail")]
        Error = OperationFail,
        [LocalizationId("Licensing_OperationSuccess")]
        Information = OperationSuccess,
        [LocalizationId("Licensing_OperationWarning")]
        Warning = OperationWarning,
        [LocalizationId("Licensing_OperationInformational")]
        Void = OperationInformational,
    }
}

using System.Runtime.InteropServices;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Licensing
{
    /// <summary>
    ///     Contains possible values of license key invalidity code.
    /// </summary>
    [ComVisible(true)]
    // ReSharper disable once CheckNamespace
    public enum InvalidityReason
    {
        /// <summary>
        ///     Key in blacklist
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonBlackListed")]
        BlackListed,

        /// <summary>
        ///     Эта лицензия не может быть использована в качестве резервной
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonCantBeUsedAsReserved")]
        CantBeUsedAsReserved,

        /// <summary>
        ///     Key is deprecated by comercial one
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonConflictsWithCommercial")]
        ConflictsWithCommercial,

        /// <summary>
        ///     Key is corrupted
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonCorrupted")]
        Corrupted,

        /// <summary>
        ///     Срок действия лицензии истек
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonExpired")]
        Expired,

        /// <summary>
        ///     Срок действия истек до активнии или резервная лицензия не действительна
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonExpiredAsReserve")]
        ExpiredAsReserve,

        /// <summary>
        ///     Authorized update with date before current key install date
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonIllegalUpdate")]
        IllegalUpdate,

        /// <summary>
        ///     Дата истечения действия резервной лицензии должна быть засекренна
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonInconsistentUpdate")]
        InconsistentUpdate,

        /// <summary>
        ///     Невалидный список лицензий
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonInvalidBlacklist")]
        InvalidBlacklist,

        /// <summary>
        ///     Date of key creation is invalid
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonKeyCreationDateInvalid")]
        KeyCreationDateInvalid,

        /// <summary>
        ///     Дата активации лицензенного ключа неточна
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonKeyInstallDateInvalid")]
        KeyInstallDateInvalid,

        /// <summary>
        ///     Key not found
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonNoLicenseKey")]
        NoLicenseKey,

        /// <summary>
        ///     Невалидная цифровая подпись
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonNotSigned")]
        NotSigned,

        /// <summary>
        ///     Этот ключ не может быть использован в качестве резервного
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonSubscriptionAsReserved")]
        SubscriptionAsReserved,

        /// <summary>
        ///     Этот ключ уже был использован в качестве пробного
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonTrialAlreadyInUse")]
        TrialAlreadyInUse,

        /// <summary>
        ///     Срок действия пробной лицензии истек
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonTrialPeriodIsOver")]
        TrialPeriodIsOver,

        /// <summary>
        ///     Valid key
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonValid")]
        Valid,

        /// <summary>
        ///     Ключ не соответсвует продукту
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonWrongProduct")]
        WrongProduct,

        // The names the licensing engine's mapper tables (022, 051) and their callers use. A name
        // that means a reason above is an alias of it (same value and text); the others are
        // reasons of their own.
        [LocalizationId("Licensing_InvalidityReasonActivationsCountLimitIsExhausted")]
        ActivationsCountLimitIsExhausted,
        [LocalizationId("Licensing_InvalidityReasonKeyFileDuplicate")]
        KeyFileDuplicate,
        [LocalizationId("Licensing_InvalidityReasonHardwareMismatch")]
        HardwareMismatch,
        [LocalizationId("Licensing_InvalidityReasonLicenseIdIncorrect")]
        LicenseIdIncorrect,
        [LocalizationId("Licensing_InvalidityReasonUnsupportedOperatingSystem")]
        UnsupportedOperatingSystem,
        [LocalizationId("Licensing_InvalidityReasonPaymentFailure")]
        PaymentFailure,
        [LocalizationId("Licensing_InvalidityReasonKeyCreatedByRebindingTool")]
        KeyCreatedByRebindingTool,
        [LocalizationId("Licensing_InvalidityReasonKeySuspended")]
        KeySuspended,
        [LocalizationId("Licensing_InvalidityReasonKeySuspendedByMemberId")]
        KeySuspendedByMemberId,
        [LocalizationId("Licensing_InvalidityReasonValidationLimitIsExhausted")]
        ValidationLimitIsExhausted,
        [LocalizationId("Licensing_InvalidityReasonValidationFailed")]
        ValidationFailed,

        /// <summary>
        ///     A valid trial key (the licensing engine's demo key types)
        /// </summary>
        [LocalizationId("Licensing_InvalidityReasonTrial")]
        Trial,

        [LocalizationId("Licensing_InvalidityReasonBlackListed")]
        Blacklisted = BlackListed,
        [LocalizationId("Licensing_InvalidityReasonCorrupted")]
        KeyFileCorrupted = Corrupted,
        [LocalizationId("Licensing_InvalidityReasonCorrupted")]
        KeyFilePartiallyIsCorrupted = Corrupted,
        [LocalizationId("Licensing_InvalidityReasonExpired")]
        KeyExpired = Expired,
        [LocalizationId("Licensing_InvalidityReasonExpired")]
        Outdated = Expired,
        [LocalizationId("Licensing_InvalidityReasonNoLicenseKey")]
        MissingLicense = NoLicenseKey,
        [LocalizationId("Licensing_InvalidityReasonNoLicenseKey")]
        KeyFileMissingOrEmpty = NoLicenseKey,
        [LocalizationId("Licensing_InvalidityReasonNoLicenseKey")]
        Missed = NoLicenseKey,
        [LocalizationId("Licensing_InvalidityReasonNoLicenseKey")]
        NotLicensed = NoLicenseKey,
        [LocalizationId("Licensing_InvalidityReasonNotSigned")]
        KeyFileIncorrect = NotSigned,
        [LocalizationId("Licensing_InvalidityReasonValid")]
        Unknown = Valid,
    }
}

using System.Runtime.InteropServices;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Licensing
{
    /// <summary>
    ///     Contains possible values of license key operation status code.
    /// </summary>
    /// <remarks>
    ///     Warning: Just "BlackListCorrupted" and "SystemError" statuses currently supported.
    /// </remarks>

    // ReSharper disable once CheckNamespace
    [ComVisible(true)]
    public enum LicenseOperationStatusCode
    {
        /// <summary>
        ///     Black list corruption detected
        /// </summary>
        [LocalizationId("Licensing_BlackListCorrupted")]
        BlackListCorrupted,

        /// <summary>
        ///     A beta key can't be registered for a release version
        /// </summary>
        [LocalizationId("Licensing_CantRegBetaKeyForRelease")]
        CantRegBetaKeyForRelease,

        /// <summary>
        ///     It is impossible to register that license key, which deprecates a comercial one
        /// </summary>
        [LocalizationId("Licensing_CantRegConflictsWithCommercial")]
        CantRegConflictsWithCommercial,

        /// <summary>
        ///     Срок действия коммерческой лицензии истек
        /// </summary>
        [LocalizationId("Licensing_CantRegExpiredNonCommercialKey")]
        CantRegExpiredNonCommercialKey,

        /// <summary>
        ///     Срок действия резервной лицензии истек
        /// </summary>
        [LocalizationId("Licensing_CantRegExpiredReserveKey")]
        CantRegExpiredReserveKey,

        /// <summary>
        ///     Попытка устновки заблокированного ключа
        /// </summary>
        [LocalizationId("Licensing_CantRegKeyBlacklisted")]
        CantRegKeyBlacklisted,

        /// <summary>
        ///     Попытка установки поврежденного ключа
        /// </summary>
        [LocalizationId("Licensing_CantRegKeyCorrupted")]
        CantRegKeyCorrupted,

        /// <summary>
        ///     Попытка установки ключа с неверной датой создания
        /// </summary>
        [LocalizationId("Licensing_CantRegKeyCreationDateInvalid")]
        CantRegKeyCreationDateInvalid,

        /// <summary>
        ///     Дата активации лицензенного ключа неточна
        /// </summary>
        [LocalizationId("Licensing_CantRegKeyInstallDateInvalid")]
        CantRegKeyInstallDateInvalid,

        /// <summary>
        ///     Слишком много ключей
        /// </summary>
        [LocalizationId("Licensing_CantRegMoreKeys")]
        CantRegMoreKeys,

        /// <summary>
        ///     Not a beta key for beta release
        /// </summary>
        [LocalizationId("Licensing_CantRegNonBetaForBeta")]
        CantRegNonBetaForBeta,

        /// <summary>
        ///     Невалидный резервный ключ
        /// </summary>
        [LocalizationId("Licensing_CantRegNonValidReserveKey")]
        CantRegNonValidReserveKey,

        /// <summary>
        ///     Невалидная резервная лицензия(Срок действия резервной лицензии истекает до даты активации)
        /// </summary>
        [LocalizationId("Licensing_CantRegReserveKeyExpiredBeforeActive")]
        CantRegReserveKeyExpiredBeforeActive,

        /// <summary>
        ///     Пробная лицензия уже использовалась ранее
        /// </summary>
        [LocalizationId("Licensing_CantRegSecondTrial")]
        CantRegSecondTrial,

        /// <summary>
        ///     License has invalid digital signature
        /// </summary>
        [LocalizationId("Licensing_CantRegSignError")]
        CantRegSignError,

        /// <summary>
        ///     It's impossible to register a subscription key as reserve
        /// </summary>
        [LocalizationId("Licensing_CantRegSubscriptionKeyAsReserved")]
        CantRegSubscriptionKeyAsReserved,

        /// <summary>
        ///     Срок действия пробной лицензии истек
        /// </summary>
        [LocalizationId("Licensing_CantRegTrialPeriodIsOver")]
        CantRegTrialPeriodIsOver,

        /// <summary>
        ///     It's impossible to replace valid key with expired one
        /// </summary>
        [LocalizationId("Licensing_CantReplaceValidKeyWithExpired")]
        CantReplaceValidKeyWithExpired,

        /// <summary>
        ///     Невозможно получить текущую дату
        /// </summary>
        [LocalizationId("Licensing_GetDateError")]
        GetDateError,

        /// <summary>
        ///     Installed subscribe key does not enable update protection operation
        /// </summary>
        [LocalizationId("Licensing_KeyDoesNotProvideSupport")]
        KeyDoesNotProvideSupport,

        /// <summary>
        ///     Key already expired before last update date
        /// </summary>
        [LocalizationId("Licensing_KeyExpiredBeforeUpdateDate")]
        KeyExpiredBeforeUpdateDate,

        /// <summary>
        ///     Key label is already in use
        /// </summary>
        [LocalizationId("Licensing_KeyIsAlreadyInUse")]
        KeyIsAlreadyInUse,

        /// <summary>
        ///     License key is already registered
        /// </summary>
        [LocalizationId("Licensing_KeyIsInstalled")]
        KeyIsInstalled,

        /// <summary>
        ///     Key is invalid
        /// </summary>
        [LocalizationId("Licensing_KeyIsInvalid")]
        KeyIsInvalid,

        /// <summary>
        ///     Key is wrong for product
        /// </summary>
        [LocalizationId("Licensing_KeyIsWrongForProduct")]
        KeyIsWrongForProduct,

        /// <summary>
        ///     Key not found
        /// </summary>
        [LocalizationId("Licensing_KeyNotFound")]
        KeyNotFound,

        /// <summary>
        ///     Anti-pirate protection module not initialized
        /// </summary>
        [LocalizationId("Licensing_NotInitialized")]
        NotInitialized,

        /// <summary>
        ///     Невозможно считать данные с ключниа
        /// </summary>
        [LocalizationId("Licensing_ReadSecureDataError")]
        ReadSecureDataError,

        /// <summary>
        ///     Secure data is corrupted
        /// </summary>
        [LocalizationId("Licensing_SecureDataCorrupt")]
        SecureDataCorrupt,

        /// <summary>
        ///     System error (Just a crash in most cases)
        /// </summary>
        [LocalizationId("Licensing_SystemError")]
        SystemError,

        /// <summary>
        ///     Невозможно записать данные на ключ
        /// </summary>
        [LocalizationId("Licensing_WriteSecureDataError")]
        WriteSecureDataError,

        // The names the licensing engine's mapper tables (022, 051) and their callers use, joined
        // here.
        [LocalizationId("Licensing_ActiveKeyUpdate")]
        ActiveKeyUpdate,
        [LocalizationId("Licensing_AiSerialSizeOverflow")]
        AiSerialSizeOverflow,
        [LocalizationId("Licensing_ApplicationIdMismatch")]
        ApplicationIdMismatch,
        [LocalizationId("Licensing_BadBinaryStream")]
        BadBinaryStream,
        [LocalizationId("Licensing_BadKeyDataStream")]
        BadKeyDataStream,
        [LocalizationId("Licensing_BadMemberIdOrder")]
        BadMemberIdOrder,
        [LocalizationId("Licensing_BadMemberInfoStream")]
        BadMemberInfoStream,
        [LocalizationId("Licensing_BadMemberInfoUpdateSignature")]
        BadMemberInfoUpdateSignature,
        [LocalizationId("Licensing_BadProductListStream")]
        BadProductListStream,
        [LocalizationId("Licensing_BadRegistrationIntegrity")]
        BadRegistrationIntegrity,
        [LocalizationId("Licensing_BadRetranslationFrameStream")]
        BadRetranslationFrameStream,
        [LocalizationId("Licensing_BadRetranslatorId")]
        BadRetranslatorId,
        [LocalizationId("Licensing_BadTrialLength")]
        BadTrialLength,
        [LocalizationId("Licensing_BinaryIntegrityCorrupt")]
        BinaryIntegrityCorrupt,
        [LocalizationId("Licensing_CryptoOperationFailure")]
        CryptoOperationFailure,
        [LocalizationId("Licensing_ElementsNumberOverflow")]
        ElementsNumberOverflow,
        [LocalizationId("Licensing_EmptyBlacklistRegistry")]
        EmptyBlacklistRegistry,
        [LocalizationId("Licensing_EnumerationOutOfRange")]
        EnumerationOutOfRange,
        [LocalizationId("Licensing_FieldIdMismatch")]
        FieldIdMismatch,
        [LocalizationId("Licensing_FieldNumberMismatch")]
        FieldNumberMismatch,
        [LocalizationId("Licensing_FieldNumberOverflow")]
        FieldNumberOverflow,
        [LocalizationId("Licensing_InvalidBlacklistSignature")]
        InvalidBlacklistSignature,
        [LocalizationId("Licensing_InvalidRetranslationFrame")]
        InvalidRetranslationFrame,
        [LocalizationId("Licensing_KeyAlreadyOwned")]
        KeyAlreadyOwned,
        [LocalizationId("Licensing_KeyNotOwned")]
        KeyNotOwned,
        [LocalizationId("Licensing_KeyVersionMismatch")]
        KeyVersionMismatch,
        [LocalizationId("Licensing_LicensingFunctionalityLevelChanged")]
        LicensingFunctionalityLevelChanged,
        [LocalizationId("Licensing_LicensingStateNotInitialized")]
        LicensingStateNotInitialized,
        [LocalizationId("Licensing_MemberIdMismatch")]
        MemberIdMismatch,
        [LocalizationId("Licensing_NoStorageAllocated")]
        NoStorageAllocated,
        [LocalizationId("Licensing_NonActiveKeyUpdate")]
        NonActiveKeyUpdate,
    }
}

// Stand-in for the licensing engine's COM interop assembly (Licensing2.Interop): the enums 051 and
// 022 name. The key type values follow the comment in 022 LicenseKeyTypeMapper.
namespace Licensing2.Interop
{
    public enum LicensingFunctionalityLevel
    {
        LicenseAbsent,
        BaseFunctionalityAllowed,
        Inoperable,
        FullFunctionalityAllowed,
    }

    public enum LicensingInvalidityReason
    {
        LicensingKeyTypeNone,
        LicensingKeyTypeValidated,
        LicensingKeyTypeMissingKey,
        LicensingKeyTypeExpired,
        LicensingKeyTypeCorrupted,
        LicensingKeyTypePartiallyCorrupted,
        LicensingKeyTypeDuplicate,
        LicensingKeyTypeInvalidSignature,
        LicensingKeyTypeInvalidHardwareAndSignature,
        LicensingKeyTypeInvalidLicenseId,
        LicensingKeyTypeInvalidOS,
        LicensingKeyTypeActivationCountLimit,
        LicensingKeyTypePaymentFailed,
        LicensingKeyTypeShouldBeReplacedWithNewlyIssued,
        LicensingKeyTypeSuspended,
        LicensingKeyTypeSuspendedByMemberId,
        LicensingKeyTypeValidationDelayed,
        LicensingKeyTypeValidationFailed,
    }

    public enum LicensingKeyType
    {
        LicensingKeyTypeRTMActive = 1,
        LicensingKeyTypeDemo = 2,
        LicensingKeyTypeNoKey = 3,
        LicensingKeyTypeRTMReserved = 4,
        LicensingKeyTypeSoftKeyReserve = 5,
        LicensingKeyTypeSoftKeyActive = 6,
        LicensingKeyTypeDemoS = 7,
    }

    public enum KeyOperationStatus
    {
        ksSucceeded,
        ksNonfatalError,
        ksOperationDeclined,
        ksCriticalError,
    }

    public enum KeyOperationStatusCode
    {
        kscActiveKeyUpdate,
        kscAiSerialSizeOverflow,
        kscApplicationIdMismatch,
        kscBadBinaryStream,
        kscBadKeyDataStream,
        kscBadMemberIdOrder,
        kscBadMemberInfoStream,
        kscBadMemberInfoUpdateSignature,
        kscBadProductListStream,
        kscBadRegistrationIntegrity,
        kscBadRetranslationFrameStream,
        kscBadRetranslatorId,
        kscBadTrialLength,
        kscBinaryIntegrityCorrupt,
        kscCryptoOperationFailure,
        kscElementsNumberOverflow,
        kscEmptyBlacklistRegistry,
        kscEnumerationOutOfRange,
        kscFieldIdMismatch,
        kscFieldNumberMismatch,
        kscFieldNumberOverflow,
        kscInvalidBlacklistSignature,
        kscInvalidRetranslationFrame,
        kscKeyAlreadyOwned,
        kscKeyNotOwned,
        kscKeyVersionMismatch,
        kscLicensingFunctionalityLevelChanged,
        kscLicensingStateNotInitialized,
        kscMemberIdMismatch,
        kscNoStorageAllocated,
        kscNonActiveKeyUpdate,
    }
}

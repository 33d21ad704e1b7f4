/*
 * Translates the native engine's invalidity reason into the application's InvalidityReason through
 * a fixed eighteen-entry table, and Converters uses it when building LicensingStatusInfo. Lookups
 * check ContainsKey first. Any value outside the table therefore throws ArgumentException with the
 * value in an invariant-culture message instead of KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Enterprise.Common.Licensing;
using Licensing2.Interop;

namespace Enterprise.Licensing
{
    public static class InvalidityReasonMapper
    {
        /// <summary>
        /// Several pairs do not follow from their names: LicensingKeyTypeNone maps to
        /// KeyFileMissingOrEmpty, LicensingKeyTypeValidated to Unknown,
        /// LicensingKeyTypeValidationDelayed to ValidationLimitIsExhausted,
        /// LicensingKeyTypeShouldBeReplacedWithNewlyIssued to KeyCreatedByRebindingTool and
        /// LicensingKeyTypeInvalidSignature to KeyFileIncorrect. Changing any of them changes the
        /// reason reported in LicensingStatusInfo.
        /// </summary>
        static readonly IDictionary<LicensingInvalidityReason, InvalidityReason> Data = new Dictionary<LicensingInvalidityReason, InvalidityReason>
        {
            { LicensingInvalidityReason.LicensingKeyTypeActivationCountLimit, InvalidityReason.ActivationsCountLimitIsExhausted },
            { LicensingInvalidityReason.LicensingKeyTypeCorrupted, InvalidityReason.KeyFileCorrupted },
            { LicensingInvalidityReason.LicensingKeyTypeDuplicate, InvalidityReason.KeyFileDuplicate },
            { LicensingInvalidityReason.LicensingKeyTypeExpired, InvalidityReason.KeyExpired },
            { LicensingInvalidityReason.LicensingKeyTypeInvalidHardwareAndSignature, InvalidityReason.HardwareMismatch },
            { LicensingInvalidityReason.LicensingKeyTypeInvalidLicenseId, InvalidityReason.LicenseIdIncorrect },
            { LicensingInvalidityReason.LicensingKeyTypeInvalidOS, InvalidityReason.UnsupportedOperatingSystem },
            { LicensingInvalidityReason.LicensingKeyTypeInvalidSignature, InvalidityReason.KeyFileIncorrect },
            { LicensingInvalidityReason.LicensingKeyTypeMissingKey, InvalidityReason.MissingLicense },
            { LicensingInvalidityReason.LicensingKeyTypeNone, InvalidityReason.KeyFileMissingOrEmpty },
            { LicensingInvalidityReason.LicensingKeyTypePartiallyCorrupted, InvalidityReason.KeyFilePartiallyIsCorrupted },
            { LicensingInvalidityReason.LicensingKeyTypePaymentFailed, InvalidityReason.PaymentFailure },
            { LicensingInvalidityReason.LicensingKeyTypeShouldBeReplacedWithNewlyIssued, InvalidityReason.KeyCreatedByRebindingTool },
            { LicensingInvalidityReason.LicensingKeyTypeSuspended, InvalidityReason.KeySuspended },
            { LicensingInvalidityReason.LicensingKeyTypeSuspendedByMemberId, InvalidityReason.KeySuspendedByMemberId },
            { LicensingInvalidityReason.LicensingKeyTypeValidated, InvalidityReason.Unknown },
            { LicensingInvalidityReason.LicensingKeyTypeValidationDelayed, InvalidityReason.ValidationLimitIsExhausted },
            { LicensingInvalidityReason.LicensingKeyTypeValidationFailed, InvalidityReason.ValidationFailed },
        };

        public static InvalidityReason Map(LicensingInvalidityReason source)
        {
            if (!Data.ContainsKey(source))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Can't find mapping for value {0}", source));

            return Data[source];
        }
    }
}

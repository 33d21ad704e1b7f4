/*
 * Turns the native licensing engine's status structures into the application's LicenseKeyInfo and
 * LicensingStatusInfo values. Key type, invalidity reason and functionality level go through the
 * mapper classes, which throw ArgumentException for unmapped values. Serial numbers are formatted
 * by LicenseNumberHelper.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Licensing.Interop;
using Licensing2.Interop;


namespace Enterprise.Licensing
{
    public static class Converters
    {
        public static LicenseKeyInfo CheckInfo2LicenseKeyInfo(CheckInfo? key, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { resourceProvider });

            // A missing key, such as an absent reserved key, becomes the resource provider's
            // default key info rather than an error.
            if (!key.HasValue)
                return LicenseKeyInfo.CreateDefaultValue(resourceProvider);

            var value = key.Value;
            // The serial number uses the static call form because instance syntax would bind to
            // the object's own ToString instead of the extension.
            return new LicenseKeyInfo(
                LicenseKeyTypeMapper.Map(value.KeyType), 
                key.Value.KeyExpirationDate, 
                key.Value.LicenseOwnerInfo.LicenseOwner, 
                (int)key.Value.LicenseCount, 
                LicenseNumberHelper.ToString(key.Value.SerialNumber),
                true);
        }
                
        public static LicensingStatusInfo CreateLicensingStatusInfo(ILicensingMonitor licensingMonitor, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { licensingMonitor, resourceProvider });

            var status = licensingMonitor.StatusInfo;
            // The active key is converted first because MapInvalidityReason decides trial status
            // from its type.
            var activeKey = CheckInfo2LicenseKeyInfo(status.ActiveKey, resourceProvider);
            return new LicensingStatusInfo(
                activeKey,
                CheckInfo2LicenseKeyInfo(licensingMonitor.StatusInfo.ReservedKey, resourceProvider),
                licensingMonitor.IsFunctional(),
                licensingMonitor.IsUpdateAllowed(),
                licensingMonitor.StatusInfo.LicenseExpirationDate,
                (int)licensingMonitor.StatusInfo.DaysTillExpirationDate,
                MapInvalidityReason(licensingMonitor.StatusInfo.InvalidityReason, activeKey),
                FunctionalityLevelMapper.Map(licensingMonitor.StatusInfo.FunctionalityLevel)
                );
        }

        /// <summary>
        /// A valid licence whose active key is one of the engine's demo keys is a trial.
        /// </summary>
        private static InvalidityReason MapInvalidityReason(LicensingInvalidityReason reason, LicenseKeyInfo activeKey)
        {
            var result = InvalidityReasonMapper.Map(reason);
            return result == InvalidityReason.Valid && (activeKey.Type == LicenseKeyType.Demo || activeKey.Type == LicenseKeyType.DemoS)
                ? InvalidityReason.Trial
                : result;
        }
    }
}

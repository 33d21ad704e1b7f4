/*
 * Supplies licence values for the notification placeholders EXPIRATION_DAYS, EXPIRATION_DATE and
 * LICENSE_NUMBER to the base entity provider. The values come from the LicensingStatusInfo given
 * at construction.
 */
using System;
using System.Collections.Generic;

using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Notifications;
using Enterprise.Notifications.Providers;

namespace Enterprise.Licensing.Notifications
{
    public sealed class LicenseEntityProvider : CommonInformationEntityProviderBase
    {
        private const string ExpirationDate = "EXPIRATION_DATE";
        private const string ExpirationDays = "EXPIRATION_DAYS";
        private const string LicenseNumber = "LICENSE_NUMBER";
        
        public LicenseEntityProvider(IEntityValueProvider baseProvider, LicensingStatusInfo licensingStatusInfo, IResourceProvider resourceProvider) :
            base(baseProvider, resourceProvider, GetEntityValues(licensingStatusInfo)) { }
        
        public LicenseEntityProvider(LicensingStatusInfo licensingStatusInfo, IResourceProvider resourceProvider) :
            this(new DefaultEntitiesProvider(), licensingStatusInfo, resourceProvider) { }

        /// <summary>
        /// The lambdas format a value only when the base asks for it, but they read the captured
        /// status value, so later licensing changes need a new provider. The day count and the "g"
        /// short date and time use the current culture.
        /// </summary>
        static IDictionary<string, Func<string>> GetEntityValues(LicensingStatusInfo licensingStatusInfo)
        {
            return new Dictionary<string, Func<string>>
            {
                { ExpirationDays, () => licensingStatusInfo.DaysTillExpirationDate.ToString() },
                { ExpirationDate, () => licensingStatusInfo.LicenseExpirationDate.ToString("g") },
                { LicenseNumber, () => licensingStatusInfo.ActiveKey.Number }
            };
        }
    }
}

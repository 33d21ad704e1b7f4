/*
 * Holds the licence as plain settable properties: validity, functionality level, invalidity
 * reason, expiration date, an expire-soon flag, the licensed mailbox count and an additional
 * status. It computes nothing, so whatever fills it decides how these values relate.
 */
using System;
using Enterprise.Common.Licensing;

namespace Common.Dashboard
{
    /// <summary>
    /// The licence as the dashboard shows it.
    /// </summary>
    public class LicensingDetails
    {
        /// <summary>
        /// Leaves every property at its default: not valid, the zero value of each enum, no
        /// expiration date and zero mailboxes.
        /// </summary>
        public LicensingDetails()
        {
        }

        /// <summary>
        /// Stores each argument in its property as given, with no checks and no cross-validation
        /// between them.
        /// </summary>
        public LicensingDetails(bool licenseIsValid, FunctionalityLevel licenseFunctionality, InvalidityReason licenseStatus, DateTime? licenseExpirationDate,
                                bool willExpireSoon, uint licencedMailboxNumber, AdditionalLicenseStatus additionalLicenseStatus)
        {
            LicenseIsValid = licenseIsValid;
            LicenseFunctionality = licenseFunctionality;
            LicenseStatus = licenseStatus;
            LicenseExpirationDate = licenseExpirationDate;
            WillExpireSoon = willExpireSoon;
            LicencedMailboxNumber = licencedMailboxNumber;
            AdditionalLicenseStatus = additionalLicenseStatus;
        }

        public bool LicenseIsValid { get; set; }

        public FunctionalityLevel LicenseFunctionality { get; set; }

        public InvalidityReason LicenseStatus { get; set; }

        /// <summary>
        /// Null means no expiration date is set; the class gives null no other meaning.
        /// </summary>
        public DateTime? LicenseExpirationDate { get; set; }

        public bool WillExpireSoon { get; set; }

        public uint LicencedMailboxNumber { get; set; }

        public AdditionalLicenseStatus AdditionalLicenseStatus { get; set; }
    }
}

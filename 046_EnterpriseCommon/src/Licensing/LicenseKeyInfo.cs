using System;
using System.Runtime.InteropServices;
using System.Globalization;
using Enterprise.Common.Localizing;


namespace Enterprise.Common.Licensing
{

    /// <summary>
    /// Information about license key.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [Guid("96D1C41A-E13D-495C-9343-E2AFE459D02C")]
    public struct LicenseKeyInfo
    {
        /// <summary>
        /// Every field is readonly, so an instance can never change after it is built. A
        /// default(LicenseKeyInfo) still skips the constructor checks and leaves Owner and Number
        /// null.
        /// </summary>
        readonly LicenseKeyType _type;
        readonly DateTime _licenseExpirationDate;
        
        /// <summary>
        /// The strings are marshaled as BSTR because this struct is visible to COM.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        readonly string _owner;

        readonly Int32 _licensesCount;

        [MarshalAs(UnmanagedType.BStr)]
        readonly string _number;

        /// <summary>
        /// Marshaled as VARIANT_BOOL, which uses -1 for true and 0 for false, so COM clients get
        /// the value they expect.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        readonly bool _isExists;


        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseKeyInfo"/> class.
        /// </summary>
        public LicenseKeyInfo(LicenseKeyType type, DateTime licenseExpirationDate,
            string owner, Int32 licensesCount, string number, bool isExists)
        {
            // Zero is allowed and means no licenses; only negative counts are rejected.
            Guard.CheckTrue(licensesCount > -1, "licensesCount");

            _type = type;
            _licenseExpirationDate = licenseExpirationDate;
            // Null owner or number is rejected, but an empty string passes.
            _owner = Guard.GetNotNull(owner, "owner");
            _licensesCount = licensesCount;
            _number = Guard.GetNotNull(number, "number");
            _isExists = isExists;
        }

        /// <summary>
        /// Creates the default value.
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns></returns>
        public static LicenseKeyInfo CreateDefaultValue(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            // The "no key" value has type Absent, date DateTime.MinValue, count 0 and IsExists
            // false; the owner and number text come from localized resources.
            return new LicenseKeyInfo(
                LicenseKeyType.Absent, DateTime.MinValue, 
                resourceProvider.GetString_Licensing_EmptyLicenseOwner(), 
                0, 
                resourceProvider.GetString_Licensing_EmptyLicenseNumber(),
                false);
        }

        /// <summary>
        /// Gets license type.
        /// </summary>
        public LicenseKeyType Type
        {
            get
            {
                return _type;
            }
        }
        /// <summary>
        /// Gets license expiration date.
        /// </summary>
        public DateTime LicenseExpirationDate
        {
            get
            {
                return _licenseExpirationDate;
            }
        }
        /// <summary>
        /// Gets license owner.
        /// </summary>
        public string Owner
        {
            get
            {
                return _owner;
            }
        }
        /// <summary>
        /// Gets user count served by license.
        /// </summary>
        public Int32 LicensesCount
        {
            get
            {
                return _licensesCount;
            }
        }
        /// <summary>
        /// Gets license number.
        /// </summary>
        public string Number
        {
            get
            {
                return _number;
            }
        }
        /// <summary>
        /// Gets value indicating whether license key is exists. 
        /// </summary>
        public bool IsExists
        {
            get
            {
                return _isExists;
            }
        }

        /// <summary>
        /// Returns a string that describes this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> describing this instance.
        /// </returns>
        public override string ToString()
        {
            // Number is left out of this string, so it does not appear wherever the instance is
            // logged.
            return string.Format(
                CultureInfo.InvariantCulture,
                "LicenseKeyInfo: Type={0}, LicenseExpirationDate={1}, Owner={2}, LicensesCount={3}, IsExists={4}",
                Type,
                LicenseExpirationDate,
                Owner,
                LicensesCount,
                IsExists);
        }

    } // LicenseKeyInfo

}

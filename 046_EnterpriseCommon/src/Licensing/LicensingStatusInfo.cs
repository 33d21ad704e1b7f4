using System;
using System.Runtime.InteropServices;
using System.Globalization;


namespace Enterprise.Common.Licensing
{
    /// <summary>
    /// Licensing status information.
    /// </summary>
    [Serializable]
    [Guid("A5C7A526-E215-405D-A048-2681C3F70D72")]
    [ComVisible(true)]
    public struct LicensingStatusInfo
    {
        /// <summary>
        /// Fields are readonly and set only by the constructor.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        readonly LicenseKeyInfo _activeKey;

        [MarshalAs(UnmanagedType.Struct)]
        readonly LicenseKeyInfo _additionalKey;

        /// <summary>
        /// Marshaled as UnmanagedType.Struct, which for COM means the date goes out as a VARIANT.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        readonly DateTime _licenseExpirationDate;

        /// <summary>
        /// Both flags go out as VARIANT_BOOL for COM callers.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        readonly bool _isFunctional;

        [MarshalAs(UnmanagedType.VariantBool)]
        readonly bool _isUpdateAllowed;

        readonly InvalidityReason _invalidityReason;
        readonly FunctionalityLevel _functionalityLevel;
        /// <summary>
        /// The constructor stores this as given and does not check it against
        /// LicenseExpirationDate, so the two can disagree.
        /// </summary>
        readonly Int32 _daysTillExpirationDate;
        

        /// <summary>
        /// Initializes a new instance of the <see cref="LicensingStatusInfo"/> class.
        /// </summary>
        /// <param name="activeKey">Active key.</param>
        /// <param name="additionalKey">Additional key.</param>
        /// <param name="isFunctional">Is functional.</param>
        /// <param name="isUpdateAllowed">Is update allowed.</param>
        /// <param name="licenseExpirationDate">License expiration date.</param>
        /// <param name="daysTillExpirationDate">Days till expiration date.</param>
        /// <param name="invalidityReason">Invalidity reason.</param>
        /// <param name="functionalityLevel">Functionality level.</param>
        public LicensingStatusInfo(
            LicenseKeyInfo activeKey, LicenseKeyInfo additionalKey,
            bool isFunctional, bool isUpdateAllowed, DateTime licenseExpirationDate,
            Int32 daysTillExpirationDate, InvalidityReason invalidityReason,
            FunctionalityLevel functionalityLevel)
        {
            // The constructor only copies its arguments and enforces no invariant among them.
            _activeKey = activeKey;
            _additionalKey = additionalKey;
            _isFunctional = isFunctional;
            _isUpdateAllowed = isUpdateAllowed;
            _licenseExpirationDate = licenseExpirationDate;
            _daysTillExpirationDate = daysTillExpirationDate;
            _invalidityReason = invalidityReason;
            _functionalityLevel = functionalityLevel;
        }


        /// <summary>
        /// Gets active key information.
        /// </summary>
        public LicenseKeyInfo ActiveKey
        {
            get
            {
                return _activeKey;
            }
        }
        /// <summary>
        /// Gets additional key information.
        /// </summary>
        public LicenseKeyInfo AdditionalKey
        {
            get
            {
                return _additionalKey;
            }
        }
        /// <summary>
        /// Gets value that indicates is product can function normally.
        /// </summary>
        public bool IsFunctional
        {
            get
            {
                return _isFunctional;
            }
        }
        /// <summary>
        /// Gets a value indicating whether [is update allowed].
        /// </summary>
        public bool IsUpdateAllowed
        {
            get
            {
                return _isUpdateAllowed;
            }
        }
        /// <summary>
        /// Gets invalidity reason.
        /// </summary>
        public InvalidityReason InvalidityReason
        {
            get
            {
                return _invalidityReason;
            }
        }
        /// <summary>
        /// Gets product functionality level.
        /// </summary>
        public FunctionalityLevel FunctionalityLevel
        {
            get
            {
                return _functionalityLevel;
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
        /// Gets count of days transpired before expiration date.
        /// </summary>
        public Int32 DaysTillExpirationDate
        {
            get
            {
                return _daysTillExpirationDate;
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
            // IsUpdateAllowed, LicenseExpirationDate and DaysTillExpirationDate are not included
            // in this text. The leading "\n" starts the block on its own line when it is written
            // into a log message.
            return string.Format(
                CultureInfo.InvariantCulture,
                "\n" +
                "LicensingStatusInfo:\n" +
                "  ActiveKey={0}, \n" +
                "  AdditionalKey={1},\n" +
                "  IsFunctional={2},\n" +
                "  InvalidityReason={3},\n" +
                "  FunctionalityLevel={4}",
                ActiveKey,
                AdditionalKey,
                IsFunctional,
                InvalidityReason,
                FunctionalityLevel);
        }
    } // LicensingStatusInfo

}

using System.Runtime.InteropServices;


namespace Enterprise.Common.Licensing
{
    /// <summary>
    /// Licensing keys information.
    /// </summary>
    public struct LicensingKeysInfo
    {
        /// <summary>
        /// This struct holds the two keys by value, so each key is copied in and copied out through
        /// the properties.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        readonly LicenseKeyInfo _activeKey;

        /// <summary>
        /// Unlike the status record, this struct carries no Serializable or ComVisible attributes.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        readonly LicenseKeyInfo _additionalKey;


        /// <summary>
        /// Initializes a new instance of the <see cref="LicensingKeysInfo"/> class.
        /// </summary>
        /// <param name="activeKey">The active key.</param>
        /// <param name="additionalKey">The additional key.</param>
        public LicensingKeysInfo(LicenseKeyInfo activeKey, LicenseKeyInfo additionalKey)
        {
            // There are no checks here; a default key value is accepted for either slot.
            _activeKey = activeKey;
            _additionalKey = additionalKey;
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

    } // LicensingKeysInfo

}

/*
 * Supplies the active and reserved license keys from a licensing monitor as a LicensingKeysInfo
 * pair, each converted by Converters.CheckInfo2LicenseKeyInfo.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Licensing.Interop;

namespace Enterprise.Licensing
{
    public class LicensingKeyDataProvider : ILicensingKeyDataProvider
    {
        #region Member Fields

        readonly ILicensingMonitor _licensingMonitor;
        readonly IResourceProvider _resourceProvider;

        #endregion

        #region Constructors

        public LicensingKeyDataProvider(ILicensingMonitor licensingMonitor, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { licensingMonitor, resourceProvider });

            _licensingMonitor = licensingMonitor;
            _resourceProvider = resourceProvider;
        }

        #endregion

        #region Public interface: ILicensingKeyDataProvider

        /// <summary>
        /// Reads the monitor's status on every call, with no caching. A missing key comes back as
        /// the resource provider's default key info, and an unmapped key type throws
        /// ArgumentException from LicenseKeyTypeMapper.
        /// </summary>
        public LicensingKeysInfo GetLicensingKeyDataInfo()
        {
            var status = _licensingMonitor.StatusInfo;
            return new LicensingKeysInfo(
                    Converters.CheckInfo2LicenseKeyInfo(status.ActiveKey, _resourceProvider),
                    Converters.CheckInfo2LicenseKeyInfo(_licensingMonitor.StatusInfo.ReservedKey, _resourceProvider)
                );
        }
        
        #endregion
    }    
}

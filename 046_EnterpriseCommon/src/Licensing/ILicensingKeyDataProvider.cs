using System.Runtime.InteropServices;

namespace Enterprise.Common.Licensing
{
    /// <summary>
    /// Provides licensing key data.
    /// </summary>
    [Guid("382C69DF-5FDE-474b-9AA7-003FFA51A0CD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface ILicensingKeyDataProvider
    {
        /// <summary>
        /// Gets licensing key information.
        /// </summary>
        LicensingKeysInfo GetLicensingKeyDataInfo();
    }
}

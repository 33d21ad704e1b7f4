/*
 * Declares read access to licensing state: whether the application is functional, whether updates
 * are allowed, and a StatusInfo snapshot. Two further calls each take a LicensingUpdateInfo, one
 * to set it and one to reload with it.
 */
namespace Enterprise.Licensing.Interop
{
    public interface ILicensingMonitor
    {
        bool IsFunctional();
        //----------------------------------------------------------------------------
        bool IsUpdateAllowed();
        //----------------------------------------------------------------------------
        StatusInfo StatusInfo { get; }
        //----------------------------------------------------------------------------
        void SetUpdateInfo(LicensingUpdateInfo updateInfo);
        //----------------------------------------------------------------------------
        void Reload(LicensingUpdateInfo updateInfo);
    }
}

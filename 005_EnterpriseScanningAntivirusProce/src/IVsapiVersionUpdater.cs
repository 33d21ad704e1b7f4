/*
 * Contract for components that refresh the stored VSAPI version on demand.
 */
namespace Enterprise.Scanning.Antivirus.Processor
{
    public interface IVsapiVersionUpdater
    {
        #region Interface Members

        void UpdateVsapiVersion();

        #endregion
    }
}

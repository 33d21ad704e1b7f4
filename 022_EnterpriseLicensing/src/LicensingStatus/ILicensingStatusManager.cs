/*
 * Declares a single parameterless callback for reacting to a licensing status change.
 */
namespace Enterprise.Licensing.LicensingStatus
{
    public interface ILicensingStatusManager
    {
        void OnLicensingStatusChanged();
    }
}

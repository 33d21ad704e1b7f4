/*
 * Extends the licensing provider contract with a single Commit call.
 */
using Enterprise.Common.Licensing;

namespace Enterprise.Installation.PostInstallationWizard.BusinessRules.LicenseInstallation {
    public interface ILicenseInstallationUnitOfWork : ILicensingProvider {
        void Commit();
    }
}

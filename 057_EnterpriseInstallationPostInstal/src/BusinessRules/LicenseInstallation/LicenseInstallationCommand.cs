/*
 * Wizard command that, when executed, commits the license installation unit of work, so a key
 * staged earlier is applied to the real licensing provider.
 */
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Installation.PostInstallationWizard.BusinessRules.LicenseInstallation
{
    public sealed class LicenseInstallationCommand : UnconditionalCommandBase
    {
        private readonly ILicenseInstallationUnitOfWork _licenseInstallationUnitOfWork;

        public LicenseInstallationCommand(ILicenseInstallationUnitOfWork licenseInstallationUnitOfWork)
        {
            AdvancedGuard.CheckValuesNotNull(licenseInstallationUnitOfWork);

            _licenseInstallationUnitOfWork = licenseInstallationUnitOfWork;
        }

        protected override void Execute()
        {
            // Commit returns at once when no key was staged.
            _licenseInstallationUnitOfWork.Commit();
        }
    }
}

/*
 * Wraps a licensing reload in an unconditional command, so executing the command asks the injected
 * reloader to reload licensing.
 */
using Enterprise.Common;
using Enterprise.Licensing;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace PostInstallationWizard.Licensing
{
    public class ReloadLicensingCommand : UnconditionalCommandBase
    {
        private readonly ILicensingReloader _licensingReloader;

        public ReloadLicensingCommand(ILicensingReloader licensingReloader)
        {
            // The reloader must not be null.
            AdvancedGuard.CheckValuesNotNull(AdvancedGuard.MakeEntry(licensingReloader));

            _licensingReloader = licensingReloader;
        }

        protected override void Execute()
        {
            _licensingReloader.ReloadLicensing();
        }
    }
}

/*
 * Shows license operation failures to the user. Successful results are ignored; any other status
 * is reported with the wizard's license-saving error text through LicenseOperationResultHelper,
 * run through the synchronization context.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation.Controls.Licensing.ViewModel;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel
{
    public sealed class LicenseOperationResultPresenter
    {
        private readonly ISynchronizationContext _synchronizationContext;
        private readonly IUserNotifier _userNotifier;
        private readonly IResourceProvider _resourceProvider;

        public LicenseOperationResultPresenter(
            ISynchronizationContext synchronizationContext, IUserNotifier userNotifier, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(
                synchronizationContext, userNotifier, resourceProvider);

            _synchronizationContext = synchronizationContext;
            _userNotifier = userNotifier;
            _resourceProvider = resourceProvider;
        }

        /// <summary>
        /// Has the same signature as the unit of work's OperationResultReceived event handler,
        /// which takes a LicenseOperationResult.
        /// </summary>
        public void Present(LicenseOperationResult result)
        {
            // Only Successful counts as success; any other status value leads to the error
            // notification.
            if (result.Status == LicenseOperationStatus.Successful)
            {
                return;
            }

            _synchronizationContext.Send(
                () => LicenseOperationResultHelper.ShowResult(
                    _userNotifier, result, _resourceProvider.GetString_PostInstallationWizard_LicenseSavingErrorMessage(),
                    _resourceProvider));
        }
    }
}

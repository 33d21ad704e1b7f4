/*
 * Licensing page: afterMoveNextCommand fills the base class's first command slot and an empty
 * command fills the second, mirrored by the finish page; the presenter and the view models pass
 * through unchanged.
 */
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Presenters;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel
{
    public sealed class LicensingSettingsViewModel : AsyncOperationPageViewModel
    {
        public LicensingSettingsViewModel(
            IAsyncCommandExecuter afterMoveNextCommand,
            IViewPresenter presenter,
            ViewModelBase initViewModel,
            ViewModelBase successViewModel,
            NavigationErrorViewModel errorViewModel)
            : base(afterMoveNextCommand, new EmptyAsyncCommand(), presenter, initViewModel, successViewModel, errorViewModel)
        {
        }
    }
}

/*
 * Finish page that fills the base class's first command slot with an empty command and its second
 * with saveCommand, the reverse of the licensing page; the presenter and the page view models pass
 * straight through.
 */
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Presenters;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel
{
    public sealed class FinishViewModel : AsyncOperationPageViewModel
    {
        public FinishViewModel(
            IAsyncCommandExecuter saveCommand,
            IViewPresenter presenter,
            ViewModelBase initViewModel,
            ViewModelBase successViewModel,
            NavigationErrorViewModel errorViewModel)
            : base(new EmptyAsyncCommand(), saveCommand, presenter, initViewModel, successViewModel, errorViewModel)
        {
        }
    }
}

/*
 * Builds an asynchronous-operation page view model that is driven only by a caller-supplied load
 * command, handing the presenter and the init, success and error view models straight to the base
 * class.
 */
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Presenters;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Enterprise.Ui.Mmc;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel {
    public sealed class StartViewModel : AsyncOperationPageViewModel {
        /// <summary>
        /// Callers pass just one command; the base class's second command slot is always filled
        /// with a new EmptyAsyncCommand.
        /// </summary>
        public StartViewModel(IAsyncCommandExecuter loadCommand,
                              IViewPresenter presenter,
                              ViewModelBase initViewModel,
                              ViewModelBase successViewModel,
                              NavigationErrorViewModel errorViewModel)
            : base(loadCommand, new EmptyAsyncCommand(), presenter, initViewModel, successViewModel,
                   errorViewModel) {}
    }
}

/*
 * Shows a page's progress by switching which view model its presenter displays while the page's
 * asynchronous commands run. The constructor subscribes the same three handlers to the started,
 * failed and completed events of both the after-move-next and before-move-next commands. A start
 * presents the initial view model, a completion presents the success view model, and a failure
 * loads the exception into the error view model before presenting it. All four collaborators are
 * checked for null up front.
 */
using System;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Presenters;

namespace Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel
{
    /// <summary>
    /// Special ViewModel that is to perform async operation. 
    /// </summary>
    public abstract class AsyncOperationPageViewModel : PageViewModel
    {
        protected AsyncOperationPageViewModel(IAsyncCommandExecuter afterMoveNextCommand, IAsyncCommandExecuter beforeMoveNextCommand, IViewPresenter presenter, Presentation.ViewModel.ViewModelBase initViewModel, Presentation.ViewModel.ViewModelBase successViewModel, NavigationErrorViewModel errorViewModel)
            : base(afterMoveNextCommand, beforeMoveNextCommand)
        {
            AdvancedGuard.CheckValuesNotNull(presenter, initViewModel, successViewModel, errorViewModel);
            PageView = presenter;
            InitViewModel = initViewModel;
            SuccessViewModel = successViewModel;
            ErrorViewModel = errorViewModel;
            // The base constructor has already assigned both command properties, so they can be
            // subscribed here; both commands drive the same presenter, so whichever reports last
            // decides what is shown.
            AfterMoveNextCommand.OperationStarted += OperationStarted;
            AfterMoveNextCommand.OperationFailed += OperationFailed;
            AfterMoveNextCommand.OperationCompleted += OperationCompleted;
            BeforeMoveNextCommand.OperationStarted += OperationStarted;
            BeforeMoveNextCommand.OperationFailed += OperationFailed;
            BeforeMoveNextCommand.OperationCompleted += OperationCompleted;
        }

        public IViewPresenter PageView { get; private set; }
        private Presentation.ViewModel.ViewModelBase InitViewModel { get; set; }
        private Presentation.ViewModel.ViewModelBase SuccessViewModel { get; set; }
        private NavigationErrorViewModel ErrorViewModel { get; set; }

        /// <summary>
        /// Operation is started and waiting for success or failure. Shows initial view model.
        /// </summary>
        public void OperationStarted()
        {
            PageView.Present(InitViewModel);
        }

        /// <summary>
        /// Operation success. Shows success view model.
        /// </summary>
        public void OperationCompleted()
        {
            PageView.Present(SuccessViewModel);
        }

        /// <summary>
        /// Operation failed. Shows errorViewModel.
        /// </summary>
        /// <param name="exception">Exception thrown from operation execution</param>
        public void OperationFailed(Exception exception)
        {
            AdvancedGuard.CheckValuesNotNull(exception);
            
            // The exception is handed to the error view model before it is presented, so the view
            // shows the error content from the moment it appears.
            ErrorViewModel.ShowError(exception);
            PageView.Present(ErrorViewModel);
        }
    }
}

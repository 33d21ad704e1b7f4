/*
 * Drives a wizard-style window over a fixed list of visible pages, exposing Back, Next and Cancel
 * commands, a Next caption, a cursor and an enabled flag for binding. Next validates the current
 * page and runs its before-move-next operation; that operation's completion presents the following
 * page, whose after-move-next operation then runs. The window listens to the current page's
 * operation events, locking every command while an operation runs and unlocking on completion,
 * while a failure turns Next into a Close button. Nothing is shown until MoveToFirstPage is
 * called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Presenters;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Enterprise.Logging;
using Cursor = System.Windows.Input.Cursor;
using Cursors = System.Windows.Input.Cursors;

namespace Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel
{
    public sealed class NavigationWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Sentinel used before any page is shown; MoveNext pre-increments it, so the first move
        /// lands on index 0.
        /// </summary>
        private const int NullCurrentPageIndex = -1;

        /// <summary>
        /// Holds only the pages whose IsVisible was true at construction, so later visibility
        /// changes are not seen.
        /// </summary>
        private readonly IList<PageViewModel> _views;
        private readonly CommandSkeleton _backCommand;
        /// <summary>
        /// Not readonly because OperationFailedHandler replaces it with a command that closes the
        /// window.
        /// </summary>
        private CommandSkeleton _nextCommand;
        private readonly CommandSkeleton _cancelCommand;
        private PageViewModel _currentPageViewModel;
        private readonly string _backButtonText;
        private string _nextButtonText;
        private readonly string _cancelButtonText;
        private Cursor _cursor;
        private bool _isEnabled;
        private readonly ICloseable _closeable;
        private readonly IHelpExecuter _helpExecuter;
        private readonly IConfirmationRequester _confirmationRequester;
        private readonly IUserNotifier _userNotifier;
        private readonly IResourceProvider _resourceProvider;
        private readonly IComponentLogger<NavigationWindowViewModelEvents> _logger;

        public NavigationWindowViewModel(IUserNotifier userNotifier, ICloseable closeable, IViewPresenter viewPresenter, IEnumerable<PageViewModel> views, IHelpExecuter helpExecuter, IConfirmationRequester confirmationRequester, IResourceProvider resourceProvider) 
            : this(userNotifier, closeable, viewPresenter, views, helpExecuter, confirmationRequester, resourceProvider, new ConsoleComponentLogger<NavigationWindowViewModelEvents>())
        {
        }

        public NavigationWindowViewModel(IUserNotifier userNotifier, ICloseable closeable, IViewPresenter viewPresenter, IEnumerable<PageViewModel> views, IHelpExecuter helpExecuter, IConfirmationRequester confirmationRequester, IResourceProvider resourceProvider, IComponentLogger<NavigationWindowViewModelEvents> logger)
        {
            AdvancedGuard.CheckValuesNotNull(userNotifier, closeable, viewPresenter, views, helpExecuter, confirmationRequester, resourceProvider, logger);

            _userNotifier = userNotifier;
            _closeable = closeable;
            PageView = viewPresenter;
            // Filtering happens once here, and an empty result makes MoveToFirstPage do nothing.
            _views = views.Where(view => view.IsVisible).ToList();
            _helpExecuter = helpExecuter;
            _confirmationRequester = confirmationRequester;
            _resourceProvider = resourceProvider;
            _logger = logger;

            _backButtonText = _resourceProvider.GetString_Common_Back();
            _nextButtonText = _resourceProvider.GetString_Common_Next();
            _cancelButtonText = _resourceProvider.GetString_Common_Cancel();

            // Back needs a page before the current one and an unlocked window; IsBackEnabled
            // starts false, so Back stays off until an operation completion sets it.
            _backCommand = new CommandSkeleton(MoveBack, () => (CurrentPageIndex > 0 && IsBackEnabled));
            // Next never moves directly: it validates and runs the page's before-move-next
            // operation, and only that operation's completion handler advances.
            _nextCommand = new CommandSkeleton(ExecuteBeforeMoveNextCommand, () => IsNextEnabled);
            _cancelCommand = new CommandSkeleton(_closeable.Close, () => IsCancelEnabled);

            // Set explicitly because an int auto-property would otherwise start at 0, which is a
            // real page index.
            CurrentPageIndex = NullCurrentPageIndex;

            // The handler stays attached until the wizard finishes on the last page or an
            // operation fails, and both paths detach it before closing.
            closeable.Closing += ClosingHandler;
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            private set
            {
                _isEnabled = value;
                // Raises the notification on every set, even when the value is unchanged.
                this.InvokePropertyChanged(() => IsEnabled);
            }
        }

		public IHelpExecuter HelpExecuter
		{
			get { return _helpExecuter; }
		}

        public Cursor Cursor
        {
            get { return _cursor; }
            set
            {
                _cursor = value;
                this.InvokePropertyChanged(() => Cursor);
            }
        }

        public ICommand BackCommand
        {
            get { return _backCommand; }
        }

        public ICommand NextCommand
        {
            get { return _nextCommand; }
        }

        public ICommand CancelCommand
        {
            get { return _cancelCommand; }
        }

        public IViewPresenter PageView { get; private set; }
        
        public string NextButtonText
        {
            get { return _nextButtonText; }
            private set
            {
                // Skips the notification when the caption is unchanged, such as MoveBack resetting
                // an already-Next caption.
                if (value == _nextButtonText)
                {
                    return;
                }

                _nextButtonText = value;
                this.InvokePropertyChanged(() => NextButtonText);
            }
        }

        public string BackButtonText
        {
            get { return _backButtonText; }
        }

        public string CancelButtonText
        {
            get { return _cancelButtonText; }
        }

        private PageViewModel CurrentPageViewModel
        {
            get { return _currentPageViewModel; }
            set
            {
                // Detaches from the previous page first so a page left behind no longer drives the
                // window's state.
                UnsubscribeCommandEvents();

                _currentPageViewModel = value;

                // The value must not be null, since its runtime type name is logged here.
                _logger.Write(value.GetType().Name, NavigationWindowViewModelEvents.PageDisplayed);

                SubscribeCommandEvents();
            }
        }

        private int CurrentPageIndex { get; set; }
        private bool IsBackEnabled { get; set; }
        private bool IsNextEnabled { get; set; }
        private bool IsCancelEnabled { get; set; }

        /// <summary>
        /// Resetting to the sentinel lets MoveNext show index 0 and run that page's after-move-next
        /// step.
        /// </summary>
        public void MoveToFirstPage()
        {
            if (_views.Count > 0)
            {
                CurrentPageIndex = NullCurrentPageIndex;
                MoveNext();
            }
        }

        private void ClosingHandler(CancelEventArgs args)
        {
            // The close is cancelled up front and is cleared only by the confirmation callback, so
            // it proceeds only once the user confirms.
            args.Cancel = true;
            _confirmationRequester.RequestConfirmation(_resourceProvider.GetString_PostInstallationWizard_ClosingQuestion(),
                                                       () => { args.Cancel = false; });
        }

        /// <summary>
        /// The command predicates read the Is*Enabled flags, and bound buttons requery them only
        /// after this notification.
        /// </summary>
        private void RaiseNavigationCommandsCanExecuteChanged()
        {
            _backCommand.RaiseCanExecuteChanged();
            _nextCommand.RaiseCanExecuteChanged();
            _cancelCommand.RaiseCanExecuteChanged();
        }

        private void UpdateCurrentPageViewModel(int pageIndex)
        {
            CurrentPageViewModel = _views[pageIndex];
            // The presenter finds the view by this view model instance, so each page object must
            // be registered with it.
            PageView.Present(CurrentPageViewModel);
        }

        private void SubscribeCommandEvents()
        {
            // Both operations share the start and failure handlers; only completion differs, with
            // after-move-next merely unlocking and before-move-next advancing.
            CurrentPageViewModel.AfterMoveNextCommand.OperationStarted += OperationStartedHandler;
            CurrentPageViewModel.AfterMoveNextCommand.OperationCompleted += AfterMoveNextCompletedHandler;
            CurrentPageViewModel.AfterMoveNextCommand.OperationFailed += OperationFailedHandler;

            CurrentPageViewModel.BeforeMoveNextCommand.OperationStarted += OperationStartedHandler;
            CurrentPageViewModel.BeforeMoveNextCommand.OperationCompleted += BeforeMoveNextCompletedHandler;
            CurrentPageViewModel.BeforeMoveNextCommand.OperationFailed += OperationFailedHandler;
        }

        private void UnsubscribeCommandEvents()
        {
            // Null only before the first page has been assigned.
            if (CurrentPageViewModel == null)
            {
                return;
            }

            CurrentPageViewModel.AfterMoveNextCommand.OperationStarted -= OperationStartedHandler;
            CurrentPageViewModel.AfterMoveNextCommand.OperationCompleted -= AfterMoveNextCompletedHandler;
            CurrentPageViewModel.AfterMoveNextCommand.OperationFailed -= OperationFailedHandler;

            CurrentPageViewModel.BeforeMoveNextCommand.OperationStarted -= OperationStartedHandler;
            CurrentPageViewModel.BeforeMoveNextCommand.OperationCompleted -= BeforeMoveNextCompletedHandler;
            CurrentPageViewModel.BeforeMoveNextCommand.OperationFailed -= OperationFailedHandler;
        }

        /// <summary>
        /// A failure leaves a terminal state: Back and Cancel stay off, and Next becomes a Close
        /// command. Because the Closing handler is detached first, that close is not questioned.
        /// </summary>
        private void OperationFailedHandler(Exception exception)
        {
            Cursor = Cursors.Arrow;
            IsEnabled = true;
            _closeable.Closing -= ClosingHandler;

            IsBackEnabled = false;
            IsNextEnabled = true;
            IsCancelEnabled = false;

            _nextCommand = new CommandSkeleton(_closeable.Close, _ => IsNextEnabled);
            // Needed because bindings still hold the old command instance, which a
            // CanExecuteChanged on the new one would not reach.
            this.InvokePropertyChanged(() => NextCommand);
            NextButtonText = _resourceProvider.GetString_Common_Close();

            RaiseNavigationCommandsCanExecuteChanged();
        }

        private void AfterMoveNextCompletedHandler()
        {
            // On the last page the caption becomes Finish; the next click runs before-move-next,
            // whose completion closes the window.
            if (CurrentPageViewModel == _views.Last())
            {
                NextButtonText = _resourceProvider.GetString_Common_Finish();
            }

            OperationCompletedHandler();
        }

        private void BeforeMoveNextCompletedHandler()
        {
            // The last page ends the wizard: the confirmation handler is detached so the close is
            // not questioned, and commands stay locked because the method returns early.
            if (CurrentPageViewModel == _views.Last())
            {
                _closeable.Closing -= ClosingHandler;
                _closeable.Close();
                return;
            }

            // Unlocks before MoveNext, since the next page's after-move-next step may raise
            // OperationStarted and lock again.
            OperationCompletedHandler();

            MoveNext();
        }

        private void MoveNext()
        {
            // Pre-increment: from -1 this shows page 0, and from page 2 it shows page 3. The
            // last-page check in BeforeMoveNextCompletedHandler stops the index from running past
            // the list.
            UpdateCurrentPageViewModel(++CurrentPageIndex);
            // A page without a runnable after-move-next step never raises OperationStarted or
            // OperationCompleted, so it is treated as completed at once.
            if (!CurrentPageViewModel.AfterMoveNextCommand.CanExecute(null))
            {
                // A page without a runnable after-move-next step raises no completion event, so
                // the completion handler is called directly to unlock the commands and set the
                // caption.
                AfterMoveNextCompletedHandler();
                return;
            }
            ExecuteAfterMoveNextCommand();
        }

        private void MoveBack()
        {
            // Restores the caption, since the page being left may have been the last one showing
            // Finish.
            NextButtonText = _resourceProvider.GetString_Common_Next();
            // The Back predicate requires index above 0, so the decrement never goes below page 0.
            // The earlier page's after-move-next step is not re-run.
            UpdateCurrentPageViewModel(--CurrentPageIndex);
            RaiseNavigationCommandsCanExecuteChanged();
        }

        private void OperationCompletedHandler()
        {
            Cursor = Cursors.Arrow;
            IsEnabled = true;
            IsBackEnabled = true;
            IsNextEnabled = true;
            IsCancelEnabled = true;
            RaiseNavigationCommandsCanExecuteChanged();
        }

        private void OperationStartedHandler()
        {
            // Locks the whole window and shows a wait cursor for the length of the page operation.
            Cursor = Cursors.Wait;
            IsEnabled = false;
            IsBackEnabled = false;
            IsNextEnabled = false;
            IsCancelEnabled = false;
            RaiseNavigationCommandsCanExecuteChanged();
        }

        private void ExecuteAfterMoveNextCommand()
        {
            if (CurrentPageViewModel.AfterMoveNextCommand.CanExecute(null))
            {
                CurrentPageViewModel.AfterMoveNextCommand.Execute(null);
            }
        }

        private void ExecuteBeforeMoveNextCommand()
        {
            var validationResults = CurrentPageViewModel.ValidateSelf();
            // Each message must be non-empty, otherwise a ContractViolationException is thrown;
            // trimmed messages are joined by newlines, so "A" and " B " give "A", newline, "B".
            string errorString = validationResults.Select(result => result.Message.GetNotEmpty(() => new ContractViolationException("Validation error message is empty.")).Trim())
                                                  .JoinToString(Environment.NewLine);

            // Any characters mean at least one validation message, so a warning is shown and the
            // move is abandoned.
            if (errorString.Any())
            {
                _userNotifier.Notify(MessageBoxIcon.Warning, errorString);
                return;
            }

            // If the before step cannot execute, no completion event follows and the page does not
            // advance.
            if (CurrentPageViewModel.BeforeMoveNextCommand.CanExecute(null))
            {
                CurrentPageViewModel.BeforeMoveNextCommand.Execute(null);
            }
        }
    }
}

/*
 * Lets an ICommand drive an MMC Action. The command's CanExecute sets the action's Enabled state,
 * and also its Visible flag when ShowIfDisabled is false. Triggering the action runs the command's
 * Execute, passing the wrapped Action as the parameter. Setting Command moves the event
 * subscriptions from the old command to the new one and refreshes the state at once. When
 * execution fails, the error callback hands the exception to ErrorPresenter if one is set;
 * otherwise it throws a new exception holding the original's text.
 */
using System.Windows.Input;
using Enterprise.Common;
using Microsoft.ManagementConsole;
namespace Enterprise.Ui.Mmc.Presentation.Actions
{
    /// <summary>
    /// A Command that can be bound to an ActionsPaneItem.
    /// </summary>
    public sealed class MmcAction : MmcActionPaneExtendedItem
    {
        private readonly Action _wrappedAction;
        private ICommand _command;
        /// <summary>
        /// Defaults to true, so a command that cannot execute is shown disabled rather than hidden.
        /// </summary>
        private bool _showIfDisabled = true;

        public MmcAction()
            : base(new Action())
        {
            // The base constructor received the new Action, so this cast always succeeds; the
            // typed reference serves Tag, Enabled and Triggered.
            _wrappedAction = (Action) WrappedExtendedItem;
        }

        public IGeneralErrorPresenter ErrorPresenter { get; set; }
        
        public bool ShowIfDisabled
        {
            get { return _showIfDisabled; }
            set
            {
                // An equal value returns early, so visibility is only recomputed on a real change.
                if (_showIfDisabled == value) return;
                _showIfDisabled = value;
                OnShowIfDisabledChanged();
            }
        }

        public object Tag
        {
            get { return _wrappedAction.Tag; }
            set { _wrappedAction.Tag = value; }
        }

        public ICommand Command
        {
            get { return _command; }
            set
            {
                // Unhooking the old command first means a replaced command no longer enables or
                // executes this action.
                if (_command != null)
                {
                    _wrappedAction.Triggered -= OnActionTriggered;
                    _command.CanExecuteChanged -= OnCommandCanExecuteChanged;
                }
                _command = value;
                if (_command != null)
                {
                    _command.CanExecuteChanged += OnCommandCanExecuteChanged;
                    _wrappedAction.Triggered += OnActionTriggered;
                }
                // Refreshes Enabled and visibility immediately; with a null command, GetCanExecute
                // yields false, so the action becomes disabled, and hidden when ShowIfDisabled is
                // false.
                OnCommandCanExecuteChanged(null, System.EventArgs.Empty);
            }
        }

        private void OnShowIfDisabledChanged()
        {
            UpdateVisibilityAccordingToShowIfDisabled();
        }

        private bool GetCanExecute()
        {
            // The wrapped Action itself is the parameter passed to both CanExecute and Execute.
            return _command != null && _command.CanExecute(_wrappedAction);
        }

        private void UpdateVisibilityAccordingToShowIfDisabled()
        {
            // Visible is only written when ShowIfDisabled is false; with true it keeps whatever
            // value it last had.
            if (!ShowIfDisabled) Visible = GetCanExecute();
        }

        private void OnCommandCanExecuteChanged(object sender, System.EventArgs e)
        {
            _wrappedAction.Enabled = GetCanExecute();
            UpdateVisibilityAccordingToShowIfDisabled();
        }

        private void OnActionTriggered(object sender, ActionEventArgs args)
        {
            ExceptionHandling.CriticalExceptionSafeHandle(
            ()=> _command.Execute(_wrappedAction),
            exception =>
                {
                    // Copied to a local so the null check and the call use the same instance.
                    var errorPresenter = ErrorPresenter;
                    if (errorPresenter != null)
                    {
                        errorPresenter.PresentError(exception);
                    }
                    else
                    {
                        throw new System.Exception(exception.ToString());
                    }
                });
        }
    }
}

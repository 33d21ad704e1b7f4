/*
 * Wraps a delegate and an optional predicate as a WPF ICommand. Execute calls the delegate
 * directly, and CanExecute asks the predicate, treating a missing one as always allowed.
 * Subscribers to CanExecuteChanged are handed to CommandManager.RequerySuggested, so WPF's own
 * requery triggers refresh the command state. Subclasses can observe each subscription through the
 * protected hooks.
 */
namespace Enterprise.Ui.Mmc.Common.ViewModel
{
    #region Using

    using System;
    using System.Diagnostics;
    using System.Windows.Input;

    using Enterprise.Common;

    using AdvancedGuard = Enterprise.Common.AdvancedGuard;

    #endregion
    /// <summary>
    /// Represents a command that invokes an <see cref="Action{T}"/> when <see cref="ICommand.Execute"/> is called.
    /// </summary>
    public class RelayCommand : ICommand
    {
        #region Static fields and constants

        /// <summary>
        /// A shared instance whose action does nothing, and with no predicate it always reports
        /// that it can execute.
        /// </summary>
        public static readonly RelayCommand EmptyCommand = new RelayCommand(Actions.DoNothing);

        #endregion

        #region Fields

        private readonly Action<object> _execute;

        private readonly Predicate<object> _canExecute;

        #endregion

        #region Constructors and destructors

        public RelayCommand(Action<object> execute)
            : this(string.Empty, execute, null)
        {
        }

        public RelayCommand(string displayName, Action<object> execute)
            : this(displayName, execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
            : this(string.Empty, execute, canExecute)
        {
        }

        public RelayCommand(string displayName, Action<object> execute, Predicate<object> canExecute)
        {
            // A null action throws, while a null predicate and any display name, null included,
            // are accepted.
            AdvancedGuard.CheckValuesNotNull(new { execute });

            this.DisplayName = displayName;

            this._execute = execute;
            this._canExecute = canExecute;
        }

        #endregion

        public string DisplayName { get; private set; }

        #region ICommand Members

        /// <summary>
        /// The attribute makes the debugger step over this method instead of into it.
        /// </summary>
        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return this._canExecute == null || this._canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                // The handler is added to the global RequerySuggested event before the subclass
                // hook runs, and removal follows the same order.
                CommandManager.RequerySuggested += value;
                this.OnSubscribeCanExecuteChanged(value);
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
                this.OnUnsubscribeCanExecuteChanged(value);
            }
        }

        public void Execute(object parameter)
        {
            // Runs the action without consulting CanExecute first, so the caller decides whether
            // to check.
            this._execute(parameter);
        }

        #endregion

        #region Protected virtual methods

        protected virtual void OnSubscribeCanExecuteChanged(EventHandler eventHandler)
        {
        }

        protected virtual void OnUnsubscribeCanExecuteChanged(EventHandler eventHandler)
        {
        }

        #endregion
    }
}

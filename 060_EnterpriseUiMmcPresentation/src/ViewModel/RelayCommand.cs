/*
 * Provides delegate-backed WPF commands. RelayCommand runs a required execute action and consults
 * an optional predicate, treating a missing predicate as always executable. Its CanExecuteChanged
 * is forwarded to CommandManager.RequerySuggested, so WPF's global requery drives reevaluation.
 * DisposableRelayCommand records each subscribed handler through the protected hooks and removes
 * them all from CommandManager on Dispose.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;

using Enterprise.Common;
using Enterprise.Common.Collections;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public class RelayCommand : ICommand
    {
        /// <summary>
        /// Shared instance that accepts any parameter, does nothing and is always executable.
        /// </summary>
        public static readonly RelayCommand EmptyCommand = new RelayCommand(Enterprise.Common.Actions.DoNothing);

        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute)
            : this(String.Empty, execute, null)
        {
        }

        public RelayCommand(string displayName, Action<object> execute)
            : this(displayName, execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
            : this(String.Empty, execute, canExecute)
        {
        }

        public RelayCommand(string displayName, Action<object> execute, Predicate<object> canExecute)
        {
            // The three shorter constructors chain here, supplying an empty display name or a null
            // predicate. Only execute is required; displayName and canExecute may be null.
            AdvancedGuard.CheckValuesNotNull(execute);

            DisplayName = displayName;
            _execute = execute;
            _canExecute = canExecute;
        }

        public string DisplayName
        {
            get;
            private set;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // A null predicate means the command is executable for any parameter.
            return _canExecute == null || _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Handlers go to the static CommandManager event rather than to a per-instance
                // list. They are therefore raised whenever WPF requeries, not only for this
                // command.
                CommandManager.RequerySuggested += value;
                OnSubscribeCanExecuteChanged(value);
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
                OnUnsubscribeCanExecuteChanged(value);
            }
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        /// <summary>
        /// Called after every add, with a matching hook after every remove, so subclasses can track
        /// subscriptions; the base does nothing.
        /// </summary>
        protected virtual void OnSubscribeCanExecuteChanged(EventHandler eventHandler)
        {
        }

        protected virtual void OnUnsubscribeCanExecuteChanged(EventHandler eventHandler)
        {
        }
    }

    /// <summary>
    /// Disposes handlers to CommandManager.
    /// </summary>
    internal sealed class DisposableRelayCommand : RelayCommand, IDisposable
    {
        /// <summary>
        /// Handlers currently subscribed through this command, in subscription order; a handler
        /// added twice appears twice.
        /// </summary>
        private readonly IList<EventHandler> _eventHandlers = new List<EventHandler>();

        public DisposableRelayCommand(Action<object> execute)
            : base(execute)
        {
        }

        public DisposableRelayCommand(Action<object> execute, Predicate<object> canExecute)
            : base(execute, canExecute)
        {
        }

        public void Dispose()
        {
            // Unsubscribes each recorded handler from CommandManager and forgets it. After Dispose
            // the command can still execute and accept new subscriptions.
            _eventHandlers.ForEach(eventHandler => CommandManager.RequerySuggested -= eventHandler);
            _eventHandlers.Clear();
        }

        protected override void OnSubscribeCanExecuteChanged(EventHandler eventHandler)
        {
            _eventHandlers.Add(eventHandler);
        }

        protected override void OnUnsubscribeCanExecuteChanged(EventHandler eventHandler)
        {
            _eventHandlers.Remove(eventHandler);
        }
    }
}

/*
 * Serves as the base for ICommand implementations that carry a DisplayName and leave CanExecute
 * and Execute to subclasses. Each CanExecuteChanged subscriber is stored in _canExecuteChanged and
 * also passed to an overridable hook. By default that hook subscribes the handler to WPF's
 * CommandManager.RequerySuggested, so the handler is called whenever WPF requeries command state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils
{
    public abstract class RelayCommandBase : ICommand
    {
        protected EventHandler _canExecuteChanged;

        protected RelayCommandBase(string displayName)
        {
            DisplayName = displayName;
        }

        public abstract bool CanExecute(object parameter);
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "Нет признака того, что параметр может пустым")]
        public abstract void Execute(object parameter);

        public string DisplayName { get; private set; }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                _canExecuteChanged += value;
                AddCanExecuteChangedHandler(value);
            }
            remove
            {
                // Removal calls the hook before dropping the stored handler, the reverse of add,
                // so an override that reads _canExecuteChanged sees the list still holding this
                // handler in both hooks.
                RemoveCanExecuteChangedHandler(value);
                _canExecuteChanged -= value;
            }
        }

        protected virtual void AddCanExecuteChangedHandler(EventHandler value)
        {
            CommandManager.RequerySuggested += value;
        }

        protected virtual void RemoveCanExecuteChangedHandler(EventHandler value)
        {
            CommandManager.RequerySuggested -= value;
        }
    }
}

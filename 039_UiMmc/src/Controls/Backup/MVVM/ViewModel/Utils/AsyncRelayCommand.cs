/*
 * Runs an ICommand through an IAsyncCommandExecuter backed by a ThreadPooledJobExecuteQueue and
 * reports each operation's start and end through two callbacks. The two delegate-based
 * constructors wrap their delegates in a RelayCommand and chain to the first constructor, which
 * does all of the setup. CanExecute and Execute go straight to the executer. Each
 * CanExecuteChanged subscriber is attached both through the base class and to the executer's own
 * CanExecuteChanged event, so it also hears changes that the executer raises.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils
{
    public class AsyncRelayCommand : RelayCommandBase
    {
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1", Justification = "Используется метод Require при валидации")]
        public AsyncRelayCommand(string displayName, ICommand command, ISynchronizationContext synchronizationContext, Action onOperationStart, Action<bool, Exception> onOperationEnd)
            : base(displayName)
        {
            // These checks run after base(displayName) has already set DisplayName, and
            // displayName is not checked here.
            Guard.CheckNotNull(command, "command");
            Guard.CheckNotNull(onOperationStart, "onOperationStart");
            Guard.CheckNotNull(onOperationEnd, "onOperationEnd");

            _onOperationStart = onOperationStart;
            _onOperationEnd = onOperationEnd;

            // The executer is created only after both callbacks are stored, because the handlers
            // wired below read _onOperationEnd when they fire.
            _asyncExecuter = AsyncCommandExecuter.CreateAsyncCommandExecuter(
                synchronizationContext,
                command,
                new ThreadPooledJobExecuteQueue());

            _asyncExecuter.OperationStarted += _onOperationStart;
            // Completion maps to onOperationEnd(true, null) and failure, on the next line, to
            // onOperationEnd(false, exception), so the callback can tell the two outcomes apart by
            // the flag alone.
            _asyncExecuter.OperationCompleted += () => _onOperationEnd.Invoke(true, null);
            _asyncExecuter.OperationFailed += exception => _onOperationEnd.Invoke(false, exception);
        }
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1|2", Justification = "Используется метод Require при валидации")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "3", Justification = "Предполагается, что синхронизировать работу можно с нулевым synchronizationContext")]
        public AsyncRelayCommand(string displayName, Action<object> execute, ISynchronizationContext synchronizationContext, Action onOperationStart, Action<bool, Exception> onOperationEnd)
            : this(displayName, new RelayCommand(displayName, execute), synchronizationContext, onOperationStart, onOperationEnd)
        {
        }
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1|2", Justification = "Используется метод Require при валидации")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "4", Justification = "Предполагается, что синхронизировать работу можно с нулевым synchronizationContext")]
        public AsyncRelayCommand(string displayName, Action<object> execute, Predicate<object> canExecute, ISynchronizationContext synchronizationContext, Action onOperationStart, Action<bool, Exception> onOperationEnd)
            : this(displayName, new RelayCommand(displayName, execute, canExecute), synchronizationContext, onOperationStart, onOperationEnd)
        {
        }

        public override bool CanExecute(object parameter)
        {
            return _asyncExecuter.CanExecute(parameter);
        }
        public override void Execute(object parameter)
        {
            _asyncExecuter.Execute(parameter);
        }

        protected override void AddCanExecuteChangedHandler(EventHandler value)
        {
            // Adds through the base first, which stores the handler and hooks it to
            // CommandManager.RequerySuggested, then adds it to the executer; the remove path
            // undoes the same steps in reverse order.
            base.AddCanExecuteChangedHandler(value);
            _asyncExecuter.CanExecuteChanged += value;
        }
        protected override void RemoveCanExecuteChangedHandler(EventHandler value)
        {
            _asyncExecuter.CanExecuteChanged -= value;
            base.RemoveCanExecuteChangedHandler(value);
        }

        private readonly Action _onOperationStart;
        private readonly Action<bool, Exception> _onOperationEnd;
        private readonly IAsyncCommandExecuter _asyncExecuter;
    }
}

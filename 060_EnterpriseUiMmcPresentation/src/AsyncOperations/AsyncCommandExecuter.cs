/*
 * Queues an ICommand's Execute to an IJobExecuter and raises completion and failure events through
 * a synchronization context. Execute must be called where CurrentSynchronizationContext is
 * available. It sets an executing flag through OperationStarted, queues the command, and then
 * posts OperationCompleted or OperationFailed back; their default handlers clear the flag. While
 * the flag is set, CanExecute returns false, so another Execute call is ignored until the first
 * one finishes. The factory overloads fill in the current context and an error presenter that does
 * nothing.
 */
using System;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Threading;
using ISynchronizationContext=Enterprise.Common.Threading.ISynchronizationContext;

namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
    public sealed class AsyncCommandExecuter : IAsyncCommandExecuter
    {
        private bool _executing;

        public static IAsyncCommandExecuter CreateAsyncCommandExecuter(ISynchronizationContext context, ICommand command, IJobExecuter executer)
        {
            return CreateAsyncCommandExecuter(context, command, executer, EmptyErrorPresenter.Instance);
        }

        public static IAsyncCommandExecuter CreateAsyncCommandExecuter(ICommand command, IJobExecuter executer)
        {
            return CreateAsyncCommandExecuter(CurrentSynchronizationContext.Instance, command, executer);
        }

        public static IAsyncCommandExecuter CreateAsyncCommandExecuter(ISynchronizationContext context, ICommand command, IJobExecuter executer, IGeneralErrorPresenter errorPresenter)
        {
            return new AsyncCommandExecuter(context, command, executer, errorPresenter);
        }

        public static IAsyncCommandExecuter CreateAsyncCommandExecuter(ICommand command, IJobExecuter executer, IGeneralErrorPresenter errorPresenter)
        {
            return CreateAsyncCommandExecuter(CurrentSynchronizationContext.Instance, command, executer, errorPresenter);
        }

        public void Execute(object parameter)
        {
            if (!CanExecute(parameter)) return;
            // Checked after CanExecute, so a call that cannot execute returns quietly even when it
            // is not on the UI thread.
            Guard.CheckTrue<InvalidOperationException>(CurrentSynchronizationContext.Available, () => new InvalidOperationException("AsyncCommandExecuter called not in the UI thread."));
            OperationStarted();
            _executer.Add(() =>
                {
                    try
                    {
                        _command.Execute(parameter);
                        // Completion is posted to the context rather than raised on the job's
                        // thread, so its handlers, including the one that clears Executing, run
                        // there.
                        _context.Post(() => OperationCompleted());
                    }
                    catch(Exception exception)
                    {
                        _context.Post(() => 
                            {
                                OperationFailed(exception);
                                // The failure event runs before the presenter, so Executing is
                                // already false when the error is shown.
                                _errorPresenter.PresentError(exception); 
                            });
                    }
                });
        }

        public bool CanExecute(object parameter)
        {
            return !Executing && _command.CanExecute(parameter);
        }

        public void Execute()
        {
            Execute(null);
        }

        public event System.EventHandler CanExecuteChanged = Enterprise.Common.Actions.DoNothing;
        public event Action OperationStarted;
        public event Action OperationCompleted;
        public event Action<Exception> OperationFailed;

        private AsyncCommandExecuter(ISynchronizationContext context, ICommand command, IJobExecuter executer, IGeneralErrorPresenter errorPresenter)
        {
            AdvancedGuard.CheckValuesNotNull(new { context, command, executer, errorPresenter });
            _context = context;
            _command = command;
            _executer = executer;
            _errorPresenter = errorPresenter;
            // Forwards the wrapped command's CanExecuteChanged through the context and re-raises
            // it with this executer as the sender.
            command.CanExecuteChanged +=
                (_, __) => _context.Post(
                    () => CanExecuteChanged(this, EventArgs.Empty));
            // These default handlers are what toggle Executing; handlers added later with += run
            // after them.
            OperationStarted = ()=> Executing = true;
            OperationCompleted = () => Executing = false;
            OperationFailed = _ => Executing = false;
        }

        private bool Executing
        {
            get
            {
                return _executing;
            }
            set
            {
                if (_executing == value) return;
                _executing = value;
                // Raised on whichever thread sets Executing: OperationStarted runs inside Execute,
                // and the other two run in posted callbacks.
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }

        private readonly ISynchronizationContext _context;
        private readonly ICommand _command;
        private readonly IJobExecuter _executer;
        private readonly IGeneralErrorPresenter _errorPresenter;

        private sealed class EmptyErrorPresenter : IGeneralErrorPresenter
        {
            private EmptyErrorPresenter()
            {
            }

            /// <summary>
            /// Shared instance used by the factory overloads that take no error presenter; it
            /// ignores every error.
            /// </summary>
            public static readonly EmptyErrorPresenter Instance = new EmptyErrorPresenter();

            public void PresentError(Exception exception)
            {
            }
        }
    }
}

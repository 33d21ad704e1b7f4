using System;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;

namespace Enterprise.Ui.Mmc.Presentation.Commands
{
    /// <summary>
    /// An asynchronous command with nothing to do: it can always run, and each run starts and
    /// completes at once.
    /// </summary>
    public sealed class EmptyAsyncCommand : IAsyncCommandExecuter
    {
        public event EventHandler CanExecuteChanged = Enterprise.Common.Actions.DoNothing;
        public event Action OperationStarted = Enterprise.Common.Actions.DoNothing;
        public event Action OperationCompleted = Enterprise.Common.Actions.DoNothing;
        public event Action<Exception> OperationFailed = Enterprise.Common.Actions.DoNothing;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            OperationStarted();
            OperationCompleted();
        }
    }
}

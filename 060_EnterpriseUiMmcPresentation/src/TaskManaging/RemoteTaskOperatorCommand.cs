/*
 * Wraps a remote task operator as a WPF command so a binding can start the remote task: Execute
 * calls Run and ignores its parameter, and CanExecute is constantly true.
 */
using System;
using System.Windows.Input;

using Enterprise.Common;
using Enterprise.Scheduling.Remote;

namespace Enterprise.Ui.Mmc.Presentation.TaskManaging
{
    public sealed class RemoteTaskOperatorCommand : ICommand
    {
        #region Constructor and state

        private readonly IRemoteTaskOperator _remoteTaskOperator;

        public RemoteTaskOperatorCommand(IRemoteTaskOperator taskOperator)
        {
            _remoteTaskOperator = Guard.GetNotNull(taskOperator, "taskOperator");
        }

        #endregion

        #region Implementation of the ICommand

        public void Execute(object parameter)
        {
            _remoteTaskOperator.Run();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "parameter", Justification = "Required by interface.")]
        public bool CanExecute(object parameter) { return true; }

        /// <summary>
        /// Initialized to a do-nothing handler so raising it needs no null check; this class never
        /// raises it, because availability never changes.
        /// </summary>
        public event EventHandler CanExecuteChanged = Enterprise.Common.Actions.DoNothing;

        #endregion
    }
}

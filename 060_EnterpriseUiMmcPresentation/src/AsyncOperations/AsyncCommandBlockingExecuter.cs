using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
    /// <summary>
    /// Executes the given <see cref="IAsyncCommandExecuter"/> in a blocking manner, through the <c>IStoppableProgress</c> facility given.
    /// </summary>
    public sealed class AsyncCommandBlockingExecuter
    {
        /// <summary>
        /// Runs an async command and blocks the caller on the progress display until the command
        /// reports completion or failure.
        /// </summary>
        private readonly IStoppableProgressTrackerFacility _progressTrackerFacility;
        private readonly IAsyncCommandExecuter _command;
        private readonly string _commandName;
        private readonly IGeneralErrorPresenter _errorPresenter;
        private Action _commandOkCompletionHandler;
        private Action<Exception> _commandFailureHandler;

        /// <param name="progressTrackerFacility">Progress tracking to display while the command is executed.</param>
        /// <param name="command">Command to execute.</param>
        /// <param name="errorPresenter">General error presenter used to present errors encountered along the way.</param>
        /// <param name="commandName">Caption of operation to use in progress display.</param>
        public AsyncCommandBlockingExecuter(IStoppableProgressTrackerFacility progressTrackerFacility, IAsyncCommandExecuter command, IGeneralErrorPresenter errorPresenter, string commandName)
        {
            _progressTrackerFacility = Guard.GetNotNull(progressTrackerFacility, "progressTrackerFacility");
            _command = Guard.GetNotNull(command, "command");
            _commandName = Guard.GetNotNull(commandName, "commandName");
            _errorPresenter = Guard.GetNotNull(errorPresenter, "errorPresenter");
            // Handlers start as no-ops so events raised outside TryExecute do nothing. The
            // subscriptions below go through the fields so each run can swap its own handlers.
            ClearCommandCompletionHandlers();
            _command.OperationCompleted += () => _commandOkCompletionHandler();
            _command.OperationFailed += exception => _commandFailureHandler(exception);
        }

        /// <summary>
        /// Tries to execute the command.
        /// </summary>
        /// <returns>False if the command could not be executed, due to <c>command.CanExecute</c> reporting false, or due to an error when executing <c>command</c>.
        /// Otherwise true.</returns>
        public bool TryExecute()
        {
            // CanExecute is checked with a null parameter, the same one Execute() passes.
            if (!_command.CanExecute(null)) return false;
            var failed = false;
            using (var tracker = _progressTrackerFacility.CreateProgressTracker(_commandName, false))
            {
                // Both outcomes complete the tracker so RunProgressTracker returns. Failure also
                // presents the error and marks the result false.
                _commandOkCompletionHandler = () => tracker.ReportCompletion();
                _commandFailureHandler = exception =>
                    {
                        _errorPresenter.PresentError(exception);
                        tracker.ReportCompletion();
                        failed = true;
                    };
                // The command is started before the tracker runs so its completion can end the
                // blocking display.
                _command.Execute();
                _progressTrackerFacility.RunProgressTracker(tracker);
                // Reset so a late event cannot touch a disposed tracker or a finished call.
                ClearCommandCompletionHandlers();
            }
            return !failed;
        }

        private void ClearCommandCompletionHandlers()
        {
            _commandOkCompletionHandler = Enterprise.Common.Actions.DoNothing;
            _commandFailureHandler = Enterprise.Common.Actions.DoNothing;
        }
    }
}

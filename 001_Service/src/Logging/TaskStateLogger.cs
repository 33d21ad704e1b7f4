/*
 * Logs scheduler task state changes. Tasks registered in ImportantTasksLocalizedNames get a
 * localized message tagged with the new state. Other tasks get a plain debug line. The
 * state-to-format-string table is filled once in the constructor from localized resources.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Scheduling;

namespace Service.Logging
{
    public sealed class TaskStateLogger
    {
        private readonly IComponentLogger<ExecutionState> _logger;
        private readonly IResourceProvider _resourceProvider;

        public TaskStateLogger(
            IComponentLogger<ExecutionState> logger,
            IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(logger, resourceProvider);

            _logger = logger;
            _resourceProvider = resourceProvider;

            ImportantTasksLocalizedNames = new Dictionary<string, string>();

            DefineExecutionStateToFormatStringMapping();
        }

        /// <summary>
        /// Filled by the owner after construction; it maps task ids to display names, and only
        /// tasks listed here get localized messages.
        /// </summary>
        public IDictionary<string, string> ImportantTasksLocalizedNames { get; private set; }

        public void TaskStateChanged(object sender, ExecutionStateChangedEventArgs args)
        {
            if (ImportantTasksLocalizedNames.ContainsKey(args.TaskId))
            {
                _logger.Write(GetLogMessage(args), args.NewState);
            }
            else
            {
                ((IComponentLogger)_logger).Write(EventSeverity.Debug, String.Format("Task state changed: TaskId={0}, NewState={1}", args.TaskId, args.NewState));
            }
        }

        /// <summary>
        /// Only Aborting, Pending, Running and Stopped are mapped; any other state reached by an
        /// important task makes GetLogMessage throw.
        /// </summary>
        private void DefineExecutionStateToFormatStringMapping()
        {
            _executionStateToFormatStringMapper.DefineMapping(ExecutionState.Aborting, _resourceProvider.GetString_Scheduling_TaskAborting());
            _executionStateToFormatStringMapper.DefineMapping(ExecutionState.Pending, _resourceProvider.GetString_Scheduling_TaskPending());
            _executionStateToFormatStringMapper.DefineMapping(ExecutionState.Running, _resourceProvider.GetString_Scheduling_TaskStarted());
            _executionStateToFormatStringMapper.DefineMapping(ExecutionState.Stopped, _resourceProvider.GetString_Scheduling_TaskStopped());
        }

        private string GetLogMessage(ExecutionStateChangedEventArgs stateChangedEventArgs)
        {
            if (!_executionStateToFormatStringMapper.ContainsMapFor(stateChangedEventArgs.NewState))
            {
                throw new NotSupportedException();
            }

            // Each localized format string takes the task's localized name as its argument.
            return String.Format(_executionStateToFormatStringMapper.Map(stateChangedEventArgs.NewState),
                                 ImportantTasksLocalizedNames[stateChangedEventArgs.TaskId]);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the mapper already exists when
        /// the constructor fills it.
        /// </summary>
        private readonly OneToOneMapper<ExecutionState, string> _executionStateToFormatStringMapper = new OneToOneMapper<ExecutionState, string>();
    }
}

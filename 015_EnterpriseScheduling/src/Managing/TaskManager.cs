/*
 * Lazily creates one TaskDriver per task id, caches it, and returns that same driver both as the
 * task's operator and as its monitor. Lookups run under one lock. Each new driver gets the
 * constructor's factory, executer provider and logger, plus a fresh executer from the subclass.
 * Its state changes are re-raised through the manager's event with the manager as sender.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;

namespace Enterprise.Scheduling.Managing
{
	// Провайдер менеджерских TaskDrivers.
	public abstract class TaskManager : ITaskManager, IDisposable
	{
		private bool _isDisposed;
		private readonly IDictionary<string, TaskDriver> _taskDrivers = new Dictionary<string, TaskDriver>();
		private readonly object _syncRoot = new object();

		private readonly ITaskFactory _taskFactory;
		private readonly IJobExecuterProvider _jobExecuterProvider;
		private readonly IComponentLogger<ExecutionState> _taskDriverLogger;
		/// <summary>
		/// Starts as an empty handler that callers cannot remove, so the forwarding lambda can
		/// invoke it without a null check.
		/// </summary>
		private EventHandler<ExecutionStateChangedEventArgs> _executionStateChanged = delegate { };

		protected TaskManager(ITaskFactory taskFactory, IJobExecuterProvider jobExecuterProvider, IComponentLogger<ExecutionState> taskDriverLogger)
		{
			AdvancedGuard.CheckValuesNotNull(new
			{
				taskFactory,
				jobExecuterProvider,
				taskDriverLogger
			});

			_taskFactory = taskFactory;
			_jobExecuterProvider = jobExecuterProvider;
			_taskDriverLogger = taskDriverLogger;
		}

		/// <summary>
		/// Sets the flag under the lock, so later GetTaskDriver calls throw
		/// ObjectDisposedException, then aborts every cached driver.
		/// </summary>
		public void Dispose()
		{
			lock (_syncRoot)
			{
				_isDisposed = true;
			}
			foreach (var taskDriver in _taskDrivers)
			{
				taskDriver.Value.Abort();
			}
		}

		#region ITaskManager members
		ITaskOperator ITaskManager.GetTaskOperator(string taskId)
		{
			TaskIdHelper.Check(taskId);
			return GetTaskDriver(taskId);
		}

		ITaskExecutionMonitor ITaskManager.GetTaskExecutionMonitor(string taskId)
		{
			TaskIdHelper.Check(taskId);
			return GetTaskDriver(taskId);
		}

		public event EventHandler<ExecutionStateChangedEventArgs> ExecutionStateChanged
		{
			add
			{
				// Lock-free add: combine with a snapshot and publish it via CompareExchange,
				// retrying if another thread changed the field in the meantime.
				EventHandler<ExecutionStateChangedEventArgs> oldValue;
				EventHandler<ExecutionStateChangedEventArgs> newValue;
				do
				{
					oldValue = _executionStateChanged;
					newValue = oldValue + value;
				}
				while (ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref _executionStateChanged, newValue, oldValue), oldValue) == false);
			}
			remove
			{
				EventHandler<ExecutionStateChangedEventArgs> oldValue;
				EventHandler<ExecutionStateChangedEventArgs> newValue;
				do
				{
					oldValue = _executionStateChanged;
					newValue = oldValue - value;
				}
				while (ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref _executionStateChanged, newValue, oldValue), oldValue) == false);
			}
		}
		#endregion

		private TaskDriver GetTaskDriver(string taskId)
		{
			lock (_syncRoot)
			{
				if (_isDisposed)
				{
					throw new ObjectDisposedException("TaskManager");
				}

				TaskDriver driver;
				if (_taskDrivers.TryGetValue(taskId, out driver))
				{
					return driver;
				}
				// CreateEventRaiseExecuter is called only for a new driver; a second request for
				// the same id returns the cached driver.
				driver = new TaskDriver(taskId, _taskFactory, _jobExecuterProvider, CreateEventRaiseExecuter(), _taskDriverLogger);
				driver.ExecutionStateChanged += (sender, args) => _executionStateChanged(this, args);
				_taskDrivers.Add(taskId, driver);
				return driver;
			}
		}

		protected abstract IJobExecuter CreateEventRaiseExecuter();
	}
}

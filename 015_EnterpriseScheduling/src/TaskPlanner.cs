/*
 * Keeps one cancelable delayed job pending while started. Start schedules the first job. Each job
 * runs the task operator and then schedules the next, unless Stop has cleared the job field
 * meanwhile. Stop cancels the pending job outside the lock. The forecast finishing time links each
 * delay to the next.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;
using Enterprise.Scheduling.DelayCalculators;

namespace Enterprise.Scheduling
{
	/// <summary>
	/// Runs a task again and again. The next run is planned once Run has queued the task; a run that
	/// falls due while the task is still pending or running does nothing, so runs never overlap.
	/// </summary>
	internal sealed class TaskPlanner
	{
		private readonly IDelayedJobExecuter _delayedJobExecuter;
		private readonly IDelayCalculator _delayCalculator;
		private readonly ITaskOperator _taskOperator;
		private ICancelableDelayedJob _delayedJob;
		private readonly object _syncRoot = new object();
		/// <summary>
		/// The time at which the last planned delay ends; the delay calculator starts from it
		/// rather than from the current time.
		/// </summary>
		private DateTime _forecastedTaskFinishingTime;
		private readonly ICurrentTimeProvider _currentTimeProvider;

		public TaskPlanner(IDelayedJobExecuter delayedJobExecuter, IDelayCalculator delayCalculator, ITaskOperator taskOperator, ICurrentTimeProvider currentTimeProvider)
		{
			_delayedJobExecuter = Guard.GetNotNull(delayedJobExecuter, "delayedJobExecuter");
			_delayCalculator = Guard.GetNotNull(delayCalculator, "delayCalculator");
			_taskOperator = Guard.GetNotNull(taskOperator, "taskOperator");
			_currentTimeProvider = Guard.GetNotNull(currentTimeProvider, "currentTimeProvider");
		}

		internal IDelayCalculator DelayCalculator
		{
			get { return _delayCalculator; }
		}

		public void Start()
		{
			lock (_syncRoot)
			{
				if (_delayedJob == null)
				{
					_forecastedTaskFinishingTime = _currentTimeProvider.GetCurrentUtcTime();
					_delayedJob = CreateDelayedJob();
				}
			}
		}

		public void Stop()
		{
			ICancelableDelayedJob delayedJobToCancel;
			lock (_syncRoot)
			{
				delayedJobToCancel = _delayedJob;
				if (delayedJobToCancel == null)
				{
					return;
				}
				_delayedJob = null;
			}
			delayedJobToCancel.Cancel();
		}

		private void DelayedJob()
		{
			try
			{
				_taskOperator.Run(TaskStartReason.Scheduled);
			}
			finally
			{
				lock (_syncRoot)
				{
					// A null job means Stop has run, so nothing more is scheduled even if this job
					// was not cancelled in time.
					if (_delayedJob != null)
					{
						_delayedJob = CreateDelayedJob();
					}
				}
			}
		}

		private ICancelableDelayedJob CreateDelayedJob()
		{
			var now = _currentTimeProvider.GetCurrentUtcTime();
			// Example: with a calculator that always returns 10 s, Start at T gives a delay of
			// 10.001 s and a forecast of T+10.001. If the job fires at T+9, 1.001 s is added, so
			// the next run still lands 10.001 s past that forecast.
			var taskOverlapProtectionTimeout = _forecastedTaskFinishingTime > now ? _forecastedTaskFinishingTime - now : TimeSpan.Zero;
			var delay = _delayCalculator.Calculate(_forecastedTaskFinishingTime) + taskOverlapProtectionTimeout;
			// The extra millisecond applies only to non-negative delays; a negative delay is
			// passed on unchanged.
			if (delay >= TimeSpan.Zero)
			{
				delay += TimeSpan.FromMilliseconds(1);
			}
			_forecastedTaskFinishingTime = now + delay;
			return Guard.GetNotNull(_delayedJobExecuter.AddDelayedJob(delay, DelayedJob), () => new ContractViolationException("DelayedJobExecuter.AddDelayedJob returned null"));
		}
	}
}

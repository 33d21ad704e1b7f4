/*
 * Keeps one started TaskPlanner for each distinct TaskSchedule it is given. Refresh compares the
 * new set with the current planners by TaskSchedule equality, that is task id and delay
 * calculator. Planners whose schedule is gone are stopped and dropped, and unchanged schedules
 * keep their running planner. A schedule not yet present gets a task operator from the task
 * manager, a delayed job executer from the factory and a new started planner. Dispose stops all
 * planners, and Refresh does nothing afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Scheduling.Configuration;

namespace Enterprise.Scheduling
{
	public sealed class Scheduler : IDisposable
	{
		private readonly ITaskAwareDelayedJobExecuterFactory _taskAwareDelayedJobExecuterFactory;
		private readonly ITaskManager _taskManager;
		/// <summary>
		/// Pairs each schedule with its planner; keys stay unique because Refresh rejects duplicate
		/// input and adds only schedules not already present.
		/// </summary>
		private readonly List<KeyValuePair<TaskSchedule, TaskPlanner>> _taskPlanners = new List<KeyValuePair<TaskSchedule, TaskPlanner>>();
		private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly object _syncRoot = new object();
		private bool _isDisposed;

		public Scheduler(ITaskAwareDelayedJobExecuterFactory taskAwareDelayedJobExecuterFactory, ITaskManager taskManager, ICurrentTimeProvider currentTimeProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new
			{
				taskAwareDelayedJobExecuterFactory,
				taskManager,
				currentTimeProvider
			});

			_taskAwareDelayedJobExecuterFactory = taskAwareDelayedJobExecuterFactory;
			_taskManager = taskManager;
			_currentTimeProvider = currentTimeProvider;
		}

		internal IEnumerable<KeyValuePair<TaskSchedule, TaskPlanner>> TaskPlanners
		{
			get { return _taskPlanners; }
		}

		public void Dispose()
		{
			lock (_syncRoot)
			{
				_isDisposed = true;
			}

			foreach (var pair in _taskPlanners)
			{
				var planner = pair.Value;
				planner.Stop();
			}
			_taskPlanners.Clear();
		}

		public void Refresh(IEnumerable<TaskSchedule> taskSchedules)
		{
			AdvancedGuard.CheckValuesNotNull(new {taskSchedules});

			// Runs before the lock and even after Dispose, so a duplicate list still throws.
			CheckTaskSchedulesForUniqueness(taskSchedules);

			lock (_syncRoot)
			{
				if (_isDisposed)
				{
					return;
				}

				// Example: planners exist for A and B and the input is B and C; new is C and
				// deleting is A, so A is stopped and removed, C is started and added, and B's
				// planner keeps running.
				IEnumerable<TaskSchedule> newSchedules = GetNewSchedules(taskSchedules);
				IEnumerable<TaskSchedule> deletingSchedules = GetDeletingSchedules(taskSchedules);

				StopPlanners(deletingSchedules);
				DeletePlanners(deletingSchedules);

				// CreateStartedPlanners is lazy; its planners are built and started only when
				// AddPlanners enumerates the sequence, still inside the lock.
				IEnumerable<KeyValuePair<TaskSchedule, TaskPlanner>> newPlanners = CreateStartedPlanners(newSchedules);
				AddPlanners(newPlanners);
			}
		}

		private void AddPlanners(IEnumerable<KeyValuePair<TaskSchedule, TaskPlanner>> newPlanners)
		{
			_taskPlanners.AddRange(newPlanners);
		}

		private IEnumerable<TaskSchedule> GetActualSchedules(IEnumerable<TaskSchedule> newTaskSchedules)
		{
			return _taskPlanners.FindAll(pair => newTaskSchedules.Contains(pair.Key)).Select(pair => pair.Key);
		}

		private IEnumerable<TaskSchedule> GetNewSchedules(IEnumerable<TaskSchedule> newTaskSchedules)
		{
			// ToList fixes the new set before any planner is removed or added.
			return newTaskSchedules.Except(_taskPlanners.Select(pair => pair.Key)).ToList();
		}

		private IEnumerable<TaskSchedule> GetDeletingSchedules(IEnumerable<TaskSchedule> newTaskSchedules)
		{
			return _taskPlanners.Select(pair => pair.Key).Except(GetActualSchedules(newTaskSchedules));
		}

		private void DeletePlanners(IEnumerable<TaskSchedule> deletingSchedules)
		{
			_taskPlanners.RemoveAll(pair => deletingSchedules.Contains(pair.Key));
		}

		private void StopPlanners(IEnumerable<TaskSchedule> schedules)
		{
			_taskPlanners.FindAll(pair => schedules.Contains(pair.Key)).ForEach(pair => pair.Value.Stop());
		}

		private IEnumerable<KeyValuePair<TaskSchedule, TaskPlanner>> CreateStartedPlanners(IEnumerable<TaskSchedule> newSchedules)
		{
			return newSchedules.
				Select(schedule =>
				{
					var task = _taskManager.GetTaskOperator(schedule.TaskId);
					Guard.CheckNotNull(task, () => new ContractViolationException("TaskManager returned null from GetTaskOperator method."));
					var delayedJobExecuter = Guard.GetNotNull(_taskAwareDelayedJobExecuterFactory.CreateDelayedJobExecuter(task.TaskId), () => new ContractViolationException("_taskAwareDelayedJobExecuterFactory.CreateDelayedJobExecuter return null"));
					var planner = new TaskPlanner(delayedJobExecuter, schedule.DelayCalculator, task, _currentTimeProvider);
					planner.Start();
					return new KeyValuePair<TaskSchedule, TaskPlanner>(schedule, planner);
				});
		}

		private static void CheckTaskSchedulesForUniqueness(IEnumerable<TaskSchedule> taskSchedules)
		{
			// Uses TaskSchedule equality, so two schedules with the same task id but unequal delay
			// calculators both pass.
			if (taskSchedules.Distinct().Count() != taskSchedules.Count())
			{
				throw new NotSupportedException("Found not unique TaskSchedule.");
			}
		}
	}
}

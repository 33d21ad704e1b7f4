using Enterprise.Common;
using Enterprise.Common.Scheduling;
using Enterprise.Scheduling.DelayCalculators;

namespace Enterprise.Scheduling
{
	// Устанавливает связь между объектом задачи и расписанием выполнения для удобства перезаписи и сравнения.
	public sealed class TaskSchedule
	{
		/// <summary>
		/// Two schedules are equal when they have the same calculator and the same task id.
		/// Scheduler uses this to decide which planners to keep.
		/// </summary>
		public TaskSchedule(IDelayCalculator delayCalculator, string taskId)
		{
			TaskIdHelper.Check(taskId);

			DelayCalculator = Guard.GetNotNull(delayCalculator, "delayCalculator");
			TaskId = taskId;
		}

		public string TaskId { get; private set; }

		public IDelayCalculator DelayCalculator { get; private set; }

		public override string ToString()
		{
			return string.Format("DelayCalculator: {0}, TaskId: {1}.", DelayCalculator, TaskId);
		}

		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != GetType())
			{
				return false;
			}

			var taskSchedule = (TaskSchedule) obj;
			return DelayCalculator.Equals(taskSchedule.DelayCalculator) && TaskId == taskSchedule.TaskId;
		}

		public override int GetHashCode()
		{
			// Must agree with Equals, because Distinct and Except use hashing; the delay calculators
			// compare by value but keep the hash code of their instance, so only the task id is hashed.
			return TaskId.GetHashCode();
		}

		public static bool operator ==(TaskSchedule d1, TaskSchedule d2)
		{
			return Equals(d1, d2);
		}

		public static bool operator !=(TaskSchedule d1, TaskSchedule d2)
		{
			return !Equals(d1, d2);
		}
	}
}

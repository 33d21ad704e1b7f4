/*
 * Wraps an exception thrown by a task together with the task's id; the id is checked only after
 * the message, which embeds the inner exception, has been built.
 */
using System;
using Enterprise.Common.Scheduling;

namespace Enterprise.Scheduling
{
	[Serializable]
	public class TaskException : Exception
	{
		public TaskException(string taskId, Exception innerException) :
			base(string.Format("Exception thrown in task. TaskId = {0}, Exception = {1}", taskId, innerException), innerException)
		{
			TaskIdHelper.Check(taskId);

			TaskId = taskId;
		}

		public string TaskId { get; private set; }
	}
}

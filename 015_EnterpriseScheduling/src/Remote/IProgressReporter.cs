namespace Enterprise.Scheduling.Remote
{
	// Данный интерфейс необходимо реализовывать у ITask, чтобы получить удаленное взаимодействие, представленное IRemoteTaskManager.
	public interface IProgressReporter : ITask
	{
		/// <summary>
		/// The result is returned to remote callers.
		/// </summary>
		object ReportProgress();
	}
}

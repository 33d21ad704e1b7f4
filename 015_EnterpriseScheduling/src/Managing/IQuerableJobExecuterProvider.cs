namespace Enterprise.Scheduling.Managing
{
	/// <summary>
	/// Supports allows a chain of providers to find the one that handles an id.
	/// </summary>
	public interface IQuerableJobExecuterProvider : IJobExecuterProvider
	{
		// Используется для проверки, что данный IJobExecuterProvider создает JobExecuter для переданной ему задачи,
		// таким образом можно создать иерархию IJobExecuterProvider.
		bool Supports(string taskId);
	}
}

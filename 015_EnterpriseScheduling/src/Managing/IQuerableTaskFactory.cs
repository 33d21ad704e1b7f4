namespace Enterprise.Scheduling.Managing
{
	/// <summary>
	/// Supports allows a chain of factories to be searched by task id.
	/// </summary>
	public interface IQuerableTaskFactory : ITaskFactory
	{
		// Используется для проверки, что данная ITaskFactory создает задачу с переданным ей идентификатором,
		// таким образом можно создать иерархию ITaskFactory.
		bool Supports(string taskId);
	}
}

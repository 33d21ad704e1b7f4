/*
 * Exposes Run and Abort as asynchronous commands, methods to start and stop watching a remote task
 * and to request an update, and events for state updates.
 */
using System;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;

namespace Enterprise.Ui.Mmc.Presentation.TaskManaging
{
	[CLSCompliant ( true )]
	public interface IAsyncRemoteTaskOperator
	{
		IAsyncCommandExecuter Run { get; }
		IAsyncCommandExecuter Abort { get; }
		void StartWatching ();
		void StopWatching ();
		void RequestUpdate();
		event EventHandler<TaskStateUpdatedEventArgs> TaskStateUpdated;
		event Action StateUpdating;
	} //IAsyncRemoteTaskOperator
}

using System;
using System.Windows.Input;

namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
	/// <summary>
	/// Defines a command which will be executed asynchronously
	/// </summary>
	public interface IAsyncCommandExecuter : ICommand
	{
		/// <summary>
		///		Represents an action which must be invoked when execution begins
		/// </summary>
		event Action OperationStarted;

		/// <summary>
		///		Represents an action which must be invoked when execution completes successfully
		/// </summary>
		event Action OperationCompleted;

		/// <summary>
		///		Represents an action which must be invoked when execution fails
		/// </summary>
		event Action<Exception> OperationFailed;
	} //IAsyncCommandExecuter
} //ns

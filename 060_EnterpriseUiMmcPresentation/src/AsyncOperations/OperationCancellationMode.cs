namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
	public enum OperationCancellationMode
	{
		/// <summary>
		/// The operation cannot be stopped once started.
		/// </summary>
		NonCancellable,

		/// <summary>
		/// The operation will be cancelled as soon as possible, in a finite amount of time.
		/// The worker can continue execution after it has been cancelled, in this case <see cref="AsyncRemoteOperationWorker"/> checks
		/// whether the action has exceeded the expiration time. 
		/// </summary>
		Cancellable,

		/// <summary>
		/// The operation will be cancelled as fast as possible.
		/// The worker thread will throw ThreadInterruptedException exception to forcibly stop its execution.  
		/// Note that this is not necessarilly an abrupt stop as it might appear. The thread will stop when 
		/// some synchronization event takes place, during Thread.Sleep or other waiting event.
		/// </summary>
		ImmediatelyCancellable
	} //OperationCancellationMode
} //ns

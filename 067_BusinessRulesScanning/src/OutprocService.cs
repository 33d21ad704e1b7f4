using System;
using System.Threading;
using Enterprise.Common;
using Enterprise.Common.Services.ServiceProcessManagement;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// Hosts an out-of-process scanner: builds its lite container, starts the eager objects (which
	/// publish its services), tells the starting service that it is ready and stays alive until
	/// the process is ended.
	/// </summary>
	public static class OutprocService
	{
		public static void Run(Action<ILiteContainer, IEagerObjectsInitializer> registerObjects)
		{
			Guard.CheckNotNull(registerObjects, "registerObjects");

			var container = new LiteIocContainer();
			var eagerObjectsInitializer = new EagerObjectsInitializer(container);

			registerObjects(container, eagerObjectsInitializer);
			container.OnProvidersRegistrationIsComplete();
			eagerObjectsInitializer.InitializeObjects();

			// The service reads this token from the standard output before it uses the process.
			new ConsoleProcessInitializtionManager().NotifyThatProcessIsInitialized();

			// The service ends the process (through its job object) when it no longer needs it.
			Thread.Sleep(Timeout.Infinite);
		}
	}
}

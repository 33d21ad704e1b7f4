/*
 * Starts the process by handing OutprocService.Run a callback that builds an
 * AntivirusScannerContainer from the supplied container and eager-object initializer.
 */
using BusinessRules.Scanning;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Renvilia.Containers.Antivirus;

namespace Antivirus.OutprocScanner
{
	class Program
	{
		static void Main()
		{
			OutprocService.Run((container, eagerObjectsInitializer) =>
			{
				// The new instance is not stored anywhere.
				new AntivirusScannerContainer(container, eagerObjectsInitializer);
			});
		}
	}
}

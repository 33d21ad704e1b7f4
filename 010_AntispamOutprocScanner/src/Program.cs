/*
 * Program entry point that passes OutprocService.Run a callback, which builds an
 * AntispamScannerContainer from the container and eager-objects initializer that Run supplies.
 */
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using BusinessRules.Scanning;
using Renvilia.Containers.Antispam;


namespace Antispam.OutprocScanner
{
    class Program
    {
        static void Main()
        {

            OutprocService.Run((container, eagerObjectsInitializer) =>
            {
                // Start DI container in the out-of-process scanner
                new AntispamScannerContainer(container, eagerObjectsInitializer);
            });
        }
    }
}

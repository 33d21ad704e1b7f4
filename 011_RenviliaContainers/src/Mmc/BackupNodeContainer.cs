/*
 * Extends the shared node container and loads an optional backup-node container by
 * assembly-qualified type name.
 */
using Enterprise.Common.Threading;
using Enterprise.LiteContainer;
using LiteContainer.Spring;

namespace Renvilia.Containers.Mmc
{
    public class BackupNodeContainer : CommonNodeContainer
    {
        public BackupNodeContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider, ISynchronizationContext synchronizationContext) :
            base(container, applicationContextProvider)
        {
            // generalLogger() is usable here because the base constructor has already assigned it.
            OptionalContainerLoader.Load(
                "Renvilia.Containers.ReactiveTests.Optional.Mmc.BackupNodeOptionalContainer, Renvilia.Containers.ReactiveTests.Optional",
                generalLogger(),
                container,
                applicationContextProvider,
                this,
                synchronizationContext
            );
        }
    }
}

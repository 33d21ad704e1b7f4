/*
 * Builds the settings node on top of the common node container, then loads an optional container
 * for it when that type can be found.
 */
using Enterprise.LiteContainer;
using LiteContainer.Spring;
using Renvilia.ReactiveTests;
using ReactiveTests.Interfaces;

namespace Renvilia.Containers.Mmc
{
    public class SettingsNodeContainer : CommonNodeContainer
    {
        public SettingsNodeContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider, 
            Enterprise.Common.Threading.ISynchronizationContext synchronizationContext) : base(container, applicationContextProvider)
        {
            // The optional container receives the lite container, context provider, this node and
            // the synchronization context as constructor arguments.
            OptionalContainerLoader.Load("Renvilia.Containers.ReactiveTests.Optional.Mmc.SettingsNodeOptionalContainer, Renvilia.Containers.ReactiveTests.Optional", generalLogger.Invoke (),
                container, applicationContextProvider, this, synchronizationContext);
        }
    }
}

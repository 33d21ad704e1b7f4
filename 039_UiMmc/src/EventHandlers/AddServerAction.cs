/*
 * MMC action handler that asks the injected connection manager to create a connection.
 * ServerConnectionManager must be set before the action fires, otherwise the call throws
 * NullReferenceException.
 */
using Enterprise.Ui.Mmc.ConnectionManagement;
using Microsoft.ManagementConsole;

namespace Ui.Mmc.EventHandlers
{
    public class AddServerAction
    {
        public IServerConnectionManager ServerConnectionManager { private get; set; }
        public void OnServerAdding(object sender, ActionEventArgs e)
        {
            ServerConnectionManager.CreateConnection();
        }
    }
}

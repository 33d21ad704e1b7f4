/*
 * Cancelable event data carrying a non-null server name, raised before a server connection is
 * added.
 */
using System.ComponentModel;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.ConnectionManagement
{
    public sealed class ConnectionAddingEventArgs : CancelEventArgs
    {
        public ConnectionAddingEventArgs(string serverName)
        {
            ServerName = Guard.GetNotNull(serverName, "serverName");
        }

        public string ServerName { get; private set; }
    }
}

/*
 * Builds a command that removes the named server's connection through the connection manager. Both
 * arguments are checked up front, and the lambda captures them so the removal happens only when
 * the command executes.
 */
using System.Windows.Input;

using Enterprise.Common;
using Enterprise.Ui.Mmc.ConnectionManagement;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Ui.Mmc.Presentation.UtilityCommands
{
    public static class RemoveServerCommandFactory
    {
        public static ICommand CreateRemoveServerCommand(IServerConnectionManager connectionManager, string serverName)
        {
            Guard.CheckNotNull(connectionManager, "connectionManager");
            Guard.CheckNotNull(serverName, "serverName");

            return new CommandSkeleton(() => connectionManager.RemoveConnection(serverName));
        }
    }
}

/*
 * Looks up the MMC scope node for a given server name.
 */
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc
{
    public interface IServerNodeContainer
    {
        ScopeNode GetServerNode(string serverName);
    }
}

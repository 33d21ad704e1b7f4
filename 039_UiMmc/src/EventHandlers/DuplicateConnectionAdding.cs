/*
 * Tells the user that a server connection being added already exists. The constructor rejects null
 * collaborators. OnDuplicateConnectionCreating inserts the server name as format argument 0 into
 * the localized duplicate-connection message and shows it with no icon.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc;
using Microsoft.ManagementConsole;
using System.Windows.Forms;

namespace Ui.Mmc.EventHandlers
{
    public sealed class DuplicateConnectionAdding
    {
        readonly IUserNotifier _userNotifier;
        readonly IResourceProvider _resourceProvider;

        public DuplicateConnectionAdding(IUserNotifier userNotifier, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(Values.Create(userNotifier, resourceProvider));

            _userNotifier = userNotifier;
            _resourceProvider = resourceProvider;
        }

        public void OnDuplicateConnectionCreating(string serverName)
        {
            _userNotifier.Notify(MessageBoxIcon.None, string.Format(_resourceProvider.GetString_RootPane_DuplicateConnectionFound(),serverName));
        }
    }
}

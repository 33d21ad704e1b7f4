/*
 * Holds one non-null message and, when PresentMessage is called, passes it to the user notifier
 * with the information icon.
 */
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc
{
    public sealed class UserMessagePresenter
    {
        private readonly IUserNotifier _userNotifier;
        private readonly string _message;
        private readonly IResourceProvider _resourceProvider;

        public UserMessagePresenter(IUserNotifier userNotifier, string message, IResourceProvider resourceProvider)
        {
            // Rejects null for all three arguments at construction, so PresentMessage needs no
            // further checks.
            AdvancedGuard.CheckValuesNotNull(new { userNotifier, message, resourceProvider });

            _userNotifier = userNotifier;
            _message = message;
            _resourceProvider = resourceProvider;
        }

        public void PresentMessage()
        {
            _userNotifier.Notify(MessageBoxIcon.Information, _message);
        }
    }
}

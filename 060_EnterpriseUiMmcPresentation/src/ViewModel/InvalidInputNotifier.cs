using System;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// Notifies user about invalid user input.
    /// </summary>
    public sealed class InvalidInputNotifier : IInvalidInputNotifier
    {
        /// <summary>
        /// Provides text of notification.
        /// </summary>
        private readonly IResourceProvider _resourceProvider;

        /// <summary>
        /// Allows to present notification to user.
        /// </summary>
        private readonly IUserNotifier _userNotifier;

        /// <summary>
        /// Initializes new instance of <see cref="InvalidInputNotifier"/>.
        /// </summary>
        /// <param name="resourceProvider">Provides text of notification.</param>
        /// <param name="userNotifier">Allows to present notification to user.</param>
        public InvalidInputNotifier(IResourceProvider resourceProvider, IUserNotifier userNotifier)
        {
            // Both dependencies are required; no notification can be shown without either.
            AdvancedGuard.CheckValuesNotNull(resourceProvider, userNotifier);
            _resourceProvider = resourceProvider;
            _userNotifier = userNotifier;
        }

        /// <summary>
        /// Notifies user about invalid input.
        /// </summary>
        public void NotifyInvalidInput(String validationError)
        {
            // The resource string is a format template whose {0} receives the validation error
            // text.
            _userNotifier.Notify(MessageBoxIcon.Error,
                String.Format(_resourceProvider.GetString_Common_ValidationError(), validationError));
        }
    }
}

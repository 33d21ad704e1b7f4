using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Logging.ViewModel
{
    /// <summary>
    /// The category localizer of the logging view model: the display name of a logging component id
    /// is the string resource Logging_Component_&lt;id&gt;.
    /// </summary>
    public sealed class LoggingComponentLocalizer : ResourceProviderBase
    {
        private const string KeyPrefix = "Logging_Component_";
        private readonly IResourceProvider _resourceProvider;

        public LoggingComponentLocalizer(IResourceProvider resourceProvider)
        {
            _resourceProvider = Guard.GetNotNull(resourceProvider, "resourceProvider");
        }

        protected override bool FindResource(string resourceName, out object resource)
        {
            var found = _resourceProvider.HasResource(KeyPrefix + resourceName);
            resource = found ? _resourceProvider.GetResource(KeyPrefix + resourceName) : null;
            return found;
        }
    }
}

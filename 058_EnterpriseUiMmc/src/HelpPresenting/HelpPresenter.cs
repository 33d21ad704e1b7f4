/*
 * Turns a help topic id into a full path by putting the prefix before the resource string stored
 * under that id, and hands the path to a wrapped help presenter.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.HelpPresenting
{
    public sealed class HelpPresenter : IHelpPresenter, IHelpTopicResolver
    {
        private readonly IHelpPresenter _helpPresenter;
        private readonly string _helpTopicPrefix;
        private readonly IResourceProvider _resourceProvider;

        public HelpPresenter(string helpTopicPrefix, IHelpPresenter helpPresenter, IResourceProvider resourceProvider)
        {
            _helpPresenter = Guard.GetNotNull(helpPresenter, "helpPresenter");
            _resourceProvider = Guard.GetNotNull(resourceProvider, "resourceProvider");
            // Only the prefix may be null; concatenation then treats it as empty.
            _helpTopicPrefix = helpTopicPrefix;
        }

        public void ShowHelpTopic(string helpTopicId)
        {
            Guard.CheckNotNull(helpTopicId, "helpTopicId");

            _helpPresenter.ShowHelpTopic(GetHelpTopicFullPath(helpTopicId));
        }

        public string GetHelpTopicFullPath(string helpTopicId)
        {
            Guard.CheckNotNull(helpTopicId, "helpTopicId");

            // With prefix "guide.chm::/" and resource value "servers.htm", the result is
            // "guide.chm::/servers.htm".
            return _helpTopicPrefix + _resourceProvider.GetString(helpTopicId);
        }
    }
}

/*
 * Represents a connected server as a selectable item. The Select command, the Return key and the
 * Activate context entry all raise the same Selected event. Context menu entries pair localized
 * captions with commands in the fixed order Activate, Delete, Help. Delete uses the remove command
 * passed in, and Help opens a fixed help topic. ToString returns the server name.
 */
using System.Windows.Input;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.HelpPresenting;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class ConnectedServerViewModel : ServerViewModel
    {
        /// <summary>
        /// Help topic opened by the Help context entry.
        /// </summary>
        private const string HelpTopicId = "ServerNode_General";

        public ConnectedServerViewModel(string serverName, ICommand removeCommand, IHelpPresenter helpPresenter, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(serverName, removeCommand, helpPresenter, resourceProvider);

            ServerName = serverName;

            // The lambda reads the Selected field at execution time, so handlers added after
            // construction are still called.
            Select = new CommandSkeleton(() => Selected());
            KeyDownCommand = new CommandSkeleton(KeyboardKeyHandler);

            // Must run after Select is assigned, because the Activate entry stores that command
            // instance; any earlier and the entry would hold null.
            ContextCommands = CreateContextMenuCommands(removeCommand, helpPresenter, resourceProvider);
        }

        public string ServerName { get; private set; }

        public ICommand Select { get; private set; }
        /// <summary>
        /// Starts with a do-nothing handler so raising it needs no null check.
        /// </summary>
        public event System.Action Selected = Enterprise.Common.Actions.DoNothing;

        public ICommand KeyDownCommand { get; private set; }

        public System.Collections.ObjectModel.ReadOnlyCollection<System.Collections.Generic.KeyValuePair<string, ICommand>> ContextCommands { get; private set; }

        public override string ToString()
        {
            return ServerName;
        }

        private void KeyboardKeyHandler(object state)
        {
            // Any parameter other than KeyEventArgs throws NotSupportedException naming the
            // expected type.
            var args = Guard.GetNotNull(state as System.Windows.Input.KeyEventArgs, () => new System.NotSupportedException("state must be of " + typeof(System.Windows.Input.KeyEventArgs) + " type."));
            // Only Return selects the server; other keys are left unhandled for other handlers.
            if (args.Key != System.Windows.Input.Key.Return)
            {
                return;
            }
            Selected();
            // The key is marked handled only after Selected has run, so no other handler processes
            // that Return press.
            args.Handled = true;
        }

        private System.Collections.ObjectModel.ReadOnlyCollection<System.Collections.Generic.KeyValuePair<string, ICommand>> CreateContextMenuCommands(ICommand removeCommand, IHelpPresenter helpPresenter, IResourceProvider resourceProvider)
        {
            ICommand helpCommand = new CommandSkeleton(() => helpPresenter.ShowHelpTopic(HelpTopicId));

            return new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, ICommand>>
                       {
                           new System.Collections.Generic.KeyValuePair<string, ICommand>(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_Activate(resourceProvider), Select),
                           new System.Collections.Generic.KeyValuePair<string, ICommand>(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_Delete(resourceProvider), removeCommand),
                           new System.Collections.Generic.KeyValuePair<string, ICommand>(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_Help(resourceProvider), helpCommand)
                       }.AsReadOnly();
        }
    }
}

/*
 * Wraps an MMC ActionGroup so that its sub-items are kept as an observable collection of
 * MmcActionsPaneItem. An internal MmcActionsPane copies the visible entries of that collection
 * into the group's native Items list.
 */
using System.Collections.ObjectModel;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc.Presentation.Actions
{
    public sealed class MmcActionGroup : MmcActionPaneExtendedItem
    {
        private readonly MmcActionsPane _provider;
        private readonly ActionGroup _wrapped;

        public MmcActionGroup()
            : base(new ActionGroup())
        {
            _wrapped = (ActionGroup)WrappedExtendedItem;
            // Replacing Items later goes through the pane's ViewModel setter, which clears the
            // native list and refills it from the new collection.
            _provider = new MmcActionsPane
                            {
                                View = _wrapped.Items,
                                ViewModel = new ObservableCollection<MmcActionsPaneItem>()
                            };
        }

        public bool RenderAsRegion
        {
            get { return _wrapped.RenderAsRegion; }
            set { _wrapped.RenderAsRegion = value; }
        }

        public ObservableCollection<MmcActionsPaneItem> Items
        {
            get { return _provider.ViewModel; }
            set { _provider.ViewModel = value; }
        }
    }
}

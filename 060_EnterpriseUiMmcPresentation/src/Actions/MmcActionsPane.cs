using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Enterprise.Common;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc.Presentation.Actions
{
    /// <summary>
    /// Mediates between a view model collection of MmcActionItems and a view collection of visible ActionItems.
    /// </summary>
    /// <remarks>
    /// This class provide support for toggling action items visibility without otherwise affecting actions actual availability in the console.
    /// The rationale is that the ActionsPaneItemCollection is a legacy from an older API, which is inconvenient to expose as the sole means of displaying actions directly
    /// in the view model, which are traditionally a collection of descriptions (strings, view info...) of how something in the view can be performed (thus meeting the needs
    /// of the user who want something and the view which provides the means), toggling (hiding/showing) things in view model makes no sense, certainly not in an abstract way,
    /// while a very pragmatic, view specific way is needed - which is this class.
    /// </remarks>
    public sealed class MmcActionsPane
    {
        /// <summary>
        /// Starts non-null and subscribed, so items can be added before View is set; setting View
        /// later fills it.
        /// </summary>
        private ObservableCollection<MmcActionsPaneItem> _viewModel = new ObservableCollection<MmcActionsPaneItem>();
        private ActionsPaneItemCollection _view;

        public MmcActionsPane()
        {
            SubscribeToViewModel();
        }

        public ObservableCollection<MmcActionsPaneItem> ViewModel
        {
            get
            {
                return _viewModel;
            }
            // Unsubscribing first keeps the old collection from still editing the view. Null is
            // allowed and leaves the view empty.
            set
            {
                UnsubscribeFromViewModel();
                _viewModel = value;
                SubscribeToViewModel();
                OnBindingChange();
            }
        }

        public ActionsPaneItemCollection View
        {
            get
            {
                return _view;
            }
            set
            {
                _view = value;
                OnBindingChange();    
            }
        }

        private void UnsubscribeFromViewModel()
        {
            if (_viewModel == null) return;
            _viewModel.CollectionChanged -= OnViewModelCollectionChanged;
            foreach (var item in _viewModel) item.VisibilityChanged -= OnItemVisibilityChanged;
        }

        private void SubscribeToViewModel()
        {
            if (_viewModel == null) return;
            _viewModel.CollectionChanged += OnViewModelCollectionChanged;
        }

        /// <summary>
        /// Without a view nothing is tracked; the next binding change rebuilds everything. Replace
        /// and Move are not supported and throw.
        /// </summary>
        private void OnViewModelCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            if (View == null) return;

            switch (eventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    OnItemsAdded(eventArgs.NewItems.Cast<MmcActionsPaneItem>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    OnItemsRemoved(eventArgs.OldItems.Cast<MmcActionsPaneItem>(), eventArgs.OldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    OnBindingChange();
                    break;
                default:
                    throw new InvalidEnumValueException(eventArgs.Action);
            }
        }

        /// <summary>
        /// The index is that of the first removed item; after removal the later items shift down,
        /// so the same index works for each. Only visible items occupy a slot in the view.
        /// </summary>
        private void OnItemsRemoved(System.Collections.Generic.IEnumerable<MmcActionsPaneItem> items, int index)
        {
            foreach (var item in items)
            {
                item.VisibilityChanged -= OnItemVisibilityChanged;
                // An item reaches the view only if visible, so only visible items are removed from
                // it.
                if(View != null && item.Visible) RemoveVisibleItemFromView(index);
            }
        }

        private void OnItemsAdded(System.Collections.Generic.IEnumerable<MmcActionsPaneItem> items)
        {
            foreach (var item in items)
            {
                item.VisibilityChanged -= OnItemVisibilityChanged;
                item.VisibilityChanged += OnItemVisibilityChanged;
                InsertItemToView(item);
            }
        }

        /// <summary>
        /// Rebuilds the view from scratch and subscribes every model item again.
        /// </summary>
        private void OnBindingChange()
        {
            if (View == null) return;
            View.Clear();
            if (ViewModel == null) return;
            OnItemsAdded(ViewModel);
        }

        /// <summary>
        /// Maps a model index to a view index by counting the visible items before it. Example:
        /// model visibilities true, false, true; model index 2 maps to view index 1.
        /// </summary>
        private int GetVisibilityIndex(int baseIndex)
        {
            if (baseIndex == 0) return 0;
            return ViewModel.Take(baseIndex).Aggregate(0, (sum, item) => sum + (item.Visible?1:0));
        }

        private void InsertItemToView(MmcActionsPaneItem item)
        {
            if (!item.Visible) return;
            // The item must already be in the model, because its position is found by IndexOf.
            View.Insert(GetVisibilityIndex(ViewModel.IndexOf(item)), item.ToActionPaneItem());
        }

        private void OnItemVisibilityChanged(object sender, System.EventArgs e)
        {
            var changedItem = (MmcActionsPaneItem) sender;
            // The item's flag has already changed, and it does not count itself because only items
            // before it are counted.
            if (changedItem.Visible) InsertItemToView(changedItem);
            else RemoveVisibleItemFromView(changedItem);
        }

        private void RemoveVisibleItemFromView(int modelViewIndex)
        {
            View.RemoveAt(GetVisibilityIndex(modelViewIndex));
        }

        private void RemoveVisibleItemFromView(MmcActionsPaneItem item)
        {
            RemoveVisibleItemFromView(ViewModel.IndexOf(item));
        }
    }
}

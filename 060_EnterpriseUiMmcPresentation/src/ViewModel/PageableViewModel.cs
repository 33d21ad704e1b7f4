namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using Enterprise.Common;
    using Enterprise.Common.Collections;

    /// <summary>
    /// Provides a view model that allows for paged presentation of sorted and filtered items.
    /// </summary>
    /// <typeparam name="TItem">The type of items to provide paging for.</typeparam>
    public sealed class PageableViewModel<TItem> :
        ViewModelBase
    {
        private readonly ISortedItemsProvider<TItem> _sortedItemsProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageableViewModel&lt;TItem&gt;"/> class.
        /// </summary>
        /// <param name="pageNavigator">The view model that provides control over the displayed paged.</param>
        /// <param name="sortedItemsProvider">The provider of sorted (and possibly filtered) items to display paged content for.</param>
        /// <exception cref="ArgumentNullException">Raised when any parameter is <see langword="null"/>.</exception>
        public PageableViewModel(PageNavigatorViewModel pageNavigator, ISortedItemsProvider<TItem> sortedItemsProvider)
        {
            AdvancedGuard.CheckValuesNotNull(pageNavigator, sortedItemsProvider);

            VisibleItems = new ObservableCollection<TItem>();
            PageNavigator = pageNavigator;
            _sortedItemsProvider = sortedItemsProvider;

            // The provider's event keeps a reference to this instance for as long as the provider
            // lives, because it is never detached here.
            sortedItemsProvider.FilteredAndSortedItems.Changed += OnItemsChanged;
            // This fills VisibleItems and sets ItemCount before the first render. It also attaches
            // the navigator handlers for the first time.
            OnItemsChanged();
        }

        /// <summary>
        /// Gets the <see cref="PageNavigatorViewModel"/> instance that contains information about page navigation.
        /// </summary>
        public PageNavigatorViewModel PageNavigator
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the collection of items currently visible to user.
        /// </summary>
        /// <remarks>
        /// This collection may contain from 0 to page size of paged items.
        /// </remarks>
        public ObservableCollection<TItem> VisibleItems
        {
            get;
            private set;
        }

        /// <summary>
        /// Sorts items.
        /// </summary>
        /// <param name="sortMemberPath">The sort member path.</param>
        /// <param name="sortDirection">The sort direction.</param>
        public void Sort(string sortMemberPath, ListSortDirection sortDirection)
        {
            _sortedItemsProvider.Sort(sortMemberPath, sortDirection);
        }

        private void OnItemsChanged()
        {
            // The navigator's handlers are detached while ItemCount is updated, because that
            // setter can clamp CurrentPage and fire CurrentPageChanged. The single Refresh call
            // below then runs once instead of once per event.
            UnsubsribePageNavigatorEvents();
            PageNavigator.ItemCount = _sortedItemsProvider.FilteredAndSortedItems.Count;
            SubsribePageNavigatorEvents();

            Refresh();
        }

        private void Refresh()
        {
            var actualSortedItems = _sortedItemsProvider.FilteredAndSortedItems;
            var currentPage = PageNavigator.CurrentPage;
            var pageSize = PageNavigator.ActualPageSize;
            // Page numbers start at 1, so page 3 with a page size of 10 skips 20 items and takes
            // up to 10. A page size of 0 gives an empty page.
            var itemsOnCurrentPage = actualSortedItems.Take((currentPage - 1) * pageSize, pageSize);

            VisibleItems.ReplaceContentWithRange(itemsOnCurrentPage);
        }

        private void UnsubsribePageNavigatorEvents()
        {
            // Removing the handlers before adding them keeps every handler attached exactly once.
            // This holds however many times OnItemsChanged runs.
            PageNavigator.ActualPageSizeChanged -= Refresh;
            PageNavigator.CurrentPageChanged -= Refresh;
        }

        private void SubsribePageNavigatorEvents()
        {
            PageNavigator.ActualPageSizeChanged += Refresh;
            PageNavigator.CurrentPageChanged += Refresh;
        }
    }
}

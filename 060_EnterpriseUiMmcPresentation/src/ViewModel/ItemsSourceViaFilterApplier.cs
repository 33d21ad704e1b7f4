/*
 * Keeps two item providers: one holds every item, and the other holds the items that pass the
 * current filter, ordered by the current sort member. Each call to Sort, ApplyFilter or Change
 * stores its argument and rebuilds the second provider from the first. Filter and sort therefore
 * persist across each other and across new item sets. Sort keys come from the member lookup
 * function supplied by the derived class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public abstract class ItemsSourceViaFilterApplier<TItem> : ISortedItemsProvider<TItem>, IFilterApplier<TItem>
    {
        private readonly Func<TItem, string, object> _getMemberFunc;
        private string _sortMemberPath;
        private ListSortDirection _sortDirection;
        private readonly ItemsProvider<TItem> _allItems = new ItemsProvider<TItem>();
        private readonly ItemsProvider<TItem> _filteredAndSortedItems = new ItemsProvider<TItem>();
        /// <summary>
        /// Starts by accepting every item, so all items pass until ApplyFilter is called.
        /// </summary>
        private Predicate<TItem> _filter = Functions.GetTrue;

        protected ItemsSourceViaFilterApplier(IEnumerable<TItem> items, Func<TItem, string, object> getMemberFunc)
        {
            AdvancedGuard.CheckValuesNotNull(items, getMemberFunc);

            _getMemberFunc = getMemberFunc;
            // Rebuild here, so FilteredAndSortedItems holds the items before any Sort, ApplyFilter or
            // Change is called.
            _allItems.Change(items);
            UpdateFilteredAndSortedItems();
        }

        public IItemsProvider<TItem> AllItems
        {
            get
            {
                return _allItems;
            }
        }

        public IItemsProvider<TItem> FilteredAndSortedItems
        {
            get
            {
                return _filteredAndSortedItems;
            }
        }

        public void Sort(string sortMemberPath, ListSortDirection sortDirection)
        {
            Guard.CheckNotEmpty(sortMemberPath, "sortMemberPath");

            _sortMemberPath = sortMemberPath;
            _sortDirection = sortDirection;
            UpdateFilteredAndSortedItems();
        }

        public void ApplyFilter(Predicate<TItem> filter)
        {
            AdvancedGuard.CheckValuesNotNull(filter);

            _filter = filter;
            UpdateFilteredAndSortedItems();
        }

        public void Change(IEnumerable<TItem> items)
        {
            AdvancedGuard.CheckValuesNotNull(items);

            _allItems.Change(items);
            UpdateFilteredAndSortedItems();
        }

        private void UpdateFilteredAndSortedItems()
        {
            var itemsWithFilter = _allItems.TakeAll().Where(item => _filter(item));
            // With no sort member set yet, the filtered items keep their source order.
            if (string.IsNullOrEmpty(_sortMemberPath))
            {
                // ToList materializes the result, so a later change to the filter or the source
                // does not alter this provider until the next rebuild.
                _filteredAndSortedItems.Change(itemsWithFilter.ToList());
                return;
            }

            // A null sort key throws InvalidOperationException naming the item and member. Keys
            // are compared with the default comparer, so they must be comparable with each other.
            Func<TItem, object> memberNameGetter = item => Guard.GetNotNull(
                _getMemberFunc(item, _sortMemberPath), 
                () => new InvalidOperationException(String.Format("{0} returns null value for {1} member.", item, _sortMemberPath)));

            // Both orderings are stable, so items with equal keys keep their filtered order.
            if (_sortDirection == ListSortDirection.Ascending)
                itemsWithFilter = itemsWithFilter.OrderBy(memberNameGetter);
            else if (_sortDirection == ListSortDirection.Descending)
                itemsWithFilter = itemsWithFilter.OrderByDescending(memberNameGetter);

            _filteredAndSortedItems.Change(itemsWithFilter.ToList());
        }
    }
}

/*
 * Attaches paging behaviour to a DataGrid whose DataContext is a PageableViewModel of the given
 * item type. The context object created by Setup lives on through the grid's event subscriptions.
 * It binds the grid's items to the view model's visible items and pushes the number of rows that
 * fit into the page navigator on every layout pass. It also routes column sorting to the view
 * model instead of the grid's own sort.
 */
using System;
using System.ComponentModel;
using Enterprise.Common;
using Microsoft.Windows.Controls;
using ScrollContentPresenter = System.Windows.Controls.ScrollContentPresenter;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class PageableDataGridBehavior
    {
        public static void Setup<TItem>(DataGrid dataGrid)
        {
            AdvancedGuard.CheckValuesNotNull(dataGrid);

            Func<int> getActualPageSize =
                () =>
                    {
                        // The first row found serves as the height sample. With no row rendered
                        // yet, one row per page is assumed.
                        DataGridRow item = WpfHelper.FindChild<DataGridRow>(dataGrid);
                        if (item != null)
                        {
                            ScrollContentPresenter presenter = WpfHelper.FindChild<ScrollContentPresenter>(dataGrid, "PART_ScrollContentPresenter");
                            // Example: a 300-pixel presenter over 24-pixel rows gives 12 rows.
                            // Rounding down leaves partly shown rows out, and the minimum is one.
                            return Math.Max((int)(presenter.ActualHeight / item.ActualHeight), 1);
                        }
                        return 1;
                    };

            new PageableDataGridBehaviorContext<TItem>(dataGrid, getActualPageSize);
        }

        public static void Setup<TItem>(DataGrid dataGrid, Func<int> getActualPageSize)
        {
            AdvancedGuard.CheckValuesNotNull(dataGrid, getActualPageSize);
            new PageableDataGridBehaviorContext<TItem>(dataGrid, getActualPageSize);
        }

        private sealed class PageableDataGridBehaviorContext<TItem>
        {
            private readonly DataGrid _dataGrid;
            private readonly Func<int> _getActualPageSize;

            public PageableDataGridBehaviorContext(DataGrid dataGrid, Func<int> getActualPageSize)
            {
                _dataGrid = dataGrid;
                _getActualPageSize = getActualPageSize;
                dataGrid.DataContextChanged += (_, __) => OnDataContextChanged();
                dataGrid.LayoutUpdated += (_, __) => OnLayoutUpdated();
                dataGrid.Sorting += OnSorting;
            }

            private PageableViewModel<TItem> GetViewModel()
            {
                // The cast throws if the DataContext is some other type. A null DataContext yields
                // null.
                return (PageableViewModel<TItem>)_dataGrid.DataContext;
            }
            
            private void OnDataContextChanged()
            {
                var viewModel = GetViewModel();
                if (viewModel == null)
                    return;
                _dataGrid.ItemsSource = viewModel.VisibleItems;
                RefreshActualPageSize(viewModel.PageNavigator);
            }
            
            private void OnLayoutUpdated()
            {
                var viewModel = GetViewModel();
                if (viewModel != null)
                    RefreshActualPageSize(viewModel.PageNavigator);
            }
            
            private void RefreshActualPageSize(PageNavigatorViewModel viewModel)
            {
                viewModel.ActualPageSize = _getActualPageSize();
            }
            
            private void OnSorting(object unused, DataGridSortingEventArgs eventArgs)
            {
                var initiatingColumn = eventArgs.Column;
                var direction = initiatingColumn.SortDirection;
                // Flips the column's direction, so an unsorted column sorts ascending first. The
                // event is then marked handled so the grid does not sort itself.
                initiatingColumn.SortDirection = direction == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                GetViewModel().Sort(initiatingColumn.SortMemberPath, initiatingColumn.SortDirection.Value);
                eventArgs.Handled = true;
            }
        }
    }
}

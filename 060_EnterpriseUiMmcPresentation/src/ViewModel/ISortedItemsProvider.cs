/*
 * Sorts by a member path and a direction, and exposes the filtered, sorted result as an
 * IItemsProvider.
 */
using System.ComponentModel;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	public interface ISortedItemsProvider <TItem>
	{
		IItemsProvider<TItem> FilteredAndSortedItems { get; }
		void Sort ( string sortMemberPath, ListSortDirection sortDirection );
	}
}

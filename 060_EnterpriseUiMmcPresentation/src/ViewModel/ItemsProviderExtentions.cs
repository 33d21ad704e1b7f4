/*
 * Returns every item of a provider by asking for a page that starts at zero and whose size is the
 * current count.
 */
using System.Collections.Generic;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public static class ItemsProviderExtentions
    {
        public static IEnumerable<T> TakeAll<T>(this IItemsProvider<T> itemsProvider)
        {
            AdvancedGuard.CheckValuesNotNull(itemsProvider);
            return itemsProvider.Take(0, itemsProvider.Count);
        }
    }
}

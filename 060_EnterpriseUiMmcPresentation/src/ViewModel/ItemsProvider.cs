/*
 * Holds a replaceable sequence, serves its count and pages from it, and raises Changed after each
 * replacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class ItemsProvider<T> : IItemsProvider<T>
    {
        public event Action Changed = Enterprise.Common.Actions.DoNothing;

        private IEnumerable<T> _items = Enumerable.Empty<T>();

        public int Count
        {
            get
            {
                // The sequence is stored as given, not copied. Count and Take enumerate it anew on
                // each call, so they reflect later changes to the source.
                return _items.Count();
            }
        }

        public IEnumerable<T> Take(int firstIndex, int count)
        {
            Guard.CheckTrue(firstIndex >= 0, "firstIndex");
            Guard.CheckTrue(count >= 0, "count");
            return _items.Skip(firstIndex).Take(count);
        }

        public void Change(IEnumerable<T> items)
        {
            AdvancedGuard.CheckValuesNotNull(items);
            _items = items;
            Changed();
        }
    }
}

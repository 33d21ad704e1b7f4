/*
 * List of service objects that rejects null on both insert and replace, so each stored item can be
 * asked for its runtime type during lookup.
 */
using System.Collections.ObjectModel;

namespace Enterprise.Common.Services
{
    internal sealed class ServiceCollection : Collection<object>
    {
        protected override void InsertItem(int index, object item)
        {
            Guard.CheckNotNull(item, "item");
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, object item)
        {
            Guard.CheckNotNull(item, "item");
            base.SetItem(index, item);
        }
    }
}

// Stand-in for the MMC 3.0 SDK: the ordered entries of an actions pane (or of an action group).
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.ManagementConsole
{
    public sealed class ActionsPaneItemCollection : IEnumerable
    {
        private readonly List<ActionsPaneItem> _items = new List<ActionsPaneItem>();

        public int Count
        {
            get { return _items.Count; }
        }

        public ActionsPaneItem this[int index]
        {
            get { return _items[index]; }
        }

        public void Clear()
        {
            _items.Clear();
        }

        public void Insert(int index, ActionsPaneItem item)
        {
            _items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}

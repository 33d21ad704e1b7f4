// Stand-in for the MMC 3.0 SDK: the pages a scope node gives for its property sheet.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.ManagementConsole
{
    public sealed class PropertyPageCollection : IEnumerable
    {
        private readonly List<PropertyPage> _pages = new List<PropertyPage>();

        internal PropertyPageCollection()
        {
        }

        public int Count
        {
            get { return _pages.Count; }
        }

        public void Add(PropertyPage page)
        {
            _pages.Add(page);
        }

        public IEnumerator GetEnumerator()
        {
            return _pages.GetEnumerator();
        }
    }
}

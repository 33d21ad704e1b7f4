// Stand-in for the MMC 3.0 SDK: the views of a scope node and the one shown when it is selected.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.ManagementConsole
{
    public sealed class ViewDescriptionCollection : IEnumerable
    {
        private readonly List<ViewDescription> _descriptions = new List<ViewDescription>();

        public int DefaultIndex { get; set; }

        public void Add(ViewDescription viewDescription)
        {
            _descriptions.Add(viewDescription);
        }

        public IEnumerator GetEnumerator()
        {
            return _descriptions.GetEnumerator();
        }
    }
}

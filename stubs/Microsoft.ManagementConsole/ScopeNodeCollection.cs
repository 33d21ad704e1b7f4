// Stand-in for the MMC 3.0 SDK: the child nodes of a scope node, in the order they were added.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.ManagementConsole
{
    public sealed class ScopeNodeCollection : IEnumerable
    {
        private readonly ScopeNode _owner;
        private readonly List<ScopeNode> _nodes = new List<ScopeNode>();

        internal ScopeNodeCollection(ScopeNode owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public void Add(ScopeNode node)
        {
            node.Parent = _owner;
            _nodes.Add(node);
        }

        /// <summary>
        /// A node that is not a child (null included) is ignored.
        /// </summary>
        public void Remove(ScopeNode node)
        {
            if (_nodes.Remove(node))
                node.Parent = null;
        }

        public IEnumerator GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }
}

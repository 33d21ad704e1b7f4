// Stand-in for Spring.NET's ManagedList / ManagedDictionary: a resolved <list> or <dictionary>, shaped once the type it is given to is known.
using System;
using System.Collections.Generic;

namespace Spring.Objects.Factory.Support
{
    internal sealed class ManagedList
    {
        public ManagedList(Type elementType, List<object> items)
        {
            ElementType = elementType;
            Items = items;
        }

        public Type ElementType { get; private set; }
        public List<object> Items { get; private set; }
    }

    internal sealed class ManagedDictionary
    {
        public ManagedDictionary(Type keyType, Type valueType, List<KeyValuePair<object, object>> entries)
        {
            KeyType = keyType;
            ValueType = valueType;
            Entries = entries;
        }

        public Type KeyType { get; private set; }
        public Type ValueType { get; private set; }
        public List<KeyValuePair<object, object>> Entries { get; private set; }
    }
}

// Stand-in for Spring.NET's value holders (TypedStringValue, RuntimeObjectReference, ManagedList, ManagedDictionary, ...): a value as the XML writes it.
using System.Collections.Generic;

namespace Spring.Objects.Factory.Support
{
    internal abstract class ValueSpec
    {
    }

    /// <summary>
    /// Text, converted to the type it is given to (or to TypeName where the XML names one).
    /// </summary>
    internal sealed class LiteralValue : ValueSpec
    {
        public LiteralValue(string text, string typeName)
        {
            Text = text;
            TypeName = typeName;
        }

        public string Text { get; private set; }
        public string TypeName { get; private set; }
    }

    internal sealed class RefValue : ValueSpec
    {
        public RefValue(string name, bool fromParent)
        {
            Name = name;
            FromParent = fromParent;
        }

        public string Name { get; private set; }
        public bool FromParent { get; private set; }
    }

    internal sealed class NullValue : ValueSpec
    {
    }

    internal sealed class ListValue : ValueSpec
    {
        public ListValue(string elementTypeName, List<ValueSpec> items)
        {
            ElementTypeName = elementTypeName;
            Items = items;
        }

        public string ElementTypeName { get; private set; }
        public List<ValueSpec> Items { get; private set; }
    }

    internal sealed class DictionaryValue : ValueSpec
    {
        public DictionaryValue(string keyTypeName, string valueTypeName, List<KeyValuePair<ValueSpec, ValueSpec>> entries)
        {
            KeyTypeName = keyTypeName;
            ValueTypeName = valueTypeName;
            Entries = entries;
        }

        public string KeyTypeName { get; private set; }
        public string ValueTypeName { get; private set; }
        public List<KeyValuePair<ValueSpec, ValueSpec>> Entries { get; private set; }
    }

    internal sealed class InnerObjectValue : ValueSpec
    {
        public InnerObjectValue(ObjectDefinition definition)
        {
            Definition = definition;
        }

        public ObjectDefinition Definition { get; private set; }
    }

    /// <summary>
    /// "@(name)" followed by ".Member" steps: the named object, then each property or field in turn.
    /// </summary>
    internal sealed class ExpressionValue : ValueSpec
    {
        public ExpressionValue(string expression)
        {
            Expression = expression;
        }

        public string Expression { get; private set; }
    }
}

/*
 * Wraps another serializer provider so that it also serves Nullable<T>: CanHandle and
 * GuardedHandle unwrap T and ask the inner provider about it. A nullable type gets a
 * NullableSerializer, which writes values through T's serializer and writes nulls as an empty
 * xsi:nil element named after T. Other types go to the inner provider unchanged.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace Enterprise.Common.XmlSerialization
{
    /// <summary>
    /// Adds Nullable&lt;T&gt; to what the inner provider serializes: a value is written by the
    /// serializer of T, a null as an element marked xsi:nil.
    /// </summary>
    public sealed class NullableTypesSupportingXmlSerializersProvider : XmlSerializerProviderBase
    {
        private readonly IXmlSerializerProvider _innerProvider;

        public NullableTypesSupportingXmlSerializersProvider(IXmlSerializerProvider innerProvider)
        {
            _innerProvider = Guard.GetNotNull(innerProvider, "innerProvider");
        }

        public override bool CanHandle(Type targetType)
        {
            // A null type is passed on as it is, so the inner provider decides about it.
            var underlyingType = targetType == null ? null : Nullable.GetUnderlyingType(targetType);
            return underlyingType != null ? _innerProvider.CanHandle(underlyingType) : _innerProvider.CanHandle(targetType);
        }

        protected override IXmlSerializer GuardedHandle(Type targetType)
        {
            var underlyingType = Nullable.GetUnderlyingType(targetType);
            // The nil element is named by T's type name, e.g. Int32 for int?.
            return underlyingType != null
                ? new NullableSerializer(underlyingType.Name, _innerProvider.Handle(underlyingType))
                : _innerProvider.Handle(targetType);
        }

        private sealed class NullableSerializer : IXmlSerializer
        {
            private readonly string _nullElementName;
            private readonly IXmlSerializer _valueSerializer;

            public NullableSerializer(string nullElementName, IXmlSerializer valueSerializer)
            {
                _nullElementName = nullElementName;
                _valueSerializer = valueSerializer;
            }

            public void Serialize(XmlWriter writer, object obj)
            {
                // A boxed Nullable<T> is either null or a boxed T, so a present value reaches T's
                // serializer as a plain T.
                if (obj != null)
                {
                    _valueSerializer.Serialize(writer, obj);
                    return;
                }

                writer.WriteStartElement(_nullElementName);
                writer.WriteAttributeString("xsi", "nil", XmlSchema.InstanceNamespace, "true");
                writer.WriteEndElement();
            }

            public object Deserialize(XmlReader reader)
            {
                // Moves past the declaration, whitespace and comments to the element, so its
                // attributes can be read.
                reader.MoveToContent();
                if (reader.GetAttribute("nil", XmlSchema.InstanceNamespace) == "true")
                {
                    // Only the text true marks nil; Skip moves the reader past the whole nil
                    // element.
                    reader.Skip();
                    return null;
                }

                return _valueSerializer.Deserialize(reader);
            }
        }
    }
}

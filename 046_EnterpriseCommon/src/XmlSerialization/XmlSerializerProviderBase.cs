using System;
using Enterprise.Common.Patterns;

namespace Enterprise.Common.XmlSerialization
{
    /// <summary>
    /// A serializer provider that is asked for a serializer only for types it can handle.
    /// </summary>
    public abstract class XmlSerializerProviderBase : HandlerBase<Type, IXmlSerializer>, IXmlSerializerProvider
    {
    }
}

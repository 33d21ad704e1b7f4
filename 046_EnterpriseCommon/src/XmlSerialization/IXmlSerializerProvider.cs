using System;
using Enterprise.Common.Patterns;

namespace Enterprise.Common.XmlSerialization
{
    /// <summary>
    /// Gives the XML serializer of a type.
    /// </summary>
    public interface IXmlSerializerProvider : IHandler<Type, IXmlSerializer>
    {
    }
}

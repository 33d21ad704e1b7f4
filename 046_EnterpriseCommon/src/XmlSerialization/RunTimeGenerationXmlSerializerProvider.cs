using System;

namespace Enterprise.Common.XmlSerialization
{
    /// <summary>
    /// Generates the serializer of a type when it is asked for (slow: wrap it in an
    /// XmlSerializersCache).
    /// </summary>
    public class RunTimeGenerationXmlSerializerProvider : XmlSerializerProviderBase
    {
        public override bool CanHandle(Type targetType)
        {
            return targetType != null;
        }

        protected override IXmlSerializer GuardedHandle(Type targetType)
        {
            return new FrameworkXmlSerializerAdapter(new System.Xml.Serialization.XmlSerializer(targetType));
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Enterprise.Common.XmlSerialization
{
    /// <summary>
    /// Takes serializers from a store of pre-generated ones: the assembly of the given name holding
    /// an XmlSerializerImplementation. A type the store lacks, or a missing store, gets a serializer
    /// generated at run time.
    /// </summary>
    public sealed class StoredXmlSerializersProvider : RunTimeGenerationXmlSerializerProvider
    {
        private readonly XmlSerializerImplementation _storedSerializers;

        public StoredXmlSerializersProvider(string storeAssemblyName)
        {
            Guard.CheckNotEmpty(storeAssemblyName, "storeAssemblyName");

            _storedSerializers = LoadStore(storeAssemblyName);
        }

        protected override IXmlSerializer GuardedHandle(Type targetType)
        {
            if (_storedSerializers != null && _storedSerializers.CanSerialize(targetType))
            {
                return new FrameworkXmlSerializerAdapter(_storedSerializers.GetSerializer(targetType));
            }

            return base.GuardedHandle(targetType);
        }

        private static XmlSerializerImplementation LoadStore(string storeAssemblyName)
        {
            Assembly store;
            try
            {
                store = Assembly.Load(storeAssemblyName);
            }
            catch (FileNotFoundException)
            {
                return null;
            }

            var implementationType = store.GetTypes().FirstOrDefault(type => typeof(XmlSerializerImplementation).IsAssignableFrom(type) && !type.IsAbstract);
            return implementationType == null ? null : (XmlSerializerImplementation)Activator.CreateInstance(implementationType);
        }
    }
}

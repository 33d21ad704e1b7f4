/*
 * Builds an XmlSubsetSerializer for a subset type by asking the XML serializer provider for a
 * serializer of the concrete type behind it. Interface types are first mapped to their
 * implementation through the subset type manager; other types are used as given.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Persistence;
using IoC;
using JetBrains.Annotations;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Предоставляет XML-реализации сериализаторов обособленных интерфейсов
    /// </summary>
    [UsedImplicitly]
    public sealed class XmlSubsetSerializerProvider : IXmlSubsetSerializerProvider
    {
        private readonly ISubsetTypeManager _subsetTypeManager;
        private readonly IXmlSerializerProvider _xmlSerializerProvider;

        public XmlSubsetSerializerProvider([Factory] ISubsetTypeManager subsetTypeManager,
                                           [Factory] IXmlSerializerProvider xmlSerializerProvider)
        {
            AdvancedGuard.CheckValuesNotNull(subsetTypeManager, xmlSerializerProvider);

            _subsetTypeManager = subsetTypeManager;
            _xmlSerializerProvider = xmlSerializerProvider;
        }

        #region IXmlSubsetSerializerProvider Members

        public ISubsetSerializer CreateSubsetSerializer(Type type)
        {
            // A new envelope serializer is created on each call; only the inner serializer comes
            // from the provider.
            return new XmlSubsetSerializer(_xmlSerializerProvider.GetXmlSerializer(GetSubsetImplementationType(type)));
        }

        #endregion

        /// <summary>
        /// производит замену интерфейса на его реализацию при десериализации
        /// </summary>
        /// <param name="type">исходный тип</param>
        /// <returns>тип реализации этового типа</returns>
        private Type GetSubsetImplementationType(Type type)
        {
            // For example, an interface subset type resolves to the implementation the manager
            // returns. A class type, such as the runtime type SerializeSubset passes in, goes
            // straight through.
            return type.IsInterface ? _subsetTypeManager.GetImplementationType(type) : type;
        }
    }
}

/*
 * Decorates a serializer provider so that both the serializer lookup and the can-handle check go
 * through delegates wrapped by MemoizeConcurrent, and never call the provider directly.
 */
using System;
using Enterprise.Common.ExtensionAlgorithms;

// ReSharper disable CheckNamespace
namespace Enterprise.Common.XmlSerialization
// ReSharper restore CheckNamespace
{
    public sealed class XmlSerializersCache : XmlSerializerProviderBase
    {
        private readonly Func<Type, IXmlSerializer> _serializerProvider;
        private readonly Func<Type, bool> _serializerAvailabilityProvider;

        public XmlSerializersCache(IXmlSerializerProvider serializerProvider)
        {
            Guard.CheckNotNull(serializerProvider, "serializerProvider");

            var provider = new Func<Type, IXmlSerializer>(serializerProvider.Handle);
            // The delegates are bound to the provider instance, so the cache keeps the provider
            // referenced for as long as the cache lives.
            _serializerProvider = provider.MemoizeConcurrent();

            var availabilityProvider = new Func<Type, bool>(serializerProvider.CanHandle);
            _serializerAvailabilityProvider = availabilityProvider.MemoizeConcurrent();
        }

        public override bool CanHandle(Type targetType)
        {
            // targetType is checked before the memoized lookup, so null never reaches that lookup.
            Guard.CheckNotNull(targetType, "targetType");

            return _serializerAvailabilityProvider(targetType);
        }

        protected override IXmlSerializer GuardedHandle(Type targetType)
        {
            return _serializerProvider(targetType);
        }
    }
}

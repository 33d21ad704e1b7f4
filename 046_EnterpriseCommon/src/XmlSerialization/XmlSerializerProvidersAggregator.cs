/*
 * Presents several serializer providers as one provider by passing them, cast to
 * Type-to-serializer handlers, to an aggregating base handler; the constructor guards the sequence
 * against null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common.Patterns;

// ReSharper disable CheckNamespace
namespace Enterprise.Common.XmlSerialization
// ReSharper restore CheckNamespace
{
    public sealed class XmlSerializerProvidersAggregator : FirstHandlingAggregatingHandler<Type, IXmlSerializer>,
        IXmlSerializerProvider
    {
        public XmlSerializerProvidersAggregator(IEnumerable<IXmlSerializerProvider> aggregatedHandlers) 
            : base(Guard.GetNotNull(aggregatedHandlers, "aggregatedHandlers").Cast<IHandler<Type, IXmlSerializer>>())
        {
            
        }
    }
}

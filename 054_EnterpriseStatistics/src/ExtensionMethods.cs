/*
 * Turns schema objects into flat data records and forwards them to storage. DataPacker walks the
 * public properties marked Key or Accumulator and emits alternating name and value entries.
 * ComponentDataSink tags that array with the component name derived from the object's type and the
 * current UTC time, then passes it to IStatisticsDataSink.
 */
using System;
using System.Linq;
using System.Reflection;
using Statistics.Dal;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Reflection;
using Enterprise.Statistics.MetadataGenerator;
using Enterprise.Statistics.Server;

namespace Enterprise.Statistics
{
    public static class DataPacker
    {
        public static Object[] Pack(Object source)
        {
            AdvancedGuard.CheckValuesNotNull(() => source);

            var type = source.GetType();
            // Throws MetadataException unless the type carries StatisticsComponentAttribute.
            ReflectionUtility.EnsureTypeIsSchema(type);

            // E.g. a key Region="EU" and an accumulator Hits=5 give ["Region","EU","Hits",5UL].
            // Reflection does not promise property order, and properties marked only Counter are
            // left out.
            return type.GetProperties()
                .Where(property => Attribute.IsDefined(property, typeof(KeyAttribute)) || Attribute.IsDefined(property, typeof(AccumulatorAttribute)))
                .SelectMany(property => YieldKeyValuePairFor(source, property))
                .ToArray();
        }

        private static System.Collections.Generic.IEnumerable<Object> YieldKeyValuePairFor(Object source, PropertyInfo property)
        {
            yield return property.Name;

            var value = property.GetValue(source, null);
            // The handlers ignore their PropertyInfo argument and convert the captured value
            // instead. Unboxing to Int32 needs an enum whose underlying type is int, and
            // unsupported property types raise MetadataException.
            yield return ReflectionUtility.DispatchProperty(
                property,
                enumProperty => (Int32) value,
                integerProperty => (UInt64) value,
                stringProperty => value
            );
        }
    }

    public sealed class ComponentDataSink : IComponentDataSink
    {
        private readonly IStatisticsDataSink _dataSink;
        private readonly ICurrentTimeProvider _currentTimeProvider;

        public ComponentDataSink(IStatisticsDataSink dataSink, ICurrentTimeProvider currentTimeProvider)
        {
            AdvancedGuard.CheckValuesNotNull(() => currentTimeProvider, () => dataSink);

            _dataSink = dataSink;
            _currentTimeProvider = currentTimeProvider;
        }

        #region IComponentDataSink implementation

        void IComponentDataSink.PutData(Object data)
        {
            AdvancedGuard.CheckValuesNotNull(() => data);

            // The time is read once per call, and the schema checks inside Pack run on every put.
            _dataSink.PutData(MetadataGenerator.NameGenerator.GenerateComponentName(data.GetType()), _currentTimeProvider.GetCurrentUtcTime(), DataPacker.Pack(data));
        }
        #endregion
    }
}

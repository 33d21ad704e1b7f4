/*
 * Converts between the editor's live filters and the generic data holders they are persisted in,
 * and also reads declared default values by reflection. Saving records the column's
 * culture-neutral name, the condition name and the filter type, then writes the values for the
 * filter's kind into strictly typed value objects. Loading looks the column and condition up again
 * by those two names, asks the editing context for a fresh filter and copies the stored values
 * back. Both directions match by name, so a saved name that no longer matches a known column or
 * condition makes the Single lookups throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model.Persistency
{
    public static class SerializationLogic
    {
        /// <summary>
        /// Reads the value of the DefaultValueAttribute declared directly on the named property of
        /// TInterface. Single throws if the property carries no such attribute.
        /// </summary>
        public static object GetDefaultPropertyValue<TInterface>(string propertyName) where TInterface : class
        {
            var interfaceType = typeof (TInterface);
            var property = interfaceType.GetProperty(propertyName);
            var defaultValueAttribute = (DefaultValueAttribute) property.GetCustomAttributes(false).Single(a => a is DefaultValueAttribute);
            return defaultValueAttribute.Value;
        }


        #region IFullyQualifiedFilter <=> IUniversalFilterDataHolder

        /// <summary>
        /// Rebuilds a filter from its stored form. The column and the condition must each match
        /// exactly one entry, or Single throws. The condition is chosen only among those the
        /// context offers for the column's data type.
        /// </summary>
        public static IFullyQualifiedFilter LoadFullyQualifiedFilter(this IFilterEditingContext context, IUniversalFilterDataHolder filterGuts)
        {
            Guard.CheckNotNull(context, "context");
            Guard.CheckNotNull(filterGuts, "filterGuts");

            var column = context.FindColumnByName(filterGuts.ColumnName);
            var availableConditions = context.GetAppropriateConditionTypes(column.DataType);
            var condition = availableConditions.Single(c => c.Name == filterGuts.ConditionName);

            var rawFilter = context.CreateFilter(column, condition);
            // Each lambda reads only the stored fields for its own kind of filter: single-value
            // filters take ExactValue, interval filters take MinValue and MaxValue, and
            // enumerating filters take the listed entries.
            rawFilter.DispatchAction(
                ( ISingleValuePropertyFilter singleValueFilter ) => {
                                                                        singleValueFilter.Value = SubsetBasedSerialization.LoadStrictlyTypedValue(filterGuts.ExactValue);
                                                                    },
                ( IIntervalPropertyFilter intervalFilter ) => {
                                                                  intervalFilter.MinValue = SubsetBasedSerialization.LoadStrictlyTypedValue(filterGuts.MinValue);
                                                                  intervalFilter.MaxValue = SubsetBasedSerialization.LoadStrictlyTypedValue(filterGuts.MaxValue);
                                                              },
                (IEnumeratingPropertyFilter enumeratingFilter) => {
                                                                      enumeratingFilter.SelectedEntries.ReplaceContentWithRange(filterGuts.ListedValues);
                                                                  });

            return new FullyQualifiedFilter(column, condition, rawFilter, filterGuts.FilterType);
        }


        /// <summary>
        /// Writes a filter into a new data holder from objectFactory. The map turns the column's
        /// data type into the stored value type and is consulted only inside SaveRawValue. It is
        /// therefore used only for single-value and interval filters with non-null values.
        /// </summary>
        public static IUniversalFilterDataHolder SaveFullyQualifiedFilter(
            this IFullyQualifiedFilter filter,
            IDictionary<ColumnDataType, SupportedValueType> dataTypeToSupportedTypeMap,
            IObjectCreator objectFactory)
        {
            Guard.CheckNotNull(filter, "filter");
            Guard.CheckNotNull(objectFactory, "objectFactory");

            var result = objectFactory.CreateObject<IUniversalFilterDataHolder>();

            result.ColumnName = filter.Column.CultureNeutralName;
            result.ConditionName = filter.Condition.Name;
            result.FilterType = filter.FilterType;

            filter.Filter.DispatchAction(
                ( ISingleValuePropertyFilter singleValueFilter ) => {
                                                                        result.ExactValue = filter.Column.SaveRawValue(singleValueFilter.Value,
                                                                                                                       dataTypeToSupportedTypeMap, objectFactory);
                                                                    },
                ( IIntervalPropertyFilter intervalFilter ) => {
                                                                  result.MinValue = filter.Column.SaveRawValue(intervalFilter.MinValue,
                                                                                                   dataTypeToSupportedTypeMap, objectFactory);
                                                                  result.MaxValue = filter.Column.SaveRawValue(intervalFilter.MaxValue,
                                                                                                   dataTypeToSupportedTypeMap, objectFactory);
                                                              },
                (IEnumeratingPropertyFilter enumeratingFilter) => {
                                                                      // Clearing first means the list holds exactly the
                                                                      // current selection even if the holder's list
                                                                      // arrives non-empty. A null selection is saved as an
                                                                      // empty list.
                                                                      result.ListedValues.Clear();

                                                                      var selectedEntries = enumeratingFilter.SelectedEntries ?? Enumerable.Empty<Int32>();
                                                                foreach (var selectedEntry in selectedEntries)
                                                                {
                                                                    result.ListedValues.Add(selectedEntry);
                                                                }
                                                                });


            return result;
        }

        /// <summary>
        /// Wraps one raw value. A null raw value yields an empty strictly typed value without
        /// touching the map. Otherwise the column's data type must be a key of the map, or the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public static IStrictlyTypedValue SaveRawValue(this IColumnDescriptor column, object rawValue,
            IDictionary<ColumnDataType, SupportedValueType> dataTypeToSupportedTypeMap, IObjectCreator objectFactory)
        {
            Guard.CheckNotNull(column, "column");
            Guard.CheckNotNull(dataTypeToSupportedTypeMap, "dataTypeToSupportedTypeMap");
            Guard.CheckNotNull(objectFactory, "objectFactory" );

            var strictValue = objectFactory.CreateObject<IStrictlyTypedValue>();
            if (rawValue == null) 
                return strictValue;

            rawValue.SaveStrictlyTypedValue(dataTypeToSupportedTypeMap[column.DataType], strictValue);

            return strictValue;
        }

        #region Helpers

        private static IColumnDescriptor FindColumnByName(this IFilterEditingContext context, string columnName)
        {
            // Matches on the culture-neutral name, the same name that SaveFullyQualifiedFilter
            // stores. Zero matches or several matches make Single throw.
            var result = context.KnownColumns.Single(column => column.CultureNeutralName == columnName);
            return result;
        }

        #endregion

        #endregion
    }
}

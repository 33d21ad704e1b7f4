/*
 * Base factory for filters whose value is kept in a universal filter data holder. A caller sets
 * Column first and then calls CreateFilter. CreateFilter asks the subclass for a bare filter,
 * gives it a fresh data holder from the object creator, and sets its value type from the column's
 * data type. For the enumerating kind, it also fills the possible entries from the column's
 * dictionary items. Column stays set between calls, so one factory instance can be reused for
 * several filters on the same column.
 */
using System;
using System.Collections.Generic;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Enterprise.Common;
using Enterprise.Common.Collections;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public abstract class FilterBackedByUniversalFilterDataHolderFactory
    {
        #region Constructor

        protected FilterBackedByUniversalFilterDataHolderFactory( IObjectCreator objectFactory, IDictionary< ColumnDataType, SupportedValueType > dataTypeToSupportedTypeMap )
        {
            Guard.CheckNotNull( objectFactory, "objectFactory" );
            Guard.CheckNotNull( dataTypeToSupportedTypeMap, "dataTypeToSupportedTypeMap" );
            _objectFactory = objectFactory;
            _dataTypeToSupportedTypeMap = dataTypeToSupportedTypeMap;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets/sets column to create filter for
        /// </summary>
        public IColumnDescriptor Column
        {
            get;
            set;
        }
        #endregion
        #region Fabric methods

        public FilterBackedByUniversalFilterDataHolder CreateFilter()
        {
            // Calling CreateFilter while Column is still null throws InvalidOperationException
            // with this message, instead of failing later inside the lookups.
            Guard.CheckNotNull< IColumnDescriptor, InvalidOperationException >( Column, () => new InvalidOperationException( "FilterBackedByUniversalFilterDataHolderFactory.Column should be set to non-null value before calling CreateFilter()." ));
            
            FilterBackedByUniversalFilterDataHolder freshFilter = CreateUninitializedFilter();
            freshFilter.FilterData = _objectFactory.CreateObject<IUniversalFilterDataHolder>();
            // The dictionary indexer throws KeyNotFoundException when the map has no supported
            // value type for the column's data type.
            freshFilter.ValueType = _dataTypeToSupportedTypeMap[ Column.DataType ];

            // Solely for tracking purposes, otherwise it could be made simple virtual function.
            FilterVarieties.DispatchAction(
                freshFilter,
                _ => {},
                _ => {},
                filter => filter.PossibleEntries.ReplaceContentWithRange( Column.DictionaryItems ) );

            return freshFilter;
        }

        /// <summary>
        /// Creates uninitialized filter. Initialization of Value and DataType property of
        /// the filter will be done by CreateFilter method after calling this function.
        /// </summary>
        protected abstract FilterBackedByUniversalFilterDataHolder CreateUninitializedFilter( );
        #endregion
        #region private

        private readonly IObjectCreator                                             _objectFactory;
        private readonly IDictionary< ColumnDataType, SupportedValueType >       _dataTypeToSupportedTypeMap;
        #endregion
    }
}

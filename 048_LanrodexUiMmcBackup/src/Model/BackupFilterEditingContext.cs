/*
 * Gives the filter editor its known columns, the conditions allowed for each column data type, and
 * a way to build a filter for a chosen column and condition. All three inputs arrive through the
 * constructor and are checked for null there.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Enterprise.Common;

using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	public class BackupFilterEditingContext : IFilterEditingContext
	{
		public BackupFilterEditingContext(ReadOnlyCollection<IColumnDescriptor> knownColumns,
		                                  IDictionary<ColumnDataType, IEnumerable<ConditionType>> appropriateConditionTypes,
		                                  Func<ConditionType, FilterBackedByUniversalFilterDataHolderFactory> conditionToFilterFactoryMapper)
		{
			AdvancedGuard.CheckValuesNotNull(new { knownColumns, appropriateConditionTypes, conditionToFilterFactoryMapper });

			KnownColumns = knownColumns;
			_appropriateConditionTypes = appropriateConditionTypes;
			_conditionToFilterFactoryMapper = conditionToFilterFactoryMapper;
		}

		/// <summary>
		/// Descriptors for filterable columns.
		/// </summary>
		public ReadOnlyCollection<IColumnDescriptor> KnownColumns { get; private set; }

		public IEnumerable<ConditionType> GetAppropriateConditionTypes(ColumnDataType dataType)
		{
			// Keys are matched by the dictionary's comparison, which under a default comparer is
			// ColumnDataType equality by TypeName. A data type with no registered conditions makes
			// the indexer throw KeyNotFoundException.
			return _appropriateConditionTypes[dataType];
		}

		public IPropertyFilter CreateFilter(IColumnDescriptor column, ConditionType condition)
		{
			var filterFactory = _conditionToFilterFactoryMapper(condition);
			// Column must be set on the factory before CreateFilter is called. If the mapper hands
			// back a shared factory, each call overwrites its Column.
			filterFactory.Column = column;
			var filter = filterFactory.CreateFilter();
			return filter;
		}

		private readonly IDictionary<ColumnDataType, IEnumerable<ConditionType>> _appropriateConditionTypes;
		private readonly Func<ConditionType, FilterBackedByUniversalFilterDataHolderFactory> _conditionToFilterFactoryMapper;
	}
}

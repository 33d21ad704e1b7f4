/*
 * Supplies the known columns, lists the condition types that fit a data type, and creates a
 * property filter for a chosen column and condition.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public interface IFilterEditingContext
	{
		ReadOnlyCollection<IColumnDescriptor> KnownColumns { get; }

		IEnumerable<ConditionType> GetAppropriateConditionTypes(ColumnDataType dataType);

		IPropertyFilter CreateFilter(IColumnDescriptor column, ConditionType condition);
	}
}

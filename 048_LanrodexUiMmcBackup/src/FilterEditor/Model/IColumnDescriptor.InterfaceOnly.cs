/*
 * Describes a column by its name, culture-neutral name, data type and read-only dictionary
 * entries.
 */
using System;
using System.Collections.ObjectModel;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public interface IColumnDescriptor
	{
		String Name { get; }
		String CultureNeutralName { get; }
		ColumnDataType DataType { get; }
		ReadOnlyCollection<DictionaryEntry> DictionaryItems { get; }
	}
}

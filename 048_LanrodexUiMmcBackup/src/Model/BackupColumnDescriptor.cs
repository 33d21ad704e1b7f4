/*
 * Describes one filterable backup column from a display name, a culture-neutral name, a data type
 * and optional dictionary entries. The four constructors all chain into the last one. That
 * constructor checks every value for null and copies the entries into a read-only list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Enterprise.Common;

using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	public class BackupColumnDescriptor : IColumnDescriptor
	{
		public BackupColumnDescriptor(string name, string cultureNeutralName, Type backingClrType)
			: this(name, cultureNeutralName, backingClrType, Enumerable.Empty<DictionaryEntry>()) { }

		/// <summary>
		/// The data type name is the CLR type's short Name, so typeof(DateTime) gives "DateTime".
		/// GetNotNull checks the type before Name is read.
		/// </summary>
		public BackupColumnDescriptor(string name, string cultureNeutralName, Type backingClrType,
		                              IEnumerable<DictionaryEntry> dictionaryEntries)
			: this(name, cultureNeutralName,
			       new ColumnDataType(Guard.GetNotNull(backingClrType, "backingClrType").Name, backingClrType),
			       dictionaryEntries) { }

		public BackupColumnDescriptor(string name, string cultureNeutralName, ColumnDataType dataType)
			: this(name, cultureNeutralName, dataType, Enumerable.Empty<DictionaryEntry>()) { }

		public BackupColumnDescriptor(string name, string cultureNeutralName, ColumnDataType dataType,
		                              IEnumerable<DictionaryEntry> dictionaryEntries)
		{
			AdvancedGuard.CheckValuesNotNull(new { name, cultureNeutralName, dataType, dictionaryEntries });

			Name = name;
			CultureNeutralName = cultureNeutralName;
			DataType = dataType;
			// ToList copies the entries once, so later changes to the source sequence do not reach
			// DictionaryItems.
			DictionaryItems = dictionaryEntries.ToList().AsReadOnly();
		}

		/// <summary>
		/// Public name section.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Inner representation name.
		/// </summary>
		public string CultureNeutralName { get; private set; }

		/// <summary>
		/// Type of column data.
		/// </summary>
		public ColumnDataType DataType { get; private set; }

		public ReadOnlyCollection<DictionaryEntry> DictionaryItems { get; private set; }

		#region Overrides of Object

		public override string ToString()
		{
			// Returns the display name, not CultureNeutralName.
			return Name;
		}

		#endregion
	}
}

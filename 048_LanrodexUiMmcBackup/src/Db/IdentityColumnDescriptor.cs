/*
 * Describes the identity column as one shared descriptor. Both names come from
 * IdentityColumn.Name, and the data type pairs IdentityColumn.DataTypeName with Int32. The column
 * has no dictionary entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using BackupServices.ClientFacade;

using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Db
{
	public class IdentityColumnDescriptor : IColumnDescriptor
	{
		/// <summary>
		/// Private, so the static Instance is the only object this class creates, and callers reuse
		/// that one.
		/// </summary>
		private IdentityColumnDescriptor()
		{
			Name = IdentityColumn.Name;
			CultureNeutralName = IdentityColumn.Name;
			DataType = new ColumnDataType(IdentityColumn.DataTypeName, typeof(Int32));
			// An empty read-only list, so consumers can enumerate DictionaryItems without a null
			// check.
			DictionaryItems = new List<DictionaryEntry>().AsReadOnly();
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

		public static readonly IdentityColumnDescriptor Instance = new IdentityColumnDescriptor();
	}
}

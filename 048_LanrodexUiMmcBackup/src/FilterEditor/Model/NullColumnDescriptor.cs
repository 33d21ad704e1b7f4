/*
 * Supplies a placeholder column descriptor shared through Instance, with fixed "dummy" names and
 * an object-backed data type. DataType and DictionaryItems build fresh objects on every read, so
 * successive reads never return the same instance.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public class NullColumnDescriptor : IColumnDescriptor
	{
		private static readonly IColumnDescriptor TheInstance = new NullColumnDescriptor();

		public static IColumnDescriptor Instance
		{
			get { return TheInstance; }
		}

		public string Name
		{
			get { return "dummy"; }
		}

		public string CultureNeutralName
		{
			get { return "dummy"; }
		}

		public ColumnDataType DataType
		{
			get { return new ColumnDataType(string.Empty, typeof(object)); }
		}

		public ReadOnlyCollection<DictionaryEntry> DictionaryItems
		{
			get { return Enumerable.Empty<DictionaryEntry>().ToList().AsReadOnly(); }
		}
	}
}

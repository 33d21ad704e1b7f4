/*
 * Supports enumerating filters in two ways. A TypeConverter renders a fully qualified enumerating
 * filter as readable text. Filter classes keep their data in an IUniversalFilterDataHolder, and
 * the abstract base converts values to and from strictly typed form, saving with its own
 * ValueType. EnumeratingPropertyFilter reads its selection from that holder, and its snapshot
 * wraps the holder in a UniversalFilterDataHolderSnapshot.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Model.Persistency;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	public class EnumeratingFilterTypeConverter : TypeConverter
	{
		public override object ConvertTo(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
			Type destinationType)
		{
			// Only conversion to string is handled here; every other target type goes to the base
			// converter.
			if (destinationType != typeof(String))
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}

			var filter = value as IFullyQualifiedFilter;
			Enterprise.Common.Guard.CheckTrue( filter != null, "value should be of type FullyQualifiedFilter." );
			var enumeratingFilter = (filter.Filter as IEnumeratingPropertyFilter);
			// Each selected ID is mapped to the localized name of the dictionary item with the
			// same EntryId; Single throws when no item, or more than one item, matches.
			var selectedItemNames = from entry in enumeratingFilter.SelectedEntries
			                        select
			                        	(from item in filter.Column.DictionaryItems where item.EntryId == entry select item.LocalizedName)
			                        	.Single();
			// The names are sorted before joining; for example, column Status with selections
			// Infected and Clean renders as "Status in (Clean, Infected)".
			return string.Format(culture, "{0} in ({1})", filter.Column.Name, string.Join(", ", (from e in selectedItemNames orderby e select e).ToArray()));
		}
	}

	public abstract class FilterBackedByUniversalFilterDataHolder : IPropertyFilter
	{
		public IUniversalFilterDataHolder FilterData { get; set; }
		public SupportedValueType ValueType { get; set; }
		public abstract IPropertyFilter TakeSnapshot();

		protected static object TypedValueToObject( IStrictlyTypedValue value )
		{
			return SubsetBasedSerialization.LoadStrictlyTypedValue( value );
		}

		protected void ObjectToTypedValue( object source, IStrictlyTypedValue target )
		{
			SubsetBasedSerialization.SaveStrictlyTypedValue(source, ValueType, target);
		}
	}

	public class EnumeratingPropertyFilter : FilterBackedByUniversalFilterDataHolder, IEnumeratingPropertyFilter
	{
		public EnumeratingPropertyFilter()
		{
			PossibleEntries = new System.Collections.Generic.List<DictionaryEntry>();
		}

		public System.Collections.Generic.IList<DictionaryEntry> PossibleEntries { get; private set; }

		/// <summary>
		/// The selection is read from the holder on every access; this class keeps no list of its
		/// own.
		/// </summary>
		public System.Collections.Generic.ICollection<int> SelectedEntries
		{
			get { return FilterData.ListedValues; }
		}

		/// <summary>
		/// The snapshot copies ValueType and wraps the current holder; PossibleEntries is not
		/// carried over, so the copy starts with an empty list.
		/// </summary>
		public override IPropertyFilter TakeSnapshot()
		{
			return new EnumeratingPropertyFilter
			       	{
			       		ValueType = ValueType,
			       		FilterData = new UniversalFilterDataHolderSnapshot( FilterData )
			       	};
		}
	}
}

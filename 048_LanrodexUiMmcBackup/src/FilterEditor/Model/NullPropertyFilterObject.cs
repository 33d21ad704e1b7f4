/*
 * Implements all three filter interfaces as a neutral filter whose setters discard input. Value
 * reads as an empty string, both bounds read as int 0, and PossibleEntries is a new empty list on
 * each read. SelectedEntries starts as an empty collection that callers can still add to.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	/// <summary>
	/// This class is a tool that simplifies certain algorithms.
	/// </summary>
	public class NullPropertyFilterObject : ISingleValuePropertyFilter, IIntervalPropertyFilter, IEnumeratingPropertyFilter
	{
		#region IPropertyFilter Members

		public NullPropertyFilterObject()
		{
			SelectedEntries = new Collection<int>();
		}

		public IPropertyFilter TakeSnapshot()
		{
			// A snapshot is simply another fresh null object, so no state is carried over.
			return new NullPropertyFilterObject();
		}

		#endregion

		#region ISingleValuePropertyFilter Members

		public object Value
		{
			get { return string.Empty; }
			set { }
		}

		#endregion

		#region IIntervalPropertyFilter Members

		public object MinValue
		{
			get { return 0; }
			set { }
		}

		public object MaxValue
		{
			get { return 0; }
			set { }
		}

		#endregion

		#region IEnumeratingPropertyFilter Members

		public IList<DictionaryEntry> PossibleEntries
		{
			get { return new List<DictionaryEntry>(); }
		}

		public ICollection<int> SelectedEntries { get; private set; }

		#endregion
	}
}

/*
 * A property filter exposing its possible dictionary entries and an editable collection of
 * selected integers.
 */
using System.Collections.Generic;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public interface IEnumeratingPropertyFilter : IPropertyFilter
	{
		IList<DictionaryEntry> PossibleEntries { get; }

		ICollection<int> SelectedEntries { get; }
	}
}

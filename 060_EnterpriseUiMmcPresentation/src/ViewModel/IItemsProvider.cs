/*
 * Gives paged access to items: a total Count, Take for a range starting at an index, and a Changed
 * event.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	[CLSCompliant(true)]
	public interface IItemsProvider<T>
	{
		event Action Changed;
		int Count { get; }
		IEnumerable < T > Take ( int firstIndex, int count );
	} //IItemsProvider
}

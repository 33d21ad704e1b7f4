/*
 * A sequence of T that also raises EnumerableChanged for subscribers.
 */
using System.Collections.Generic;

namespace Lanrodex.Ui.Mmc.Backup.Collections
{
	public interface IObservableEnumerable<T> : IEnumerable<T>
	{
		event System.EventHandler<System.EventArgs> EnumerableChanged;
	}
}

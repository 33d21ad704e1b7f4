using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.Collections
{
	/// <summary>
	/// Provides an immutable collection which is able to notify its subscribers if it observes changes in any of its elements.
	/// </summary>
	/// <typeparam name="T">Type of the elements in this collection.</typeparam>
	public class ObservableReadOnlyCollection<T> : IObservableEnumerable<T>
	{
		/// <summary>
		/// Instantiates an object with the given <paramref name="collection"/> of elements.
		/// </summary>
		/// <param name="collection">Collection of elements.</param>
		public ObservableReadOnlyCollection(T[] collection)
		{
			Guard.CheckNotNull(collection, "collection");

			// The array is kept by reference, not copied, so later writes to it by the caller show
			// through this collection.
			_collection = collection;
		}

		/// <summary>
		/// Instantiates an object with the given <paramref name="collection"/> of elements.
		/// </summary>
		/// <param name="collection">Collection of elements.</param>
		public ObservableReadOnlyCollection(ReadOnlyCollection<T> collection)
		{
			Guard.CheckNotNull(collection, "collection");

			_collection = collection;
		}

		/// <summary>
		/// Determines whether this collection is not empty.
		/// </summary>
		public bool NonEmpty
		{
			get
			{
				// Any() stops at the first element, so this costs the same for any size.
				return _collection.Any();
			}
		}

		/// <summary>
		/// Returns an empty collection.
		/// </summary>
		public static ObservableReadOnlyCollection<T> Empty
		{
			get
			{
				// The shared empty instance is created lazily on first use and never replaced
				// afterwards.
				return _empty ?? (_empty = new ObservableReadOnlyCollection<T>(new T[0]));
			}
		}

		/// <summary>
		/// Occurs each time a change has been observed in any of the elements of this collection.
		/// </summary>
		public event EventHandler<EventArgs> EnumerableChanged;

		/// <summary>
		/// Enumerates the wrapped source directly, so no copy is made per enumeration.
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			return _collection.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)_collection).GetEnumerator();
		}

		private readonly IEnumerable<T> _collection;
		private static ObservableReadOnlyCollection<T> _empty;
	}
}

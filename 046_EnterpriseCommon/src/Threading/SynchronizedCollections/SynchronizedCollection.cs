/*
 * Exposes an ICollection whose members each run under the lock of a SynchronizedObject, so calls
 * through it are serialized against each other. Enumeration copies the items under the lock and
 * then enumerates the copy. Iterating therefore holds no lock and does not see later changes.
 * Subclasses pass in another view of the same instance so that their own members share this lock.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.Threading.SynchronizedCollections
{
	public class SynchronizedCollection<T> : ICollection<T>
	{
		private readonly SynchronizedObject<ICollection<T>> _collection;

		public SynchronizedCollection()
		{
			_collection = new SynchronizedObject<ICollection<T>>(new List<T>());
		}

		public SynchronizedCollection(SynchronizedObject<ICollection<T>> collection)
		{
			_collection = Guard.GetNotNull(collection, "collection");
		}

		#region Implementation of IEnumerable

		public IEnumerator<T> GetEnumerator()
		{
			// ToList runs inside the lock, and GetEnumerator runs on the copy afterwards, outside
			// it.
			return _collection.ExecuteSynchronizedFunc(collection => collection.ToList()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _collection.ExecuteSynchronizedFunc(collection => collection.ToList()).GetEnumerator();
		}

		#endregion

		#region Implementation of ICollection<T>

		public void Add(T item)
		{
			_collection.ExecuteSynchronizedAction(collection => collection.Add(item));
		}

		public void Clear()
		{
			_collection.ExecuteSynchronizedAction(collection => collection.Clear());
		}

		public bool Contains(T item)
		{
			return _collection.ExecuteSynchronizedFunc(collection => collection.Contains(item));
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			// Errors from the inner CopyTo, such as a destination that is too small, propagate out
			// of the locked call.
			_collection.ExecuteSynchronizedAction(collection => collection.CopyTo(array, arrayIndex));
		}

		public bool Remove(T item)
		{
			return _collection.ExecuteSynchronizedFunc(collection => collection.Remove(item));
		}

		public int Count
		{
			get { return _collection.ExecuteSynchronizedFunc(collection => collection.Count); }
		}

		public bool IsReadOnly
		{
			get { return _collection.ExecuteSynchronizedFunc(collection => collection.IsReadOnly); }
		}

		#endregion
	}
}

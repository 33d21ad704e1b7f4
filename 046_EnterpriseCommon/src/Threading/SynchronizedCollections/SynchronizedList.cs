/*
 * Extends the synchronized collection with IList members through a List-typed view of the same
 * list. Index operations and the base collection members therefore all lock the same instance.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Common.Threading.SynchronizedCollections
{
	public class SynchronizedList<T> : SynchronizedCollection<T>, IList<T>
	{
		private readonly SynchronizedObject<List<T>> _list;

		public SynchronizedList() :
			this(new SynchronizedObject<List<T>>(new List<T>()))
		{
		}

		private SynchronizedList(SynchronizedObject<List<T>> list) :
			base(list.Cast<ICollection<T>>())
		{
			_list = list;
		}

		#region Implementation of IList<T>

		public int IndexOf(T item)
		{
			return _list.ExecuteSynchronizedFunc(list => list.IndexOf(item));
		}

		public void Insert(int index, T item)
		{
			_list.ExecuteSynchronizedAction(list => list.Insert(index, item));
		}

		public void RemoveAt(int index)
		{
			_list.ExecuteSynchronizedAction(list => list.RemoveAt(index));
		}

		public int RemoveAll(Func<T, bool> predicate)
		{
			// The Func is adapted to the Predicate that List.RemoveAll expects. It is called for
			// each item while the lock is held, and the number of items removed is returned.
			return _list.ExecuteSynchronizedFunc(list => list.RemoveAll(item => predicate(item)));
		}

		public T this[int index]
		{
			// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the List.
			get { return _list.ExecuteSynchronizedFunc(list => list[index]); }
			set { _list.ExecuteSynchronizedAction(list => list[index] = value); }
		}

		public SynchronizedObject<List<T>> SynchronizedObject
		{
			get { return _list; }
		}

		#endregion
	}
}

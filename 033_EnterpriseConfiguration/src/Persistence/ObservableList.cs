/*
 * Types an ObjectList as IList<T>, with ElementType set to T. Every IList<T> member forwards to
 * the object-based members. Changes therefore go through the same null and exact-type checks and
 * call SubsetAction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;


namespace Enterprise.Configuration.Persistence
{
    [PersistenceGenerated]
	public class ObservableList<T> : ObjectList, IList<T>
	{
		public ObservableList()
		{
		}

		public ObservableList(IEnumerable values, Action action)
			: base(values, action)
		{
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			// Items are cast lazily while enumerating, so a copied-in value that is not a T fails
			// only when it is reached.
			return List.Cast<T>().GetEnumerator();
		}

		void ICollection<T>.Add(T item)
		{
			// The item is boxed to object and checked against typeof(T) by ObjectList.Add.
			AsObjectList.Add(item);
		}

		void ICollection<T>.Clear()
		{
			AsObjectList.Clear();
		}

		bool ICollection<T>.Contains(T item)
		{
			return AsObjectList.Contains(item);
		}
		
		void ICollection<T>.CopyTo(T[] array, int arrayIndex)
		{
			for (int i = 0; i < Count; i++)
			{
				// Reads through the public object indexer and writes array[arrayIndex + i]. The
				// array needs Count free slots from arrayIndex.
				array[arrayIndex + i] = (T)this[i];
			}
		}

		bool ICollection<T>.Remove(T item)
		{
			return AsObjectList.Remove(item);
		}

		int IList<T>.IndexOf(T item)
		{
			return AsObjectList.IndexOf(item);
		}

		void IList<T>.Insert(int index, T item)
		{
			AsObjectList.Insert(index, item);
		}

		void IList<T>.RemoveAt(int index)
		{
			AsObjectList.RemoveAt(index);
		}

		protected override Type ElementType
		{
			get
			{
				return typeof(T);
			}
		}

		int ICollection<T>.Count
		{
			get
			{
				return AsObjectList.Count;
			}
		}

		bool ICollection<T>.IsReadOnly
		{
			get
			{
				return AsObjectList.IsReadOnly;
			}
		}

		T IList<T>.this[int index]
		{
			get
			{
				return (T)AsObjectList[index];
			}
			set
			{
				AsObjectList[index] = value;
			}
		}
	}
}

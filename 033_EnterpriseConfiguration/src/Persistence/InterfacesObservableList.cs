/*
 * Lets a list of generated TClass objects be used as an IList of the interface TIFace. Each
 * interface member forwards through AsObjectList to ObjectList's checked members, so the null
 * check, the exact-type check and the change notification stay in one place. Items added, inserted
 * or assigned also get the list's SubsetAction attached through SubsetTypeManager, so changes
 * inside an item are reported as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;


namespace Enterprise.Configuration.Persistence
{
	[PersistenceGenerated]	
	public sealed class InterfacesObservableList<TClass, TIFace> : ObservableList<TClass>, IList<TIFace> where TIFace : class
	{
		public InterfacesObservableList()
		{
		}

		/// <summary>
		/// The base constructor copies the values without checks. This loop then attaches
		/// SubsetAction to each generated item.
		/// </summary>
		public InterfacesObservableList(IEnumerable values, Action action)
			: base(values, action)
		{
			foreach (var item in values)
			{
				SetModifiedAction(item);
			}
		}
		
		IEnumerator<TIFace> IEnumerable<TIFace>.GetEnumerator()
		{
			// The cast is not checked up front; an item that is not a TIFace throws
			// InvalidCastException only when the enumerator reaches it.
			return List.Cast<TIFace>().GetEnumerator();
		}

		void ICollection<TIFace>.Add(TIFace item)
		{
			// ObjectList requires the runtime type to be exactly TClass, so a different TIFace
			// implementation is rejected before SetModifiedAction runs.
			AsObjectList.Add(item);
			SetModifiedAction(item);
		}

		void ICollection<TIFace>.Clear()
		{
			AsObjectList.Clear();
		}

		bool ICollection<TIFace>.Contains(TIFace item)
		{
			return AsObjectList.Contains(item);
		}

		void ICollection<TIFace>.CopyTo(TIFace[] array, int arrayIndex)
		{
			for (int i = 0; i < List.Count; i++)
			{
				// Fills array[arrayIndex] through array[arrayIndex + Count - 1], so the array
				// needs that much room.
				array[arrayIndex + i] = (TIFace)AsObjectList[i];
			}
		}

		bool ICollection<TIFace>.Remove(TIFace item)
		{
			return AsObjectList.Remove(item);
		}

		int IList<TIFace>.IndexOf(TIFace item)
		{
			return AsObjectList.IndexOf(item);
		}

		void IList<TIFace>.Insert(int index, TIFace item)
		{
			AsObjectList.Insert(index, item);
			SetModifiedAction(item);
		}

		void IList<TIFace>.RemoveAt(int index)
		{
			AsObjectList.RemoveAt(index);
		}

		public void SetAction(Action action)
		{
			Guard.CheckNotNull(action, "action");
			
			// Every item gets the given action, with no null or generated-type filter such as
			// SetModifiedAction applies.
			foreach (object item in this)
			{
				SubsetTypeManager.SetActionOnModify(item, action);
			}
		}

		private void SetModifiedAction(object item)
		{
			// The action is attached only to non-null items whose runtime type SubsetTypeManager
			// reports as generated, and only when this list has a SubsetAction.
			if (item != null && SubsetAction != null
				&& SubsetTypeManager.IsPersistenceGenerated(item.GetType()))
			{
				SubsetTypeManager.SetActionOnModify(item, SubsetAction);
			}
		}

		int ICollection<TIFace>.Count
		{
			get
			{
				return AsObjectList.Count;
			}
		}

		bool ICollection<TIFace>.IsReadOnly
		{
			get
			{
				return AsObjectList.IsReadOnly;
			}
		}

		TIFace IList<TIFace>.this[int index]
		{
			get
			{
				return (TIFace)AsObjectList[index];
			}
			set
			{
				// The base setter validates and raises the change notification first. The new item
				// then gets the action, because it replaces an item that had it.
				AsObjectList[index] = value;
				SetModifiedAction(value);
			}
		}
	}
}

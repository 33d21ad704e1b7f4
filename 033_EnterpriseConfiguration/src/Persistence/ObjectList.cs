/*
 * Provides the untyped list that generated typed lists build on. Every change made through Add,
 * Insert, the indexer setter, Remove, RemoveAt or Clear calls SubsetAction, which signals that the
 * owning subset was modified. Add, Insert and the setter reject null and any item whose runtime
 * type is not exactly ElementType, which subclasses supply. Derived lists reach these checked
 * members through AsObjectList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Enterprise.Common;


namespace Enterprise.Configuration.Persistence
{
    [PersistenceGenerated]
    public abstract class ObjectList : IList<object>
    {
        /// <summary>
        /// Set only by the values constructor. After the parameterless constructor it stays null,
        /// and changes notify no one.
        /// </summary>
        protected readonly Action SubsetAction;

        protected readonly Collection<object> List = new Collection<object>();

        protected ObjectList()
        {
        }

        /// <summary>
        /// The initial values are copied without the null and type checks and without calling
        /// SubsetAction.
        /// </summary>
        protected ObjectList(IEnumerable values, Action action)
        {
            Guard.CheckNotNull(values, "values");
            foreach (object v in values)
            {
                List.Add(v);
            }

            SubsetAction = action;
        }

        public int IndexOf(object item)
        {
            return List.IndexOf(item);
        }

        public bool Contains(object item)
        {
            return List.Contains(item);
        }

        public void CopyTo(object[] array, int arrayIndex)
        {
            List.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return List.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public IEnumerator<object> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return List.GetEnumerator();
        }

        public T[] ToArray<T>()
        {
            T[] array = new T[Count];
            for (int i = 0; i < Count; i++)
            {
                array[i] = (T)List[i];
            }

            return array;
        }

        public void Add(object item)
        {
            Guard.CheckNotNull(item, "item");
            // The comparison is exact type equality. With ElementType Foo, an instance of a class
            // derived from Foo fails this check.
            Guard.CheckTrue(item.GetType() == ElementType, "item.GetType() == ElementType");

            List.Add(item);

            Modified();
        }

        public void Clear()
        {
            List.Clear();

            // Clear notifies even when the list was already empty.
            Modified();
        }

        public bool Remove(object item)
        {
            bool result = List.Remove(item);
            // Only a successful removal counts as a change; removing an item that is not present
            // returns false and notifies nothing.
            if (result)
            {
                Modified();
            }

            return result;
        }


        /// <summary>
        /// Insert and RemoveAt are explicit, so callers reach them only through an
        /// IList&lt;object&gt; reference such as AsObjectList.
        /// </summary>
        void IList<object>.Insert(int index, object item)
        {
            Guard.CheckNotNull(item, "item");
            Guard.CheckTrue(item.GetType() == ElementType, "item.GetType() == ElementType");

            List.Insert(index, item);

            Modified();
        }

        void IList<object>.RemoveAt(int index)
        {
            List.RemoveAt(index);

            Modified();
        }

        public object this[int index]
        {
            get
            {
                return List[index];
            }

            set
            {
                Guard.CheckNotNull(value, "value");
                Guard.CheckTrue(value.GetType() == ElementType, "value.GetType() == ElementType");

                List[index] = value;

                Modified();
            }
        }

        protected IEnumerator<object> GetObjectEnumerator()
        {
            return List.GetEnumerator();
        }

        /// <summary>
        /// Returns the list as IList&lt;object&gt;, so derived classes can call the explicit Insert
        /// and RemoveAt and go through the same checks and notifications.
        /// </summary>
        protected IList<object> AsObjectList
        {
            get
            {
                return this;
            }
        }

        private void Modified()
        {
            if (SubsetAction != null)
            {
                SubsetAction();
            }
        }

        protected abstract Type ElementType { get; }
    }
}

/*
 * Two- and three-item tuple classes, read-only from outside, with value equality. Equals compares
 * items pairwise with object.Equals, and GetHashCode XORs the item hashes, using 0 for null. ==
 * and != defer to Equals and treat two nulls as equal. The static Tuple class offers Create
 * helpers that infer the type arguments.
 */
using System;

// ReSharper disable CheckNamespace
namespace Enterprise.Common
// ReSharper restore CheckNamespace
{
    public class Tuple<TItem1, TItem2>
    {
        public Tuple(TItem1 item1, TItem2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public TItem1 Item1 { get; private set; }

        public TItem2 Item2 { get; private set; }

        /// <summary>
        /// Null on the left is handled here because calling Equals on it would throw: null == null
        /// is true, and null == non-null is false. A non-null left goes to Equals, which returns
        /// false for a null right.
        /// </summary>
        public static bool operator ==(Tuple<TItem1, TItem2> tuple1, Tuple<TItem1, TItem2> tuple2)
        {
            if (!ReferenceEquals(tuple1, null))
            {
                return tuple1.Equals(tuple2);
            }
            return ReferenceEquals(tuple2, null);
        }

        public static bool operator !=(Tuple<TItem1, TItem2> tuple1, Tuple<TItem1, TItem2> tuple2)
        {
            return !(tuple1 == tuple2);
        }

        /// <summary>
        /// This is a generic method on a generic class, so callers must also name the class type
        /// arguments. For example, Tuple&lt;int,int&gt;.Create(1, "a") still builds a
        /// Tuple&lt;int,string&gt;.
        /// </summary>
        public static Tuple<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
        {
            return new Tuple<T1, T2>(item1, item2);
        }

        #region Overrides of Object

        public override bool Equals(object obj)
        {
            // The as cast needs the same closed type, so a Tuple<object,int> never equals a
            // Tuple<string,int> holding the same values.
            var tuple = obj as Tuple<TItem1, TItem2>;
            return tuple != null &&
                   Equals(Item1, tuple.Item1) &&
                   Equals(Item2, tuple.Item2);
        }

        public override int GetHashCode()
        {
            // XOR ignores order: with int items, (1, 2) and (2, 1) both hash to 1^2 = 3, and (x,
            // x) hashes to 0. Equal tuples still get equal hashes.
            return (!ReferenceEquals(Item1, null) ? Item1.GetHashCode() : 0)
                ^ (!ReferenceEquals(Item2, null) ? Item2.GetHashCode() : 0);
        }

        #endregion
    }

    public class Tuple<TItem1, TItem2, TItem3>
    {
        public Tuple(TItem1 item1, TItem2 item2, TItem3 item3)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
        }

        public TItem1 Item1 { get; private set; }

        public TItem2 Item2 { get; private set; }

        public TItem3 Item3 { get; private set; }

        public static bool operator ==(Tuple<TItem1, TItem2, TItem3> tuple1, Tuple<TItem1, TItem2, TItem3> tuple2)
        {
            if (!ReferenceEquals(tuple1, null))
            {
                return tuple1.Equals(tuple2);
            }
            return ReferenceEquals(tuple2, null);
        }

        public static bool operator !=(Tuple<TItem1, TItem2, TItem3> tuple1, Tuple<TItem1, TItem2, TItem3> tuple2)
        {
            return !(tuple1 == tuple2);
        }

        #region Overrides of Object

        public override bool Equals(object obj)
        {
            var tuple = obj as Tuple<TItem1, TItem2, TItem3>;
            return tuple != null &&
                   Equals(Item1, tuple.Item1) &&
                   Equals(Item2, tuple.Item2) &&
                   Equals(Item3, tuple.Item3);
        }

        public override int GetHashCode()
        {
            return (!ReferenceEquals(Item1, null) ? Item1.GetHashCode() : 0)
                ^ (!ReferenceEquals(Item2, null) ? Item2.GetHashCode() : 0)
                ^ (!ReferenceEquals(Item3, null) ? Item3.GetHashCode() : 0);
        }

        #endregion
    }

    /// <summary>
    /// A non-generic entry point, so Tuple.Create(1, "a") infers Tuple&lt;int, string&gt; from the
    /// arguments alone.
    /// </summary>
    public static class Tuple
    {
        public static Tuple<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
        {
            return new Tuple<T1, T2>(item1, item2);
        }

        public static Tuple<T1, T2, T3> Create<T1, T2, T3>(T1 item1, T2 item2, T3 item3)
        {
            return new Tuple<T1, T2, T3>(item1, item2, item3);
        }
    }
}

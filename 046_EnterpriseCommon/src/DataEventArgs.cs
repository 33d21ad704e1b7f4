using System;

namespace Enterprise.Common
{
    /// <summary>
    /// The event class holding data pair.
    /// </summary>
    /// <typeparam name="T1">Type of first data element.</typeparam>
    /// <typeparam name="T2">Type of second data element.</typeparam>
    public class DataEventArgs<T1, T2> : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs{T1,T2}"/> class.
        /// </summary>
        /// <param name="data1">First data element (will become <see cref="Data1"/>).</param>
        /// <param name="data2">Second data element (will become <see cref="Data2"/>).</param>
        public DataEventArgs(T1 data1, T2 data2)
        {
            // Null is checked only for reference types; for value types, including Nullable<T>,
            // the check is skipped.
            if (!typeof (T1).IsValueType)
            {
                Guard.CheckNotNull(data1, "data1");
            }
            if (!typeof (T2).IsValueType)
            {
                Guard.CheckNotNull(data2, "data2");
            }

            Data1 = data1;
            Data2 = data2;
        }

        /// <summary>
        /// Gets data object.
        /// </summary>
        public T1 Data1 { get; private set; }

        /// <summary>
        /// Gets data object.
        /// </summary>
        public T2 Data2 { get; private set; }
    }

    /// <summary>
    /// The event class holding single data element.
    /// </summary>
    /// <typeparam name="TData">Type of data element.</typeparam>
    public class DataEventArgs<TData> : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs{TData}"/> class.
        /// </summary>
        /// <param name="data">The data element (will become <see cref="Data"/>).</param>
        public DataEventArgs(TData data)
        {
            // Nullable<T> counts as a value type, so a null Nullable passes this check.
            if (!typeof (TData).IsValueType)
            {
                Guard.CheckNotNull(data, "data");
            }
            Data = data;
        }

        /// <summary>
        /// Gets data object.
        /// </summary>
        public TData Data { get; private set; }

        // ReSharper disable CSharpWarnings::CS1584,CS1581,CS1580
        /// <summary>
        /// Returns a <see cref="string"/> that represents this instance <see cref="Data"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents this instance <see cref="Data"/>.
        /// </returns>
        // ReSharper restore CSharpWarnings::CS1584,CS1581,CS1580
        public override string ToString()
        {
            // Relies on Data being non-null, which the constructor enforces for reference types.
            return Data.ToString();
        }
    }
}

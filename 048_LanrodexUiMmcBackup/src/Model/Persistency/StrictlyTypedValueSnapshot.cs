/*
 * Freezes an IStrictlyTypedValue by copying its type tag and all five value slots into readonly
 * fields, once, in the constructor. Every getter returns its copied field and every setter throws
 * InvalidOperationException, so any write to a snapshot fails at once instead of changing it.
 * UniversalFilterDataHolderSnapshot builds one of these for each non-null exact, min and max value
 * it copies.
 */
using System;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model.Persistency
{
    /// <summary>
    /// Value type for <see cref="UniversalFilterDataHolderSnapshot"/> that's
    /// a strictly typed representation of simple values for DB.
    /// </summary>
    /// <remarks>
    /// As this type identifies a snapshot, all its properties are read only.
    /// </remarks>
    internal class StrictlyTypedValueSnapshot : IStrictlyTypedValue
    {
        /// <summary>
        /// All slots are copied, not only the one matching _valueType, so a snapshot keeps whatever
        /// the source held in its inactive slots too.
        /// </summary>
        private readonly SupportedValueType _valueType;
        private readonly long? _integerValue;
        private readonly decimal? _decimalValue;
        private readonly string _stringValue;
        private readonly DateTime? _dateTimeValue;
        private readonly int? _dictionaryValue;

        /// <summary>
        /// Only values are read here, so later changes to the source do not reach the snapshot. A
        /// null source is rejected before any field is read.
        /// </summary>
        public StrictlyTypedValueSnapshot(IStrictlyTypedValue source)
        {
            Guard.CheckNotNull(source, "source");
            _valueType = source.ValueType;
            _integerValue = source.IntegerValue;
            _decimalValue = source.DecimalValue;
            _stringValue = source.StringValue;
            _dateTimeValue = source.DateTimeValue;
            _dictionaryValue = source.DictionaryValue;
        }

        #region IStrictlyTypedValue members

        public SupportedValueType ValueType
        {
            get
            {
                return _valueType;
            }
            // The setter throws even when the new value equals the stored one.
            // SaveStrictlyTypedValue assigns ValueType first, so passing a snapshot to it fails on
            // that first assignment.
            set
            {
                throw new InvalidOperationException("This is a StrictlyTypedValue snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public long? IntegerValue
        {
            get
            {
                return _integerValue;
            }
            set
            {
                throw new InvalidOperationException("This is a StrictlyTypedValue snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public decimal? DecimalValue
        {
            get
            {
                return _decimalValue;
            }
            set
            {
                throw new InvalidOperationException("This is a StrictlyTypedValue snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public string StringValue
        {
            get
            {
                return _stringValue;
            }
            set
            {
                throw new InvalidOperationException("This is a StrictlyTypedValue snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public DateTime? DateTimeValue
        {
            get
            {
                return _dateTimeValue;
            }
            set
            {
                throw new InvalidOperationException("This is a StrictlyTypedValue snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public int? DictionaryValue
        {
            get
            {
                return _dictionaryValue;
            }
            set
            {
                throw new InvalidOperationException("This is a StrictlyTypedValue snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        #endregion
    }
}

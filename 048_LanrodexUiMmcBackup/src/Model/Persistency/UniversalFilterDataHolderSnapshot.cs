using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model.Persistency
{
    /// <summary>
    /// Immutible copy of some reasonable <see cref="IUniversalFilterDataHolder"/>.    
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class exists for the following reason. The class
    /// is an emplementation of some purely persistent interface
    /// (<see cref="IUniversalFilterDataHolder"/>). Such classes usually should not
    /// keep some non-persistent state and should expose only
    /// persistent properties. But every property editor in
    /// MMC UI is a reference type; so the state of the
    /// whole filter can be shared across the configuration
    /// file and the UI for too long and too easily. This class
    /// is extra protection here so that that non-configuration
    /// state is peristently confined to the UI and doesn't
    /// easily get into the configuration subset objects.
    /// </para>
    /// <para>
    /// Example:
    /// </para>
    /// <code>
    /// myConfigProvider.GetConfigurationElement().UsefulFilter
    ///     = new UniversalFilterDataHolderSnapshot(mmcFilterEditor.CurrentFilterHolder);
    /// </code>
    /// </remarks>
    internal class UniversalFilterDataHolderSnapshot : IUniversalFilterDataHolder
    {
        /// <summary>
        /// All fields are set only in the constructor. The typed values are deep-copied so the
        /// snapshot doesn't follow later edits to the source.
        /// </summary>
        private readonly string _columnName;
        private readonly string _conditionName;
        private readonly IStrictlyTypedValue _exactValue;
        private readonly IStrictlyTypedValue _minValue;
        private readonly IStrictlyTypedValue _maxValue;
        private readonly ICollection<int> _listedValues;
        private readonly string _filterType;

        /// <summary>
        /// Throws if source.ListedValues is null, because the List constructor rejects a null
        /// collection.
        /// </summary>
        public UniversalFilterDataHolderSnapshot(IUniversalFilterDataHolder source)
        {
            Guard.CheckNotNull(source, "source");
            _columnName = source.ColumnName;
            _conditionName = source.ConditionName;
            _exactValue = CopyValue(source.ExactValue);
            _minValue = CopyValue(source.MinValue);
            _maxValue = CopyValue(source.MaxValue);
            // This copies the list, but the property returns it as a writable List, so callers can
            // still Add to it even though the setter throws.
            _listedValues = new List<int>(source.ListedValues);
            _filterType = source.FilterType;
        }

        #region IUniversalFilterDataHolder members

        /// <summary>
        /// Each setter below throws, so configuration code can only read from a snapshot and must
        /// replace it as a whole to change it.
        /// </summary>
        public string FilterType
        {
            get
            {
                return _filterType;
            }
            set
            {
                throw new InvalidOperationException("This is a UniversalFilterDataHolder snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public string ColumnName
        {
            get
            {
                return _columnName;
            }
            set
            {
                throw new InvalidOperationException("This is a UniversalFilterDataHolder snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public string ConditionName
        {
            get
            {
                return _conditionName;
            }
            set
            {
                throw new InvalidOperationException("This is a UniversalFilterDataHolder snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public IStrictlyTypedValue ExactValue
        {
            get
            {
                return _exactValue;
            }
            set
            {
                throw new InvalidOperationException("This is a UniversalFilterDataHolder snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public IStrictlyTypedValue MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                throw new InvalidOperationException("This is a UniversalFilterDataHolder snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public IStrictlyTypedValue MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                throw new InvalidOperationException("This is a UniversalFilterDataHolder snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        public ICollection<int> ListedValues
        {
            get
            {
                return _listedValues;
            }
            set
            {
                throw new InvalidOperationException("This is a UniversalFilterDataHolder snapshot and it's supposed " +
                    "to be used only for reading data.");
            }
        }

        #endregion

        /// <summary>
        /// Null stays null, so optional bounds such as a missing MinValue survive the copy.
        /// </summary>
        private static IStrictlyTypedValue CopyValue(IStrictlyTypedValue source)
        {
            return source == null ? null : new StrictlyTypedValueSnapshot(source);
        }

    }
}

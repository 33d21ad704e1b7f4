/*
 * Supplies a fully populated filter editor view model so the backup filter UI can be shown with
 * sample content. DesignTimeFilters builds an editing context from three things: the static
 * columns, the condition lists for each column type, and a mapper from condition to filter
 * factory. It then drives the view model through the fluent extension methods in
 * FiltersCollectionViewModelFluentInterface. Those methods add a line and choose predefined or
 * custom. For a custom line they return a helper whose calls run in order: column, then condition,
 * then a value setter that matches the condition's parameter view model. FilterFactory,
 * ObjectCreator and the two holder classes give the factory mapper the in-memory filter storage it
 * needs.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Enterprise.Common.Collections;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Model;
using Resources.Strings;

#endregion

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.DesignMode
{
    public static class FilterEditorDataProvider
    {
        /// <summary>
        /// Builds a new view model on every read and caches nothing, so each access gets fresh,
        /// independent lines.
        /// </summary>
        public static FilterEditorViewModel DesignTimeFilters
        {
            get
            {
                // ForColumn later indexes KnownColumns from this context. The Columns list passed
                // here holds Virus, DateReceived, Size and Verdict in that order.
                var filtersEditingContext = new BackupFilterEditingContext(
                    Columns,
                    AppropriateConditionTypes,
                    ConditionToFilterFactoryMapper);
                
                var filters = new FilterEditorViewModel(PredefinedFilterFactories,
                                                     "Backup_UserFilter",
                                                     ResourceProvider)
                                  {
                                      EditingContext = filtersEditingContext
                                  };

                // Lines are appended in call order, so the editor shows three predefined and seven
                // custom lines interleaved as written. Each column and condition pair, such as
                // Size with GreaterThan, appears in AppropriateConditionTypes under that column's
                // data type.
                filters.NewPredefinedFilter(0).Value = "You shouldn't be seeing this text!";
                filters.NewCustomFilter().
                    ForColumn(0).
                    WithCondition(ConditionTypes.Equal).WithValue("This is a very-very-very-very-very-very-very-very long string!");
                filters.NewCustomFilter().
                    ForColumn(1).
                    WithCondition(ConditionTypes.Between).
                    WithInterval(new DateTime(2000, 12, 31), new DateTime(2001, 5, 12));
                filters.NewPredefinedFilter(1).Value = "You shouldn't be seeing this text either!";
                filters.NewCustomFilter().
                    ForColumn(2).
                    WithCondition(ConditionTypes.GreaterThan).
                    WithValue(1917);
                // The ids 1, 2 and 4 are keys of the Verdict column's DictionaryEntry items, so
                // three of its four entries start out selected.
                filters.NewCustomFilter().
                    ForColumn(3).
                    WithCondition(ConditionTypes.IsOneOf).
                    WithSelectedItems(new[] { 1, 2, 4 });
                filters.NewCustomFilter().
                    ForColumn(2).
                    WithCondition(ConditionTypes.Between).
                    WithInterval(100012312, 200024624);
                filters.NewPredefinedFilter(2).Value = "Chipest Viagra ever!";
                filters.NewCustomFilter().
                    ForColumn(1).
                    WithCondition(ConditionTypes.LessThan).
                    WithValue(new DateTime(2003, 10, 23));
                filters.NewCustomFilter().
                    ForColumn(3).
                    WithCondition(ConditionTypes.Equal).
                    WithValue(3);
                // Unlike the calls above, this adds no line. It switches whatever line
                // EditedFilter holds to a custom filter and gives it the same column, condition
                // and value as the line before it.
                filters.MakeEditedFilterCustom().
                    ForColumn(3).
                    WithCondition(ConditionTypes.Equal).
                    WithValue(3);

                return filters;
            }
        }

        /// <summary>
        /// Passed to the editing context as the mapper from a condition to its filter factory; each
        /// call creates a fresh FilterFactory bound to that condition.
        /// </summary>
        private static FilterBackedByUniversalFilterDataHolderFactory ConditionToFilterFactoryMapper(ConditionType conditionType)
        {
            return new FilterFactory(conditionType);
        }

        /// <summary>
        /// Predefined filter choices keyed by the same name each filter carries. All three use a
        /// NullColumnDescriptor and Equal, and only the first two are given a value provider.
        /// </summary>
        private static readonly IDictionary<string, IPredefinedFilter> PredefinedFilterFactories = new Dictionary<string, IPredefinedFilter>
                                                                                                       {
                                                                                                           {"Backup_OnlySpam", new PredefinedFilter("Backup_OnlySpam", new NullColumnDescriptor(), ConditionTypes.Equal, () => "unused")},
                                                                                                           {"Backup_OnlyViruses", new PredefinedFilter("Backup_OnlyViruses", new NullColumnDescriptor(), ConditionTypes.Equal, () => "unused")},
                                                                                                           {"Backup_WordSearch", new PredefinedFilter("Backup_WordSearch", new NullColumnDescriptor(), ConditionTypes.Equal)}
                                                                                                       };

        /// <summary>
        /// Sample column set whose array order fixes the indices ForColumn takes. Each CLR type
        /// matches one of ColumnDataTypes. Verdict also carries its selectable DictionaryEntry
        /// items, whose keys 1 to 4 are the ids used for that column by WithSelectedItems and
        /// WithValue.
        /// </summary>
        private static readonly ReadOnlyCollection<IColumnDescriptor> Columns =
            new BackupColumnDescriptor[]{
                                            new BackupColumnDescriptor("Virus", "_T(Virus)", typeof(string)),
                                            new BackupColumnDescriptor("DateReceived", "_T(Date Received)", typeof(DateTime)),
                                            new BackupColumnDescriptor("Size", "_T(Size on disk)", typeof(long)),
                                            new BackupColumnDescriptor("Verdict", "_T(Verdict)", typeof(DictionaryEntry), new[]{new DictionaryEntry(1, "Spam is bad"), new DictionaryEntry(2, "Black listed"), new DictionaryEntry(3, "Corrupted"), new DictionaryEntry(4, "Smashed, do not use it!")})
                                        }.Cast<IColumnDescriptor>().ToList().AsReadOnly();

        /// <summary>
        /// Conditions offered per column data type: Varchar gets two, DateTime four, Bigint three
        /// and Dictionary two. IsOneOf is offered only for Dictionary, and Between only for
        /// DateTime and Bigint.
        /// </summary>
        private static readonly Dictionary<ColumnDataType, IEnumerable<ConditionType>> AppropriateConditionTypes =
            new Dictionary<ColumnDataType, IEnumerable<ConditionType>>
                {
                    {ColumnDataTypes.Varchar, new[] {ConditionTypes.Equal, ConditionTypes.NotEqual}},
                    {ColumnDataTypes.DateTime, new[] {ConditionTypes.Equal, ConditionTypes.LessThan, ConditionTypes.GreaterThan, ConditionTypes.Between}},
                    {ColumnDataTypes.Bigint, new[] {ConditionTypes.Equal, ConditionTypes.GreaterThan, ConditionTypes.Between}},
                    {ColumnDataTypes.Dictionary, new[] {ConditionTypes.Equal, ConditionTypes.IsOneOf}}
                };

        /// <summary>
        /// Created once when the class is first used, for the culture installed with the operating
        /// system rather than the current thread's UI culture.
        /// </summary>
        private static readonly IResourceProvider ResourceProvider = new StringResources.StringResourcesProviderFactory().CreateResourceProvider(CultureInfo.InstalledUICulture);
    }

    /// <summary>
    /// Plain settable value record with one nullable slot per kind of value plus ValueType; it does
    /// no checking of its own.
    /// </summary>
    internal class StrictlyTypedValue : IStrictlyTypedValue
    {
        public SupportedValueType ValueType { get; set; }
        public long? IntegerValue { get; set; }
        public decimal? DecimalValue { get; set; }
        public string StringValue { get; set; }
        public DateTime? DateTimeValue { get; set; }
        public int? DictionaryValue { get; set; }
    }

    internal class UniversalFilterDataHolder : IUniversalFilterDataHolder
    {
        /// <summary>
        /// The nested values and the list all start out non-null, so code filling a new holder can
        /// set members of ExactValue, MinValue, MaxValue or ListedValues directly. ColumnName and
        /// ConditionName stay null until assigned.
        /// </summary>
        public UniversalFilterDataHolder()
        {
            ExactValue = new StrictlyTypedValue();
            MinValue = new StrictlyTypedValue();
            MaxValue = new StrictlyTypedValue();
            ListedValues = new List<int>();
            FilterType = "Unused";
        }

        #region IUniversalFilterDataHolder Members

        public string FilterType { get; set; }
        public string ColumnName { get; set; }
        public string ConditionName { get; set; }
        public IStrictlyTypedValue ExactValue { get; set; }
        public IStrictlyTypedValue MinValue { get; set; }
        public IStrictlyTypedValue MaxValue { get; set; }
        public ICollection<int> ListedValues { get; set; }

        #endregion
    }

    /// <summary>
    /// Minimal object source handed to FilterFactory's base class; it can produce only the two
    /// holder types defined here.
    /// </summary>
    internal class ObjectCreator : IObjectCreator
    {
        #region IObjectCreator Members

        public T CreateObject<T>() where T : class
        {
            return (T)CreateObject(typeof(T));
        }

        public T CloneObject<T>(T prototype) where T : class
        {
            return (T)CreateObject(typeof(T));
        }

        #endregion

        /// <summary>
        /// Matches the requested type exactly, not by assignability. It serves only
        /// IUniversalFilterDataHolder and IStrictlyTypedValue; any other type, including a concrete
        /// class, throws ArgumentException naming the type.
        /// </summary>
        public object CreateObject(Type subsetInterface)
        {
            if (subsetInterface == typeof(IUniversalFilterDataHolder))
            {
                return new UniversalFilterDataHolder();
            }

            if (subsetInterface == typeof(IStrictlyTypedValue))
            {
                return new StrictlyTypedValue();
            }

            throw new ArgumentException(subsetInterface.ToString());
        }
    }

    /// <summary>
    /// Factory for filters kept in the in-memory holders above, created per condition by
    /// ConditionToFilterFactoryMapper. Its base receives an ObjectCreator and the column-type map.
    /// </summary>
    internal class FilterFactory : FilterBackedByUniversalFilterDataHolderFactory
    {
        private readonly ConditionType _conditionType;

        public FilterFactory(ConditionType conditionType)
            : base(new ObjectCreator(), DataTypeToSupportedTypeMap)
        {
            _conditionType = conditionType;
        }

        /// <summary>
        /// Chooses the filter class from the condition given at construction. Between gives an
        /// interval filter and IsOneOf an enumerating one. Every other condition, including
        /// GreaterThan and LessThan, gives a single-value filter.
        /// </summary>
        protected override FilterBackedByUniversalFilterDataHolder CreateUninitializedFilter()
        {
            if (_conditionType == ConditionTypes.Between)
            {
                return new IntervalPropertyFilter();
            }
            if (_conditionType == ConditionTypes.IsOneOf)
            {
                return new EnumeratingPropertyFilter();
            }

            return new SingleValuePropertyFilter();
        }

        /// <summary>
        /// Maps each of the four column data types to the kind of value the holder stores for it.
        /// </summary>
        private static readonly Dictionary<ColumnDataType, SupportedValueType> DataTypeToSupportedTypeMap =
            new Dictionary<ColumnDataType, SupportedValueType>
                {
                    {ColumnDataTypes.Varchar, SupportedValueType.Varchar},
                    {ColumnDataTypes.DateTime, SupportedValueType.DateAndTime},
                    {ColumnDataTypes.Bigint, SupportedValueType.Integer},
                    {ColumnDataTypes.Dictionary, SupportedValueType.DictionaryItem}
                };
    }

    /// <summary>
    /// Chained helper over one custom filter line. ForColumn and WithCondition return it so they
    /// can be chained, while the value setters return void and end the chain.
    /// </summary>
    internal class FiltersCollectionViewModelFluentInterfaceWorkHorse
    {
        private readonly CustomFilterViewModel _customFilterViewModel;
        private readonly FilterEditorViewModel _filters;

        public FiltersCollectionViewModelFluentInterfaceWorkHorse(CustomFilterViewModel customFilterViewModel, FilterEditorViewModel filters)
        {
            _customFilterViewModel = customFilterViewModel;
            _filters = filters;
        }

        /// <summary>
        /// Index 0 or any negative value selects the first known column; a larger index skips that
        /// many, so 2 picks the third. An index at or past the end makes First throw
        /// InvalidOperationException.
        /// </summary>
        public FiltersCollectionViewModelFluentInterfaceWorkHorse ForColumn(int knownColumnIndex)
        {
            _customFilterViewModel.SelectedColumn =
                knownColumnIndex > 0
                    ? _filters.EditingContext.KnownColumns.Skip(knownColumnIndex).First()
                    : _filters.EditingContext.KnownColumns.First();

            return this;
        }

        public FiltersCollectionViewModelFluentInterfaceWorkHorse WithCondition(ConditionType condition)
        {
            _customFilterViewModel.Condition.SelectedConditionType = condition;

            return this;
        }

        /// <summary>
        /// Needs the line's active parameters to be a single-value view model, as the sample
        /// assumes after Equal, GreaterThan and LessThan. WithCondition must run first, because the
        /// cast throws InvalidCastException when a different parameter view model is active.
        /// </summary>
        public void WithValue(object value)
        {
            var parameters = (ConditionWithSingleParameterViewModel)_customFilterViewModel.Condition.ActiveParameters;
            parameters.Value = value;
        }

        /// <summary>
        /// Casts the active parameters to the interval view model, which the sample uses after
        /// Between. Both bounds are passed as objects, so their type must suit the column, for
        /// example DateTime for DateReceived.
        /// </summary>
        public void WithInterval(object minValue, object maxValue)
        {
            var parameters = (IntervalConditionParametersViewModel)_customFilterViewModel.Condition.ActiveParameters;
            parameters.MinValue = minValue;
            parameters.MaxValue = maxValue;
        }

        /// <summary>
        /// Replaces the selected entries of the enumerating parameters' active filter with the
        /// given ids, rather than adding to them.
        /// </summary>
        public void WithSelectedItems(IEnumerable<int> itemsIds)
        {
            var parameters = (EnumeratingConditionParametersViewModel)_customFilterViewModel.Condition.ActiveParameters;
            parameters.ActiveFilter.SelectedEntries.ReplaceContentWithRange(itemsIds);
        }
    }

    internal static class FiltersCollectionViewModelFluentInterface
    {
        /// <summary>
        /// Adds an editable line, then treats the last entry of ColumnFilters as that new line. The
        /// index picks a key by position in PredefinedFilterNameToFactoryMap, with 0 or less taking
        /// the first. The final cast expects setting SelectedFilterId to have placed a
        /// PredefinedFilterViewModel in IndividualFilter.
        /// </summary>
        public static PredefinedFilterViewModel NewPredefinedFilter(this FilterEditorViewModel filters,
                                                                    int predefinedFilterFactoryIndex)
        {
            filters.DoAddSingleFilter(filters.SetupNewEditableFilter());
            var filterLine = filters.ColumnFilters.Last();
            filterLine.SelectedFilterId =
                predefinedFilterFactoryIndex > 0
                    ? filters.PredefinedFilterNameToFactoryMap.Skip(predefinedFilterFactoryIndex).First().Key
                    : filters.PredefinedFilterNameToFactoryMap.First().Key;

            return (PredefinedFilterViewModel) filterLine.IndividualFilter;
        }

        /// <summary>
        /// Sets up the line as NewPredefinedFilter does, then selects the custom variety through
        /// CustomFilterVarietyName and wraps the resulting custom view model in a fluent helper.
        /// </summary>
        public static FiltersCollectionViewModelFluentInterfaceWorkHorse NewCustomFilter(this FilterEditorViewModel filters)
        {
            filters.DoAddSingleFilter(filters.SetupNewEditableFilter());
            var filterLine = filters.ColumnFilters.Last();
            filterLine.SelectedFilterId = filters.CustomFilterVarietyName;
            var customFilterViewModel = (CustomFilterViewModel)filterLine.IndividualFilter;

            return new FiltersCollectionViewModelFluentInterfaceWorkHorse(customFilterViewModel, filters);
        }

        /// <summary>
        /// Works on the existing EditedFilter line instead of adding one; otherwise the same as
        /// NewCustomFilter.
        /// </summary>
        public static FiltersCollectionViewModelFluentInterfaceWorkHorse MakeEditedFilterCustom(this FilterEditorViewModel filters)
        {
            var filterLine = filters.EditedFilter;
            filterLine.SelectedFilterId = filters.CustomFilterVarietyName;
            var customFilterViewModel = (CustomFilterViewModel)filterLine.IndividualFilter;

            return new FiltersCollectionViewModelFluentInterfaceWorkHorse(customFilterViewModel, filters);
        }
    }

    /// <summary>
    /// Condition catalogue shared by the sample data, the per-type lists and FilterFactory, which
    /// compares against these instances. GreaterThan and LessThan carry Interval semantics like
    /// Between, and NotEqual shares StrictEquality with Equal.
    /// </summary>
    internal static class ConditionTypes
    {
        public static ConditionType Equal = new ConditionType("equal", "_T(equals)", ConditionSemantics.StrictEquality);
        public static ConditionType NotEqual = new ConditionType("not equals", "_T(not equals)", ConditionSemantics.StrictEquality);
        public static ConditionType Between = new ConditionType("between", "_T(is between)", ConditionSemantics.Interval);
        public static ConditionType GreaterThan = new ConditionType("greaterthan", "_T(greater than)", ConditionSemantics.Interval);
        public static ConditionType LessThan = new ConditionType("lessthan", "_T(less than)", ConditionSemantics.Interval);
        public static ConditionType IsOneOf = new ConditionType("isoneof", "_T(is in)", ConditionSemantics.Enumeration);
    }

    /// <summary>
    /// Column data types tied to the CLR types of the sample columns: string, DateTime, long and
    /// DictionaryEntry.
    /// </summary>
    internal static class ColumnDataTypes
    {
        public static ColumnDataType Varchar = new ColumnDataType("Varchar", typeof(string));
        public static ColumnDataType DateTime = new ColumnDataType("DateTime", typeof(DateTime));
        public static ColumnDataType Bigint = new ColumnDataType("Bigint", typeof(long));
        public static ColumnDataType Dictionary = new ColumnDataType("Dictionary", typeof(DictionaryEntry));
    }
}

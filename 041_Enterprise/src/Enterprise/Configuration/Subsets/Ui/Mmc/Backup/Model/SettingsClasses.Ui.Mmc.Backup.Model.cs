/*
 * Holds user filter definitions as a tree of settings objects. UserFiltersListsForAllServers keeps
 * a list of UserFiltersListSubset, each with a server name and a list of UniversalFilterDataHolder
 * entries, and UserFilterSubset pairs a filter name with such entries as its body. Each holder
 * records a filter type, column and condition names, up to three StrictlyTypedValue operands and a
 * list of integers. StrictlyTypedValue keeps a type tag beside nullable slots for several kinds of
 * value. Except for the array setters, every setter stores the value, calls SubsetAction if set
 * (first linking a new child object or list to it), then calls ValidateProperty with the property
 * name.
 */
#pragma warning disable 1591

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// The UniversalFilterDataHolder class is part of the StoredSubsetTypes configuration template.
    /// <para/>Stores the universal filter definition.
    /// </summary>
    [global::Enterprise.Configuration.Storage.FileStoredAttribute()]
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class UniversalFilterDataHolder : global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder
    {
        
        /// <summary>
        /// Change callback for this holder; nothing in this class assigns it. While it is null,
        /// every setter skips both the notification and the linking of child objects, so only
        /// validation runs.
        /// </summary>
        private System.Action SubsetAction;
        
        private string _filterType;
        
        private string _columnName;
        
        private string _conditionName;
        
        /// <summary>
        /// Backing fields for the three operands; each is read and written by both the public
        /// StrictlyTypedValue property and the explicit interface property of the same name. The
        /// constructor sets nothing, so all three start as null.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue _exactValue;
        
        private global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue _minValue;
        
        private global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue _maxValue;
        
        /// <summary>
        /// Shared by the ICollection&lt;int&gt; interface view and the int[] public view of
        /// ListedValues; it is null on a freshly constructed holder until one of the setters
        /// assigns it.
        /// </summary>
        private global::Enterprise.Configuration.Persistence.ObservableList<int> _listedValues;
        
        /// <summary>
        /// UniversalFilterDataHolder constructor
        /// </summary>
        public UniversalFilterDataHolder()
        {
        }
        
        /// <summary>
        /// Plain string with no range or format attribute, so any value, including null, is stored
        /// before ValidateProperty is called.
        /// </summary>
        public virtual string FilterType
        {
            get
            {
                return _filterType;
            }
            set
            {
                // The field is assigned before the callback runs, so code reacting to SubsetAction
                // already reads the new value through the getter.
                this._filterType = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                // Validation comes last: by then the value is stored and the change has already
                // been announced, whatever ValidateProperty does with the result.
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "FilterType");
            }
        }
        
        /// <summary>
        /// Same store, notify, validate sequence as FilterType, keyed by the name "ColumnName".
        /// </summary>
        public virtual string ColumnName
        {
            get
            {
                return _columnName;
            }
            set
            {
                this._columnName = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ColumnName");
            }
        }
        
        /// <summary>
        /// Same sequence again, keyed by "ConditionName"; the three strings are independent and
        /// none is checked against another here.
        /// </summary>
        public virtual string ConditionName
        {
            get
            {
                return _conditionName;
            }
            set
            {
                this._conditionName = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ConditionName");
            }
        }
        
        /// <summary>
        /// Explicit implementation so the interface can expose IStrictlyTypedValue while the
        /// class's public ExactValue property uses the concrete type; both reach _exactValue.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IStrictlyTypedValue global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder.ExactValue
        {
            get
            {
                return _exactValue;
            }
            set
            {
                // CheckValue gets the concrete type the field needs before the cast below runs.
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue));
                // The cast succeeds for null or a StrictlyTypedValue; any other
                // IStrictlyTypedValue implementation would raise InvalidCastException here unless
                // CheckValue has already rejected it.
                this._exactValue = ((Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue)(value));
                if ((this.SubsetAction != null))
                {
                    // Links the newly stored operand to this holder's SubsetAction before the
                    // holder's own notification. It runs only when the action is set, so an
                    // operand assigned while the action is null is not linked by this setter.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._exactValue, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExactValue");
            }
        }
        
        /// <summary>
        /// <para/>Non-null values for some conditions.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue ExactValue
        {
            get
            {
                return _exactValue;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue));
                // No cast is needed because the parameter already has the concrete type; otherwise
                // the steps match the interface setter, so either route leaves the holder in the
                // same state.
                this._exactValue = value;
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._exactValue, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExactValue");
            }
        }
        
        /// <summary>
        /// Interface view of the lower operand, with the same type check, cast and linking rules as
        /// the ExactValue interface setter, writing _minValue.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IStrictlyTypedValue global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder.MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue));
                this._minValue = ((Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._minValue, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MinValue");
            }
        }
        
        /// <summary>
        /// <para/>Non-null values for some conditions.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue));
                // Stores the lower operand directly; no check against MaxValue or ExactValue is
                // made here, so for example a minimum larger than the maximum is not caught by
                // this setter.
                this._minValue = value;
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._minValue, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MinValue");
            }
        }
        
        /// <summary>
        /// Interface view of the upper operand, following the same pattern and writing _maxValue.
        /// </summary>
        global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IStrictlyTypedValue global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder.MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue));
                this._maxValue = ((Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._maxValue, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MaxValue");
            }
        }
        
        /// <summary>
        /// <para/>Non-null values for some conditions.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.StrictlyTypedValue));
                this._maxValue = value;
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._maxValue, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MaxValue");
            }
        }
        
        /// <summary>
        /// Interface view of the integer list. The cast below only accepts an
        /// ObservableList&lt;int&gt; (or null), so passing a plain List&lt;int&gt; through this
        /// property fails at the cast unless CheckValue stops it first.
        /// </summary>
        global::System.Collections.Generic.ICollection<int> global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder.ListedValues
        {
            get
            {
                return _listedValues;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.ObservableList<int>));
                this._listedValues = ((Enterprise.Configuration.Persistence.ObservableList<int>)(value));
                if ((this.SubsetAction != null))
                {
                    // Attaches SubsetAction to the list itself, which is the step that links later
                    // changes to the list's contents to that action.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._listedValues, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ListedValues");
            }
        }
        
        /// <summary>
        /// Array view of the same list. It is the form a caller gets when reading the concrete
        /// property, while the interface view hands out the list object itself.
        /// </summary>
        public virtual int[] ListedValues
        {
            get
            {
                // Builds the returned array from the current list through ToArray; when the field
                // is still null, the result depends on how ToArray treats null.
                return ((int[])(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToArray<int>(this._listedValues)));
            }
            set
            {
                // Unlike the interface setter, this one neither calls SubsetAction directly nor
                // runs ValidateProperty. It passes the array and the action to ToList and stores
                // whatever list comes back. For example, after ListedValues = new[] {3, 5}, both
                // views read the list ToList built from those two values.
                this._listedValues = ((Enterprise.Configuration.Persistence.ObservableList<int>)(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToList(typeof(Enterprise.Configuration.Persistence.ObservableList<int>), value, SubsetAction)));
            }
        }
    }
}
namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// The StrictlyTypedValue class is part of the StoredSubsetTypes configuration template.
    /// <para/>Stores the value of an unspecified type, but allows to constraint
    /// <para/>  the set of types without knowing them.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class StrictlyTypedValue : global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IStrictlyTypedValue
    {
        
        /// <summary>
        /// Change callback for one operand. The owning holder's setters pass their own action to
        /// SetActionOnModify with this object.
        /// </summary>
        private System.Action SubsetAction;
        
        /// <summary>
        /// Type tag stored beside the value slots. Nothing in this class checks that the slot
        /// matching the tag is the one that holds a value.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.SupportedValueType _valueType;
        
        /// <summary>
        /// Each value slot is nullable, so null means the slot is unset. A new instance starts with
        /// every slot null and the tag at its enum default.
        /// </summary>
        private System.Nullable<long> _integerValue;
        
        private System.Nullable<decimal> _decimalValue;
        
        private string _stringValue;
        
        private System.Nullable<global::System.DateTime> _dateTimeValue;
        
        private System.Nullable<int> _dictionaryValue;
        
        /// <summary>
        /// StrictlyTypedValue constructor
        /// </summary>
        public StrictlyTypedValue()
        {
        }
        
        /// <summary>
        /// Changing the tag does not clear or convert the value slots. A previously set slot keeps
        /// its value after the tag moves to another type.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.SupportedValueType ValueType
        {
            get
            {
                return _valueType;
            }
            set
            {
                this._valueType = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ValueType");
            }
        }
        
        /// <summary>
        /// Whole numbers are kept as long, so values beyond the int range fit in this slot.
        /// </summary>
        public virtual System.Nullable<long> IntegerValue
        {
            get
            {
                return _integerValue;
            }
            set
            {
                this._integerValue = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "IntegerValue");
            }
        }
        
        /// <summary>
        /// Numeric values with a fractional part use this decimal slot, separate from IntegerValue;
        /// both can be non-null at once.
        /// </summary>
        public virtual System.Nullable<decimal> DecimalValue
        {
            get
            {
                return _decimalValue;
            }
            set
            {
                this._decimalValue = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DecimalValue");
            }
        }
        
        /// <summary>
        /// Text slot; unlike the other slots it is a reference type, so null rather than an empty
        /// Nullable marks it as unset.
        /// </summary>
        public virtual string StringValue
        {
            get
            {
                return _stringValue;
            }
            set
            {
                this._stringValue = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StringValue");
            }
        }
        
        /// <summary>
        /// Date and time slot, stored as given; no time zone conversion happens in this setter.
        /// </summary>
        public virtual System.Nullable<global::System.DateTime> DateTimeValue
        {
            get
            {
                return _dateTimeValue;
            }
            set
            {
                this._dateTimeValue = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DateTimeValue");
            }
        }
        
        /// <summary>
        /// Int slot separate from the long IntegerValue slot; each setter here only writes its own
        /// field.
        /// </summary>
        public virtual System.Nullable<int> DictionaryValue
        {
            get
            {
                return _dictionaryValue;
            }
            set
            {
                this._dictionaryValue = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DictionaryValue");
            }
        }
    }
}
namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// The UserFiltersListsForAllServers class is part of the StoredSubsetTypes configuration template.
    /// <para/>Stores the fileters definitions available for servers
    /// <para/>  currently registered in the registration service.
    /// </summary>
    [global::Enterprise.Configuration.Storage.FileStoredAttribute()]
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class UserFiltersListsForAllServers : global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListsForAllServers
    {
        
        /// <summary>
        /// Change callback for the top-level object; when set, the interface setter below links the
        /// per-server list to it.
        /// </summary>
        private System.Action SubsetAction;
        
        /// <summary>
        /// The list type takes both the concrete element class and its interface. The interface
        /// property can then expose ICollection of IUserFiltersListSubset while the array property
        /// returns concrete UserFiltersListSubset elements.
        /// </summary>
        private global::Enterprise.Configuration.Persistence.InterfacesObservableList<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UserFiltersListSubset, global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListSubset> _serverUserFilters;
        
        /// <summary>
        /// UserFiltersListsForAllServers constructor
        /// </summary>
        public UserFiltersListsForAllServers()
        {
        }
        
        /// <summary>
        /// <para/>The list of user filters fofined for servers serializded
        /// <para/>  into a collection of lists of filter defined by
        /// UserFilterSubset
        /// </summary>
        global::System.Collections.Generic.ICollection<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListSubset> global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListsForAllServers.ServerUserFilters
        {
            get
            {
                return _serverUserFilters;
            }
            set
            {
                // The expected type passed to CheckValue must match the cast on the next line, or
                // a value that passes the check could still fail the cast.
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UserFiltersListSubset, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListSubset>));
                this._serverUserFilters = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UserFiltersListSubset, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListSubset>)(value));
                if ((this.SubsetAction != null))
                {
                    // Linking the list rather than each element passes the action to
                    // SetActionOnModify for the collection as a whole; what that means for its
                    // elements is decided inside that helper.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._serverUserFilters, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ServerUserFilters");
            }
        }
        
        /// <summary>
        /// <para/>The list of user filters fofined for servers serializded
        /// <para/>  into a collection of lists of filter defined by
        /// UserFilterSubset
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UserFiltersListSubset[] ServerUserFilters
        {
            get
            {
                // Converts the shared list to a UserFiltersListSubset array on every read, so
                // repeated reads call ToArray again.
                return ((global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UserFiltersListSubset[])(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToArray<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UserFiltersListSubset>(this._serverUserFilters)));
            }
            set
            {
                // Replaces the whole list with the one ToList builds from the array, handing over
                // SubsetAction but with no call to SubsetAction and no ValidateProperty from this
                // setter.
                this._serverUserFilters = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UserFiltersListSubset, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListSubset>)(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToList(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UserFiltersListSubset, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListSubset>), value, SubsetAction)));
            }
        }
    }
}
namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// The UserFiltersListSubset class is part of the StoredSubsetTypes configuration template.
    /// <para/>Stores the list of user filters defined for single server
    /// registered
    /// <para/>  in the registration service.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [global::Enterprise.Configuration.Storage.FileStoredAttribute()]
    public class UserFiltersListSubset : global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListSubset
    {
        
        private System.Action SubsetAction;
        
        /// <summary>
        /// One name per list; nothing in this class stops two lists in the parent collection from
        /// carrying the same server name.
        /// </summary>
        private string _serverName;
        
        private global::Enterprise.Configuration.Persistence.InterfacesObservableList<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder> _filters;
        
        /// <summary>
        /// UserFiltersListSubset constructor
        /// </summary>
        public UserFiltersListSubset()
        {
        }
        
        /// <summary>
        /// <para/>Name of the server for which filters are defined.
        /// </summary>
        public virtual string ServerName
        {
            get
            {
                return _serverName;
            }
            // Stores the name as given, including null or empty, then notifies and validates under
            // "ServerName".
            set
            {
                this._serverName = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ServerName");
            }
        }
        
        /// <summary>
        /// Exposed as IList rather than ICollection, so interface callers can read and place
        /// filters by index.
        /// </summary>
        global::System.Collections.Generic.IList<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder> global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFiltersListSubset.Filters
        {
            get
            {
                return _filters;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder>));
                // Only an InterfacesObservableList of the same two type arguments, or null,
                // survives this cast.
                this._filters = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder>)(value));
                if ((this.SubsetAction != null))
                {
                    // Links the new filter list to this object's action only when that action is
                    // set.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._filters, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Filters");
            }
        }
        
        /// <summary>
        /// <para/>List of filters defined for given server.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder[] Filters
        {
            get
            {
                return ((global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder[])(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToArray<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder>(this._filters)));
            }
            set
            {
                // Rebuilds the filter list from the array through ToList. It neither notifies nor
                // validates directly, unlike the IList setter above.
                this._filters = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder>)(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToList(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder>), value, SubsetAction)));
            }
        }
    }
}
namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// The UserFilterSubset class is part of the StoredSubsetTypes configuration template.
    /// <para/>Stores the user defined filter.
    /// </summary>
    [global::Enterprise.Configuration.Storage.FileStoredAttribute()]
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class UserFilterSubset : global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFilterSubset
    {
        
        private System.Action SubsetAction;
        
        /// <summary>
        /// Name of the filter; it is independent of the entries in _body, and nothing here checks
        /// it against other filters.
        /// </summary>
        private string _name;
        
        /// <summary>
        /// Ordered list of filter entries, of the same list type that UserFiltersListSubset uses
        /// for Filters. It starts as null.
        /// </summary>
        private global::Enterprise.Configuration.Persistence.InterfacesObservableList<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder> _body;
        
        /// <summary>
        /// UserFilterSubset constructor
        /// </summary>
        public UserFilterSubset()
        {
        }
        
        /// <summary>
        /// <para/>User given name for the filter
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Store, notify, validate under "Name"; no uniqueness or length rule is applied in
                // this class.
                this._name = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Name");
            }
        }
        
        /// <summary>
        /// IList view of the body, so entry order and index access are available to interface
        /// callers.
        /// </summary>
        global::System.Collections.Generic.IList<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder> global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUserFilterSubset.Body
        {
            get
            {
                return _body;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder>));
                this._body = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder>)(value));
                if ((this.SubsetAction != null))
                {
                    // Links the new body list to this filter's action before notifying, following
                    // the same rule as every other list setter in this tree.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._body, SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Body");
            }
        }
        
        /// <summary>
        /// <para/>List of filtering operations that construct filter.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder[] Body
        {
            get
            {
                // Array view of the body, produced through ToArray from the shared field.
                return ((global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder[])(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToArray<global::Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder>(this._body)));
            }
            set
            {
                // Replaces the body through ToList with the array and SubsetAction, skipping the
                // direct notification and validation that the IList setter performs.
                this._body = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder>)(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToList(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.UniversalFilterDataHolder, Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model.IUniversalFilterDataHolder>), value, SubsetAction)));
            }
        }
    }
}
#pragma warning restore 1591

/*
 * Defines settings classes for antivirus protection on mailbox and transport roles. They cover
 * archive depth, file-mask and user or item exclusions, the actions taken on infected, protected
 * and corrupted objects, on/off switches and a lower age limit in days. Every class keeps a
 * private SubsetAction callback, and every scalar setter follows one pattern: store the new value,
 * invoke the callback if it is set, then pass the object and the property's name to
 * CodeGenerationHelper.ValidateProperty. Setters that take child objects or lists also check the
 * incoming value's type and hand the child the same callback. Each child and list is exposed
 * twice, once through an interface type and once through a concrete type, and both views share one
 * backing field.
 */
namespace Configuration.SecurityForExchange.Antivirus
{
    /// <summary>
    /// Exclusion settings whose address exclusions hold a list of users. It is marked for cluster
    /// storage and differs from AntivirusExclusionSettings3 only in the type kept in
    /// ExcludedEmailAddresses.
    /// </summary>
    [Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class AntivirusExclusionSettings2 : Configuration.SecurityForExchange.Antivirus.IAntivirusExclusionSettings2
    {
        /// <summary>
        /// Change callback read by every setter in this class. While it is null, setters only store
        /// the value and run validation. Once it is set, the child-object setters also pass it down
        /// to the assigned file-mask and address-exclusion objects.
        /// </summary>
        private System.Action SubsetAction;

        private bool varExcludeArchives;

        private bool varUseMaximumDepth;

        /// <summary>
        /// Backs MaximumDepth. The empty constructor leaves it at 0, and the 32 named on the
        /// property is attribute metadata that this class does not copy into the field.
        /// </summary>
        private int varMaximumDepth;

        /// <summary>
        /// Read and written by both ExcludedFileMasks properties, so a child assigned through the
        /// interface view is returned by the concrete view and the other way round.
        /// </summary>
        private Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings varExcludedFileMasks;

        /// <summary>
        /// Shared by both ExcludedEmailAddresses properties. Its concrete type fixes what the
        /// interface setter will accept, because that setter casts to this type.
        /// </summary>
        private Configuration.SecurityForExchange.Antivirus.AntivirusUserScanExclusions varExcludedEmailAddresses;

        /// <summary>
        /// Empty constructor: fields start at C# defaults (false, 0, null), not at the values
        /// listed in DefaultPropertyValueAttribute.
        /// </summary>
        public AntivirusExclusionSettings2()
        {
        }

        /// <summary>
        /// Default false per attribute, which matches the field's starting value, so a fresh
        /// instance and the declared default agree here.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                false})]
        public virtual bool ExcludeArchives
        {
            get
            {
                return this.varExcludeArchives;
            }
            set
            {
                // Written before the callback and validation so that both observe the new value
                // rather than the old one.
                this.varExcludeArchives = value;
                // Without this null check, invoking an unset delegate would throw
                // NullReferenceException on every assignment.
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                // The name is passed as a string literal, so renaming the property requires
                // changing this literal to match. Validation runs after the callback, so a
                // listener is notified before ValidateProperty has seen the value.
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludeArchives");
            }
        }

        /// <summary>
        /// Declared default is true, but the backing field starts false after construction, so a
        /// fresh instance reports false until something assigns this property.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                true})]
        public virtual bool UseMaximumDepth
        {
            get
            {
                return this.varUseMaximumDepth;
            }
            set
            {
                this.varUseMaximumDepth = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                // Same order as the other scalar setters: store, notify if a callback exists, then
                // validate by name.
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UseMaximumDepth");
            }
        }

        /// <summary>
        /// The validator attribute allows 1 to 128 inclusive. For example 32 (the declared default)
        /// and 128 lie inside the bounds, while 0 or 129 lie outside. The setter itself stores any
        /// int it is given before calling ValidateProperty with this property's name.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                32})]
        [Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=1, UpperBound=128)]
        public virtual int MaximumDepth
        {
            get
            {
                return this.varMaximumDepth;
            }
            set
            {
                this.varMaximumDepth = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MaximumDepth");
            }
        }

        /// <summary>
        /// Interface view of the file-mask settings. The setter accepts any
        /// IAntivirusExcludedFileMasksSettings but stores only the concrete
        /// AntivirusExcludedFileMasksSettings. If CheckValue returns, the following cast throws
        /// InvalidCastException for any other implementation, while null passes the cast and is
        /// stored.
        /// </summary>
        Enterprise.Configuration.Subsets.Antivirus.IAntivirusExcludedFileMasksSettings Configuration.SecurityForExchange.Antivirus.IAntivirusExclusionSettings2.ExcludedFileMasks
        {
            get
            {
                return this.varExcludedFileMasks;
            }
            set
            {
                // CheckValue receives the concrete type that the field requires, so it runs
                // against the same type the cast below uses.
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings));
                this.varExcludedFileMasks = ((Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings)(value));
                if ((this.SubsetAction != null))
                {
                    // The child is given this object's callback before the callback fires, and
                    // only when one is set. With a null callback the child is stored without any
                    // callback being handed to it.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varExcludedFileMasks, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedFileMasks");
            }
        }

        /// <summary>
        /// Concrete-typed view of the same field as the interface property above. Its setter
        /// repeats the same check, hookup, notify and validate steps, so a change to one setter
        /// needs the same change in the other.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings ExcludedFileMasks
        {
            get
            {
                return this.varExcludedFileMasks;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings));
                this.varExcludedFileMasks = ((Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varExcludedFileMasks, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedFileMasks");
            }
        }

        /// <summary>
        /// Interface view that accepts IAntivirusUserScanExclusions but stores only
        /// AntivirusUserScanExclusions. The type given to CheckValue, the cast and the field type
        /// must stay in step, or valid assignments will fail the cast.
        /// </summary>
        Configuration.SecurityForExchange.Antivirus.IAntivirusUserScanExclusions Configuration.SecurityForExchange.Antivirus.IAntivirusExclusionSettings2.ExcludedEmailAddresses
        {
            get
            {
                return this.varExcludedEmailAddresses;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Configuration.SecurityForExchange.Antivirus.AntivirusUserScanExclusions));
                this.varExcludedEmailAddresses = ((Configuration.SecurityForExchange.Antivirus.AntivirusUserScanExclusions)(value));
                if ((this.SubsetAction != null))
                {
                    // Gives the user exclusion list holder the same callback this object uses, so
                    // it is handed over before this object's own notification.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varExcludedEmailAddresses, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedEmailAddresses");
            }
        }

        /// <summary>
        /// Concrete view of the user exclusions; reading it returns the same object as the
        /// interface getter, since both read varExcludedEmailAddresses.
        /// </summary>
        public virtual Configuration.SecurityForExchange.Antivirus.AntivirusUserScanExclusions ExcludedEmailAddresses
        {
            get
            {
                return this.varExcludedEmailAddresses;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Configuration.SecurityForExchange.Antivirus.AntivirusUserScanExclusions));
                this.varExcludedEmailAddresses = ((Configuration.SecurityForExchange.Antivirus.AntivirusUserScanExclusions)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varExcludedEmailAddresses, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedEmailAddresses");
            }
        }
    }

    /// <summary>
    /// Switchable list of users excluded from scanning. The list is an InterfacesObservableList
    /// that pairs the concrete ScanExcludedUser with its interface IScanExcludedUser. Unlike the
    /// exclusion settings that hold it, this class carries no storage attribute of its own.
    /// </summary>
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class AntivirusUserScanExclusions : Configuration.SecurityForExchange.Antivirus.IAntivirusUserScanExclusions
    {
        /// <summary>
        /// Callback used by Enabled and the interface List setter, and passed to ToList by the
        /// array setter.
        /// </summary>
        private System.Action SubsetAction;

        private bool varEnabled;

        /// <summary>
        /// One list backs both List properties. The interface view returns this object itself as
        /// IList, while the array view goes through CodeGenerationHelper.ToArray.
        /// </summary>
        private Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedUser, Configuration.SecurityForExchange.IScanExcludedUser> varList;

        public AntivirusUserScanExclusions()
        {
        }

        /// <summary>
        /// No default attribute, so a fresh instance reports false. The setter follows the same
        /// store, notify, validate order as the other scalar setters.
        /// </summary>
        public virtual bool Enabled
        {
            get
            {
                return this.varEnabled;
            }
            set
            {
                this.varEnabled = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        /// <summary>
        /// Returns the observable list object typed as IList&lt;IScanExcludedUser&gt;, so callers
        /// that add or remove entries work on the stored list. The setter requires the exact
        /// observable list type: a plain List&lt;IScanExcludedUser&gt; would fail the cast after
        /// CheckValue.
        /// </summary>
        System.Collections.Generic.IList<Configuration.SecurityForExchange.IScanExcludedUser> Enterprise.Configuration.Subsets.IEntityListSettings<Configuration.SecurityForExchange.IScanExcludedUser>.List
        {
            get
            {
                return this.varList;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedUser, Configuration.SecurityForExchange.IScanExcludedUser>));
                this.varList = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedUser, Configuration.SecurityForExchange.IScanExcludedUser>)(value));
                if ((this.SubsetAction != null))
                {
                    // The new list receives the callback before this object's own notification,
                    // and only when a callback is set.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varList, this.SubsetAction);
                    this.SubsetAction();
                }
                // The literal "List" names the property for validation and must match the
                // property's name.
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// Array view typed by the concrete element type. Its getter converts the backing list
        /// through ToArray. Its setter builds the backing list through ToList, passing the list
        /// type, the array and SubsetAction. Unlike the interface setter, it neither invokes
        /// SubsetAction nor calls ValidateProperty itself.
        /// </summary>
        public virtual Configuration.SecurityForExchange.ScanExcludedUser[] List
        {
            get
            {
                // The result of ToArray is cast to ScanExcludedUser[], so the helper's return must
                // be an array of that exact element type.
                return ((Configuration.SecurityForExchange.ScanExcludedUser[])(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToArray<Configuration.SecurityForExchange.ScanExcludedUser>(this.varList)));
            }
            set
            {
                // The ToList result is cast to the observable list type given as its first
                // argument. The current callback goes with it, so the list is built using the
                // callback set at the time of assignment.
                this.varList = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedUser, Configuration.SecurityForExchange.IScanExcludedUser>)(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToList<Configuration.SecurityForExchange.ScanExcludedUser>(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedUser, Configuration.SecurityForExchange.IScanExcludedUser>), value, this.SubsetAction)));
            }
        }
    }

    /// <summary>
    /// Same shape, defaults and depth range as AntivirusExclusionSettings2, but
    /// ExcludedEmailAddresses holds AntivirusItemScanExclusions, a list of ScanExcludedItem entries
    /// rather than users.
    /// </summary>
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    public class AntivirusExclusionSettings3 : Configuration.SecurityForExchange.Antivirus.IAntivirusExclusionSettings3
    {
        /// <summary>
        /// Change callback read by every setter here and passed down to the file-mask and
        /// item-exclusion children when they are assigned.
        /// </summary>
        private System.Action SubsetAction;

        private bool varExcludeArchives;

        private bool varUseMaximumDepth;

        /// <summary>
        /// Starts at 0 after construction; the 32 named on MaximumDepth is attribute metadata only.
        /// </summary>
        private int varMaximumDepth;

        private Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings varExcludedFileMasks;

        /// <summary>
        /// Holds item exclusions, not user exclusions. This is the one field whose type differs
        /// from AntivirusExclusionSettings2.
        /// </summary>
        private Configuration.SecurityForExchange.Antivirus.AntivirusItemScanExclusions varExcludedEmailAddresses;

        public AntivirusExclusionSettings3()
        {
        }

        /// <summary>
        /// Default false per attribute, matching the field's starting value after construction.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                false})]
        public virtual bool ExcludeArchives
        {
            get
            {
                return this.varExcludeArchives;
            }
            set
            {
                this.varExcludeArchives = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludeArchives");
            }
        }

        /// <summary>
        /// Declared default true, while the field starts false, so a fresh instance reports false
        /// until assigned.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                true})]
        public virtual bool UseMaximumDepth
        {
            get
            {
                return this.varUseMaximumDepth;
            }
            set
            {
                this.varUseMaximumDepth = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UseMaximumDepth");
            }
        }

        /// <summary>
        /// Valid range 1 to 128 inclusive per the validator attribute. For example 1, 32 and 128
        /// fall inside the bounds, while 0 or 129 fall outside. The setter stores the value and
        /// notifies before ValidateProperty is called.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                32})]
        [Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=1, UpperBound=128)]
        public virtual int MaximumDepth
        {
            get
            {
                return this.varMaximumDepth;
            }
            set
            {
                this.varMaximumDepth = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MaximumDepth");
            }
        }

        /// <summary>
        /// Interface view of the file masks, typed by IAntivirusExclusionSettings3. The setter
        /// stores only the concrete AntivirusExcludedFileMasksSettings, so other implementations
        /// fail the cast.
        /// </summary>
        Enterprise.Configuration.Subsets.Antivirus.IAntivirusExcludedFileMasksSettings Configuration.SecurityForExchange.Antivirus.IAntivirusExclusionSettings3.ExcludedFileMasks
        {
            get
            {
                return this.varExcludedFileMasks;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings));
                this.varExcludedFileMasks = ((Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings)(value));
                if ((this.SubsetAction != null))
                {
                    // The child receives the callback only when one is set, and before this
                    // object's own notification runs.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varExcludedFileMasks, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedFileMasks");
            }
        }

        /// <summary>
        /// Concrete view sharing varExcludedFileMasks with the interface property above. Both
        /// setters must be kept identical in their steps.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings ExcludedFileMasks
        {
            get
            {
                return this.varExcludedFileMasks;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings));
                this.varExcludedFileMasks = ((Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varExcludedFileMasks, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedFileMasks");
            }
        }

        /// <summary>
        /// Interface view typed IAntivirusItemScanExclusions. The cast after CheckValue restricts
        /// stored values to AntivirusItemScanExclusions or null.
        /// </summary>
        Configuration.SecurityForExchange.Antivirus.IAntivirusItemScanExclusions Configuration.SecurityForExchange.Antivirus.IAntivirusExclusionSettings3.ExcludedEmailAddresses
        {
            get
            {
                return this.varExcludedEmailAddresses;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Configuration.SecurityForExchange.Antivirus.AntivirusItemScanExclusions));
                this.varExcludedEmailAddresses = ((Configuration.SecurityForExchange.Antivirus.AntivirusItemScanExclusions)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varExcludedEmailAddresses, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedEmailAddresses");
            }
        }

        /// <summary>
        /// Concrete view of the item exclusions; reads and writes the same field as the interface
        /// view above.
        /// </summary>
        public virtual Configuration.SecurityForExchange.Antivirus.AntivirusItemScanExclusions ExcludedEmailAddresses
        {
            get
            {
                return this.varExcludedEmailAddresses;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Configuration.SecurityForExchange.Antivirus.AntivirusItemScanExclusions));
                this.varExcludedEmailAddresses = ((Configuration.SecurityForExchange.Antivirus.AntivirusItemScanExclusions)(value));
                if ((this.SubsetAction != null))
                {
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varExcludedEmailAddresses, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedEmailAddresses");
            }
        }
    }

    /// <summary>
    /// Switchable list of items excluded from scanning, held as an InterfacesObservableList that
    /// pairs ScanExcludedItem with IScanExcludedItem. It has the same list mechanics as
    /// AntivirusUserScanExclusions.
    /// </summary>
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class AntivirusItemScanExclusions : Configuration.SecurityForExchange.Antivirus.IAntivirusItemScanExclusions
    {
        private System.Action SubsetAction;

        private bool varEnabled;

        /// <summary>
        /// Single backing list for both List views. The interface getter returns it directly, and
        /// the array getter goes through ToArray.
        /// </summary>
        private Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IScanExcludedItem> varList;

        public AntivirusItemScanExclusions()
        {
        }

        /// <summary>
        /// No default attribute, so a fresh instance reports false. Store, notify, then validate by
        /// name.
        /// </summary>
        public virtual bool Enabled
        {
            get
            {
                return this.varEnabled;
            }
            set
            {
                this.varEnabled = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        /// <summary>
        /// Returns the stored observable list as IList&lt;IScanExcludedItem&gt;. The setter only
        /// stores the exact InterfacesObservableList type, so other IList implementations fail the
        /// cast that follows CheckValue.
        /// </summary>
        System.Collections.Generic.IList<Configuration.SecurityForExchange.ScanExcludedItem.IScanExcludedItem> Enterprise.Configuration.Subsets.IEntityListSettings<Configuration.SecurityForExchange.ScanExcludedItem.IScanExcludedItem>.List
        {
            get
            {
                return this.varList;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IScanExcludedItem>));
                this.varList = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IScanExcludedItem>)(value));
                if ((this.SubsetAction != null))
                {
                    // The new list receives this object's callback before the notification fires,
                    // and only when a callback is present.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varList, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// Array view for ScanExcludedItem. Its setter rebuilds the backing list through ToList
        /// with the current SubsetAction, and it does not itself notify or call ValidateProperty,
        /// unlike the interface setter.
        /// </summary>
        public virtual Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem[] List
        {
            get
            {
                // The cast requires ToArray to yield a ScanExcludedItem[] for this element type.
                return ((Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem[])(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToArray<Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem>(this.varList)));
            }
            set
            {
                // The ToList result is cast to the same observable list type passed as its first
                // argument, so those two types must match.
                this.varList = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IScanExcludedItem>)(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToList<Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem>(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IScanExcludedItem>), value, this.SubsetAction)));
            }
        }
    }

    /// <summary>
    /// Explicitly stored, switchable list of ExpandedScanExcludedItem entries. It follows the same
    /// Enabled plus dual List pattern as the other exclusion lists, with the expanded item type as
    /// its element.
    /// </summary>
    [Enterprise.Configuration.Storage.ExplicitlyStoredAttribute()]
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class GroupExpandedAntivirusUserScanExclusions : Configuration.SecurityForExchange.Antivirus.IGroupExpandedAntivirusUserScanExclusions
    {
        /// <summary>
        /// Callback used by Enabled and the interface List setter, and passed to ToList by the
        /// array setter.
        /// </summary>
        private System.Action SubsetAction;

        private bool varEnabled;

        /// <summary>
        /// Pairs the concrete ExpandedScanExcludedItem with IExpandedScanExcludedItem, and backs
        /// both List views.
        /// </summary>
        private Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IExpandedScanExcludedItem> varList;

        public GroupExpandedAntivirusUserScanExclusions()
        {
        }

        /// <summary>
        /// No default attribute, so a fresh instance reports false.
        /// </summary>
        public virtual bool Enabled
        {
            get
            {
                return this.varEnabled;
            }
            set
            {
                this.varEnabled = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        /// <summary>
        /// Returns the stored observable list typed as IList&lt;IExpandedScanExcludedItem&gt;. The
        /// setter accepts only the exact observable list type or null.
        /// </summary>
        System.Collections.Generic.IList<Configuration.SecurityForExchange.ScanExcludedItem.IExpandedScanExcludedItem> Enterprise.Configuration.Subsets.IEntityListSettings<Configuration.SecurityForExchange.ScanExcludedItem.IExpandedScanExcludedItem>.List
        {
            get
            {
                return this.varList;
            }
            set
            {
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IExpandedScanExcludedItem>));
                this.varList = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IExpandedScanExcludedItem>)(value));
                if ((this.SubsetAction != null))
                {
                    // Hands the callback to the new list before notifying, only when a callback is
                    // set.
                    Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this.varList, this.SubsetAction);
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// Array view typed by ExpandedScanExcludedItem. The getter converts through ToArray, and
        /// the setter rebuilds through ToList with the current callback, without calling
        /// SubsetAction or ValidateProperty directly.
        /// </summary>
        public virtual Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem[] List
        {
            get
            {
                return ((Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem[])(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToArray<Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem>(this.varList)));
            }
            set
            {
                // The type passed to ToList and the cast type must be the same observable list
                // type, or the cast fails.
                this.varList = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IExpandedScanExcludedItem>)(Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ToList<Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem>(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Configuration.SecurityForExchange.ScanExcludedItem.ExpandedScanExcludedItem, Configuration.SecurityForExchange.ScanExcludedItem.IExpandedScanExcludedItem>), value, this.SubsetAction)));
            }
        }
    }

    /// <summary>
    /// Actions for infected, protected and corrupted objects, plus a backup switch, marked for
    /// cluster storage. Infected uses the AntivirusAction enum, while Protected and Corrupted use
    /// AntivirusRestrictedAction. Declared defaults are Clean, Delete, Delete and true.
    /// </summary>
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    public class MailboxAntivirusActionSettings : Configuration.SecurityForExchange.Antivirus.IMailboxAntivirusActionSettings
    {
        /// <summary>
        /// Change callback invoked by each of the four setters when it is set.
        /// </summary>
        private System.Action SubsetAction;

        /// <summary>
        /// Enum fields start at the enum's zero value after the empty constructor, which need not
        /// equal the attribute default.
        /// </summary>
        private Enterprise.Configuration.Subsets.Antivirus.AntivirusAction varInfected;

        private Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction varProtected;

        private Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction varCorrupted;

        /// <summary>
        /// Starts false after construction, while the property declares true as its default.
        /// </summary>
        private bool varSaveOriginalCopyToBackup;

        public MailboxAntivirusActionSettings()
        {
        }

        /// <summary>
        /// Declared default Clean. Any value of the enum type is stored as given, and then
        /// validation is called by name.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                Enterprise.Configuration.Subsets.Antivirus.AntivirusAction.Clean})]
        public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusAction Infected
        {
            get
            {
                return this.varInfected;
            }
            set
            {
                this.varInfected = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Infected");
            }
        }

        /// <summary>
        /// Restricted action type with declared default Delete. It uses a different enum from
        /// Infected, so values cannot be assigned between the two without conversion.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction.Delete})]
        public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction Protected
        {
            get
            {
                return this.varProtected;
            }
            set
            {
                this.varProtected = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Protected");
            }
        }

        /// <summary>
        /// Same enum type and declared default as Protected.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction.Delete})]
        public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction Corrupted
        {
            get
            {
                return this.varCorrupted;
            }
            set
            {
                this.varCorrupted = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Corrupted");
            }
        }

        /// <summary>
        /// Declared default true. The setter follows the same store, notify, validate order.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                true})]
        public virtual bool SaveOriginalCopyToBackup
        {
            get
            {
                return this.varSaveOriginalCopyToBackup;
            }
            set
            {
                this.varSaveOriginalCopyToBackup = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SaveOriginalCopyToBackup");
            }
        }
    }

    /// <summary>
    /// Single protection switch for the mailbox role, marked for cluster storage. Declared default
    /// false matches the field's starting value, so a fresh instance and the declared default
    /// agree.
    /// </summary>
    [Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class MailboxAntivirusGeneralSettings : Configuration.SecurityForExchange.Antivirus.IMailboxAntivirusGeneralSettings
    {
        /// <summary>
        /// Invoked by the ProtectionEnabled setter when it is set.
        /// </summary>
        private System.Action SubsetAction;

        private bool varProtectionEnabled;

        public MailboxAntivirusGeneralSettings()
        {
        }

        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                false})]
        public virtual bool ProtectionEnabled
        {
            get
            {
                return this.varProtectionEnabled;
            }
            set
            {
                this.varProtectionEnabled = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ProtectionEnabled");
            }
        }
    }

    /// <summary>
    /// Holds one flag, IsDagGroupMember, and is marked for explicit storage, unlike the
    /// cluster-stored mailbox settings. There is no default attribute, so a fresh instance reports
    /// false.
    /// </summary>
    [Enterprise.Configuration.Storage.ExplicitlyStoredAttribute()]
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class MailboxClusteringModeSubset : Configuration.SecurityForExchange.Antivirus.IMailboxClusteringModeSubset
    {
        private System.Action SubsetAction;

        private bool varIsDagGroupMember;

        public MailboxClusteringModeSubset()
        {
        }

        /// <summary>
        /// Store, notify if a callback exists, then validate with the literal name
        /// "IsDagGroupMember".
        /// </summary>
        public virtual bool IsDagGroupMember
        {
            get
            {
                return this.varIsDagGroupMember;
            }
            set
            {
                this.varIsDagGroupMember = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "IsDagGroupMember");
            }
        }
    }

    /// <summary>
    /// Same members, enums and declared defaults as MailboxAntivirusActionSettings, but marked
    /// FileStored instead of ClusterStored. The two are separate classes, so an edit to one is not
    /// applied to the other.
    /// </summary>
    [Enterprise.Configuration.Storage.FileStoredAttribute()]
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class TransportAntivirusActionSettings : Configuration.SecurityForExchange.Antivirus.ITransportAntivirusActionSettings
    {
        /// <summary>
        /// Change callback invoked by each of the four setters when it is set.
        /// </summary>
        private System.Action SubsetAction;

        /// <summary>
        /// Starts at the enum's zero value after construction; Clean is declared on the property as
        /// its default.
        /// </summary>
        private Enterprise.Configuration.Subsets.Antivirus.AntivirusAction varInfected;

        private Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction varProtected;

        private Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction varCorrupted;

        private bool varSaveOriginalCopyToBackup;

        public TransportAntivirusActionSettings()
        {
        }

        /// <summary>
        /// Declared default Clean, using the full AntivirusAction enum.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                Enterprise.Configuration.Subsets.Antivirus.AntivirusAction.Clean})]
        public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusAction Infected
        {
            get
            {
                return this.varInfected;
            }
            set
            {
                this.varInfected = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Infected");
            }
        }

        /// <summary>
        /// Declared default Delete, using the restricted enum shared with Corrupted.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction.Delete})]
        public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction Protected
        {
            get
            {
                return this.varProtected;
            }
            set
            {
                this.varProtected = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Protected");
            }
        }

        /// <summary>
        /// Declared default Delete. Same enum type as Protected, so values can be assigned between
        /// the two directly.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction.Delete})]
        public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusRestrictedAction Corrupted
        {
            get
            {
                return this.varCorrupted;
            }
            set
            {
                this.varCorrupted = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Corrupted");
            }
        }

        /// <summary>
        /// Declared default true, while the field starts false after construction.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                true})]
        public virtual bool SaveOriginalCopyToBackup
        {
            get
            {
                return this.varSaveOriginalCopyToBackup;
            }
            set
            {
                this.varSaveOriginalCopyToBackup = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SaveOriginalCopyToBackup");
            }
        }
    }

    /// <summary>
    /// Single protection switch for the transport role, marked FileStored. Declared default false
    /// matches a fresh instance.
    /// </summary>
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [Enterprise.Configuration.Storage.FileStoredAttribute()]
    public class TransportAntivirusGeneralSettings : Configuration.SecurityForExchange.Antivirus.ITransportAntivirusGeneralSettings
    {
        private System.Action SubsetAction;

        private bool varProtectionEnabled;

        public TransportAntivirusGeneralSettings()
        {
        }

        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                false})]
        public virtual bool ProtectionEnabled
        {
            get
            {
                return this.varProtectionEnabled;
            }
            set
            {
                this.varProtectionEnabled = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ProtectionEnabled");
            }
        }
    }

    /// <summary>
    /// Lower age limit for background scanning, marked for cluster storage: an Enabled switch
    /// (declared default false) and a day count (declared default 3).
    /// </summary>
    [Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class VsapiBackgroundScanningLowerAgeLimitSettings : Configuration.SecurityForExchange.Antivirus.IVsapiBackgroundScanningLowerAgeLimitSettings
    {
        private System.Action SubsetAction;

        private bool varEnabled;

        /// <summary>
        /// Starts at 0 after construction, below the validator's lower bound of 1, while the
        /// declared default of 3 is attribute metadata.
        /// </summary>
        private int varDayCount;

        public VsapiBackgroundScanningLowerAgeLimitSettings()
        {
        }

        /// <summary>
        /// Declared default false matches the field's starting value.
        /// </summary>
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                false})]
        public virtual bool Enabled
        {
            get
            {
                return this.varEnabled;
            }
            set
            {
                this.varEnabled = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        /// <summary>
        /// The validator attribute allows 1 to 364 days inclusive. For example 3 (the declared
        /// default) and 364 lie inside the bounds, while 0 and 365 lie outside. The setter stores
        /// any int and notifies the callback before ValidateProperty is called with "DayCount".
        /// </summary>
        [Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=1, UpperBound=364)]
        [Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
                3})]
        public virtual int DayCount
        {
            get
            {
                return this.varDayCount;
            }
            set
            {
                this.varDayCount = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DayCount");
            }
        }
    }
}

/*
 * Defines persistence-generated settings subsets for antispam scanning: general filtration flags,
 * performance limits, user and item scan exclusions, a group-expanded exclusion list, an agreement
 * flag, a database compiler mode, a DNS blacklist, and email black and white lists, plus the item
 * types those lists hold. Every class keeps a private SubsetAction delegate. Each scalar setter
 * follows the same order: it writes the backing field, invokes SubsetAction when it is non-null,
 * and then calls CodeGenerationHelper.ValidateProperty with the property name. Each list-bearing
 * subset keeps one InterfacesObservableList field, reached both through an explicit
 * IEntityListSettings<T>.List implementation and through a public array-typed List property.
 * Defaults and integer ranges are declared with DefaultPropertyValue and IntRangeValidator
 * attributes, never with field initializers.
 */
namespace Configuration.SecurityForExchange.Antispam.BusinessRules {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Validation;
    using Configuration.SecurityForExchange.ScanExcludedItem;
    
    
    /// <summary>
    /// Settings for antispam email scan filtration
    /// </summary>
    [PersistenceGenerated()]
    [FileStored()]
    public class AntispamGeneralSettings : global::Configuration.SecurityForExchange.Antispam.BusinessRules.IAntispamGeneralSettings {
        
        /// <summary>
        /// Every setter in this class invokes this delegate after writing its field and before
        /// validation. While it is null, a setter only stores the value and validates it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// All flags start false as fields. Defaults such as Standard severity come from the
        /// attributes on the properties.
        /// </summary>
        private bool _protectionEnabled;
        
        private global::Configuration.SecurityForExchange.Antispam.Engine.FiltrationSeverity _severity;
        
        private bool _markProbableSpam;
        
        private bool _parseMsoffice;
        
        private bool _parseRtf;
        
        private bool _parsePdf;

        /// <summary>
        /// Leaves every field at its language default. Nothing in this constructor reads the
        /// DefaultPropertyValue attributes.
        /// </summary>
        public AntispamGeneralSettings() {
        }

        [DefaultPropertyValue(Values=new object[] {
                false})]
        public virtual bool ProtectionEnabled {
            get {
                return this._protectionEnabled;
            }
            set {
                // The field is written first, so a SubsetAction handler that reads
                // ProtectionEnabled already sees the new value.
                this._protectionEnabled = value;
                // The null check lets the setter run on an instance whose callback was never
                // attached, such as one just built by the parameterless constructor.
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                // Validation runs last, after the field and the callback have already taken the
                // new value. This setter does not roll the assignment back, whatever
                // ValidateProperty does.
                CodeGenerationHelper.ValidateProperty(this, "ProtectionEnabled");
            }
        }

        /// <summary>
        /// Associates Severity with the option name SPAM_RATE_LIMIT and declares
        /// FiltrationSeverity.Standard as its default value.
        /// </summary>
        [global::Configuration.SecurityForExchange.Antispam.Engine.DynamicOptionNameAttribute(Name="SPAM_RATE_LIMIT")]
        [DefaultPropertyValue(Values=new object[] {
                global::Configuration.SecurityForExchange.Antispam.Engine.FiltrationSeverity.Standard})]
        public virtual global::Configuration.SecurityForExchange.Antispam.Engine.FiltrationSeverity Severity {
            get {
                return this._severity;
            }
            set {
                // Any FiltrationSeverity value is stored as given, including an integer cast to
                // the enum that matches no named member. Severity carries no range attribute.
                this._severity = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Severity");
            }
        }

        /// <summary>
        /// Declares the option name PROBABLE_SPAM_ON. This is the only flag in this class whose
        /// declared default is true; the other four declare false.
        /// </summary>
        [global::Configuration.SecurityForExchange.Antispam.Engine.DynamicOptionNameAttribute(Name="PROBABLE_SPAM_ON")]
        [DefaultPropertyValue(Values=new object[] {
                true})]
        public virtual bool MarkProbableSpam {
            get {
                return this._markProbableSpam;
            }
            set {
                this._markProbableSpam = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "MarkProbableSpam");
            }
        }

        /// <summary>
        /// ParseMsoffice, ParseRtf and ParsePdf each declare false and share the store, notify,
        /// validate sequence. They differ only in field and in the name string passed to
        /// ValidateProperty.
        /// </summary>
        [DefaultPropertyValue(Values=new object[] {
                false})]
        public virtual bool ParseMsoffice {
            get {
                return this._parseMsoffice;
            }
            set {
                this._parseMsoffice = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                // The literal must match the property name exactly. If the property is renamed
                // without updating this string, validation would be requested under the old name.
                CodeGenerationHelper.ValidateProperty(this, "ParseMsoffice");
            }
        }

        [DefaultPropertyValue(Values=new object[] {
                false})]
        public virtual bool ParseRtf {
            get {
                return this._parseRtf;
            }
            set {
                this._parseRtf = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ParseRtf");
            }
        }

        [DefaultPropertyValue(Values=new object[] {
                false})]
        public virtual bool ParsePdf {
            get {
                return this._parsePdf;
            }
            set {
                this._parsePdf = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ParsePdf");
            }
        }
    }
    
    /// <summary>
    /// Settings for antispam email scan filtration performance, which is mostly about CPU/memory usage
    /// </summary>
    [PersistenceGenerated()]
    [FileStored()]
    public class AntispamPerformanceSettings : global::Configuration.SecurityForExchange.Antispam.BusinessRules.IAntispamPerformanceSettings {
        
        /// <summary>
        /// One callback serves both performance properties, so a change to either one raises it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// The field starts at 0, which is below the declared range of 1..600. Code that reads it
        /// before the attribute default of 30 is applied sees a value outside that range.
        /// </summary>
        private int _timeoutInSeconds;
        
        private int _messageMaximumSizeInKb;

        /// <summary>
        /// The default of 30 lies inside 1..600. Setting 0 or 601 still writes the field and raises
        /// SubsetAction before ValidateProperty is called with "TimeoutInSeconds".
        /// </summary>
        [DefaultPropertyValue(Values=new object[] {
                30})]
        [IntRangeValidator(LowerBound=1, UpperBound=600)]
        public virtual int TimeoutInSeconds {
            get {
                return this._timeoutInSeconds;
            }
            set {
                // Assignment happens before notification, so a handler reading TimeoutInSeconds
                // sees the value being validated, not the previous one.
                this._timeoutInSeconds = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "TimeoutInSeconds");
            }
        }

        /// <summary>
        /// The default of 300 sits near the bottom of the declared 1..52428800 range. No unit
        /// conversion happens here: an int written as 300 is read back as 300.
        /// </summary>
        [DefaultPropertyValue(Values=new object[] {
                300})]
        [IntRangeValidator(LowerBound=1, UpperBound=52428800)]
        public virtual int MessageMaximumSizeInKb {
            get {
                return this._messageMaximumSizeInKb;
            }
            set {
                // As with TimeoutInSeconds, the value is stored unchecked. The declared bounds
                // only come into play through the ValidateProperty call below.
                this._messageMaximumSizeInKb = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "MessageMaximumSizeInKb");
            }
        }
    }
    
    /// <summary>
    /// Stores user-level scan exclusions.
    /// </summary>
    [PersistenceGenerated()]
    [FileStored()]
    public class AntispamUserScanExclusions : global::Configuration.SecurityForExchange.Antispam.BusinessRules.IAntispamUserScanExclusions {
        
        /// <summary>
        /// The same delegate is invoked by Enabled and is also handed to the list, through
        /// SetActionOnModify in the interface setter and through ToList in the array setter.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool _enabled;
        
        /// <summary>
        /// The only backing store for both List properties below. The interface view and the array
        /// view read and replace this same field.
        /// </summary>
        private InterfacesObservableList<ScanExcludedUser, IScanExcludedUser> _listInterfacesObservableList;

        /// <summary>
        /// Chains to object and leaves the list field null. Until a setter runs, the interface List
        /// getter returns null.
        /// </summary>
        public AntispamUserScanExclusions() : 
                base() {
        }

        /// <summary>
        /// Enabled declares no DefaultPropertyValue, unlike the flags in AntispamGeneralSettings.
        /// Its field starts false.
        /// </summary>
        public virtual bool Enabled {
            get {
                return this._enabled;
            }
            set {
                this._enabled = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        /// <summary>
        /// Explicit implementation of IEntityListSettings&lt;IScanExcludedUser&gt;.List, reachable
        /// only through that interface. It returns the observable list itself rather than an array.
        /// </summary>
        IList<IScanExcludedUser> global::Enterprise.Configuration.Subsets.IEntityListSettings<IScanExcludedUser>.List {
            get {
                return this._listInterfacesObservableList;
            }
            set {
                // CheckValue is given the exact concrete list type before the cast. Any other
                // IList implementation that reached the cast would throw InvalidCastException
                // there, while null passes the cast and clears the field.
                CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<ScanExcludedUser, IScanExcludedUser>));
                this._listInterfacesObservableList = ((InterfacesObservableList<ScanExcludedUser, IScanExcludedUser>)(value));
                if ((this.SubsetAction != null)) {
                    // The callback is attached to the new list before it is invoked. When
                    // SubsetAction is null, neither step happens and the list is stored with no
                    // action attached.
                    CodeGenerationHelper.SetActionOnModify(this._listInterfacesObservableList, this.SubsetAction);
                    this.SubsetAction();
                }
                // "List" is validated after the swap, so the validator sees the new list.
                CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// Array view of the same list, for callers that hold the concrete class. The getter
        /// converts the field through ToArray and casts the result to ScanExcludedUser[].
        /// </summary>
        public virtual ScanExcludedUser[] List {
            get {
                return ((ScanExcludedUser[])(CodeGenerationHelper.ToArray<ScanExcludedUser>(this._listInterfacesObservableList)));
            }
            set {
                // Unlike the interface setter, this one passes SubsetAction into ToList instead of
                // invoking it, and calls neither CheckValue nor ValidateProperty. The conversion
                // result is cast to the concrete list type.
                this._listInterfacesObservableList = ((InterfacesObservableList<ScanExcludedUser, IScanExcludedUser>)(CodeGenerationHelper.ToList<ScanExcludedUser>(typeof(InterfacesObservableList<ScanExcludedUser, IScanExcludedUser>), value, this.SubsetAction)));
            }
        }
    }
}

namespace Configuration.SecurityForExchange {
    using Enterprise.Configuration.CodeGenerationHelpers;
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    
    
    /// <summary>
    /// Represents Mail User instance
    /// </summary>
    [FileStored()]
    [PersistenceGenerated()]
    public class ScanExcludedUser : global::Configuration.SecurityForExchange.IScanExcludedUser {
        
        /// <summary>
        /// Each excluded user carries its own callback field, separate from the SubsetAction of the
        /// exclusions subset that lists it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// Email, DisplayName and SecurityGroupName are plain strings with no validator or default
        /// attribute. Null or empty values are stored as given before ValidateProperty runs.
        /// </summary>
        private string _email;
        
        private string _displayName;
        
        private string _securityGroupName;
    public ScanExcludedUser() {
        }
        public virtual string Email {
            get {
                return this._email;
            }
            set {
                // Store, notify, then validate "Email", the same order used by the two other
                // string properties of this class.
                this._email = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Email");
            }
        }

        public virtual string DisplayName {
            get {
                return this._displayName;
            }
            set {
                this._displayName = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "DisplayName");
            }
        }

        public virtual string SecurityGroupName {
            get {
                return this._securityGroupName;
            }
            set {
                this._securityGroupName = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "SecurityGroupName");
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Antispam.BusinessRules {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Configuration.SecurityForExchange.ScanExcludedItem;
    
    
    /// <summary>
    /// Stores user-level scan exclusions.
    /// </summary>
    [FileStored()]
    [PersistenceGenerated()]
    public class AntispamUserScanExclusions3 : global::Configuration.SecurityForExchange.Antispam.BusinessRules.IAntispamUserScanExclusions3 {
        
        /// <summary>
        /// Same shape as AntispamUserScanExclusions, but its list holds ScanExcludedItem entries
        /// from the ScanExcludedItem namespace instead of ScanExcludedUser.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool _enabled;
        
        /// <summary>
        /// Backs both List properties of this class. It stays null until one of the List setters
        /// assigns it.
        /// </summary>
        private InterfacesObservableList<ScanExcludedItem, IScanExcludedItem> _listInterfacesObservableList; 

        public AntispamUserScanExclusions3() : 
                base() {
        }

        public virtual bool Enabled {
            get {
                return this._enabled;
            }
            set {
                this._enabled = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        IList<IScanExcludedItem> global::Enterprise.Configuration.Subsets.IEntityListSettings<IScanExcludedItem>.List {
            get {
                return this._listInterfacesObservableList;
            }
            set {
                // The concrete type checked here must match the field type. Replacing the list
                // with another IList implementation fails at the cast on the next line.
                CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<ScanExcludedItem, IScanExcludedItem>));
                this._listInterfacesObservableList = ((InterfacesObservableList<ScanExcludedItem, IScanExcludedItem>)(value));
                if ((this.SubsetAction != null)) {
                    // Attaching before invoking lets the new list carry the callback for later
                    // element changes, and then signals the replacement itself.
                    CodeGenerationHelper.SetActionOnModify(this._listInterfacesObservableList, this.SubsetAction);
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// The array getter goes through ToArray. The interface getter, by contrast, returns the
        /// stored list object directly.
        /// </summary>
        public virtual ScanExcludedItem[] List {
            get {
                return ((ScanExcludedItem[])(CodeGenerationHelper.ToArray<ScanExcludedItem>(this._listInterfacesObservableList)));
            }
            set {
                // This setter raises no SubsetAction and runs no validation; the delegate is only
                // handed to ToList together with the array.
                this._listInterfacesObservableList = ((InterfacesObservableList<ScanExcludedItem, IScanExcludedItem>)(CodeGenerationHelper.ToList<ScanExcludedItem>(typeof(InterfacesObservableList<ScanExcludedItem, IScanExcludedItem>), value, this.SubsetAction)));
            }
        }
    }
}

namespace Configuration.SecurityForExchange.ScanExcludedItem {
    using Enterprise.Configuration.CodeGenerationHelpers;
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    
    
    /// <summary>
    /// Represents Mail User instance
    /// </summary>
    [PersistenceGenerated()]
    [FileStored()]
    public class ScanExcludedItem : global::Configuration.SecurityForExchange.ScanExcludedItem.IScanExcludedItem {
        
        /// <summary>
        /// Callback for changes to a single excluded item. It is invoked by all three setters
        /// below.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private System.Guid _itemGuid;
        
        private string _rawExclusionValue;
        
        private bool _isContainer;

        public ScanExcludedItem() {
        }

        public virtual System.Guid ItemGuid {
            get {
                return this._itemGuid;
            }
            set {
                // ItemGuid is a value type and cannot be null, unlike RawExclusionValue. The
                // setter stores whatever Guid it is given.
                this._itemGuid = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ItemGuid");
            }
        }

        public virtual string RawExclusionValue {
            get {
                return this._rawExclusionValue;
            }
            set {
                // The exclusion value is kept exactly as passed. This setter does no parsing,
                // trimming or case change.
                this._rawExclusionValue = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "RawExclusionValue");
            }
        }

        public virtual bool IsContainer {
            get {
                return this._isContainer;
            }
            set {
                // IsContainer is a plain flag with no default attribute. Its field starts false.
                this._isContainer = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "IsContainer");
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Antispam.BusinessRules {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Configuration.SecurityForExchange.ScanExcludedItem;
    
    
    /// <summary>
    /// Stores user-level scan exclusions.
    /// </summary>
    [ExplicitlyStored()]
    [PersistenceGenerated()]
    public class GroupExpandedAntispamUserScanExclusions : global::Configuration.SecurityForExchange.Antispam.BusinessRules.IGroupExpandedAntispamUserScanExclusions {
        
        /// <summary>
        /// This subset is marked ExplicitlyStored rather than FileStored, unlike the other
        /// exclusion subsets in this document. Its setters follow the same callback and validation
        /// order.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool _enabled;
        
        /// <summary>
        /// Holds ExpandedScanExcludedItem entries behind the IExpandedScanExcludedItem interface.
        /// It is shared by both List properties.
        /// </summary>
        private InterfacesObservableList<ExpandedScanExcludedItem, IExpandedScanExcludedItem> _listInterfacesObservableList; 

        public GroupExpandedAntispamUserScanExclusions() : 
                base() {
        }

        public virtual bool Enabled {
            get {
                return this._enabled;
            }
            set {
                this._enabled = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        IList<IExpandedScanExcludedItem> global::Enterprise.Configuration.Subsets.IEntityListSettings<IExpandedScanExcludedItem>.List {
            get {
                return this._listInterfacesObservableList;
            }
            set {
                // The cast that follows only accepts the concrete InterfacesObservableList type
                // named here. Null is accepted and leaves both List views without a list.
                CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<ExpandedScanExcludedItem, IExpandedScanExcludedItem>));
                this._listInterfacesObservableList = ((InterfacesObservableList<ExpandedScanExcludedItem, IExpandedScanExcludedItem>)(value));
                if ((this.SubsetAction != null)) {
                    // Skipped entirely when no callback is set, so a list assigned before
                    // SubsetAction exists is stored with no action attached to it.
                    CodeGenerationHelper.SetActionOnModify(this._listInterfacesObservableList, this.SubsetAction);
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// Public array view over the same field that the explicit interface List returns.
        /// </summary>
        public virtual ExpandedScanExcludedItem[] List {
            get {
                return ((ExpandedScanExcludedItem[])(CodeGenerationHelper.ToArray<ExpandedScanExcludedItem>(this._listInterfacesObservableList)));
            }
            set {
                // Converts the incoming array through ToList, passing the current SubsetAction
                // along. It neither invokes the callback nor validates "List".
                this._listInterfacesObservableList = ((InterfacesObservableList<ExpandedScanExcludedItem, IExpandedScanExcludedItem>)(CodeGenerationHelper.ToList<ExpandedScanExcludedItem>(typeof(InterfacesObservableList<ExpandedScanExcludedItem, IExpandedScanExcludedItem>), value, this.SubsetAction)));
            }
        }
    }
}

namespace Configuration.SecurityForExchange.ScanExcludedItem {
    using Enterprise.Configuration.CodeGenerationHelpers;
    using Enterprise.Configuration.Persistence;
    
    
    /// <summary>
    /// Represents Mail User instance. Exclusions can be expanded and InetOrgPerson is not mandatory.
    /// </summary>
    [PersistenceGenerated()]
    public class ExpandedScanExcludedItem : global::Configuration.SecurityForExchange.ScanExcludedItem.IExpandedScanExcludedItem {
        
        /// <summary>
        /// This item class carries only PersistenceGenerated, with no FileStored attribute, unlike
        /// ScanExcludedUser and ScanExcludedItem.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private string _email;
        
        /// <summary>
        /// LegacyExchangeDn and MailboxFolderName are stored as unvalidated strings alongside Email
        /// and DisplayName. No attribute limits their content.
        /// </summary>
        private string _legacyExchangeDn;
        
        private string _mailboxFolderName;
        
        private string _displayName;
    public ExpandedScanExcludedItem() {
        }
        public virtual string Email {
            get {
                return this._email;
            }
            set {
                this._email = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Email");
            }
        }

        public virtual string LegacyExchangeDn {
            get {
                return this._legacyExchangeDn;
            }
            set {
                // Written before SubsetAction fires, so a handler that compares all four strings
                // sees this one already updated.
                this._legacyExchangeDn = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "LegacyExchangeDn");
            }
        }

        public virtual string MailboxFolderName {
            get {
                return this._mailboxFolderName;
            }
            set {
                // Same store, notify, validate sequence. The validated name is
                // "MailboxFolderName".
                this._mailboxFolderName = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "MailboxFolderName");
            }
        }

        public virtual string DisplayName {
            get {
                return this._displayName;
            }
            set {
                // DisplayName is the last of the four strings and follows the same sequence.
                this._displayName = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "DisplayName");
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Antispam.BusinessRules {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Validation;
    using Enterprise.Configuration.Subsets.Miscellaneous;
    
    
    /// <summary>
    /// Indicates if Cytazo agreement is accepted and provides means to store that information
    /// </summary>
    [FileStored()]
    [PersistenceGenerated()]
    public class CytazoAgreement : global::Configuration.SecurityForExchange.Antispam.BusinessRules.ICytazoAgreement {
        
        /// <summary>
        /// Invoked when the agreement flag changes, before that change is validated.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool _isCytazoAgreementAccepted;
    public CytazoAgreement() {
        }
        /// <summary>
        /// Declares false as the default, so the agreement reads as not accepted until a caller
        /// sets it to true.
        /// </summary>
        [DefaultPropertyValue(Values=new object[] {
                false})]
        public virtual bool IsCytazoAgreementAccepted {
            get {
                return this._isCytazoAgreementAccepted;
            }
            set {
                // The new acceptance state is stored first, so SubsetAction and ValidateProperty
                // both observe it.
                this._isCytazoAgreementAccepted = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "IsCytazoAgreementAccepted");
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Antispam.Engine {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Validation;
    using Enterprise.Configuration.Subsets.Miscellaneous;
    
    
    /// <summary>
    /// Represents persistent representation of AntispamDatabaseCompilerSettings class.
    /// </summary>
    [FileStored()]
    [PersistenceGenerated()]
    public class AntispamDatabaseCompilerSettings : global::Configuration.SecurityForExchange.Antispam.Engine.IAntispamDatabaseCompilerSettings {
        
        /// <summary>
        /// Callback for the single compiler setting in this subset.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool _utf8Mode;

        public AntispamDatabaseCompilerSettings() {
        }

        /// <summary>
        /// The declared default is true, but the field starts false. The two differ until the
        /// attribute default is applied.
        /// </summary>
        [DefaultPropertyValue(Values=new object[] {
                true})]
        public virtual bool Utf8Mode {
            get {
                return this._utf8Mode;
            }
            set {
                this._utf8Mode = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Utf8Mode");
            }
        }
    }
    
    /// <summary>
    /// Stores external DNS blacklist
    /// </summary>
    [PersistenceGenerated()]
    [FileStored()]
    public class AntispamDnsBlacklistSettings : global::Configuration.SecurityForExchange.Antispam.Engine.IAntispamDnsBlacklistSettings {
        
        /// <summary>
        /// Raised by both Enabled and List replacement. The list also receives this delegate
        /// through SetActionOnModify or ToList.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool _enabled;
        
        /// <summary>
        /// Holds DnsListItem entries. Each entry has its own zone and a weight limited to 1..100.
        /// </summary>
        private InterfacesObservableList<DnsListItem, IDnsListItem> _listInterfacesObservableList;

        public AntispamDnsBlacklistSettings() : 
                base() {
        }

        public virtual bool Enabled {
            get {
                return this._enabled;
            }
            set {
                this._enabled = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        /// <summary>
        /// Interface view returning the stored observable list, null until assigned.
        /// </summary>
        IList<IDnsListItem> global::Enterprise.Configuration.Subsets.IEntityListSettings<IDnsListItem>.List {
            get {
                return this._listInterfacesObservableList;
            }
            set {
                // The exact concrete list type is required; null is let through by the cast.
                CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<DnsListItem, IDnsListItem>));
                this._listInterfacesObservableList = ((InterfacesObservableList<DnsListItem, IDnsListItem>)(value));
                if ((this.SubsetAction != null)) {
                    // The delegate is attached to the new list before it is invoked, so the list
                    // and the subset share one callback.
                    CodeGenerationHelper.SetActionOnModify(this._listInterfacesObservableList, this.SubsetAction);
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// Array view of the DNS entries, produced by ToArray from the shared field.
        /// </summary>
        public virtual DnsListItem[] List {
            get {
                return ((DnsListItem[])(CodeGenerationHelper.ToArray<DnsListItem>(this._listInterfacesObservableList)));
            }
            set {
                // Replaces the list via ToList with the current callback. No SubsetAction call or
                // "List" validation happens in this setter.
                this._listInterfacesObservableList = ((InterfacesObservableList<DnsListItem, IDnsListItem>)(CodeGenerationHelper.ToList<DnsListItem>(typeof(InterfacesObservableList<DnsListItem, IDnsListItem>), value, this.SubsetAction)));
            }
        }
    }
    
    /// <summary>
    /// Represents DNS
    /// </summary>
    [PersistenceGenerated()]
    public class DnsListItem : global::Configuration.SecurityForExchange.Antispam.Engine.IDnsListItem {
        
        /// <summary>
        /// The DNS entry callback is separate from the blacklist subset's SubsetAction.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// Zone has no validator attribute, so any string, including null, is stored.
        /// </summary>
        private string _zone;
        
        /// <summary>
        /// The field starts at 0, one below the declared lower bound of 1.
        /// </summary>
        private int _weight;
    public DnsListItem() {
        }
        public virtual string Zone {
            get {
                return this._zone;
            }
            set {
                this._zone = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Zone");
            }
        }

        /// <summary>
        /// Example: the default of 1 is the lowest allowed weight and 100 the highest. A value of
        /// 101 or 0 is still written before ValidateProperty runs.
        /// </summary>
        [DefaultPropertyValue(Values=new object[] {
                1})]
        [IntRangeValidator(LowerBound=1, UpperBound=100)]
        public virtual int Weight {
            get {
                return this._weight;
            }
            set {
                // The weight is stored before notification and validation, in the same order as
                // Zone.
                this._weight = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Weight");
            }
        }
    }
    
    /// <summary>
    /// Stores email blacklist
    /// </summary>
    [FileStored()]
    [PersistenceGenerated()]
    public class AntispamEmailBlacklistSettings : global::Configuration.SecurityForExchange.Antispam.Engine.IAntispamEmailBlacklistSettings {
        
        /// <summary>
        /// Callback for the email blacklist, shared by Enabled and the list.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool _enabled;
        
        /// <summary>
        /// Entries are EmailListItem objects from the Miscellaneous subsets namespace, named in
        /// full on every use in this class.
        /// </summary>
        private InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem> _listInterfacesObservableList; 

        public AntispamEmailBlacklistSettings() : 
                base() {
        }

        public virtual bool Enabled {
            get {
                return this._enabled;
            }
            set {
                this._enabled = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        IList<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem> global::Enterprise.Configuration.Subsets.IEntityListSettings<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>.List {
            get {
                return this._listInterfacesObservableList;
            }
            set {
                // A list of another concrete type fails at the cast below. Null passes it and
                // clears the blacklist field.
                CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>));
                this._listInterfacesObservableList = ((InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>)(value));
                if ((this.SubsetAction != null)) {
                    // Attach-then-invoke matches the other list subsets: the new list gets the
                    // delegate, and then the replacement is signalled once.
                    CodeGenerationHelper.SetActionOnModify(this._listInterfacesObservableList, this.SubsetAction);
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// Array view of the blacklist built by ToArray from the same field.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem[] List {
            get {
                return ((Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem[])(CodeGenerationHelper.ToArray<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem>(this._listInterfacesObservableList)));
            }
            set {
                // Passes SubsetAction to ToList but neither invokes it nor validates, unlike the
                // interface List setter.
                this._listInterfacesObservableList = ((InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>)(CodeGenerationHelper.ToList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem>(typeof(InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>), value, this.SubsetAction)));
            }
        }
    }
    
    /// <summary>
    /// Stores email whitelist
    /// </summary>
    [FileStored()]
    [PersistenceGenerated()]
    public class AntispamEmailWhitelistSettings : global::Configuration.SecurityForExchange.Antispam.Engine.IAntispamEmailWhitelistSettings {
        
        /// <summary>
        /// Same shape as the blacklist subset. Each class holds its own list field and callback.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool _enabled;
        
        /// <summary>
        /// A separate field from the blacklist's, so assigning one list leaves the other untouched.
        /// </summary>
        private InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem> _listInterfacesObservableList; 

        public AntispamEmailWhitelistSettings() : 
                base() {
        }

        public virtual bool Enabled {
            get {
                return this._enabled;
            }
            set {
                this._enabled = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }

        IList<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem> global::Enterprise.Configuration.Subsets.IEntityListSettings<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>.List {
            get {
                return this._listInterfacesObservableList;
            }
            set {
                // Only the concrete EmailListItem observable list type can be stored through this
                // setter.
                CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>));
                this._listInterfacesObservableList = ((InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>)(value));
                if ((this.SubsetAction != null)) {
                    // The callback is attached and invoked only when one is set. Otherwise the
                    // whitelist is stored without an action.
                    CodeGenerationHelper.SetActionOnModify(this._listInterfacesObservableList, this.SubsetAction);
                    this.SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "List");
            }
        }

        /// <summary>
        /// Array view of the whitelist over the shared field.
        /// </summary>
        public virtual Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem[] List {
            get {
                return ((Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem[])(CodeGenerationHelper.ToArray<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem>(this._listInterfacesObservableList)));
            }
            set {
                // Converts the array through ToList with the current callback, with no
                // notification or validation in this setter.
                this._listInterfacesObservableList = ((InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>)(CodeGenerationHelper.ToList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem>(typeof(InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>), value, this.SubsetAction)));
            }
        }
    }
}

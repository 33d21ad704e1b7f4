/*
 * Declares configuration subset classes whose properties wrap plain fields in setters that store
 * the value, then invoke the instance's private SubsetAction callback if one is set, then call
 * CodeGenerationHelper.ValidateProperty with the property's name. Child schedules and lists
 * receive the owner's callback through SetActionOnModify or ToList. Schedule, store and
 * web-service members are exposed twice, through an explicit interface implementation and as a
 * public concrete or array property, and each pair shares one field. Class and property attributes
 * carry storage kinds, defaults, ranges and sensitivity marks, and no setter reads them.
 */
namespace Configuration.SecurityForExchange.Antivirus
{
  using System;
  using System.Collections;
  using Enterprise.Common;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Storage;
  using Enterprise.Configuration.Subsets.Scheduling;
  using Enterprise.Configuration.Validation;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.ObjectDiff;
  using CodeGenerationHelpers = Enterprise.Configuration.CodeGenerationHelpers;
  /// <summary>
  /// Holds a schedule kind plus three schedule objects; each schedule has an interface-typed and a
  /// concrete-typed property over the same field, so a value set through one is read back through
  /// the other.
  /// </summary>
  [ClusterStored(), PersistenceGenerated()]
  public class VsapiBackgroundScanningScheduleSettings : IVsapiBackgroundScanningScheduleSettings
  {
    /// <summary>
    /// The listed default is enum value 0, which is also what the field holds after construction,
    /// so the property reads the same whether or not the default has been applied.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            ((Antivirus.BackgroundScanningScheduleType)(0))})]
    public virtual Antivirus.BackgroundScanningScheduleType Type
    {
      get
      {
        return this._type;
      }
      set
      {
        // The field is written before SubsetAction runs and before ValidateProperty is called, so
        // both observe the new value; the literal "Type" identifies the property to
        // ValidateProperty and must change with any rename.
        this._type = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Type");
      }
    }

    /// <summary>
    /// Explicit interface implementation for callers that hold the object as
    /// IVsapiBackgroundScanningScheduleSettings; it shares _EveryDaySchedule with the public
    /// property.
    /// </summary>
    Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule Configuration.SecurityForExchange.Antivirus.IVsapiBackgroundScanningScheduleSettings.EveryDaySchedule
    {
      get
      {
        return this._EveryDaySchedule;
      }
      set
      {
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
        // A reference cast: null passes and is stored, while a non-null IEveryDaySchedule of
        // another class throws InvalidCastException here unless CheckValue has already stopped it.
        this._EveryDaySchedule = (Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value);
        if (SubsetAction != null)
        {
          // The new child gets this object's callback before the callback fires; when SubsetAction
          // is null the child is stored without being given any action by this setter.
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._EveryDaySchedule, SubsetAction);
          SubsetAction();
        }
        // Both setters validate under the same name "EveryDaySchedule", so the check is keyed
        // identically whichever path assigned the value.
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "EveryDaySchedule");
      }
    }

    /// <summary>
    /// Same steps as the interface setter above; the two bodies are duplicates, so a change to one
    /// needs the same change to the other.
    /// </summary>
    public virtual Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule EveryDaySchedule
    {
      get
      {
        return this._EveryDaySchedule;
      }
      set
      {
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
        this._EveryDaySchedule = (Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value);
        if (SubsetAction != null)
        {
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._EveryDaySchedule, SubsetAction);
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "EveryDaySchedule");
      }
    }

    /// <summary>
    /// Interface view of the selected-days schedule; the property name differs from its
    /// DaysOfWeekSchedule type, and validation uses the property name.
    /// </summary>
    Enterprise.Configuration.Subsets.Scheduling.IDaysOfWeekSchedule Configuration.SecurityForExchange.Antivirus.IVsapiBackgroundScanningScheduleSettings.SelectedDaysSchedule
    {
      get
      {
        return this._SelectedDaysSchedule;
      }
      set
      {
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule));
        // Only a DaysOfWeekSchedule instance or null gets past this cast; any other
        // IDaysOfWeekSchedule throws InvalidCastException.
        this._SelectedDaysSchedule = (Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule)(value);
        if (SubsetAction != null)
        {
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._SelectedDaysSchedule, SubsetAction);
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SelectedDaysSchedule");
      }
    }

    /// <summary>
    /// Concrete-typed twin of the interface property above, writing the same _SelectedDaysSchedule
    /// field.
    /// </summary>
    public virtual Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule SelectedDaysSchedule
    {
      get
      {
        return this._SelectedDaysSchedule;
      }
      set
      {
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule));
        this._SelectedDaysSchedule = (Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule)(value);
        if (SubsetAction != null)
        {
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._SelectedDaysSchedule, SubsetAction);
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SelectedDaysSchedule");
      }
    }

    /// <summary>
    /// Interface view of the monthly schedule, backed by _MonthlySchedule and wired to this
    /// object's callback the same way as the other schedules.
    /// </summary>
    Enterprise.Configuration.Subsets.Scheduling.IMonthlySchedule Configuration.SecurityForExchange.Antivirus.IVsapiBackgroundScanningScheduleSettings.MonthlySchedule
    {
      get
      {
        return this._MonthlySchedule;
      }
      set
      {
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule));
        this._MonthlySchedule = (Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule)(value);
        if (SubsetAction != null)
        {
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._MonthlySchedule, SubsetAction);
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MonthlySchedule");
      }
    }

    /// <summary>
    /// Concrete-typed twin sharing _MonthlySchedule with the interface property above.
    /// </summary>
    public virtual Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule MonthlySchedule
    {
      get
      {
        return this._MonthlySchedule;
      }
      set
      {
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule));
        this._MonthlySchedule = (Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule)(value);
        if (SubsetAction != null)
        {
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._MonthlySchedule, SubsetAction);
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MonthlySchedule");
      }
    }

    /// <summary>
    /// Per-instance change callback; while it is null, setters only store and validate, and the
    /// schedule setters skip handing anything to their child objects.
    /// </summary>
    private System.Action SubsetAction;

    private BackgroundScanningScheduleType _type;

    /// <summary>
    /// The three schedule fields start null, and each is shared by its interface and public
    /// property pair.
    /// </summary>
    private Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule _EveryDaySchedule;

    private Enterprise.Configuration.Subsets.Scheduling.DaysOfWeekSchedule _SelectedDaysSchedule;

    private Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule _MonthlySchedule;
  }
}
namespace Enterprise.Configuration.Subsets.Scheduling
{

  using Enterprise.Common;
  using Enterprise.Configuration.Validation;
  using System.ComponentModel;
  using System;
  using Enterprise.Configuration.Storage;
  using Enterprise.Configuration;
  using Enterprise.Configuration.PolicyAbstraction;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.Agent;
  using System.Collections.Generic;
  using Enterprise.Configuration.Diagnostics;
  using Enterprise.Configuration.SetupContract;
  using Enterprise.Configuration.CodeGenerationHelpers;
  using Enterprise.Configuration.ObjectDiff;
  using System.Collections;
  using System.Xml.Serialization;
  using Enterprise.Configuration.Cmdlets;
  /// <summary>
  /// A day-of-month plus time-of-day pair; the range attributes on its properties are metadata, and
  /// the setters store any int they receive.
  /// </summary>
  [PersistenceGenerated()]
  public class MonthlySchedule : IMonthlySchedule
  {
    /// <summary>
    /// Declares the range 1 to 31 with default 1; a newly constructed instance holds 0 in the
    /// field, which lies outside that range until a default is applied.
    /// </summary>
    [IntRangeValidator(LowerBound=1, UpperBound=31, Negated=false, Ruleset="")]
    [DefaultPropertyValue(Values=new object[] {
            1})]
    public virtual int DayOfMonth
    {
      get
      {
        return this._DayOfMonth;
      }
      set
      {
        // No comparison against the bounds happens here: assigning 32 stores 32 and fires
        // SubsetAction before ValidateProperty sees it.
        this._DayOfMonth = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DayOfMonth");
      }
    }

    /// <summary>
    /// Range 0 to 23 with no default attribute, so the field's initial 0 already falls inside the
    /// range.
    /// </summary>
    [IntRangeValidator(LowerBound=0, UpperBound=23, Negated=false, Ruleset="")]
    public virtual int Hour
    {
      get
      {
        return this._Hour;
      }
      set
      {
        this._Hour = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Hour");
      }
    }

    /// <summary>
    /// Range 0 to 59; like Hour, it carries no default attribute, and its initial 0 is in range.
    /// </summary>
    [IntRangeValidator(LowerBound=0, UpperBound=59, Negated=false, Ruleset="")]
    public virtual int Minute
    {
      get
      {
        return this._Minute;
      }
      set
      {
        this._Minute = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Minute");
      }
    }

    /// <summary>
    /// This object's own callback, separate from any owner's field; an owner passes its action
    /// through SetActionOnModify, since it cannot reach this private field directly.
    /// </summary>
    private System.Action SubsetAction;

    private int _DayOfMonth;

    private int _Hour;

    private int _Minute;
  }
}
namespace Configuration.SecurityForExchange.Antivirus
{

  using System;
  using System.Collections;
  using Enterprise.Common;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Storage;
  using Enterprise.Configuration.Validation;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.ObjectDiff;
  using CodeGenerationHelpers = Enterprise.Configuration.CodeGenerationHelpers;
  /// <summary>
  /// Scanning options with defaults and one ranged interval; same store, notify and validate setter
  /// pattern.
  /// </summary>
  [ClusterStored()]
  [PersistenceGenerated()]
  public class VsapiScanningSettings : IVsapiScanningSettings
  {
    /// <summary>
    /// Default false equals the bool field's initial value.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            false})]
    public virtual bool EnableStopping
    {
      get
      {
        return this._EnableStopping;
      }
      set
      {
        this._EnableStopping = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "EnableStopping");
      }
    }

    /// <summary>
    /// Range 1 to 48, default 3; the int field starts at 0, below the range, so reading before
    /// defaults are applied yields 0, not 3.
    /// </summary>
    [IntRangeValidator(LowerBound=1, UpperBound=48, Negated=false, Ruleset="")]
    [DefaultPropertyValue(Values=new object[] {
            3})]
    public virtual int StoppingInterval
    {
      get
      {
        return this._StoppingInterval;
      }
      set
      {
        // Any int is stored as given; for example 0 or 49 is kept and reported to SubsetAction
        // before ValidateProperty runs.
        this._StoppingInterval = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StoppingInterval");
      }
    }

    /// <summary>
    /// Default true differs from the bool field's initial false, so a freshly constructed instance
    /// reads false until something applies the attribute.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            true})]
    public virtual bool Enabled
    {
      get
      {
        return this._Enabled;
      }
      set
      {
        this._Enabled = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
      }
    }

    /// <summary>
    /// Default false equals the field's initial value; this flag has a same-named counterpart in
    /// VsapiSubset that is a separate field on a separate object.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            false})]
    public virtual bool BackgroundScanningAttachmentMessagesOnly
    {
      get
      {
        return this._BackgroundScanningAttachmentMessagesOnly;
      }
      set
      {
        this._BackgroundScanningAttachmentMessagesOnly = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "BackgroundScanningAttachmentMessagesOnly");
      }
    }

    /// <summary>
    /// Change callback shared by all four setters of this instance.
    /// </summary>
    private System.Action SubsetAction;

    private bool _EnableStopping;

    private int _StoppingInterval;

    private bool _Enabled;

    private bool _BackgroundScanningAttachmentMessagesOnly;
  }
}
namespace Configuration.SecurityForExchange.ExchangeAuthentication
{

  using System;
  using System.Collections;
  using Enterprise.Common;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Storage;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.ObjectDiff;
  using CodeGenerationHelpers = Enterprise.Configuration.CodeGenerationHelpers;
  /// <summary>
  /// Login and password strings, both marked SensitiveInformation; neither has a default, so both
  /// read null until assigned.
  /// </summary>
  [ClusterStored(), PersistenceGenerated()]
  public class ExchangeAuthenticationSettings : IExchangeAuthenticationSettings
  {
    /// <summary>
    /// The attribute is metadata only: the setter passes the string to the field unchanged, with no
    /// trimming or null check.
    /// </summary>
    [SensitiveInformation()]
    public virtual string Login
    {
      get
      {
        return this._Login;
      }
      set
      {
        this._Login = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Login");
      }
    }

    [SensitiveInformation()]
    public virtual string Password
    {
      get
      {
        return this._Password;
      }
      set
      {
        this._Password = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Password");
      }
    }

    /// <summary>
    /// Callback invoked after either credential is stored.
    /// </summary>
    private System.Action SubsetAction;

    private string _Login;

    private string _Password;
  }
}
namespace Configuration.SecurityForExchange.ExchangeServer
{

  using System;
  using System.Collections;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Storage;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.ObjectDiff;
  using CodeGenerationHelpers = Enterprise.Configuration.CodeGenerationHelpers;
  using ClientHolder = Enterprise.Configuration.ClientHolder;
  /// <summary>
  /// Holds one list of per-store protection states, exposed as an interface collection and as an
  /// array over the same field.
  /// </summary>
  [ClusterStored(), PersistenceGenerated()]
  public class GlobalExchangeStoreStates : IGlobalExchangeStoreStates
  {
    /// <summary>
    /// The getter returns the stored list object itself, so changes made through the returned
    /// ICollection act directly on _Stores.
    /// </summary>
    System.Collections.Generic.ICollection<IExchangeStoreProtectionState> Configuration.SecurityForExchange.ExchangeServer.IGlobalExchangeStoreStates.Stores
    {
      get
      {
        return this._Stores;
      }
      set
      {
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<ExchangeServer.ExchangeStoreProtectionState, ExchangeServer.IExchangeStoreProtectionState>));
        // Only an InterfacesObservableList of the matching element types, or null, survives this
        // cast; an ordinary List that implements ICollection throws InvalidCastException.
        this._Stores = (Enterprise.Configuration.Persistence.InterfacesObservableList<ExchangeServer.ExchangeStoreProtectionState, ExchangeServer.IExchangeStoreProtectionState>)(value);
        if (SubsetAction != null)
        {
          // The new list receives this object's callback before the callback fires for the
          // replacement itself.
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._Stores, SubsetAction);
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Stores");
      }
    }

    public virtual ExchangeServer.ExchangeStoreProtectionState[] Stores
    {
      get
      {
        // The field is cast to ObjectList and passed to ToArray, and the result is cast to the
        // element array type; with a null field, null is what ToArray receives.
        return ((Configuration.SecurityForExchange.ExchangeServer.ExchangeStoreProtectionState[])(CodeGenerationHelpers.CodeGenerationHelper.ToArray<Configuration.SecurityForExchange.ExchangeServer.ExchangeStoreProtectionState>(((Enterprise.Configuration.Persistence.ObjectList)(this._Stores)))));
      }
      set
      {
        // Unlike the interface setter, this one neither invokes SubsetAction nor calls
        // ValidateProperty itself; the array, the target list type and the callback all go to
        // ToList, whose result replaces the field.
        this._Stores = (Enterprise.Configuration.Persistence.InterfacesObservableList<ExchangeServer.ExchangeStoreProtectionState, ExchangeServer.IExchangeStoreProtectionState>)(CodeGenerationHelpers.CodeGenerationHelper.ToList<Configuration.SecurityForExchange.ExchangeServer.ExchangeStoreProtectionState>(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<ExchangeServer.ExchangeStoreProtectionState, ExchangeServer.IExchangeStoreProtectionState>), value, SubsetAction));
      }
    }

    private System.Action SubsetAction;

    /// <summary>
    /// One field backing both the interface and the array properties.
    /// </summary>
    private InterfacesObservableList<ExchangeStoreProtectionState, IExchangeStoreProtectionState> _Stores;
  }
  /// <summary>
  /// List element pairing a store Guid with a scan flag; it has its own callback, separate from the
  /// owning list's.
  /// </summary>
  [PersistenceGenerated()]
  public class ExchangeStoreProtectionState : IExchangeStoreProtectionState
  {
    public virtual System.Guid StoreGuid
    {
      get
      {
        return this._StoreGuid;
      }
      set
      {
        // The Guid is stored without any lookup or duplicate check, so two elements in one list
        // may carry the same StoreGuid.
        this._StoreGuid = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StoreGuid");
      }
    }

    public virtual bool VirusScanEnabled
    {
      get
      {
        return this._VirusScanEnabled;
      }
      set
      {
        this._VirusScanEnabled = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "VirusScanEnabled");
      }
    }

    private System.Action SubsetAction;

    private System.Guid _StoreGuid;

    private bool _VirusScanEnabled;
  }
  /// <summary>
  /// Same two-view list pattern as GlobalExchangeStoreStates, but with ExchangeStore elements and
  /// an IList interface view.
  /// </summary>
  [ExplicitlyStored(), PersistenceGenerated()]
  public class StoragesSubset : IStoragesSubset
  {
    /// <summary>
    /// IList adds indexed access and insertion to the ICollection pattern above; every such change
    /// acts on the same _Stores object the getter returns.
    /// </summary>
    System.Collections.Generic.IList<ClientHolder.Helpers.IExchangeStore> Configuration.SecurityForExchange.ExchangeServer.IStoragesSubset.Stores
    {
      get
      {
        return this._Stores;
      }
      set
      {
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<ClientHolder.Helpers.ExchangeStore, ClientHolder.Helpers.IExchangeStore>));
        // The cast accepts only the exact list type named in the CheckValue call, or null.
        this._Stores = (Enterprise.Configuration.Persistence.InterfacesObservableList<ClientHolder.Helpers.ExchangeStore, ClientHolder.Helpers.IExchangeStore>)(value);
        if (SubsetAction != null)
        {
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._Stores, SubsetAction);
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Stores");
      }
    }

    public virtual ClientHolder.Helpers.ExchangeStore[] Stores
    {
      get
      {
        // Same ObjectList-to-array conversion as in GlobalExchangeStoreStates, here for
        // ExchangeStore elements.
        return ((Enterprise.Configuration.ClientHolder.Helpers.ExchangeStore[])(CodeGenerationHelpers.CodeGenerationHelper.ToArray<Enterprise.Configuration.ClientHolder.Helpers.ExchangeStore>(((Enterprise.Configuration.Persistence.ObjectList)(this._Stores)))));
      }
      set
      {
        // Replacement goes through ToList with this object's callback; no direct SubsetAction call
        // or ValidateProperty call happens in this setter.
        this._Stores = (Enterprise.Configuration.Persistence.InterfacesObservableList<ClientHolder.Helpers.ExchangeStore, ClientHolder.Helpers.IExchangeStore>)(CodeGenerationHelpers.CodeGenerationHelper.ToList<Enterprise.Configuration.ClientHolder.Helpers.ExchangeStore>(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<ClientHolder.Helpers.ExchangeStore, ClientHolder.Helpers.IExchangeStore>), value, SubsetAction));
      }
    }

    private System.Action SubsetAction;

    private InterfacesObservableList<Enterprise.Configuration.ClientHolder.Helpers.ExchangeStore, Enterprise.Configuration.ClientHolder.Helpers.IExchangeStore> _Stores;
  }
}
namespace Enterprise.Configuration.ClientHolder.Helpers
{

  using System;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Persistence;
  using System.Collections.Generic;
  using Enterprise.Configuration.CodeGenerationHelpers;
  using Enterprise.Configuration.ObjectDiff;
  using System.Collections;
  /// <summary>
  /// Describes one store by type, Guid and display name; the setters keep these three values
  /// independent and do no cross-checking.
  /// </summary>
  [PersistenceGenerated()]
  public class ExchangeStore : IExchangeStore
  {
    public virtual ClientHolder.Helpers.ExchangeStoreType StoreType
    {
      get
      {
        return this._StoreType;
      }
      set
      {
        this._StoreType = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StoreType");
      }
    }

    public virtual System.Guid StoreGuid
    {
      get
      {
        return this._StoreGuid;
      }
      set
      {
        this._StoreGuid = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StoreGuid");
      }
    }

    public virtual string DisplayName
    {
      get
      {
        return this._DisplayName;
      }
      set
      {
        // The display name is stored as given, including null or empty values.
        this._DisplayName = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DisplayName");
      }
    }

    private System.Action SubsetAction;

    private ClientHolder.Helpers.ExchangeStoreType _StoreType;

    private System.Guid _StoreGuid;

    private string _DisplayName;
  }
}
namespace Configuration.SecurityForExchange.Antivirus
{

  using System;
  using System.Collections;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Storage;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.ObjectDiff;
  using CodeGenerationHelpers = Enterprise.Configuration.CodeGenerationHelpers;
  /// <summary>
  /// The storage attribute names a registry key path; each doubled backslash in the C# literal
  /// becomes a single backslash in the runtime string.
  /// </summary>
  [PersistenceGenerated(), RegistryStoredAttribute(StorageName="System\\CurrentControlSet\\Services\\MSExchangeIS\\VirusScan")]
  public class VsapiSubset : IVsapiSubset
  {
    /// <summary>
    /// No default attribute, unlike VsapiScanningSettings.Enabled, so this field starts false.
    /// </summary>
    public virtual bool Enabled
    {
      get
      {
        return this._Enabled;
      }
      set
      {
        this._Enabled = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
      }
    }

    public virtual bool BackgroundScanningAttachmentMessagesOnly
    {
      get
      {
        return this._BackgroundScanningAttachmentMessagesOnly;
      }
      set
      {
        this._BackgroundScanningAttachmentMessagesOnly = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "BackgroundScanningAttachmentMessagesOnly");
      }
    }

    /// <summary>
    /// No range attribute, so any int, including 0 or a negative number, is stored and passed to
    /// ValidateProperty.
    /// </summary>
    public virtual int ScanningThreads
    {
      get
      {
        return this._ScanningThreads;
      }
      set
      {
        this._ScanningThreads = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ScanningThreads");
      }
    }

    /// <summary>
    /// Callback fired after each of the three fields is stored.
    /// </summary>
    private System.Action SubsetAction;

    private bool _Enabled;

    private bool _BackgroundScanningAttachmentMessagesOnly;

    private int _ScanningThreads;
  }
}
namespace Configuration.SecurityForExchange.ExchangeWebServices
{

  using System;
  using System.Collections;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Storage;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.ObjectDiff;
  using CodeGenerationHelpers = Enterprise.Configuration.CodeGenerationHelpers;
  /// <summary>
  /// Holds a list of strings exposed as ICollection&lt;string&gt; and as string[] over one field.
  /// </summary>
  [ExplicitlyStored(), PersistenceGenerated()]
  public class ExchangeWebServicesSubset : IExchangeWebServicesSubset
  {
    System.Collections.Generic.ICollection<string> Configuration.SecurityForExchange.ExchangeWebServices.IExchangeWebServicesSubset.WebServices
    {
      get
      {
        return this._WebServices;
      }
      set
      {
        // The value must be an ObservableList<string> or null for the following cast to succeed; a
        // string array or List<string> throws InvalidCastException.
        CodeGenerationHelpers.CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.ObservableList<string>));
        this._WebServices = (Enterprise.Configuration.Persistence.ObservableList<string>)(value);
        if (SubsetAction != null)
        {
          // The new list receives this object's callback before that callback fires for the
          // replacement.
          CodeGenerationHelpers.CodeGenerationHelper.SetActionOnModify(this._WebServices, SubsetAction);
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "WebServices");
      }
    }

    public virtual string[] WebServices
    {
      get
      {
        // Conversion goes through ObjectList and ToArray, matching the store lists above.
        return ((string[])(CodeGenerationHelpers.CodeGenerationHelper.ToArray<string>(((Enterprise.Configuration.Persistence.ObjectList)(this._WebServices)))));
      }
      set
      {
        // The incoming array is turned into an ObservableList<string> by ToList with this object's
        // callback; this setter does not call ValidateProperty.
        this._WebServices = (Enterprise.Configuration.Persistence.ObservableList<string>)(CodeGenerationHelpers.CodeGenerationHelper.ToList<string>(typeof(Enterprise.Configuration.Persistence.ObservableList<string>), value, SubsetAction));
      }
    }

    private System.Action SubsetAction;

    private ObservableList<string> _WebServices;
  }
}
namespace Configuration.SecurityForExchange
{

  using System;
  using System.Collections;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.Storage;
  using Enterprise.Configuration.ObjectDiff;
  using CodeGenerationHelpers = Enterprise.Configuration.CodeGenerationHelpers;
  /// <summary>
  /// Three independent flags; no setter checks the others, so any combination, including all true
  /// or all false, can be stored.
  /// </summary>
  [PersistenceGenerated(), ExplicitlyStored()]
  public class InstalledRoleSubset : IInstalledRoleSubset
  {
    public virtual bool IsHub
    {
      get
      {
        return this._IsHub;
      }
      set
      {
        this._IsHub = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "IsHub");
      }
    }

    public virtual bool IsEdge
    {
      get
      {
        return this._IsEdge;
      }
      set
      {
        this._IsEdge = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "IsEdge");
      }
    }

    public virtual bool IsMailbox
    {
      get
      {
        return this._IsMailbox;
      }
      set
      {
        this._IsMailbox = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "IsMailbox");
      }
    }

    private System.Action SubsetAction;

    private bool _IsHub;

    private bool _IsEdge;

    private bool _IsMailbox;
  }
  /// <summary>
  /// ProductVersionSubset, ProductVersionSubsetClustered and ProductVersionSubsetLocal have
  /// identical bodies; they differ only in storage attribute (none, ClusterStored, FileStored) and
  /// in the interface they implement.
  /// </summary>
  [PersistenceGenerated()]
  public class ProductVersionSubset : IProductVersionSubset
  {
    [DefaultPropertyValue(Values=new object[] {
            "0.0.0.0"})]
    public virtual string ProductVersion
    {
      get
      {
        return this._ProductVersion;
      }
      set
      {
        this._ProductVersion = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ProductVersion");
      }
    }

    private System.Action SubsetAction;

    private string _ProductVersion;
  }
  /// <summary>
  /// Cluster-stored copy of the version subset; its logic matches ProductVersionSubset line for
  /// line.
  /// </summary>
  [ClusterStored(), PersistenceGenerated()]
  public class ProductVersionSubsetClustered : IProductVersionSubsetClustered
  {
    [DefaultPropertyValue(Values=new object[] {
            "0.0.0.0"})]
    public virtual string ProductVersion
    {
      get
      {
        return this._ProductVersion;
      }
      set
      {
        this._ProductVersion = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ProductVersion");
      }
    }

    private System.Action SubsetAction;

    private string _ProductVersion;
  }
  /// <summary>
  /// File-stored copy of the version subset; same default, same unparsed string storage.
  /// </summary>
  [PersistenceGenerated(), FileStored()]
  public class ProductVersionSubsetLocal : IProductVersionSubsetLocal
  {
    [DefaultPropertyValue(Values=new object[] {
            "0.0.0.0"})]
    public virtual string ProductVersion
    {
      get
      {
        return this._ProductVersion;
      }
      set
      {
        this._ProductVersion = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ProductVersion");
      }
    }

    private System.Action SubsetAction;

    private string _ProductVersion;
  }
}
namespace Configuration.SecurityForExchange.Statistics
{

  using System;
  using System.Collections;
  using Enterprise.Configuration;
  using Enterprise.Configuration.Persistence;
  using Enterprise.Configuration.ObjectDiff;
  using CodeGenerationHelpers = Enterprise.Configuration.CodeGenerationHelpers;
  /// <summary>
  /// Report template settings made of strings, two enums and two flags, with defaults declared for
  /// all seven properties.
  /// </summary>
  [PersistenceGenerated()]
  public class ReportTemplateConfigurationSubset : IReportTemplateConfigurationSubset
  {
    /// <summary>
    /// Default "" differs from the string field's initial null, so Name reads null until the
    /// default is applied or a value is assigned.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            ""})]
    public virtual string Name
    {
      get
      {
        return this._Name;
      }
      set
      {
        this._Name = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Name");
      }
    }

    /// <summary>
    /// Default is enum value 0, which equals the field's initial value.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            ((Statistics.ReportDetalization)(0))})]
    public virtual Statistics.ReportDetalization Detalization
    {
      get
      {
        return this._Detalization;
      }
      set
      {
        this._Detalization = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Detalization");
      }
    }

    /// <summary>
    /// Same pattern as Detalization: default enum value 0, matching the field's initial value.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            ((Statistics.ReportTimeFrameLength)(0))})]
    public virtual Statistics.ReportTimeFrameLength TimeFrameLength
    {
      get
      {
        return this._TimeFrameLength;
      }
      set
      {
        this._TimeFrameLength = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "TimeFrameLength");
      }
    }

    /// <summary>
    /// Independent of SendToCustomNotificationList; nothing here requires either recipient flag to
    /// be set.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            false})]
    public virtual bool SendToAdministrator
    {
      get
      {
        return this._SendToAdministrator;
      }
      set
      {
        this._SendToAdministrator = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendToAdministrator");
      }
    }

    /// <summary>
    /// The flag and CustomNotificationList are set separately, so true can be stored alongside an
    /// empty or null list string.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            false})]
    public virtual bool SendToCustomNotificationList
    {
      get
      {
        return this._SendToCustomNotificationList;
      }
      set
      {
        this._SendToCustomNotificationList = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendToCustomNotificationList");
      }
    }

    [DefaultPropertyValue(Values=new object[] {
            ""})]
    public virtual string CustomNotificationList
    {
      get
      {
        return this._CustomNotificationList;
      }
      set
      {
        this._CustomNotificationList = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "CustomNotificationList");
      }
    }

    /// <summary>
    /// The host name is stored as an unchecked string; validation, if any, happens only through
    /// ValidateProperty.
    /// </summary>
    [DefaultPropertyValue(Values=new object[] {
            ""})]
    public virtual string ReportGenerationServerHostName
    {
      get
      {
        return this._ReportGenerationServerHostName;
      }
      set
      {
        this._ReportGenerationServerHostName = value;
        if (SubsetAction != null)
        {
          SubsetAction();
        }
        CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ReportGenerationServerHostName");
      }
    }

    /// <summary>
    /// Callback invoked after any of the seven report properties is stored.
    /// </summary>
    private System.Action SubsetAction;

    private string _Name;

    private Statistics.ReportDetalization _Detalization;

    private Statistics.ReportTimeFrameLength _TimeFrameLength;

    private bool _SendToAdministrator;

    private bool _SendToCustomNotificationList;

    private string _CustomNotificationList;

    private string _ReportGenerationServerHostName;
  }
}

/*
 * Binds configuration subsets to interface-typed public properties of a client object, keeping one
 * SubsetInfo per property. Loading reads each subset from Storage, uses the comparer to decide
 * whether the stored value is new, and only for new values attaches a modification hook that marks
 * the subset dirty and raises Modified; all properties are then written into the client. Each
 * property also gets a subset-updated subscription that reloads and reassigns just that property,
 * and these subscriptions stay active until Dispose. Save validates every loaded subset first and
 * only then writes the dirty ones back. The client is supplied either by the instance-taking
 * constructors or by Initialize, and it is what Load and Build populate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Configuration.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using ValidationException = Enterprise.Configuration.Validation.ValidationException;

namespace Enterprise.Configuration
{
  public class PersistenceManager : IBuildingPersistenceManager, IPersistenceManagerConfigurator, IInitializedPersistenceManagerConfigurator
  {
    private readonly ISubsetTypeManager _subsetTypeManager;
    private readonly IValidator _validator;
    private readonly List<ISubsetUpdatingSubscription> _subsetUpdatingSubscriptions;
    /// <summary>
    /// Used when a subset already holds a value; the shortest constructor keeps this initializer,
    /// while the longest one replaces it with the caller's comparer.
    /// </summary>
    private readonly ISubsetsComparer _comparerToUseForPersistedPropertiesReloading = new AlwaysDifferentSubsetsComparer();
    private readonly List<SubsetInfo> _properties;
    private readonly ISubsetUpdatedEventSource _subsetStatusEventSource;
    private object _persistedClient;

    /// <summary>
    /// Chains to the four-argument constructor, which validates the services and creates empty
    /// lists, then turns each path into a SubsetInfo and subscribes it at once.
    /// </summary>
    public PersistenceManager(ISubsetTypeManager subsetTypeManager, IValidator validator, IConfigurationManager storage,
      ISubsetUpdatedEventSource subsetStatusEventSource,
      object instance, string[] persistedPaths, ISubsetsComparer comparerToUseForPersistedPropertiesReloading)
      : this(subsetTypeManager, validator, storage, subsetStatusEventSource)
    {
      AdvancedGuard.CheckValuesNotNull(new { instance, persistedPaths, comparerToUseForPersistedPropertiesReloading });
      _persistedClient = instance;
      _comparerToUseForPersistedPropertiesReloading = comparerToUseForPersistedPropertiesReloading;
      _properties =
        persistedPaths.Select(propertyPath => ParseProperty(instance, propertyPath)).ToList();
      foreach( var info in Properties )
      {
        SubscribeProperty(info);
      }
    }

    public PersistenceManager(ISubsetTypeManager subsetTypeManager, IValidator validator, IConfigurationManager storage,
      ISubsetUpdatedEventSource subsetStatusEventSource,
      object instance, string[] persistedPaths)
      : this(subsetTypeManager, validator, storage, subsetStatusEventSource, instance, persistedPaths, new AlwaysDifferentSubsetsComparer())
    {
    }

    public PersistenceManager 
      (ISubsetTypeManager subsetTypeManager, IValidator validator, 
      IConfigurationManager storage, ISubsetUpdatedEventSource subsetStatusEventSource)
    {
      AdvancedGuard.CheckValuesNotNull(new { subsetTypeManager, validator, storage, subsetStatusEventSource });
      _subsetTypeManager = subsetTypeManager;
      _validator = validator;
      Storage = storage;
      _properties = new List<SubsetInfo>();
      _subsetStatusEventSource = subsetStatusEventSource;
      _subsetUpdatingSubscriptions = new List<ISubsetUpdatingSubscription>();
    }

    public bool IsModified
    {
      // Subsets that were never loaded (SubsetInstance null) never count as modified.
      get { return Properties.Any(subsetInfo => subsetInfo.SubsetInstance != null && subsetInfo.IsModified); }
    }

    public void Load()
    {
      InternalLoad();
    }

    public bool Validate()
    {
      return ValidateSubsets().IsValid;
    }

    public void Save()
    {
      var result = ValidateSubsets();
      if (!result.IsValid)
      {
        // Each message is followed by a newline; for messages "A" and "B" this gives "A\nB\n".
        var messages =
          result.ValidationResults.Aggregate(string.Empty, (result1, next) => result1 + next.Message + Environment.NewLine);
        throw new ValidationException(result.ValidationResults,
          string.Format("Subset {0} is not valid.{1}{2}", result.InvalidSubsetInfo.SubsetInstance.GetType(),
          Environment.NewLine, messages));
      }
      // Each dirty flag is cleared right after its own save, so if Storage.Save throws partway,
      // subsets already saved stay clean while the rest remain dirty.
      foreach( var modifiedProperty in Properties.Where(subsetInfo => subsetInfo.SubsetInstance != null && subsetInfo.IsModified) )
      {
        Storage.Save(modifiedProperty.SubsetInstance);
        modifiedProperty.IsModified = false;
      }
    }

    /// <summary>
    /// Starting with a no-op handler lets RaiseModified invoke the event without a null check.
    /// </summary>
    public event EventHandler Modified = Actions.DoNothing<object, EventArgs>;

    public object Build()
    {
      return InternalLoad();
    }

    public void Dispose()
    {
      foreach (var subsetUpdatingSubscription in _subsetUpdatingSubscriptions)
      {
        subsetUpdatingSubscription.Dispose();
      }
      // Clearing the list means a second Dispose does not dispose the same subscriptions again.
      _subsetUpdatingSubscriptions.Clear();
    }

    /// <summary>
    /// Returns this so calls can be chained; the onNewValueLoaded action is stored on the
    /// SubsetInfo, and the update subscription is created immediately.
    /// </summary>
    public IInitializedPersistenceManagerConfigurator AddPersistedProperty(PropertyInfo propertyInfo, Action onNewValueLoaded)
    {
      AdvancedGuard.CheckValuesNotNull(new { propertyInfo, onNewValueLoaded });
      var subsetInfo = ParseProperty(propertyInfo);
      subsetInfo.OnNewValueLoadedAction = onNewValueLoaded;
      _properties.Add(subsetInfo);
      SubscribeProperty( subsetInfo );
      return this;
    }

    public IInitializedPersistenceManagerConfigurator Initialize(object instance)
    {
      AdvancedGuard.CheckValuesNotNull(new { instance });
      _persistedClient = instance;
      return this;
    }

    public virtual void RaiseModified()
    {
      Modified(this, EventArgs.Empty);
    }

    public void OnLoading(object sender, EventArgs args)
    {
      Load();
    }

    public void OnSaving(object sender, EventArgs args)
    {
      Save();
    }

    protected IConfigurationManager Storage { get; private set; }

    protected IEnumerable<SubsetInfo> Properties
    {
      get { return _properties; }
    }

    /// <summary>
    /// Overridable point where all loaded values are assigned to the client; the default assigns
    /// each property in order.
    /// </summary>
    protected virtual void SetSubsets()
    {
      DoSetPersistedPropertiesValue();
    }

    protected void DoSetPersistedPropertiesValue()
    {
      foreach (var subsetInfo in Properties)
      {
        SetSubset(subsetInfo);
      }
    }

    protected virtual void SetSubset(SubsetInfo subsetInfo)
    {
      AdvancedGuard.CheckValuesNotNull(new { subsetInfo });
      subsetInfo.UpdatePersistedPropertyValue(_persistedClient);
    }

    /// <summary>
    /// Reading every subset comes before any assignment, so if a Storage.Load throws, no property
    /// of the client is set during this call.
    /// </summary>
    protected object InternalLoad()
    {
      foreach (var subsetInfo in Properties)
      {
        LoadSubset(subsetInfo);
      }
      SetSubsets();
      return _persistedClient;
    }

    private static SubsetInfo ParseProperty(object instance, string persistedPath)
    {
      string path = persistedPath;
      // Only public instance properties are found; a static or non-public property with that name
      // makes the check below throw PersistenceUsageException.
      PropertyInfo info =
        instance.GetType().GetProperty(path, BindingFlags.Instance | BindingFlags.Public);
      Guard.CheckNotNull(info, () => new PersistenceUsageException(
        string.Format("Public instance property with name {0} is not found in object '{1}'.", path, instance)));
      return ParseProperty(info);
    }

    private static SubsetInfo ParseProperty(PropertyInfo propertyInfo)
    {
      CheckConstraints(propertyInfo);
      return new SubsetInfo(propertyInfo);
    }

    private static void CheckConstraints(PropertyInfo propertyInfo)
    {
      // Persisted properties must be interface-typed and need a public setter; GetSetMethod()
      // without arguments ignores a non-public setter.
      if (!propertyInfo.PropertyType.IsInterface)
      {
        throw CreatePersistentAttributeUsageException("Property type is not an interface.", propertyInfo);
      }
      Guard.CheckNotNull(
        propertyInfo.GetSetMethod(),
        () => CreatePersistentAttributeUsageException("Public setter for property is not found.", propertyInfo));
    }

    private static PersistenceUsageException CreatePersistentAttributeUsageException(string message, PropertyInfo info)
    {
      return new PersistenceUsageException(string.Format(
        "Invalid PersistentAttribute usage - {0}. PropertyName={1}, PropertyType={2}, DeclaringType={3}.",
        message, info.Name, info.PropertyType, info.DeclaringType));
    }

    private void SubscribeProperty(SubsetInfo property)
    {
      // When a subset of this type is reported as updated, only this one property is reloaded and
      // reassigned, not the whole client.
      var subscription = _subsetStatusEventSource.SubscribeToSubsetUpdatedEvent(
          property.SubsetHoldingPropertyType,
          () =>
          {
            LoadSubset(property);
            SetSubset(property);
          });
      _subsetUpdatingSubscriptions.Add(subscription);
    }

    private SubsetValidationResults ValidateSubsets()
    {
      SubsetValidationResults failedResults;
      // Stops at the first invalid subset and reports only that one; unloaded subsets are skipped,
      // and if none fail, an empty result that counts as valid is returned.
      foreach (var subsetInfo in Properties.Where(info => info.SubsetInstance != null))
      {
        var result = _validator.Validate(subsetInfo.SubsetInstance);
        if (result.IsValid)
        {
          continue;
        }
        failedResults = new SubsetValidationResults {InvalidSubsetInfo = subsetInfo, ValidationResults = result};
        return failedResults;
      }
      return new SubsetValidationResults();
    }

    private void LoadSubset(SubsetInfo subsetInfo)
    {
      object oldValue = subsetInfo.SubsetInstance;
      object newValue = Storage.Load(subsetInfo.SubsetHoldingPropertyType);
      // Taking the new value attaches the modify hook to it; otherwise the stored data is
      // considered unchanged and the dirty flag is cleared, while the existing instance is kept.
      if (NeedToLoadNewSubsetValue(oldValue, newValue))
      {
        _subsetTypeManager.SetActionOnModify(newValue, delegate
                                                         {
                                                           subsetInfo.IsModified = true;
                                                           RaiseModified();
                                                         });
        subsetInfo.PreparePropertyForUpdate(newValue);
      }
      else
      {
        subsetInfo.IsModified = false;
      }
    }

    private bool NeedToLoadNewSubsetValue(object oldValue, object newValue)
    {
      AdvancedGuard.CheckValuesNotNull(new { newValue });
      // On the first load oldValue is null, so the new value is always taken without consulting
      // the comparer; a null value from Storage throws here.
      return null == oldValue || !_comparerToUseForPersistedPropertiesReloading.AreSubsetsEqual(oldValue, newValue);
    }

    /// <summary>
    /// Pairs the validation results with the subset that failed; with the default constructor
    /// InvalidSubsetInfo stays null, and Save reads it only when IsValid is false.
    /// </summary>
    private sealed class SubsetValidationResults
    {
      public SubsetValidationResults()
      {
        ValidationResults = new ValidationResults();
      }

      public bool IsValid
      {
        get { return ValidationResults.IsValid; }
      }

      public ValidationResults ValidationResults { get; set; }
      public SubsetInfo InvalidSubsetInfo { get; set; }
    }
  }
}

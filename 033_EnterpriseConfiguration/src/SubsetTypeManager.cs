/*
 * Maps each subset interface to the single implementation type found in a stored assembly loaded
 * at construction, and uses that map to create, clone, validate and default-fill subset objects.
 * Field-level work goes through an IFieldsVisitor callback that sees each field's name, type and
 * value and can assign a new value. Cloning runs CloneObject, then CreateObject, then
 * ApplyObjectProperties, then CloneProperty, recursing into non-primitive property values. The
 * type map is written only while the constructor runs and only read afterwards. The per-type
 * attribute check is cached in a static synchronized dictionary shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Reflection;
using Enterprise.Common.Threading;
using Enterprise.Common.Threading.SynchronizedCollections;
using Enterprise.Configuration.DefaultValues;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Enterprise.Configuration
{
    [Concurrent]
    public sealed class SubsetTypeManager : ISubsetTypeManager, IObjectCreator, IValidator
    {
        #region Constants
        /// <summary>
        /// Name of the generated field that holds the modify callback, matched by exact string
        /// comparison in GetActionOnModify and SetActionOnModify.
        /// </summary>
        private const string ActionFieldName = "SubsetAction";
        /// <summary>
        /// Assembly name used by the parameterless constructor; it is resolved with Assembly.Load,
        /// so it must be loadable by name.
        /// </summary>
        private const string StoredSubsetTypesAssemblyName = "StoredSubsetTypes";
        #endregion

        #region Ctor

        public SubsetTypeManager()
            : this(StoredSubsetTypesAssemblyName)
        {
            // empty.
        }

        public SubsetTypeManager(string storedSubsetTypesAssemblyName)
            : this(storedSubsetTypesAssemblyName, new FieldsVisitor())
        {
            // empty.
        }

        #endregion

        /// <summary>
        /// The assembly is loaded and every type in it is mapped before the constructor returns, so
        /// load and mapping failures surface here rather than on first use.
        /// </summary>
        public SubsetTypeManager(string storedSubsetTypesAssemblyName, IFieldsVisitor fieldsVisitor)
        {
            Enterprise.Common.Guard.CheckNotEmpty(storedSubsetTypesAssemblyName, "storedSubsetTypesAssemblyName");
            AdvancedGuard.CheckValuesNotNull(fieldsVisitor);
            _fieldsVisitor = fieldsVisitor;
            LoadSubsetTypesFromStoredAssembly(storedSubsetTypesAssemblyName);
        }

        /// <summary>
        /// Mutates the given subset in place through SetDefaultValues and returns the same
        /// reference.
        /// </summary>
        public static object GetSubsetWithDefaultValues(object subset, Type subsetInterfaceType)
        {
            AdvancedGuard.CheckValuesNotNull(subset, subsetInterfaceType);
            SetDefaultValues(subset, subsetInterfaceType);
            return subset;
        }

        public static Action GetActionOnModify(IFieldsVisitor fieldsVisitor, object subset)
        {
            AdvancedGuard.CheckValuesNotNull(fieldsVisitor, subset);
            // Only persistence-generated types carry the SubsetAction field, so any other runtime
            // type is rejected up front.
            Guard.CheckTrue(IsPersistenceGenerated(subset.GetType()), "IsPersistenceGenerated(subset.GetType())");
            // Stays null when no SubsetAction field holds an Action, and null is then returned.
            Action actionOnModify = null;
            fieldsVisitor.VisitFields( subset,
                                       context =>
                                            {
                                                if (context.FieldName == ActionFieldName)
                                                {
                                                    // The 'as' cast yields null for a value that is not
                                                    // an Action, so such a value counts as not found.
                                                    actionOnModify = (context.FieldValue as Action);
                                                }
                                                // The callback returns true until a callback is
                                                // found and false from then on, which tells the
                                                // visitor whether to go on.
                                                return actionOnModify==null;
                                            }
                                      );
            return actionOnModify;
        }
        public static void SetActionOnModify(object subset, Action modifiedAction)
        {
            // Uses a fresh FieldsVisitor on each call, so no SubsetTypeManager instance is needed.
            SetActionOnModify(new FieldsVisitor(), subset, modifiedAction);
        }

        public static bool IsPersistenceGenerated(Type type)
        {
            AdvancedGuard.CheckValuesNotNull(type);
            // The result is computed once per type and cached in the shared dictionary. Passing
            // true as the inherit argument also counts the attribute when it is declared on a base
            // class.
            return PersistenceGeneratedAttributeCache.GetOrCreateValue(type, () => type.IsDefined(typeof (PersistenceGeneratedAttribute), true));
        }
        
        #region ISubsetTypeManager Members

        /// <summary>
        /// Validates the root object and then every field value whose field type is
        /// persistence-generated. For an interface-collection field, each item is validated
        /// separately, and all results are collected into one ValidationResults.
        /// </summary>
        public ValidationResults Validate(object value)
        {
            AdvancedGuard.CheckValuesNotNull(value);
            var results = new ValidationResults();            
            InternalValidate(results, value);
            _fieldsVisitor.VisitFields(value, context =>
                                                     {
                                                         if (IsPersistenceGenerated(context.FieldType))
                                                         {
                                                             if (context.IsInterfacesCollectionField)
                                                             {
                                                                 // Interface-collection fields must hold an
                                                                 // IList<object>; any other value makes this cast
                                                                 // throw InvalidCastException.
                                                                 var listItems = (IList<object>) context.FieldValue;
                                                                 foreach (object listItem in listItems)
                                                                 {
                                                                     InternalValidate(results, listItem);
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 InternalValidate(results, context.FieldValue);
                                                             }
                                                         }
                                                         // Always continuing means every field the visitor
                                                         // reports is examined.
                                                         return true;
                                                     });
            return results;
        }
        
        /// <summary>
        /// Applies all property values from the source subset to the destination subset.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public void ApplyObjectProperties(object source, object destination)
        {
            AdvancedGuard.CheckValuesNotNull(source, destination);
            // The properties to copy come from the source's mapped interface, so the source type
            // must be a mapped implementation; GetImplementedInterface throws otherwise.
            Type subsetType = GetImplementedInterface(source.GetType());
            ApplyObjectProperties(source, destination, subsetType);
        }        

        /// <summary>
        /// Creates a deep-copy of provided object, using latest mapping for the provided type. 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="prototype">The subset to clone</param>
        /// <returns></returns>
        public T CloneObject<T>(T prototype) where T : class
        {
            AdvancedGuard.CheckValuesNotNull(prototype);
            Type prototypeInterfaceType = GetImplementedInterface(prototype.GetType());
            if (!_subsetTypeCache.ContainsKey(prototypeInterfaceType))
            {
                throw new NotSupportedException(
                    string.Format(
                        "cloning of provided prototype is not supported: is not an implementation of subset provided by this instance of {0}",
                        GetType()));
            }
            object result = CloneObject(prototype, prototypeInterfaceType);
            // Checks that the private clone produced a non-null T before the unchecked cast below.
            Guard.CheckTrue<ContractViolationException>(result != null && result is T, () => new ContractViolationException("the method failed to implement its contract"));
            return (T)result;
        }

        /// <summary>
        /// Given the provided subset instance, the method destructively sets all missing values to their default values:
        /// For strings - empty string, 
        /// For composites (implementing some of defined configuration interfaces), 
        /// the nested instance would be created and set.
        /// It's applied recursively.
        /// For other value types it's a noop.
        /// </summary>
        /// <param name="subset"></param>
        public void SetNotNullValues(object subset)
        {
            AdvancedGuard.CheckValuesNotNull(subset);
            // Only generated types expose the fields handled below; any other type is rejected.
            Guard.CheckTrue(IsPersistenceGenerated(subset.GetType()), "IsPersistenceGenerated(subset.GetType())");
            _fieldsVisitor.VisitFields(subset, context =>
                                                   {
                                                       // For example, a null Name string becomes "", a null
                                                       // nested subset field receives a new instance, and
                                                       // an int field is left unchanged.
                                                       if (context.FieldType == typeof(string) && context.FieldValue == null)
                                                       {
                                                           context.FieldValue = string.Empty;
                                                       }
                                                       else if (IsPersistenceGenerated(context.FieldType) && context.FieldValue == null)
                                                       {
                                                           // Activator.CreateInstance needs a public
                                                           // parameterless constructor on the field type.
                                                           context.FieldValue = Activator.CreateInstance(context.FieldType);
                                                       }
                                                       return true;
                                                   });
        }

        /// <summary>
        /// Reverse lookup that scans the map for the entry whose implementation equals subsetType,
        /// so its cost grows with the number of mapped types. Each implementation appears as a
        /// value at most once, because a stored type yields exactly one interface. When nothing
        /// matches, FirstOrDefault yields null and GetNotNull is given a factory for the
        /// ArgumentException.
        /// </summary>
        public Type GetImplementedInterface(Type subsetType)
        {
            AdvancedGuard.CheckValuesNotNull(subsetType);
            return
                _subsetTypeCache.Where(
                    pair => pair.Value.Equals(subsetType))
                               .Select(pair => pair.Key).FirstOrDefault().GetNotNull(
                    () => new ArgumentException(string.Format("Interface for type {0} not found.", subsetType.FullName)));
        }

        #endregion

        #region Implement of IObjectCreator

        public TIFace CreateObject<TIFace>() where TIFace : class
        {
            // The cast throws InvalidCastException if the created object does not implement
            // TIFace.
            return (TIFace) CreateObject(typeof (TIFace));
        }

        public object CreateObject(Type subsetInterface)
        {
            AdvancedGuard.CheckValuesNotNull(subsetInterface);
            // A collection interface gets a generated list type, while any other interface must be
            // a key in the map; GetImplementationType throws otherwise.
            Type implType = subsetInterface.IsGenericCollection()
                                ? GetCollectionImplementationType(subsetInterface)
                                : GetImplementationType(subsetInterface);
            object result = Activator.CreateInstance(implType);
            // New objects come back with null strings set to "" and null nested subsets already
            // created.
            SetNotNullValues(result);
            return result;
        }

        /// <summary>
        /// Get type for created subset type by specified subset interface.
        /// </summary>
        /// <param name="subsetInterface"></param>
        /// <returns></returns>
        public Type GetImplementationType(Type subsetInterface)
        {
            AdvancedGuard.CheckValuesNotNull(subsetInterface);
            Type result;
            // Only exact keys match. A base interface of a subset interface is not stored as a key
            // unless some stored type implements it as its own subset interface, so it throws
            // here.
            if (_subsetTypeCache.TryGetValue(subsetInterface, out result))
                return result; 
            throw new ArgumentException("Type [" + subsetInterface + "] is unknown subset type. Known types are types explicitly marked by storage attributes their bases and member types.");
        }

        #endregion

        #region ISubsetTypeManager Members
        void ISubsetTypeManager.SetActionOnModify(object subset, Action modifiedAction)
        {
            AdvancedGuard.CheckValuesNotNull(subset);
            // Uses the visitor supplied to the constructor, unlike the static overload, which
            // creates its own.
            SetActionOnModify(_fieldsVisitor, subset, modifiedAction);
        }
        Action ISubsetTypeManager.GetActionOnModify(object subset)
        {
            AdvancedGuard.CheckValuesNotNull(subset);
            return GetActionOnModify(_fieldsVisitor, subset);
        }

        #endregion

        #region Impl

        /// <summary>
        /// Assigns modifiedAction to every field named SubsetAction; modifiedAction is not checked,
        /// so passing null clears the callback.
        /// </summary>
        internal static void SetActionOnModify(IFieldsVisitor fieldsVisitor, object subset, Action modifiedAction)
        {
            AdvancedGuard.CheckValuesNotNull(fieldsVisitor, subset);
            Guard.CheckTrue(IsPersistenceGenerated(subset.GetType()), "IsPersistenceGenerated(subset.GetType())");
            fieldsVisitor.VisitFields(subset, context =>
                                                     {
                                                         if (context.FieldName ==  ActionFieldName)
                                                         {
                                                             context.FieldValue = modifiedAction;
                                                         }
                                                         return true;
                                                     }
                );
        }              

        internal static void SetDefaultValues(object subset, Type subsetInterfaceType)
        {
            #region Impl.

            // Only public instance properties are read; on an interface, reflection returns just
            // the properties declared on that interface.
            Func<Type, IEnumerable<PropertyInfo>> selector = type => type.GetProperties(BindingFlags.Instance | BindingFlags.Public);

            // Adding the inherited interfaces ensures that properties declared on base interfaces
            // also receive defaults.
            IEnumerable<PropertyInfo> allProperties = new[] { subsetInterfaceType }.Concat(subsetInterfaceType.GetInterfaces()).SelectMany(selector);
            IEnumerable<PropertyInfo> defaultedProperties = allProperties.Where(propertyInfo => propertyInfo.IsDefined(typeof(IDefaultValueProvider), true));
            // Splits the defaulted properties into scalar ones, assigned directly, and collection
            // ones, filled item by item below.
            IEnumerable<PropertyInfo> properties = defaultedProperties.Where(propertyInfo => !ReflectionHelper.IsGenericCollection(propertyInfo.PropertyType));
            foreach (PropertyInfo property in properties)
            {
                var valueProvider = property.RequestCustomAttribute<IDefaultValueProvider>(() => new InvalidOperationException());
                // A scalar default overwrites whatever value the property held before.
                property.SetValue(subset, valueProvider.GetValue(property.PropertyType), null);
            }

            // Except leaves the defaulted properties that are collections.
            foreach (PropertyInfo property in defaultedProperties.Except(properties))
            {
                var valueProvider = property.RequestCustomAttribute<IDefaultValueProvider>(() => new InvalidOperationException());
                // The collection must already exist as an ObjectList. Default items are appended,
                // not substituted, so running this twice on the same instance adds them twice.
                var collection = (ObjectList)property.GetValue(subset, null);
                // For a collection property, the provider must return an object[]; any other
                // result throws InvalidCastException.
                foreach (object item in (object[])valueProvider.GetValue(property.PropertyType))
                {
                    collection.Add(item);
                }                
            }

            // Interface-typed properties without their own default are descended into so nested
            // subsets get defaults too; a null nested value is skipped.
            var interfacesToCheck = from propertyInfo in allProperties.Except(defaultedProperties)
                                    where propertyInfo.PropertyType.IsInterface
                                    where !ReflectionHelper.IsGenericCollection(propertyInfo.PropertyType)
                                    select new {value = propertyInfo.GetValue(subset, null), type = propertyInfo.PropertyType};
            foreach (var item in interfacesToCheck)
            {
                if (item.value == null)
                    continue;
                // Recurses with the property's declared interface type, so nested defaults follow
                // that interface's attributes.
                SetDefaultValues(item.value, item.type);
            }

            #endregion
        }

        #endregion

        #region Private Members

        #region Impl.
        private static void InternalValidate(ValidationResults results, object value)
        {
            // Null values and values of types that are not persistence-generated are skipped
            // silently, so callers may pass any field value.
            if (value == null || !IsPersistenceGenerated(value.GetType()))
                return;
            
            // Enterprise Library builds the validator from the value's runtime type, not from its
            // subset interface.
            ValidationResults currentResults = ValidationFactory.CreateValidator(value.GetType()).Validate(value);
            // A single result with an empty message aborts validation with a ValidationException
            // carrying all current results, instead of adding them.
            Guard.CheckTrue<ValidationException>(
                !currentResults
                     .Where(result => string.IsNullOrEmpty(result.Message))
                     .Any(),
                        () => new ValidationException(currentResults, "Validation error message is empty."));
            
            results.AddAllResults(currentResults);
        }
        #endregion

        #region Transform
        // Completely reproduces given arbitrary object. Creates copies of the leaf nodes.
        private object CloneObject(object prototype, Type prototypeInterfaceType)
        {
            // Values whose type counts as primitive are returned as the same reference; everything
            // else is rebuilt.
            if (prototype.GetType().IsPrimitiveType())
            {
                return prototype;
            }
            // Creates the mapped implementation of the declared interface, not of the prototype's
            // runtime type, and fills null strings and subsets first.
            object result = CreateObject(prototypeInterfaceType);
            ApplyObjectProperties(prototype, result, prototypeInterfaceType);
            return result;
        }

        // Recursively sets the values of destination instance to the values of source instance
        private void ApplyObjectProperties(object source, object destination, Type prototypeInterfaceType)
        {
            // For collections, the destination is the new empty list from CloneObject, and each
            // source item is cloned by the collection's item type and appended.
            if (prototypeInterfaceType.IsGenericCollection())
            {
                foreach (var item in ((ObjectList)source))
                {
                    ((ObjectList)destination).Add(CloneObject(item, prototypeInterfaceType.GetCollectionItemType()));
                }
            }
            else
            {
                // The union with the interface itself covers properties declared on every base
                // interface; Union drops duplicate interface types.
                var interfaces = from ifaceType in prototypeInterfaceType.GetInterfaces().Union(new[] { prototypeInterfaceType })
                                 from property in ifaceType.GetProperties()
                                 select property;
                foreach (PropertyInfo property in interfaces)
                {
                    CloneProperty(source, destination, property);
                }
            }
        }

        // Sets the value of the object - either primitive, of generic Type, or recursively constructs the
        // object of dependent interface type
        private void CloneProperty(object source, object destination, PropertyInfo property)
        {
            // For example, a string property is copied as is, and an IServer property is cloned
            // into a new mapped IServer implementation. Null values are copied without recursion.
            object oldValue = property.GetValue(source, null);
            property.SetValue(destination,
                              property.PropertyType.IsPrimitiveType() || oldValue == null
                                  ? oldValue
                                  : CloneObject(oldValue, property.PropertyType), null);
        }

        #endregion

        #region Type Mapping

        private void LoadSubsetTypesFromStoredAssembly(string storedSubsetTypesAssemblyName)
        {
            // Every type in the assembly is mapped, so each one must yield exactly one subset
            // interface or construction fails.
            Assembly storedSubsetTypesAssembly = Assembly.Load(storedSubsetTypesAssemblyName);

            foreach (var pair in
                (from type in storedSubsetTypesAssembly.GetTypes()
                 select new { type, subsetInterface = GetSubsetInterfaceType(type) }))
            {
                // The first type found for an interface wins; later types for the same interface
                // are skipped without error.
                if (!_subsetTypeCache.ContainsKey(pair.subsetInterface))
                    _subsetTypeCache.Add(pair.subsetInterface, pair.type);
            }
        }

        private Type GetCollectionImplementationType(Type collectionType)
        {
            Type collectionItemType = collectionType.GetCollectionItemType();

            // For example, a collection of IServer, mapped to Server, gives
            // InterfacesObservableList<Server, IServer>, while a collection of int gives
            // ObservableList<int>.
            if (collectionItemType.IsInterface)
            {
                GetImplementationType(collectionItemType);
                Type itemImplType = GetImplementationType(collectionItemType);
                return typeof(InterfacesObservableList<,>).MakeGenericType(new[] { itemImplType, collectionItemType });
            }
            return typeof(ObservableList<>).MakeGenericType(new[] { collectionItemType });
        }
        #endregion

        private static IEnumerable<Type> GetDirectlyImplementedInterfaces(Type type)
        {
            Type[] declaredInterfaces = type.GetInterfaces();
            // BaseType is null for interfaces and for object itself; falling back to object yields
            // an empty inherited set.
            Type[] inheritedInterfaces = (type.BaseType ?? typeof(object)).GetInterfaces();
            IEnumerable<Type> transitiveInterfaces = from interfaceType in declaredInterfaces
                                                     from inheritedInterface in interfaceType.GetInterfaces()
                                                     select inheritedInterface;
            // Example: class Foo : Base, IC, where Base implements IA and IC extends IB. The
            // declared set is {IA, IB, IC}; the inherited set {IA} and the transitive set {IB} are
            // removed, which leaves {IC}.
            return declaredInterfaces.Except(inheritedInterfaces.Concat(transitiveInterfaces));
        }

        // The subset type is typically defined as an interface that derives from another
        // one: IPersistent -> ISaveable -> IImportExportable. We iterate through all 
        // interfaces of given type, leaving out the interfaces inherited from the base type
        // and the ancestors of the sought interface: ISaveable, IPersistent.
        private static Type GetSubsetInterfaceType(Type subsetType)
        {
            var resultList = GetDirectlyImplementedInterfaces(subsetType).ToList();
            // A type that directly implements zero interfaces, or two unrelated ones, breaks this
            // invariant and makes the constructor fail.
            Guard.CheckInvariant(resultList.Count == 1, "Given subset type should implement exactly one interface");
            return resultList.First();
        }

        #region Fields

        private readonly IFieldsVisitor _fieldsVisitor;
        /// <summary>
        /// Static, so the cache is shared by every instance; the synchronized dictionary lets
        /// concurrent callers fill it.
        /// </summary>
        private static readonly SynchronizedDictionary<Type, bool> PersistenceGeneratedAttributeCache
            = new SynchronizedDictionary<Type, bool>();

        /// <summary>
        /// Maps each subset interface (the key) to its implementation type (the value); it is
        /// filled only from the constructor.
        /// </summary>
        private readonly IDictionary<Type, Type> _subsetTypeCache = new Dictionary<Type, Type>();

        #endregion

        #endregion
    }
}

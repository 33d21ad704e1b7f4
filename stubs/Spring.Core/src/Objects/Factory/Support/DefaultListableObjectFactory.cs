// Stand-in for Spring.NET's Spring.Objects.Factory.Support.DefaultListableObjectFactory: holds the definitions read from XML and builds, caches and disposes the objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using Spring.Context;
using Spring.Objects.Factory.Config;
using Spring.Util;

namespace Spring.Objects.Factory.Support
{
    public class DefaultListableObjectFactory : IListableObjectFactory
    {
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Regex ExpressionPattern = new Regex(@"^\s*@\((?<name>[^)]+)\)(?<path>(\.\w+)*)\s*$");

        private readonly object _sync = new object();
        private readonly Dictionary<string, ObjectDefinition> _definitions;
        private readonly List<string> _definitionOrder = new List<string>();
        private readonly Dictionary<string, string> _aliases;
        private readonly Dictionary<string, object> _singletons;
        private readonly List<string> _singletonOrder = new List<string>();
        private readonly HashSet<string> _inCreation;
        private readonly List<IObjectPostProcessor> _postProcessors = new List<IObjectPostProcessor>();

        public DefaultListableObjectFactory(bool caseSensitive, IObjectFactory parentFactory)
        {
            var comparer = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
            _definitions = new Dictionary<string, ObjectDefinition>(comparer);
            _aliases = new Dictionary<string, string>(comparer);
            _singletons = new Dictionary<string, object>(comparer);
            _inCreation = new HashSet<string>(comparer);
            ParentObjectFactory = parentFactory;
            AllowObjectDefinitionOverriding = true;
        }

        public IObjectFactory ParentObjectFactory { get; private set; }

        /// <summary>
        /// Whether a second definition under a name replaces the first instead of failing.
        /// </summary>
        public bool AllowObjectDefinitionOverriding { get; set; }

        /// <summary>
        /// The context IApplicationContextAware objects are given.
        /// </summary>
        internal IApplicationContext ApplicationContext { get; set; }

        /// <summary>
        /// The definition of a name (or alias) in this factory; null where there is none.
        /// </summary>
        public IObjectDefinition GetObjectDefinition(string name)
        {
            ObjectDefinition definition;
            return _definitions.TryGetValue(CanonicalName(name), out definition) ? definition : null;
        }

        internal void RegisterObjectDefinition(string name, ObjectDefinition definition)
        {
            if (_definitions.ContainsKey(name))
            {
                if (!AllowObjectDefinitionOverriding)
                {
                    // A duplicate name with overriding switched off gives a plain ObjectsException
                    // in this stub, while Spring.NET throws ObjectDefinitionStoreException.
                    throw new ObjectsException(string.Format("Object '{0}' is defined twice.", name));
                }
            }
            else
            {
                _definitionOrder.Add(name);
            }
            _definitions[name] = definition;
        }

        internal void RegisterAlias(string name, string alias)
        {
            _aliases[alias] = name;
        }

        /// <summary>
        /// The aliases of an object's name.
        /// </summary>
        public string[] GetAliases(string name)
        {
            var canonicalName = CanonicalName(name);
            return _aliases.Where(pair => _definitions.Comparer.Equals(pair.Value, canonicalName)).Select(pair => pair.Key).ToArray();
        }

        /// <summary>
        /// Puts an object into the singleton cache; Dispose later hands it to DestroyObject.
        /// </summary>
        protected virtual void AddSingleton(string name, object singleton)
        {
            lock (_sync)
            {
                if (!_singletons.ContainsKey(name))
                {
                    _singletonOrder.Add(name);
                }
                _singletons[name] = singleton;
            }
        }

        /// <summary>
        /// Called for each singleton when the factory is disposed; disposes what is IDisposable.
        /// </summary>
        protected virtual void DestroyObject(string name, object target)
        {
            var disposable = target as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        public object GetObject(string name)
        {
            return GetObject(name, null, null);
        }

        public object GetObject(string name, Type requiredType)
        {
            return GetObject(name, requiredType, null);
        }

        public object GetObject(string name, Type requiredType, object[] arguments)
        {
            var canonicalName = CanonicalName(name);
            ObjectDefinition definition;
            object instance;
            if (arguments == null && TryGetSingleton(canonicalName, out instance))
            {
                return CheckType(name, instance, requiredType);
            }
            if (!_definitions.TryGetValue(canonicalName, out definition))
            {
                if (ParentObjectFactory != null)
                {
                    return ParentObjectFactory.GetObject(name, requiredType, arguments);
                }
                throw new NoSuchObjectDefinitionException(name);
            }
            if (!definition.IsSingleton || arguments != null)
            {
                return CheckType(name, CreateObject(canonicalName, definition, arguments), requiredType);
            }
            lock (_sync)
            {
                if (TryGetSingleton(canonicalName, out instance))
                {
                    return CheckType(name, instance, requiredType);
                }
                if (!_inCreation.Add(canonicalName))
                {
                    throw new ObjectCreationException(string.Format("Object '{0}' depends on itself through its references.", name));
                }
                try
                {
                    instance = CreateObject(canonicalName, definition, null);
                    AddSingleton(canonicalName, instance);
                }
                finally
                {
                    _inCreation.Remove(canonicalName);
                }
                object cached;
                return CheckType(name, TryGetSingleton(canonicalName, out cached) ? cached : instance, requiredType);
            }
        }

        public bool ContainsObject(string name)
        {
            var canonicalName = CanonicalName(name);
            return _definitions.ContainsKey(canonicalName) || _singletons.ContainsKey(canonicalName)
                || (ParentObjectFactory != null && ParentObjectFactory.ContainsObject(name));
        }

        public string[] GetObjectNamesForType(Type type)
        {
            return _definitionOrder.Where(name => IsOfType(name, type)).ToArray();
        }

        public IDictionary GetObjectsOfType(Type type)
        {
            var result = new OrderedDictionary();
            foreach (var name in GetObjectNamesForType(type))
            {
                result.Add(name, GetObject(name));
            }
            return result;
        }

        public void Dispose()
        {
            List<KeyValuePair<string, object>> singletons;
            lock (_sync)
            {
                singletons = _singletonOrder.Select(name => new KeyValuePair<string, object>(name, _singletons[name])).Reverse().ToList();
                _singletons.Clear();
                _singletonOrder.Clear();
            }
            // As Spring.NET does, an object whose disposal fails is reported and the others are still disposed.
            foreach (var pair in singletons)
            {
                try
                {
                    DestroyObject(pair.Key, pair.Value);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.TraceError("Destroy of object '{0}' threw an exception: {1}", pair.Key, e);
                }
            }
        }

        /// <summary>
        /// Registers the type aliases and the object post-processors, then builds every singleton not marked lazy.
        /// </summary>
        internal void PreInstantiateSingletons()
        {
            foreach (var name in GetObjectNamesForType(typeof(TypeAliasConfigurer)))
            {
                ((TypeAliasConfigurer)GetObject(name)).RegisterAliases();
            }
            // Post-processors are applied here in the order of their definitions, while Spring.NET
            // first sorts those that implement IPriorityOrdered or IOrdered by their Order.
            foreach (var name in GetObjectNamesForType(typeof(IObjectPostProcessor)))
            {
                _postProcessors.Add((IObjectPostProcessor)GetObject(name));
            }
            foreach (var name in _definitionOrder.ToList())
            {
                var definition = MergedDefinition(_definitions[name]);
                if (definition.IsSingleton && !definition.IsLazyInit && !definition.IsAbstract && definition.CanCreate)
                {
                    GetObject(name);
                }
            }
        }

        private string CanonicalName(string name)
        {
            string target;
            return _aliases.TryGetValue(name, out target) ? target : name;
        }

        private bool TryGetSingleton(string name, out object instance)
        {
            lock (_sync)
            {
                return _singletons.TryGetValue(name, out instance);
            }
        }

        private static object CheckType(string name, object instance, Type requiredType)
        {
            if (requiredType != null && instance != null && !requiredType.IsInstanceOfType(instance))
            {
                // A wrong type gives a plain ObjectsException in this stub, while Spring.NET
                // throws ObjectNotOfRequiredTypeException.
                throw new ObjectsException(string.Format("Object '{0}' is a {1}, not a {2}.", name, instance.GetType(), requiredType));
            }
            return instance;
        }

        private bool IsOfType(string name, Type type)
        {
            object instance;
            if (TryGetSingleton(name, out instance))
            {
                return type.IsInstanceOfType(instance);
            }
            var definition = MergedDefinition(_definitions[name]);
            if (definition.IsAbstract || !definition.CanCreate)
            {
                return false;
            }
            try
            {
                var predicted = PredictType(definition);
                return predicted != null && type.IsAssignableFrom(predicted);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The class for a constructed object, the return type for one made by a factory method.
        /// </summary>
        private Type PredictType(ObjectDefinition definition)
        {
            if (definition.FactoryMethodName == null)
            {
                return TypeResolver.Resolve(definition.ObjectTypeName);
            }
            var factoryType = definition.FactoryObjectName == null
                ? TypeResolver.Resolve(definition.ObjectTypeName)
                : PredictFactoryObjectType(definition.FactoryObjectName);
            var methodName = SplitGenericMethodName(definition.FactoryMethodName).Key;
            var method = factoryType == null ? null : factoryType.GetMethods(AnyInstance | BindingFlags.Static).FirstOrDefault(m => m.Name == methodName);
            return method == null || method.ReturnType.ContainsGenericParameters ? null : method.ReturnType;
        }

        private Type PredictFactoryObjectType(string factoryObjectName)
        {
            var canonicalName = CanonicalName(factoryObjectName);
            object instance;
            if (TryGetSingleton(canonicalName, out instance))
            {
                return instance.GetType();
            }
            ObjectDefinition definition;
            return _definitions.TryGetValue(canonicalName, out definition) && MergedDefinition(definition).CanCreate
                ? PredictType(MergedDefinition(definition)) : null;
        }

        private ObjectDefinition MergedDefinition(ObjectDefinition definition)
        {
            if (definition.ParentName == null)
            {
                return definition;
            }
            ObjectDefinition parent;
            if (!_definitions.TryGetValue(CanonicalName(definition.ParentName), out parent))
            {
                throw new NoSuchObjectDefinitionException(definition.ParentName);
            }
            return definition.MergeOnto(MergedDefinition(parent));
        }

        private object CreateObject(string name, ObjectDefinition rawDefinition, object[] arguments)
        {
            try
            {
                var definition = MergedDefinition(rawDefinition);
                if (definition.IsAbstract || !definition.CanCreate)
                {
                    throw new ObjectCreationException(string.Format("Object '{0}' is {1} and cannot be created.", name,
                        definition.IsAbstract ? "abstract" : "only declared"));
                }
                foreach (var dependency in definition.DependsOn)
                {
                    GetObject(dependency);
                }
                var argumentValues = arguments != null
                    ? arguments.Select(a => new KeyValuePair<ArgumentValue, object>(new ArgumentValue(-1, null, null), a)).ToList()
                    : definition.ConstructorArguments.Select(a => new KeyValuePair<ArgumentValue, object>(a, Resolve(a.Value))).ToList();
                var instance = Instantiate(rawDefinition, definition, argumentValues);
                foreach (var property in definition.Properties)
                {
                    SetProperty(instance, property.Key, Resolve(property.Value));
                }
                foreach (var listener in definition.Listeners)
                {
                    var source = Resolve(listener.Source);
                    var sourceEvent = source.GetType().GetEvent(listener.EventName);
                    sourceEvent.AddEventHandler(source, Delegate.CreateDelegate(sourceEvent.EventHandlerType, instance, listener.MethodName));
                }
                // This stub never sets IObjectNameAware.ObjectName, while Spring.NET hands such an
                // object its name before its factory.
                var factoryAware = instance as IObjectFactoryAware;
                if (factoryAware != null)
                {
                    factoryAware.ObjectFactory = this;
                }
                var contextAware = instance as IApplicationContextAware;
                if (contextAware != null && ApplicationContext != null)
                {
                    contextAware.ApplicationContext = ApplicationContext;
                }
                // This stub makes no IInitializingObject.AfterPropertiesSet call, while Spring.NET
                // calls it after the properties are set and before the init method.
                if (definition.InitMethodName != null)
                {
                    instance.GetType().GetMethod(definition.InitMethodName, AnyInstance, null, Type.EmptyTypes, null).Invoke(instance, null);
                }
                // This stub runs only the after-initialization step, while Spring.NET also calls
                // PostProcessBeforeInitialization on each post-processor ahead of
                // AfterPropertiesSet and the init method.
                instance = _postProcessors.Aggregate(instance, (current, postProcessor) => postProcessor.PostProcessAfterInitialization(current, name));
                // A method-invoking factory object stands for what its method returns.
                var methodInvoker = instance as MethodInvokingFactoryObject;
                // This stub swaps only a MethodInvokingFactoryObject for its result, while
                // Spring.NET does this for every IFactoryObject and gives the factory object
                // itself for a name prefixed with &.
                return methodInvoker != null ? methodInvoker.Invoke() : instance;
            }
            catch (NoSuchObjectDefinitionException e) when (e.ObjectName == name)
            {
                throw;
            }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                throw new ObjectCreationException(string.Format("Error creating object '{0}': {1}", name, inner.Message), inner);
            }
        }

        private object Instantiate(ObjectDefinition rawDefinition, ObjectDefinition definition, List<KeyValuePair<ArgumentValue, object>> arguments)
        {
            if (definition.FactoryMethodName != null)
            {
                var isStatic = definition.FactoryObjectName == null;
                var factory = isStatic ? null : GetObject(definition.FactoryObjectName);
                var factoryType = isStatic ? TypeResolver.Resolve(definition.ObjectTypeName) : factory.GetType();
                var nameAndTypes = SplitGenericMethodName(definition.FactoryMethodName);
                var candidates = factoryType.GetMethods((isStatic ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == nameAndTypes.Key && m.IsGenericMethodDefinition == (nameAndTypes.Value.Length > 0))
                    .Select(m => nameAndTypes.Value.Length > 0 ? m.MakeGenericMethod(nameAndTypes.Value) : m);
                object[] values;
                var method = (MethodInfo)SelectMethod(candidates, arguments, out values, factoryType + "." + definition.FactoryMethodName);
                return Invoke(() => method.Invoke(factory, values));
            }
            var type = TypeResolver.Resolve(definition.ObjectTypeName);
            if (definition.MethodOverrides.Count > 0)
            {
                // The subclass is built once per definition and kept on it.
                if (rawDefinition.InjectedType == null)
                {
                    rawDefinition.InjectedType = MethodInjector.BuildSubclass(type, definition.MethodOverrides.ToDictionary(
                        o => o.MethodName, o => (IMethodReplacer)new DelegatingMethodReplacer(this, o.ObjectName, o.IsReplacer)));
                }
                type = rawDefinition.InjectedType;
            }
            object[] constructorValues;
            var constructor = (ConstructorInfo)SelectMethod(type.GetConstructors(AnyInstance), arguments, out constructorValues, type + " constructor");
            return Invoke(() => constructor.Invoke(constructorValues));
        }

        private static object Invoke(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// "Build&lt;String, Int32&gt;" gives Build and the two types.
        /// </summary>
        private static KeyValuePair<string, Type[]> SplitGenericMethodName(string methodName)
        {
            var open = methodName.IndexOf('<');
            if (open < 0)
            {
                return new KeyValuePair<string, Type[]>(methodName, Type.EmptyTypes);
            }
            var typeNames = methodName.Substring(open + 1, methodName.LastIndexOf('>') - open - 1).Split(',');
            return new KeyValuePair<string, Type[]>(methodName.Substring(0, open), typeNames.Select(TypeResolver.Resolve).ToArray());
        }

        /// <summary>
        /// The constructor or method whose parameters take the arguments (named ones by name, indexed ones by index,
        /// the rest in order) with the least conversion.
        /// </summary>
        private static MethodBase SelectMethod(IEnumerable<MethodBase> candidates, List<KeyValuePair<ArgumentValue, object>> arguments,
            out object[] values, string description)
        {
            MethodBase best = null;
            values = null;
            var bestScore = -1;
            foreach (var candidate in candidates)
            {
                var parameters = candidate.GetParameters();
                if (parameters.Length != arguments.Count)
                {
                    continue;
                }
                var slots = new object[parameters.Length];
                var filled = new bool[parameters.Length];
                var score = 0;
                var next = 0;
                foreach (var argument in arguments)
                {
                    int position;
                    if (argument.Key.Name != null)
                    {
                        position = Array.FindIndex(parameters, p => p.Name == argument.Key.Name);
                    }
                    else if (argument.Key.Index >= 0)
                    {
                        position = argument.Key.Index;
                    }
                    else
                    {
                        while (next < filled.Length && filled[next])
                        {
                            next++;
                        }
                        position = next;
                    }
                    var fit = position >= 0 && position < parameters.Length && !filled[position]
                        ? ValueConverter.TryConvert(argument.Value, parameters[position].ParameterType, out slots[Math.Max(position, 0)])
                        : 0;
                    if (fit == 0)
                    {
                        score = -1;
                        break;
                    }
                    filled[position] = true;
                    score += fit;
                }
                if (score > bestScore)
                {
                    best = candidate;
                    bestScore = score;
                    values = slots;
                }
            }
            if (best == null)
            {
                throw new ObjectCreationException(string.Format("No {0} takes the {1} argument(s) given.", description, arguments.Count));
            }
            return best;
        }

        private static void SetProperty(object instance, string name, object value)
        {
            // An indexed name, e.g. ActionNames['Pass'], sets one item of the collection the property holds.
            var indexed = Regex.Match(name, @"^(?<name>\w+)\[\s*'?(?<key>[^'\]]*)'?\s*\]$");
            if (indexed.Success)
            {
                var collection = instance.GetType().GetProperty(indexed.Groups["name"].Value, AnyInstance).GetValue(instance, null);
                var indexer = collection.GetType().GetProperties().Single(p => p.GetIndexParameters().Length == 1);
                var key = ValueConverter.Convert(indexed.Groups["key"].Value, indexer.GetIndexParameters()[0].ParameterType);
                Invoke(() => indexer.GetSetMethod().Invoke(collection, new[] { key, ValueConverter.Convert(value, indexer.PropertyType) }));
                return;
            }
            var property = instance.GetType().GetProperty(name, AnyInstance);
            if (property == null || property.GetSetMethod(true) == null)
            {
                throw new ObjectCreationException(string.Format("{0} has no writable property '{1}'.", instance.GetType(), name));
            }
            var converted = ValueConverter.Convert(value, property.PropertyType);
            Invoke(() => property.GetSetMethod(true).Invoke(instance, new[] { converted }));
        }

        private object Resolve(ValueSpec spec)
        {
            var literal = spec as LiteralValue;
            if (literal != null)
            {
                return literal.TypeName == null ? literal.Text : ValueConverter.Convert(literal.Text, TypeResolver.Resolve(literal.TypeName));
            }
            var reference = spec as RefValue;
            if (reference != null)
            {
                if (!reference.FromParent)
                {
                    return GetObject(reference.Name);
                }
                if (ParentObjectFactory == null)
                {
                    throw new NoSuchObjectDefinitionException(reference.Name);
                }
                return ParentObjectFactory.GetObject(reference.Name);
            }
            var list = spec as ListValue;
            if (list != null)
            {
                return new ManagedList(list.ElementTypeName == null ? null : TypeResolver.Resolve(list.ElementTypeName), list.Items.Select(Resolve).ToList());
            }
            var dictionary = spec as DictionaryValue;
            if (dictionary != null)
            {
                return new ManagedDictionary(
                    dictionary.KeyTypeName == null ? null : TypeResolver.Resolve(dictionary.KeyTypeName),
                    dictionary.ValueTypeName == null ? null : TypeResolver.Resolve(dictionary.ValueTypeName),
                    dictionary.Entries.Select(e => new KeyValuePair<object, object>(Resolve(e.Key), Resolve(e.Value))).ToList());
            }
            var inner = spec as InnerObjectValue;
            if (inner != null)
            {
                return CreateObject("(inner " + inner.Definition.ObjectTypeName + ")", inner.Definition, null);
            }
            var expression = spec as ExpressionValue;
            if (expression != null)
            {
                return Evaluate(expression.Expression);
            }
            return null;
        }

        private object Evaluate(string expression)
        {
            var match = ExpressionPattern.Match(expression);
            if (!match.Success)
            {
                throw new NotSupportedException("Only expressions of the form @(name).Member.Member are read: " + expression);
            }
            var value = GetObject(match.Groups["name"].Value);
            foreach (var member in match.Groups["path"].Value.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var property = value.GetType().GetProperty(member, AnyInstance);
                var field = property == null ? value.GetType().GetField(member, AnyInstance) : null;
                if (property == null && field == null)
                {
                    throw new MissingMemberException(value.GetType().FullName, member);
                }
                var current = value;
                value = property != null ? Invoke(() => property.GetValue(current, null)) : field.GetValue(current);
            }
            return value;
        }

        /// <summary>
        /// The body of an injected method: a lookup-method returns the named object (made with the call's
        /// arguments, if any); a replaced-method hands the call to the named IMethodReplacer.
        /// </summary>
        private sealed class DelegatingMethodReplacer : IMethodReplacer
        {
            private readonly DefaultListableObjectFactory _factory;
            private readonly string _objectName;
            private readonly bool _isReplacer;

            public DelegatingMethodReplacer(DefaultListableObjectFactory factory, string objectName, bool isReplacer)
            {
                _factory = factory;
                _objectName = objectName;
                _isReplacer = isReplacer;
            }

            public object Implement(object target, MethodInfo method, object[] arguments)
            {
                if (_isReplacer)
                {
                    return ((IMethodReplacer)_factory.GetObject(_objectName)).Implement(target, method, arguments);
                }
                return _factory.GetObject(_objectName, method.ReturnType, arguments.Length == 0 ? null : arguments);
            }
        }
    }
}

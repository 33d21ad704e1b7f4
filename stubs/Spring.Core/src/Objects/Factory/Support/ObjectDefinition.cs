// Stand-in for Spring.NET's object definitions (Spring.Objects.Factory.Support.RootObjectDefinition and the value holders): one <object> element as read.
using System.Collections.Generic;
using Spring.Objects.Factory.Config;

namespace Spring.Objects.Factory.Support
{
    internal sealed class ObjectDefinition : IObjectDefinition
    {
        public ObjectDefinition()
        {
            IsSingleton = true;
            ConstructorArguments = new List<ArgumentValue>();
            Properties = new List<KeyValuePair<string, ValueSpec>>();
            MethodOverrides = new List<MethodOverride>();
            Listeners = new List<Listener>();
            DependsOn = new string[0];
        }

        public string ObjectTypeName { get; set; }
        public bool IsSingleton { get; set; }
        public bool IsLazyInit { get; set; }
        public bool IsAbstract { get; set; }
        public string ParentName { get; set; }
        public string FactoryMethodName { get; set; }
        public string FactoryObjectName { get; set; }
        /// <summary>
        /// The method without arguments called once the object is made and its properties set.
        /// </summary>
        public string InitMethodName { get; set; }
        public string[] DependsOn { get; set; }
        public List<ArgumentValue> ConstructorArguments { get; private set; }
        public List<KeyValuePair<string, ValueSpec>> Properties { get; private set; }
        public List<MethodOverride> MethodOverrides { get; private set; }
        public List<Listener> Listeners { get; private set; }

        /// <summary>
        /// The subclass built for the method overrides, once made.
        /// </summary>
        public System.Type InjectedType { get; set; }

        /// <summary>
        /// False for an empty declaration, which only reserves a name for an injected object.
        /// </summary>
        public bool CanCreate
        {
            get { return ObjectTypeName != null || FactoryObjectName != null || ParentName != null; }
        }

        /// <summary>
        /// This definition filled in from its parent's: what the child leaves out, the parent gives.
        /// </summary>
        public ObjectDefinition MergeOnto(ObjectDefinition parent)
        {
            var merged = new ObjectDefinition
            {
                ObjectTypeName = ObjectTypeName ?? parent.ObjectTypeName,
                IsSingleton = IsSingleton,
                IsLazyInit = IsLazyInit,
                IsAbstract = IsAbstract,
                FactoryMethodName = FactoryMethodName ?? parent.FactoryMethodName,
                FactoryObjectName = FactoryObjectName ?? parent.FactoryObjectName,
                InitMethodName = InitMethodName ?? parent.InitMethodName,
                DependsOn = DependsOn.Length > 0 ? DependsOn : parent.DependsOn
            };
            merged.ConstructorArguments.AddRange(ConstructorArguments.Count > 0 ? ConstructorArguments : parent.ConstructorArguments);
            merged.Properties.AddRange(parent.Properties.FindAll(p => !Properties.Exists(c => c.Key == p.Key)));
            merged.Properties.AddRange(Properties);
            merged.MethodOverrides.AddRange(parent.MethodOverrides);
            merged.MethodOverrides.AddRange(MethodOverrides);
            merged.Listeners.AddRange(parent.Listeners);
            merged.Listeners.AddRange(Listeners);
            return merged;
        }
    }

    internal sealed class ArgumentValue
    {
        public ArgumentValue(int index, string name, ValueSpec value)
        {
            Index = index;
            Name = name;
            Value = value;
        }

        /// <summary>
        /// -1 where the XML gives none.
        /// </summary>
        public int Index { get; private set; }
        public string Name { get; private set; }
        public ValueSpec Value { get; private set; }
    }

    /// <summary>
    /// lookup-method (the method returns the named object) or replaced-method (the named IMethodReplacer runs in its place).
    /// </summary>
    internal sealed class MethodOverride
    {
        public MethodOverride(string methodName, string objectName, bool isReplacer)
        {
            MethodName = methodName;
            ObjectName = objectName;
            IsReplacer = isReplacer;
        }

        public string MethodName { get; private set; }
        public string ObjectName { get; private set; }
        public bool IsReplacer { get; private set; }
    }

    /// <summary>
    /// listener: the object's method is added to the named event of the source object when the object is made.
    /// </summary>
    internal sealed class Listener
    {
        public Listener(string eventName, string methodName, ValueSpec source)
        {
            EventName = eventName;
            MethodName = methodName;
            Source = source;
        }

        public string EventName { get; private set; }
        public string MethodName { get; private set; }
        public ValueSpec Source { get; private set; }
    }
}

// Stand-in for Spring.NET's Spring.Context.Support.AbstractApplicationContext: an application context over a DefaultListableObjectFactory, with a parent looked in for names it lacks.
using System;
using System.Collections;
using Spring.Objects.Factory;
using Spring.Objects.Factory.Support;

namespace Spring.Context.Support
{
    public abstract class AbstractApplicationContext : IApplicationContext
    {
        private DefaultListableObjectFactory _objectFactory;

        protected AbstractApplicationContext(string name, bool caseSensitive, IApplicationContext parentContext)
        {
            Name = name ?? GetType().Name;
            CaseSensitive = caseSensitive;
            ParentContext = parentContext;
            DefaultResourceProtocol = "file";
        }

        public string Name { get; private set; }

        public IApplicationContext ParentContext { get; private set; }

        /// <summary>
        /// Whether object names are case-sensitive.
        /// </summary>
        public bool CaseSensitive { get; private set; }

        /// <summary>
        /// The protocol of a location written without "protocol://".
        /// </summary>
        public string DefaultResourceProtocol { get; set; }

        /// <summary>
        /// Throws away the objects built so far, reads the definitions again and builds the singletons.
        /// </summary>
        public void Refresh()
        {
            if (_objectFactory != null)
            {
                _objectFactory.Dispose();
            }
            _objectFactory = RefreshObjectFactory();
            _objectFactory.ApplicationContext = this;
            _objectFactory.PreInstantiateSingletons();
        }

        internal abstract DefaultListableObjectFactory RefreshObjectFactory();

        protected IObjectFactory GetInternalParentObjectFactory()
        {
            return ParentContext;
        }

        private DefaultListableObjectFactory ObjectFactory
        {
            get
            {
                if (_objectFactory == null)
                {
                    throw new InvalidOperationException(string.Format("Context '{0}' has not been refreshed.", Name));
                }
                return _objectFactory;
            }
        }

        public object GetObject(string name)
        {
            return ObjectFactory.GetObject(name);
        }

        public object GetObject(string name, Type requiredType)
        {
            return ObjectFactory.GetObject(name, requiredType);
        }

        public object GetObject(string name, Type requiredType, object[] arguments)
        {
            return ObjectFactory.GetObject(name, requiredType, arguments);
        }

        public bool ContainsObject(string name)
        {
            return ObjectFactory.ContainsObject(name);
        }

        public string[] GetObjectNamesForType(Type type)
        {
            return ObjectFactory.GetObjectNamesForType(type);
        }

        public IDictionary GetObjectsOfType(Type type)
        {
            return ObjectFactory.GetObjectsOfType(type);
        }

        /// <summary>
        /// Disposes the singletons; the parent context is left alone.
        /// </summary>
        public void Dispose()
        {
            if (_objectFactory != null)
            {
                _objectFactory.Dispose();
            }
        }
    }
}

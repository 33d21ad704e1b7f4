using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.LiteContainer.ObjectProviders;

namespace Enterprise.LiteContainer
{
    /// <summary>
    /// Keeps object providers by name, in the order they were registered. Registration and lookup
    /// may happen from any thread, also from within a provider that is creating its object.
    /// </summary>
    public class LiteIocContainer : ILiteContainer
    {
        private readonly object _syncRoot = new object();
        private readonly List<ObjectProviderDescriptor> _descriptors = new List<ObjectProviderDescriptor>();
        private readonly Dictionary<string, ObjectProviderDescriptor> _descriptorsByName = new Dictionary<string, ObjectProviderDescriptor>();
        private readonly IComponentLogger _logger;

        public LiteIocContainer()
            : this(new EmptyComponentLogger())
        {
        }

        /// <summary>
        /// Each registration is logged at the verbose level.
        /// </summary>
        public LiteIocContainer(IComponentLogger logger)
        {
            _logger = Guard.GetNotNull(logger, "logger");
        }

        public event Action ProvidersRegistrationIsComplete;

        /// <summary>
        /// With registerNew the name must be new; without it a name that is already registered
        /// keeps its first provider, so several containers may all register one shared object.
        /// </summary>
        public void Register(string objectIdentifier, Type objectType, IObjectProvider objectProvider, bool registerNew)
        {
            lock (_syncRoot)
            {
                if (_descriptorsByName.ContainsKey(objectIdentifier))
                {
                    if (registerNew)
                    {
                        throw new ApplicationException(string.Format("Object {0} is already registered in lite container", objectIdentifier));
                    }
                    return;
                }

                var descriptor = new ObjectProviderDescriptor(objectIdentifier, objectType, objectProvider);
                _descriptors.Add(descriptor);
                _descriptorsByName.Add(objectIdentifier, descriptor);
            }

            _logger.Write(EventSeverity.Verbose, string.Format("Object {0} is registered in lite container", objectIdentifier));
        }

        public IObjectProvider GetObjectProvider(string objectIdentifier)
        {
            lock (_syncRoot)
            {
                ObjectProviderDescriptor descriptor;
                if (!_descriptorsByName.TryGetValue(objectIdentifier, out descriptor))
                {
                    throw new ApplicationException(string.Format("Object {0} not found in lite container", objectIdentifier));
                }
                return descriptor.ObjectProvider;
            }
        }

        /// <summary>
        /// The providers of every object registered as objectType or as a type derived from it.
        /// </summary>
        public IEnumerable<IObjectProvider> GetAllObjectProvidersForType(Type objectType)
        {
            return ObjectProviderDescriptors.Where(descriptor => objectType.IsAssignableFrom(descriptor.ObjectType)).Select(descriptor => descriptor.ObjectProvider).ToList();
        }

        public IEnumerable<ObjectProviderDescriptor> ObjectProviderDescriptors
        {
            get
            {
                lock (_syncRoot)
                {
                    return _descriptors.ToList();
                }
            }
        }

        public void OnProvidersRegistrationIsComplete()
        {
            var handler = ProvidersRegistrationIsComplete;
            if (handler != null)
            {
                handler();
            }
        }
    }
}

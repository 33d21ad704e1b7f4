using System;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.LiteContainer.EagerInitialization
{
    /// <summary>
    /// Collects the names of objects that must exist from startup and, once registration is done,
    /// creates them through the container.
    /// </summary>
    public class EagerObjectsInitializer : IEagerObjectsInitializer
    {
        private readonly ILiteContainerAccessor _container;
        private readonly List<string> _objectNames = new List<string>();
        // Each entry: the depended object, the object it depends on, and which side of it it goes.
        private readonly List<Tuple<string, string, InitializationOrder>> _dependedObjects = new List<Tuple<string, string, InitializationOrder>>();

        public EagerObjectsInitializer(ILiteContainerAccessor container)
        {
            _container = container;
        }

        public void Add(string objectName)
        {
            _objectNames.Add(objectName);
        }

        public void AddDepended(string dependWhat, string dependOn, InitializationOrder initializationOrder)
        {
            _dependedObjects.Add(Tuple.Create(dependWhat, dependOn, initializationOrder));
        }

        /// <summary>
        /// Creates the objects in the order they were added, each once; an object another one
        /// depends on is created too, with its depended objects right before or after it. Objects
        /// added while this runs (by a factory) are created as well.
        /// </summary>
        public void InitializeObjects()
        {
            var initialized = new HashSet<string>();
            for (var i = 0; i < _objectNames.Count; i++)
            {
                Initialize(_objectNames[i], initialized);
            }
            foreach (var dependedObject in _dependedObjects.ToList())
            {
                Initialize(dependedObject.Item2, initialized);
            }
        }

        private void Initialize(string objectName, HashSet<string> initialized)
        {
            if (!initialized.Add(objectName))
            {
                return;
            }
            InitializeDepended(objectName, InitializationOrder.Before, initialized);
            _container.GetObjectProvider(objectName).GetObject();
            InitializeDepended(objectName, InitializationOrder.After, initialized);
        }

        private void InitializeDepended(string dependOn, InitializationOrder initializationOrder, HashSet<string> initialized)
        {
            foreach (var dependedObject in _dependedObjects.Where(o => o.Item2 == dependOn && o.Item3 == initializationOrder).ToList())
            {
                Initialize(dependedObject.Item1, initialized);
            }
        }
    }
}

using System;

namespace Enterprise.LiteContainer.ObjectProviders
{
    /// <summary>
    /// Creates its object on the first request and hands out that same instance afterwards.
    /// </summary>
    public class SingletonObjectProvider : IObjectProvider
    {
        private readonly object _syncRoot = new object();
        private readonly Func<object> _createObject;
        private bool _isCreated;
        private object _object;

        public SingletonObjectProvider(Func<object> createObject)
        {
            _createObject = createObject;
        }

        public object GetObject()
        {
            // A factory that throws leaves the singleton uncreated, so the next request tries again.
            lock (_syncRoot)
            {
                if (!_isCreated)
                {
                    _object = _createObject();
                    _isCreated = true;
                }
                return _object;
            }
        }
    }
}

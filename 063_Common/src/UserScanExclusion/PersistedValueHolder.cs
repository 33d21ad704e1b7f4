using System;
using Enterprise.Common;

namespace Common.UserScanExclusion
{
    /// <summary>
    /// Holds one subset whose Value a persistence manager keeps loaded, and tells its readers
    /// each time a new value is set.
    /// </summary>
    public class PersistedValueHolder<T>
        where T : class
    {
        private T _value;

        public PersistedValueHolder(T initialValue)
        {
            _value = initialValue;
        }

        public event Action ValueChanged = Actions.DoNothing;

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                ValueChanged();
            }
        }
    }
}

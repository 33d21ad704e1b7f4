/*
 * Instance returns the calling thread's override when one is set, otherwise the default given to
 * the constructor. The override field is static and thread-static, so it is shared by every holder
 * of the same T on that thread. OverrideInstance and RestoreDefaultInstance affect only the
 * calling thread.
 */
using System;
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    public class ThreadStaticVariableHolder<T> where T : class
    {
        [ThreadStatic]
        private static T _overridedInstance;

        private readonly T _defaultInstance;

        public ThreadStaticVariableHolder(T defaultInstance)
        {
            _defaultInstance = Guard.GetNotNull(defaultInstance, "defaultInstance");
        }

        public T Instance
        {
            get
            {
                return _overridedInstance ?? _defaultInstance;
            }
        }

        public static void OverrideInstance(T newInstance)
        {
            _overridedInstance = Guard.GetNotNull(newInstance, "newInstance");
        }

        public static void RestoreDefaultInstance()
        {
            _overridedInstance = null;
        }
    }
}

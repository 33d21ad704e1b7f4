using System;

namespace Enterprise.Common.Threading
{
    /// <summary>
    /// Creates thread safe singleton of type <typeparamref name="T"/>. 
    /// </summary>
    /// <typeparam name="T">Type of singleton.</typeparam>
    public abstract class SynchronizedSingletonProvider<T> : IObjectProvider<T>, IDisposable
        where T : class
    {
        /// <summary>
        /// Written once, by the first caller that finds it null, and read afterwards without taking
        /// the guard.
        /// </summary>
        private T _instance;
        private readonly IGuard _guard;

        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizedSingletonProvider&lt;T&gt;"/> class.
        /// </summary>
        protected SynchronizedSingletonProvider(IGuard guard)
        {
            _guard = Guard.GetNotNull(guard, "guard");
        }

        /// <summary>
        /// Factory method for creating object, <see cref="SynchronizedSingletonProvider&lt;T&gt;"/> is supposed for.
        /// </summary>
        protected abstract T CreateObject();

        #region IObjectProvider<T> Members

        /// <summary>
        /// Creates the object on first use only; every later call returns that same instance.
        /// </summary>
        public T GetObject()
        {
            if (_instance == null)
            {
                GuardedResourceUtility.InvokeWith(_guard, () =>
                {
                    // Checked again under the guard so two threads that both passed the outer
                    // check create the object only once.
                    if (_instance == null)
                    {
                        _instance = CreateObject();
                    }
                });
            }
            return _instance;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the instance only if it was created and implements IDisposable; with a null
        /// instance the using block does nothing.
        /// </summary>
        public void Dispose()
        {
            using (_instance as IDisposable)
            {
            }
        }

        #endregion
    }
}

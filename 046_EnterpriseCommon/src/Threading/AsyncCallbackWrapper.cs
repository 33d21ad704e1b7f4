namespace Enterprise.Common.Threading
{
    using System;

    /// <summary>
    /// Providers wrapper on callback function, which stores <see cref="IAsyncResult"/> first.
    /// Because in .NET [async callback function first called before [BeginInvoke] method returns.
    /// </summary>
    /// <remarks>
    /// This class in not thread safe. However it is thread safe on reading. It's thread safe to call
    /// methods <see cref="AsyncCallback"/> and read <see cref="AsyncResult"/> properties from multiple
    /// concurrent threads. So you can call <see cref="AsyncCallback"/> and read <see cref="AsyncResult"/>
    /// properties after asyncCallback is called for guaranties it has been set.
    /// </remarks>
    public sealed class AsyncCallbackWrapper
    {
        /// <summary>
        /// Wraps a callback so it receives the stored IAsyncResult rather than the one passed in.
        /// This matters when the callback runs before BeginInvoke has returned.
        /// </summary>
        private readonly AsyncCallback _callback;
        private IAsyncResult _asyncResult;

        /// <summary>
        /// Initializes new instance of <see cref="AsyncCallbackWrapper"/> class.
        /// </summary>
        /// <param name="callback">The callback which must to be wrapped</param>
        public AsyncCallbackWrapper(AsyncCallback callback)
        {
            this._callback = Guard.GetNotNull(callback, "callback");
        }

        /// <summary>
        /// The incoming argument is ignored. AsyncResult must be assigned first, or this throws
        /// InvalidOperationException.
        /// </summary>
        public void AsyncCallback(IAsyncResult asyncResult)
        {
            Guard.CheckTrue<InvalidOperationException>(
                this._asyncResult != null, () => new InvalidOperationException("AsyncResult not set"));

            this._callback(this._asyncResult);
        }

        public IAsyncResult AsyncResult
        {
            get
            {
                return this._asyncResult;
            }

            set
            {
                // Null is rejected, so once set, AsyncResult stays non-null.
                this._asyncResult = Guard.GetNotNull(value, "AsyncResult");
            }
        }
    }
}

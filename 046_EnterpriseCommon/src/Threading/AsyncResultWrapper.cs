namespace Enterprise.Common.Threading
{
    using System;
    using System.Reflection;
    using System.Threading;

    /// <summary>
    /// Wrapps any client object with async result, supplied from a QueueUserWorkItem pattern
    /// from <see cref="System.Threading.ThreadPool"/> class.
    /// </summary>
    /// <typeparam name="TClientObject">Client object is not final result. Final result is provided
    /// by <see cref="Result"/> property.
    /// </typeparam>
    public class AsyncResultWrapper<TClientObject> : IAsyncResult
    {
        /// <summary>
        /// Only asyncResult is required; the client object and method may be null. All IAsyncResult
        /// members forward to Result.
        /// </summary>
        public AsyncResultWrapper(IAsyncResult asyncResult, TClientObject clientObject, MethodInfo clientMethod)
        {
            this.Result = Guard.GetNotNull(asyncResult, "asyncResult");
            this.ClientObject = clientObject;
            this.ClientMethod = clientMethod;
        }

        public IAsyncResult Result { get; private set; }

        public TClientObject ClientObject { get; private set; }

        public MethodInfo ClientMethod { get; private set; }

        #region IAsyncResult members.

        /// <inheritdoc/>
        public bool IsCompleted
        {
            get
            {
                return this.Result.IsCompleted;
            }
        }

        /// <inheritdoc/>
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                return this.Result.AsyncWaitHandle;
            }
        }

        /// <inheritdoc/>
        public object AsyncState
        {
            get
            {
                return this.Result.AsyncState;
            }
        }

        /// <inheritdoc/>
        public bool CompletedSynchronously
        {
            get
            {
                return this.Result.CompletedSynchronously;
            }
        }

        #endregion
    }
}

namespace Enterprise.Common.Threading
{
    using System;
    using System.Threading;

    /// <summary>
    /// Algorithms which executed within asysn methods must finish them by setting 'result'. 
    /// Because any program provides asynchronous processing with callbacks. So each async
    /// method has to fulfills it's associated callback first.
    /// </summary>
    public class AsyncResultNoResult : IAsyncResult
    {
        /// <summary>
        /// The default is a no-op callback, so completion never has to test for null.
        /// </summary>
        private readonly AsyncCallback _asyncCallback = Actions.DoNothing;
        private readonly object _asyncState;

        private readonly object _syncRoot = new object();
        private State _completedState;
        private ManualResetEvent _asyncWaitHandle;
        private Exception _exception;
        private bool _completedSynchronously;

        /// <summary>
        /// Constructs new <see cref="AsyncResultNoResult" /> object and prepares for using.
        /// </summary>
        /// <param name="state">state that will be returned as state</param>
        /// <param name="asyncCallback">asyncronous calback. it can be a <code>null</code>.</param>
        public AsyncResultNoResult(AsyncCallback asyncCallback, object state)
        {
            this._asyncCallback = asyncCallback ?? this._asyncCallback;
            this._asyncState = state;
        }

        /// <summary>
        /// This overload requires a non-null exception; use the other overload for success. The
        /// exception is stored before the state change, so EndInvoke sees it once completed.
        /// </summary>
        public void SetAsCompleted(IAsyncResult asyncResult, Exception exception, AsyncOperationCompletionMode asyncOperationCompletionMode)
        {
            Guard.CheckNotNull(asyncResult, "asyncResult");
            this._exception = Guard.GetNotNull(exception, "exception");
            this.ChangeStateAndRunAsyncCallback(asyncResult, asyncOperationCompletionMode);
        }

        public void SetAsCompleted(IAsyncResult asyncResult, AsyncOperationCompletionMode asyncOperationCompletionMode)
        {
            Guard.CheckNotNull(asyncResult, "asyncResult");
            this.ChangeStateAndRunAsyncCallback(asyncResult, asyncOperationCompletionMode);
        }
        
        /// <summary>
        /// Provides synchronization with asynOpeation completion.
        /// Must be called from inside EndInvoke method.
        /// </summary>
        /// <exception cref="Exception">Throws exception on operation failure.</exception>
        public void EndInvoke()
        {
            // When already completed, the wait handle is never created. If the handle was created
            // earlier, it is left open in that case.
            if (!this.IsCompleted)
            {
                this.AsyncWaitHandle.WaitOne();
                // The handle is closed after a single wait, so a later access to AsyncWaitHandle
                // returns a closed handle.
                this.AsyncWaitHandle.Close();
            }

            if (this._exception != null)
            {
                // Rethrowing with throw ex replaces the exception's original stack trace.
                throw this._exception;
            }
        }
        
        /// <inheritdoc />
        public object AsyncState
        {
            get
            {
                return this._asyncState;
            }
        }

        /// <inheritdoc />
        public bool CompletedSynchronously
        {
            get
            {
                return this._completedSynchronously;
            }
        }

        /// <inheritdoc />
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                // Double-checked creation: the handle is created lazily and starts signalled if
                // completion already happened. The Set call inside the completion lock covers a
                // completion that races with creation.
                if (this._asyncWaitHandle == null)
                {
                    lock (this._syncRoot)
                    {
                        if (this._asyncWaitHandle == null)
                        {
                            this._asyncWaitHandle = new ManualResetEvent(this.IsCompleted);
                        }
                    }
                }

                return this._asyncWaitHandle;
            }
        }

        /// <inheritdoc />
        public bool IsCompleted
        {
            get
            {
                return this._completedState != State.Pending;
            }
        }

        private void ChangeStateAndRunAsyncCallback(IAsyncResult asyncResult, AsyncOperationCompletionMode completionMode)
        {
            // Completion is allowed once; a second call throws, whether it comes with a result or
            // an exception.
            lock (this._syncRoot)
            {
                if (this._completedState != State.Pending)
                {
                    throw new InvalidOperationException("You can set a result only once");
                }

                this._completedState = State.Completed;
                this._completedSynchronously = completionMode == AsyncOperationCompletionMode.Synchronous;

                if (this._asyncWaitHandle != null)
                {
                    this._asyncWaitHandle.Set();
                }
            }

            // The callback runs outside the lock so that user code cannot deadlock against
            // AsyncWaitHandle or further completion calls. It receives the passed result,
            // typically a wrapper.
            this._asyncCallback(asyncResult);
        }

        private enum State
        {
            Pending = 0,
            Completed = 1
        }
    }

    /// <summary>
    /// Algorithms which executed within asysn methods must finish them by setting 'result'. 
    /// Because any program provides asynchronous processing with callbacks. So each async
    /// method has to fulfills it's associated callback first.
    /// 'Result' class is a final, returned result type instance.   
    /// </summary>
    /// <typeparam name="T">result type parameter</typeparam>
    public class AsyncResult<T> : AsyncResultNoResult
    {
        private T _result;

        /// <summary>
        /// Constructs new <see cref="AsyncResult{T}" /> object and prepares for using.
        /// </summary>
        /// <param name="state">state that will be returned as state</param>
        /// <param name="asyncCallback">asyncronous calback. it can be a <code>null</code>.</param>
        public AsyncResult(AsyncCallback asyncCallback, object state) : base(asyncCallback, state)
        {
        }

        /// <summary>
        /// Changes hosted <see cref="AsyncResult{T}"/> state to completed, sets result and notifies all callbacks..
        /// </summary>
        /// <param name="asyncResultWrapper"><see cref="IAsyncResult"/> object, which method is called in async BeginInvoke 
        /// fashion</param>
        /// <param name="result"> BeginInvoked operation result</param>
        public void SetAsCompleted(IAsyncResult asyncResultWrapper, T result, AsyncOperationCompletionMode asyncOperationCompletionMode)
        {
            // The result is stored before completion so that waiters released by the state change
            // read the final value.
            this._result = result;
            this.SetAsCompleted(asyncResultWrapper, asyncOperationCompletionMode);
        }

        /// <summary>
        /// Provides synchronization with asynOperation completion.
        /// It waits fo operation completion, sets result and returns.
        /// Should be called from inside EndInvoke method.
        /// </summary>
        /// <exception cref="Exception">Throws exception on operation failure.</exception>
        public new T EndInvoke()
        {
            base.EndInvoke();
            return this._result;
        }
    }
}

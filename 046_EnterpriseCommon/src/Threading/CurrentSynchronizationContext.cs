namespace Enterprise.Common.Threading
{
    using System;
    using System.Threading;

    /// <summary>
    ///   Class is a <see cref="ISynchronizationContext"/> interface adapter around .NET <see cref="SynchronizationContext"/> class.
    ///   It delegates all interface methods to wrapped class properties and methods.
    /// </summary>
    /// <remarks>
    ///   In environment, like Windows Forms and Windows Presentation Foundation,
    ///   provide current thread <see cref="SynchronizationContext">synchronization context</see>,
    ///   which is available at the beginning of the current operation processing.
    ///   This is only place in thread execution where <see cref="CurrentSynchronizationContext" /> returns valid object.
    /// </remarks>
    public static class CurrentSynchronizationContext
    {
        /// <summary>
        /// Gets a value indicating whether synchronization context is available at the current thread.
        /// </summary>
        /// <value><c>True</c> if synchronization context is available; otherwise, <c>false</c>.</value>
        public static bool Available
        {
            get
            {
                // SynchronizationContext.Current is per thread and is usually null on thread-pool
                // threads and in console hosts.
                return SynchronizationContext.Current != null;
            }
        }

        /// <summary>
        /// Gets an instance of <see cref="ISynchronizationContext"/> interface adapter, handling current thread <see cref="SynchronizationContext"/>.
        /// </summary>
        public static ISynchronizationContext Instance
        {
            // Each access returns a new adapter around the context that is current at that moment,
            // so read it on the thread that owns the context.
            get
            {
                CheckSynchronizationContextExistence(); 
                return new SynchronizationContextAdapter(SynchronizationContext.Current);
            }
        }

        /// <summary>
        /// Same as Instance, but the adapter also receives a logger. It throws
        /// InvalidOperationException when no context exists.
        /// </summary>
        public static ISynchronizationContext GetLoggingCurrentSynchronizationContext(Enterprise.Common.Logging.IComponentLogger logger)
        {
            CheckSynchronizationContextExistence();
            return new SynchronizationContextAdapter(SynchronizationContext.Current,logger);
        }

        private static void CheckSynchronizationContextExistence()
        {
            Guard.CheckTrue<InvalidOperationException>(
                Available,
                () =>
                new InvalidOperationException(
                    "Synchronization context is not available at the current thread."));
        }
    }
}

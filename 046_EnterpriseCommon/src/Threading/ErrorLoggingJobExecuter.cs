namespace Enterprise.Common.Threading
{
    using System;
    using System.Diagnostics;
    using Enterprise.Common.Logging;

    /// <summary>
    /// Exception logging job executer decorator.
    /// </summary>
    /// <remarks>
    /// The class is thread-safe if only <see cref="IComponentLogger"/> implementation provided via constructor parameter is thread-safe.
    /// </remarks>
    [Concurrent]
    public sealed class ErrorLoggingJobExecuter : IJobExecuter, IDisposable
    {
        private readonly IJobExecuter _wrappedExecuter;
        private readonly IComponentLogger _componentLogger;
        /// <summary>
        /// This type is a pass-through decorator: it logs a failed job and rethrows, leaving
        /// handling to the wrapped executer.
        /// </summary>
        private readonly bool _collectStackTraces;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorLoggingJobExecuter" /> class.
        /// </summary>
        /// <param name="wrappedExecuter">The wrapped executer.</param>
        /// <param name="componentLogger">The component logger.</param>
        public ErrorLoggingJobExecuter(IJobExecuter wrappedExecuter, IComponentLogger componentLogger)
            : this(wrappedExecuter, componentLogger, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorLoggingJobExecuter" /> class.
        /// </summary>
        /// <param name="wrappedExecuter">The wrapped executer.</param>
        /// <param name="componentLogger">The component logger.</param>
        /// <param name="collectStackTraces">If set to <c>true</c> collect initial code execution location stack traces.</param>
        public ErrorLoggingJobExecuter(IJobExecuter wrappedExecuter, IComponentLogger componentLogger, bool collectStackTraces)
        {
            AdvancedGuard.CheckValuesNotNull(wrappedExecuter, componentLogger);

            _wrappedExecuter = wrappedExecuter;
            _componentLogger = componentLogger;
            _collectStackTraces = collectStackTraces;
        }

        /// <inheritdoc />
        public void Add(Job job)
        {
            AdvancedGuard.CheckValuesNotNull(job);

            //// Callstack is obtained because original exceptions are lost with a hidden blob catch in job executers.
            string stackTrace = _collectStackTraces ? new StackTrace(true).ToString() : "<unknown>";
            
            _wrappedExecuter.Add(job.WrapWith(action => () => LoggingExecute(action, stackTrace)));
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }

        private void LoggingExecute(Action action, string initialOperationStackTrace)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                _componentLogger.Write(EventSeverity.Error, e + Environment.NewLine + "Initial operation stack trace: " + initialOperationStackTrace);
                // The rethrow preserves the original exception so the wrapped executer's own
                // handling still applies after logging.
                throw;
            }
        }
    }
}

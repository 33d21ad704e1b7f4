/*
 * Installs or skips a crash-dump handler for unhandled exceptions, depending on a debugging
 * setting. Either way it holds one disposable that Dispose releases. The handler logs through an
 * adapter that turns the component logger into the interop logger interface.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop.PostMortemDebugging;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Miscellaneous;

namespace Service.PostMortemDebugging
{
    /// <summary>
    /// Makes sure the process creates a dump whenever it encounters an unhandled exception in one of its threads.
    /// </summary>
    public sealed class ConfigurableCrashDumpCreatingUnhandledExceptionFilter : IDisposable
    {
        /// <summary>
        /// Holds either the real handler or a no-op disposable, never null after construction.
        /// </summary>
        private readonly IDisposable _crashDumpCreatingUnhandledExceptionsHandler;

        public ConfigurableCrashDumpCreatingUnhandledExceptionFilter(
            CrashDumpCreator dumpCreator,
            IConfigurationManager configurationManager,
            IComponentLogger logger,
            IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(dumpCreator, configurationManager, logger);

            // The setting is read once here. Changing it later has no effect on this instance.
            if (configurationManager.Load<IDebuggingSettings>().CreateCrashDumpOnUnhandledExceptions)
            {
                _crashDumpCreatingUnhandledExceptionsHandler = new CrashDumpCreatingUnhandledExceptionsHandler(
                    dumpCreator,
                    new InteropLoggerAdapterForComponentLogger(logger),
                    resourceProvider.GetString_UnhandledExceptionFilterLogMessage());
            }
            else
            {
                // A do-nothing disposable, so Dispose needs no branch for the disabled case.
                _crashDumpCreatingUnhandledExceptionsHandler = new ActionOnDisposeCaller(Actions.DoNothing);
            }
        }

        public void Dispose()
        {
            _crashDumpCreatingUnhandledExceptionsHandler.Dispose();
        }
    }
}

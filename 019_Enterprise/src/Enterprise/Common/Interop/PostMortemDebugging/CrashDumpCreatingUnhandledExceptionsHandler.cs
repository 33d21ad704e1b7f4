using System;
using Enterprise.Common.Interop.Interfaces;

namespace Enterprise.Common.Interop.PostMortemDebugging
{
    /// <summary>
    /// Managed replacement for the decompiled Enterprise/CrashDumpCreatingUnhandledExceptionsHandler.cs,
    /// which is left out: its native unhandled exception filter (CrashDumpFilterHandle, Module1)
    /// is absent. While the handler lives, an unhandled exception in any thread logs the message
    /// and makes the crash dumper write a dump. The crash dumper is not disposed here.
    /// </summary>
    public class CrashDumpCreatingUnhandledExceptionsHandler : IDisposable
    {
        private readonly CrashDumpCreator _crashDumper;
        private readonly IInteropLogger _logger;
        private readonly string _logMessage;

        public CrashDumpCreatingUnhandledExceptionsHandler(CrashDumpCreator crashDumper, IInteropLogger logger, string logMessage)
        {
            InteropGuard.CheckNotNull(crashDumper, nameof(crashDumper));
            InteropGuard.CheckNotNull(logger, nameof(logger));

            _crashDumper = crashDumper;
            _logger = logger;
            _logMessage = logMessage;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            _logger.Write(EventSeverity.Critical, _logMessage + Environment.NewLine + args.ExceptionObject);
            _crashDumper.CreateDump();
        }
    }
}

/*
 * Logging interceptor that treats RemoteCallHandlingStoppedException as verbose-level noise. All
 * other exceptions are still logged by the base class at ExceptionTraceLevel.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns;
using Enterprise.Common.Remoting;

namespace Enterprise.Logging.Aop
{
    public sealed class RemoteCallHandlingStoppedExceptionIgnoringLoggingInterceptor : LoggingInterceptor
    {
        public RemoteCallHandlingStoppedExceptionIgnoringLoggingInterceptor(IVerboseLogger verboseLogger, IComponentLogger componentLogger) : base(verboseLogger, componentLogger)
        {
        }

        public RemoteCallHandlingStoppedExceptionIgnoringLoggingInterceptor(IVerboseLogger verboseLogger, IComponentLogger componentLogger, IHandler<object, string> argumentValueToStringConverter) : base(verboseLogger, componentLogger, argumentValueToStringConverter)
        {
        }

        protected override void LogMethodInvocationException(Exception exception)
        {
            AdvancedGuard.CheckValuesNotNull(exception);
            // This exception appears only if verbose logging is on, and then at Verbose severity.
            // Either way, the base Invoke still rethrows it.
            if (exception is RemoteCallHandlingStoppedException)
                VerboseLogger.Write(() => "remote call can't be handled as handling is stopped: " + exception);
            else
                base.LogMethodInvocationException(exception);
        }
    }
}

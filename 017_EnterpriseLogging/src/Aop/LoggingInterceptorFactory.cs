/*
 * Builds logging interceptors for remote services. Their verbose output is switched per component
 * by ShouldLogVerboseDescriber, with the component id as the category.
 */
using AopAlliance.Intercept;
using Enterprise.Common;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Logging;
using Enterprise.Logging.ComponentLogging;

namespace Enterprise.Logging.Aop
{
    public static class LoggingInterceptorFactory
    {
        public static IMethodInterceptor CreateRemoteServiceLoggingInterceptor(IComponentIdAwareComponentLogger componentLogger, ShouldLogVerboseDescriber shouldLogVerboseDescriber)
        {
            AdvancedGuard.CheckValuesNotNull(componentLogger, shouldLogVerboseDescriber);

            // The subclass sends exceptions for stopped remote call handling to verbose output
            // instead of the normal logger.
            return new RemoteCallHandlingStoppedExceptionIgnoringLoggingInterceptor(CreateVerboseLoggerForComponent(shouldLogVerboseDescriber, componentLogger), componentLogger);
        }

        public static VerboseLogger CreateVerboseLoggerForComponent(ShouldLogVerboseDescriber shouldLogVerboseDescriber, IComponentIdAwareComponentLogger componentLogger)
        {
            AdvancedGuard.CheckValuesNotNull(shouldLogVerboseDescriber, componentLogger);
            // The returned delegate is checked on each Write, so a later change of the describer's
            // Configuration takes effect without building a new logger.
            return new VerboseLogger(shouldLogVerboseDescriber.CreateIsVerboseLoggingEnabledForCategory(componentLogger.ComponentId), componentLogger);
        }
    }
}

/*
 * Maps logging enum members and Enterprise logging severities onto the ReactiveTests EventSeverity
 * scale. Both generic lookups read the EventSeverityAttribute on an enum member through
 * ReflectionHelper. GetReactiveTestsEventSeverity then reuses ConvertEventSeverity, so both paths
 * share one mapping.
 */
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Logging;
using EventSeverity = ReactiveTests.Interfaces.EventSeverity;

namespace Renvilia.ReactiveTests.Integration
{
    /// <summary>
    /// ReactiveTestsIntegrationHelper contains useful helper methods.
    /// </summary>
    public static class ReactiveTestsIntegrationHelper
    {
        public static EventSeverity GetReactiveTestsEventSeverity<T>(T eventType)
        {
            var severities = ReflectionHelper.GetEnumItemAttributes<T, EventSeverityAttribute>(eventType).ToArray();
            // Single throws if a member carries more than one EventSeverityAttribute.
            return severities.Any() 
                ? ConvertEventSeverity(severities.Single().EventSeverity) 
                : EventSeverity.Information;
        }

        public static Enterprise.Common.Logging.EventSeverity GetEventSeverity<T>(T eventType)
        {
            var severities = ReflectionHelper.GetEnumItemAttributes<T, EventSeverityAttribute>(eventType).ToArray();
            // This is the same lookup as above, but it keeps the Enterprise severity and falls
            // back to Info, which ConvertEventSeverity maps to Information.
            return severities.Any()
                ? severities.Single().EventSeverity
                : Enterprise.Common.Logging.EventSeverity.Info;
        }

        public static EventSeverity ConvertEventSeverity(Enterprise.Common.Logging.EventSeverity severity)
        {
            switch (severity)
            {
                case Enterprise.Common.Logging.EventSeverity.Error:
                case Enterprise.Common.Logging.EventSeverity.UnrecoverableError:
                    return EventSeverity.Error;
                // Warning has no counterpart here, so it is reported as Information.
                case Enterprise.Common.Logging.EventSeverity.Warning:
                case Enterprise.Common.Logging.EventSeverity.Info:
                    return EventSeverity.Information;
                case Enterprise.Common.Logging.EventSeverity.Debug:
                    return EventSeverity.Verbose;
                default:
                    // Any severity other than the five listed throws instead of being mapped to a
                    // default.
                    throw new InvalidEnumValueException(severity);
            }
        }
    }
}

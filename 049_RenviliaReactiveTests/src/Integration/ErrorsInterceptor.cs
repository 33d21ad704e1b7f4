using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Remoting;
using ReactiveTests.Interfaces;
using EventSeverity = Enterprise.Common.Logging.EventSeverity;

namespace Renvilia.ReactiveTests.Integration
{
    /// <summary>
    /// ErrorsInterceptor intercepts error logging of wrapped <see cref="ILogger"/> and logs errors to ReactiveTests component.
    /// </summary>
    /// <remarks> 
    /// It intercepts all error events, otherwise they can go lost in agnostic event logger because to default log level is below error (critical).
    /// </remarks>
    public class ErrorsInterceptor : ILogger
    {
        readonly ILogger _wrappedLogger;
        readonly IEventRiser _eventRiser;

        /// <summary>
        /// Creates a new instance of <see cref="ErrorsInterceptor"/>.
        /// </summary>
        /// <param name="wrappedLogger">Logger being wrapped.</param>
        /// <param name="eventRiser">Event riser.</param>
        public ErrorsInterceptor(ILogger wrappedLogger, IEventRiser eventRiser)
        {
            _wrappedLogger = wrappedLogger;
            _eventRiser = eventRiser;
        }

        public void Write(string message, EventSeverity eventType, string category, int eventId)
        {
            // Only Error and UnrecoverableError are raised as test events; every other severity
            // goes straight to the wrapped logger.
            if ((eventType == EventSeverity.Error)
                || (eventType == EventSeverity.UnrecoverableError))
            {
                // Messages naming RemoteCallHandlingStoppedException are not raised, so an error
                // caused by the remote channel stopping is not sent back over that channel.
                if (!message.Contains(typeof (RemoteCallHandlingStoppedException).FullName))
                {
                    _eventRiser.RiseEvent(new ReactiveTestsEvent(new ReactiveTestsEventDescriptor(category, "Error"), global::ReactiveTests.Interfaces.EventSeverity.Error, message));
                }
            }
            // The wrapped logger always receives the entry, whether or not a test event was
            // raised.
            _wrappedLogger.Write(message, eventType, category, eventId);
        }
    }
}

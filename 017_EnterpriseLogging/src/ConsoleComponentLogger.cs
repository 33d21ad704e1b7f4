/*
 * Console loggers that print only the message text and ignore severity. ComponentId is empty. The
 * generic form appends the event value to the message and writes it at Information severity.
 */
using System;
using Enterprise.Common.Logging;

namespace Enterprise.Logging
{
    public class ConsoleComponentLogger : IComponentIdAwareComponentLogger
    {
        public void Write(EventSeverity severity, string eventMessage)
        {
            Console.WriteLine(eventMessage);
        }

        public string ComponentId
        {
            get { return string.Empty; }
        }
    }

    public sealed class ConsoleComponentLogger<T> : ConsoleComponentLogger, IComponentLogger<T>
        where T : struct
    {
        public void Write(string eventMessage, T eventType)
        {
            // Example: message "done" with event value X prints "done : X".
            Write(EventSeverity.Information, string.Format("{0} : {1}", eventMessage, eventType));
        }
    }
}

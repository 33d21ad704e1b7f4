/*
 * Prints only the message to the console; severity, category and event id are ignored, and Dispose
 * does nothing.
 */
using System;
using Enterprise.Common.Logging;

namespace Enterprise.Logging
{
    public sealed class ConsoleLogger : IDisposableLogger
    {
        public void Write(string message, EventSeverity eventSeverity, string category, int eventId)
        {
            Console.WriteLine(message);
        }

        public void Dispose()
        {
        }
    }
}

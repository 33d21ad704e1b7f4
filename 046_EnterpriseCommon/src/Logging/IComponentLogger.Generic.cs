using System;

namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Per-application logger interface.
    /// </summary>
    /// <typeparam name="T">Type of logger.</typeparam>
    public interface IComponentLogger<in T> : IComponentLogger
        where T: struct
    {
        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="eventMessage">Message.</param>
        /// <param name="eventType">Type of log.</param>
        void Write(string eventMessage, T eventType);
    }
}

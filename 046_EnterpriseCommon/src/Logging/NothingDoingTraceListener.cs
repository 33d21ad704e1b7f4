using System.Diagnostics;


namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Stub implementation of TracerListener, that does nothing.
    /// </summary>
    /// <remarks>
    /// This implementation is required to allow configuration of EntLib to use trace sinks without TraceListeners defined.
    /// </remarks>
    public class NothingDoingTraceListener : TraceListener
    {
        /// <summary>
        /// Writes the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public override void Write(string message)
        {
        }
        /// <summary>
        /// Writes the line.
        /// </summary>
        /// <param name="message">The message.</param>
        public override void WriteLine(string message)
        {
        }
    }
}

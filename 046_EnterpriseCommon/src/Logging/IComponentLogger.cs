namespace Enterprise.Common.Logging
{
    /// <summary>
    /// General component logger that is not tied to component type.
    /// </summary>
    public interface IComponentLogger
    {
        /// <summary>
        /// Logs a message.
        /// </summary>
        void Write(EventSeverity severity, string eventMessage);
    }
}

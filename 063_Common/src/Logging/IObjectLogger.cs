namespace Common.Logging
{
    /// <summary>
    /// Logs events of the enum <typeparamref name="T"/>, each with the object it carries.
    /// </summary>
    /// <typeparam name="T">Enum of the events.</typeparam>
    public interface IObjectLogger<in T>
        where T : struct
    {
        /// <summary>
        /// Logs an event with its object.
        /// </summary>
        void Write(T eventType, object eventObject);
    }
}

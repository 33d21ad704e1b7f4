namespace Enterprise.Statistics
{
    /// <summary>
    /// Common interface for all component specific data sinks.
    /// </summary>
    public interface IComponentDataSink
    {
        /// <summary>
        /// Puts data into statistics.
        /// </summary>
        /// <param name="data">The data.</param>
        void PutData(object data);
    }
}

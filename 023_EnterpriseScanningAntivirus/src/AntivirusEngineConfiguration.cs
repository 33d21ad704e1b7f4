using Scanning.Antivirus.Engine;

namespace Enterprise.Scanning.Antivirus
{
    /// <summary>
    /// Bundles all necessary properties for an antivirus engine.
    /// </summary>
    public sealed class AntivirusEngineConfiguration
    {
        /// <summary>
        /// Gets or sets the database path.
        /// </summary>
        public string DatabasePath { get; set; }
        /// <summary>
        /// Gets or sets the <see cref="AntivirusEngineType"/> that shall be used.
        /// </summary>
        public AntivirusEngineType EngineType { get; set; }
        /// <summary>
        /// Gets or sets the queue length.
        /// </summary>
        public int QueueLength { get; set; }
        /// <summary>
        /// Gets or sets the temp path.
        /// </summary>
        public string TempPath { get; set; }
        /// <summary>
        /// Gets or sets the thread count.<para> Set this value to -1 to use the number of CPUs. The called API may choose a lower number.</para>
        /// </summary>
        public int ThreadCount { get; set; }
        /// <summary>
        /// Gets or sets the maximum recursion depth for complex objects.
        /// </summary>
        public int MaxDepth { get; set; }
        /// <summary>
        /// Gets or sets a <see langword="bool"/> that specifies if progress events shall be raised during scanning.
        /// </summary>
        public bool ProgressEventsEnabled { get; set; }
        /// <summary>
        /// Gets or sets the size of the "first bytes" buffer (in bytes).
        /// </summary>
        public int FirstBytesBufferSize { get; set; }
        /// <summary>
        /// Gets or sets the CPU load value in percent down to which the engine gets the resources it needs during an intensive scan job.
        /// </summary>
        public int ConcedeResourcesCpuLoadLevel { get; set; }
        /// <summary>
        /// Gets or sets a <see langword="bool"/> value that specifies if the database shall be reloaded automatically when necessary.
        /// </summary>
        public bool AutomaticReloadEnabled { get; set; }
    }
}

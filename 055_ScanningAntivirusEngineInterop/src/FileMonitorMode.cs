namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// File system monitor mode.
    /// </summary>
    public enum FileMonitorMode
    {
        /// <summary>
        /// Smart Mode, inspects accessed files. Uses flag FONDEVICEIOREAD_ONLY_EXECUTABLE_CONTENT.
        /// </summary>
        Smart = 0,

        /// <summary>
        /// Modify, inspects all written files in system. Uses flag FONDEVICEIOWRITE_ALL_FILES_IN_SYSTEM.
        /// </summary>
        Modify = 1,

        /// <summary>
        /// Access, inspects all accessed files in system. Uses flag FONDEVICEIOREAD_ALL_FILES_IN_SYSTEM.
        /// </summary>
        Access = 2,

        /// <summary>
        /// Execute, inspect all accessed executable files only. Uses flag FONDEVICEIOREAD_ALL_EXECUTABLE_CONTENT.
        /// </summary>
        Execute = 3,
    }
}

namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Critical area to scan.
    /// </summary>
    public enum CriticalAreaType : uint
    {
        /// <summary>
        /// Safe system memory regions.
        /// </summary>
        SysemMemory = 0,

        /// <summary>
        /// Boot sectors.
        /// </summary>
        BootSectors = 1,

        /// <summary>
        /// Windows startup objects.
        /// </summary>
        StartupObjects = 2,
    }
}

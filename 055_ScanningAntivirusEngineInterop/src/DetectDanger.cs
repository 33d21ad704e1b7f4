namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Object's danger level.
    /// </summary>
    public enum DetectDanger : uint
    {
        /// <summary>
        /// Unknpwn danger.
        /// </summary>
        Unknown = 0x0,

        /// <summary>
        /// High Danger.
        /// </summary>
        High = 0x1,

        /// <summary>
        /// Medium danger.
        /// </summary>
        Medium = 0x2,

        /// <summary>
        /// Low danger.
        /// </summary>
        Low = 0x4,

        /// <summary>
        /// Object should triger informational detection.
        /// </summary>
        Informational = 0x8,

        /// <summary>
        /// High + Medium + Low + Info.
        /// </summary>
        AllMask = 0x0F
    }
}

namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Curability verdict result.
    /// </summary>
    public enum CurabilityVerdict
    {
        /// <summary>
        /// Engine thinks that the object is not curable neither with engine nor with additional malware removal tools.
        /// </summary>
        Noncurable = 0,

        /// <summary>
        /// Engine has a cure for the found malware.
        /// </summary>
        Curable = 1,

        /// <summary>
        /// There's no information about curability.
        /// </summary>
        Unknown = 2,
    }
}

namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Detection type.
    /// </summary>
    public enum DetectType : uint
    {
        /// <summary>
        /// Type cannot be determined.
        /// </summary>
        Unknown = 0x00000000,

        /// <summary>
        /// Virus detection.
        /// </summary>
        Virware = 0x00000001,

        /// <summary>
        /// Trojan horse detection.
        /// </summary>
        Trojware = 0x00000002,

        /// <summary>
        /// Malware detection..
        /// </summary>
        Malware = 0x00000003,

        /// <summary>
        /// Adware detection.
        /// </summary>
        Adware = 0x00000004,

        /// <summary>
        /// Pornware detection.
        /// </summary>
        Pornware = 0x00000005,

        /// <summary>
        /// Riskware detection.
        /// </summary>
        Riskware = 0x00000006,

        /// <summary>
        /// Another type of detection.
        /// </summary>
        Unknown_m = 0x00000007,

        /// <summary>
        /// Fake detection for development testing.
        /// </summary>
        Xfiles = 0x00000014,

        /// <summary>
        /// Software family.
        /// </summary>
        Software = 0x00000015,

        /// <summary>
        /// Undetect.
        /// </summary>
        Undetect = 0x0000001E,

        /// <summary>
        /// Malicious websites (used internally to blocking access to them).
        /// </summary>
        Attack = 0x00000032,

        /// <summary>
        /// Registry object with suspicious content.
        /// </summary>
        Registry = 0x00000033,

        /// <summary>
        /// Suspicious objects detected by heuristic analizer.
        /// </summary>
        Suspication = 0x00000034,

        /// <summary>
        /// Vulnerability.
        /// </summary>
        Vulnerability = 0x0000003c,

        /// <summary>
        /// Fake web page stealing users' private data.
        /// </summary>
        Phishing = 0x00000046,

        /// <summary>
        /// Email with infected attachment.
        /// Can be used only in callback functions, not a legitimate detection type.
        /// </summary>
        Attachment = 0x00000050,

        /// <summary>
        /// Email with URGENT tag.
        /// Can be used only in callback functions, not a legitimate detection type.
        /// </summary>
        Urgent = 0x0000005A,
    }
}

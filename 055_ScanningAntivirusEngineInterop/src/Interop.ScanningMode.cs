using System;

namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Flags combine by OR, e.g. Packed | Archived = 0x3.
    /// </summary>
    [Flags]
    public enum ScanningMode : uint
    {
        Packed = 0x00000001,
        Archived = 0x00000002,
        MailBases = 0x00000020,
        MailPlain = 0x00000040,
        NtfsAds = 0x00000080,
        Ichecker = 0x00000100,
        Iswift = 0x00000200,
        SystemMemoryImagesOnly = 0x00000400,
        SystemMemoryOwnProcessOnly = 0x00000800,
        /// <summary>
        /// The heuristic levels are separate bits.
        /// </summary>
        HeuristicLevelShallow = 0x00002000,
        HeuristicLevelMedium = 0x00004000,
        HeuristicLevelDetail = 0x00008000,
        /// <summary>
        /// The modes the feature containers hand the scanner: transport messages are scanned in
        /// parallel, mailbox items with the mailer's enhanced detection. No other member means either.
        /// </summary>
        Parallel = 0x00010000,
        sfeEnhancedDetectionMailer = 0x00020000,
    }
}

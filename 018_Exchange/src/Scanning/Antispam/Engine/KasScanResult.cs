using System;
using System.Runtime.InteropServices;

namespace Scanning.Antispam.Engine
{
    /// <summary>
    /// Antispam engine techniques used to analyse a message during current scanning.
    /// </summary>
    [Flags]
    public enum Techniques : uint
    {
        /// <summary>
        /// No techniques were used.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Antispam profiles for content only.
        /// </summary>
        /// <remarks>
        /// Rule #11, msg: 'Antispam profiles for content are detected for text'.
        /// </remarks>
        Profiles = 0x01,

        /// <summary>
        /// Generic spam content has been detected.
        /// </summary>
        /// <remarks>
        /// Rule #2 (critical), msg: 'Generic spam content has been detected'.
        /// </remarks>
        Gsg = 0x02,

        /// <summary>
        /// Content filtration is enabled.
        /// </summary>
        /// <remarks>
        /// Rule #3, msg: 'Content filtration is enabled'.
        /// </remarks>
        ContentFiltration = 0x04,

        /// <summary>
        /// <em>URD (Urgent Detection System)</em> has been used.
        /// </summary>
        /// <remarks>
        /// Rule #4, msg: 'URD has been used'.
        /// </remarks>
        UrgentDetectionSystem = 0x08,

        /// <summary>
        /// Marks notifications (non error) returned from Urgent Detection System
        /// </summary>
        UrgentDetectionSystemNotifications = 0x10,

        /// <summary>
        /// SPF has been used.
        /// </summary>
        /// <remarks>
        /// Rule #5, msg: 'SPF has been used'.
        /// </remarks>
        Spf = 0x20,

        /// <summary>
        /// DNS Blocklists on link has been used.
        /// </summary>
        /// <remarks>
        /// Rule #13, msg: 'DNS Blocklists on link has been used'.
        /// </remarks>
        Dns = 0x40,

        /// <summary>
        /// <em>Anti-Spam URL Realtime Blocklists</em> on link has been used.
        /// </summary>
        /// <remarks>
        /// Rule #13, msg: 'Anti-Spam URL Realtime Blocklists on link has been used'.
        /// </remarks>
        SpamUrlRealtimeBlocklists = 0x80,

        /// <summary>
        /// <em>Anti-Spam URL Realtime Blocklists System</em> (Default) on link has been used.
        /// </summary>
        /// <remarks>
        /// Rule #14, msg: 'Anti-Spam URL Realtime Blocklists System ('Default') has been used'.
        /// </remarks>
        SpamUrlRealtimeBlocklistsDefault = 0x100,

        /// <summary>
        /// <em>DNS Blacklist</em> on link has been used.
        /// </summary>
        /// <remarks>
        /// Rule #13, msg: 'DNS Blacklist on link has been used'.
        /// </remarks>
        DnsBlacklist = 0x200,

        /// <summary>
        /// <em>DNS Blacklist</em> (Default) on link has been used.
        /// </summary>
        DnsBlacklistDefault = 0x400,
		
		/// <summary>
		/// The next free bit after DnsBlacklistDefault; being a flag, it can combine with the other
		/// values.
		/// </summary>
		UseCloud = 0x800
    }

    /// <summary>
    /// Possible types of documents that can be verified.
    /// </summary>
    [Flags]
    [ComVisible(true)]
    public enum DocumentTypes : uint
    {
        /// <summary>
        /// Invalid option (the value is 0).
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Plain text documents.
        /// </summary>
        PlainText = 0x01,

        /// <summary>
        /// HTML documents.
        /// </summary>
        Html = 0x02,

        /// <summary>
        /// Adobe PDF documents.
        /// </summary>
        Pdf = 0x04,

        /// <summary>
        /// Documents of Microsoft Office formats ('doc', 'dot', 'xla', 'ppt', 'pot', 'pps', 'xls').
        /// </summary>
        Msoffice = 0x08,

        /// <summary>
        /// Formatted text documents.
        /// </summary>
        Rtf = 0x10
    }
}

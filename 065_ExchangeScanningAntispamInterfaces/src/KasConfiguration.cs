/*
 * Holds one scan's engine settings, which SessionScan takes for the first chunk. It is a struct of
 * public fields, so each assignment or call gets its own copy. A default value has every flag
 * false and every number zero. All fields are DataMember, so the whole struct crosses to the
 * scanner process.
 */
using System.Runtime.Serialization;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// Per-scan engine configuration: what to parse, which techniques to use, timeouts and the
    /// identity of the application.
    /// </summary>
    [DataContract]
    public struct KasConfiguration
    {
        /// <summary>
        /// The five Parse flags each turn on one content format the engine reads: plain text, HTML,
        /// MS Office, PDF and RTF.
        /// </summary>
        [DataMember] public bool ParsePlainText;
        [DataMember] public bool ParseHtml;
        [DataMember] public bool ParseMsoffice;
        [DataMember] public bool ParsePdf;
        [DataMember] public bool ParseRtf;
        [DataMember] public bool UseProfiles;
        [DataMember] public bool UseGsg;
        [DataMember] public bool UseContentFiltration;
        [DataMember] public bool UseDns;
        [DataMember] public bool UseSpf;
        [DataMember] public bool UseUrgentDetectionSystem;
        [DataMember] public bool UseDnsBlacklist;
        [DataMember] public bool UseDnsBlacklistDefault;
        [DataMember] public bool UseSpamUrlRealtimeBlocklists;
        [DataMember] public bool UseSpamUrlRealtimeBlocklistsDefault;
        [DataMember] public bool UseCloud;
        [DataMember] public bool UseMoebius;
        [DataMember] public uint ReceivedHeadersLimit;
        [DataMember] public uint CloudTimeout;
        [DataMember] public uint DnsTimeout;
        [DataMember] public uint UrgentDetectionSystemTimeout;
        /// <summary>
        /// These four fields identify the calling application and its version to the engine.
        /// </summary>
        [DataMember] public uint AppId;
        [DataMember] public uint AppVersionMajor;
        [DataMember] public uint AppVersionMinor;
        [DataMember] public uint AppVersionBuild;
    }
}

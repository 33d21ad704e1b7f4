/*
 * Declares configuration subsets for the anti-spam engine: a database compiler flag, the shapes of
 * DNS-zone and IP list items, client timeouts, batch limits and ping periods, a proxy flag, a
 * severity scale and a feature toggle. Defaults and validation are given as attributes for the
 * configuration framework to apply, so the interfaces hold no logic. The two list-item interfaces
 * carry no storage attribute, unlike the others.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
	/// <summary>Antispam database compiler settings subset.</summary>
	[FileStored]
	public interface IAntispamDatabaseCompilerSettings
	{
		[DefaultPropertyValue(true)]
		bool Utf8Mode { get; set; }
	}

	[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Whitelist")]
	public interface IDnsListItem
	{
		/// <summary>
		/// Accepts one or more labels of letters, digits and inner hyphens, each starting and
		/// ending alphanumeric, with a dot only before another label: "bl.example.org" passes,
		/// while "a-.b", a trailing dot and the empty string fail.
		/// </summary>
		[Enterprise.Configuration.Validation.RegexValidator(Pattern = @"^(([a-zA-Z0-9]([a-zA-Z0-9\-]*[a-zA-Z0-9])?)(\.(?=[a-zA-Z0-9]))?)+$", MessageTemplateResourceId = "Antispam_NotAValidZone")]
		string Zone { get; set; }

		[DefaultPropertyValue(1)]
		[IntRangeValidator(LowerBound = 1, UpperBound = 100)]
		int Weight { get; set; }
	};

	[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Whitelist")]
	public interface IIpListItem
	{
		[XmlText]
        [Enterprise.Configuration.Validation.RegexValidator(Pattern = @"^(([01]?\d{1,2}|2[0-4]\d|25[0-5])\.){3}([01]?\d{1,2}|2[0-4]\d|25[0-5])(/([12]?\d|3[0-2]))?$", MessageTemplateResourceId = "Antispam_NotAValidIp")]
		string Item { get; set; }
	};

	/// <summary>Client CYTAZO setting interface</summary>
	[FileStored]
	public interface ICytazoClientSettingsSubset
	{
		[DefaultPropertyValue(2U)]
		uint SendTimeOut { get; set; }

		[DefaultPropertyValue(10U)]
		uint WaitTimeOut { get; set; }

		/// <summary>
		/// 64 * 1024 gives 65536.
		/// </summary>
		[DefaultPropertyValue(64 * 1024u)]
		uint MaxBatchSize { get; set; }

		[DefaultPropertyValue(1024u)]
		uint MaxBatchSizeUdp { get; set; }

		string ProductHotfix { get; set; }

		[DefaultPropertyValue(300u)]
		uint PrePingUdpConnectTimeoutMs { get; set; }

		[DefaultPropertyValue(1000u)]
		uint PrePingTcpConnectTimeoutMs { get; set; }

		[DefaultPropertyValue(1000u)]
		uint PrePingTimeoutMs { get; set; }

		[DefaultPropertyValue(10u)]
		uint StartPingDelaySec { get; set; }

		[DefaultPropertyValue(300u)]
		uint MaxFailedPingRetryPeriodSec { get; set; }

		[DefaultPropertyValue(1800u)]
		uint SuccessPingRetryPeriodSec { get; set; }
	}

	/// <summary>Client connectivity settings </summary>
	[FileStored]
	public interface ICytazoConnectionSettings
	{
		bool UseProxy { get; set; }
	}

	#region Enums

	/// <summary>Anti-spam filtration severity.</summary>
	[ComVisible(true)]
	public enum FiltrationSeverity
	{
		/// <summary>Minimum</summary>
		Minimum = 1,

		/// <summary>Standard</summary>
		Standard = 2,

		/// <summary>High</summary>
		High = 3,

		/// <summary>Maximum</summary>
		Maximum = 4
	}
	#endregion

	/// <summary>Configuration subset for the Moebius anti-spam feature.</summary>
	[FileStored]
	public interface IMoebiusSettings
	{
		/// <summary>Gets or sets the value new Moebius feature.</summary>
		[DefaultPropertyValue(true)]
		bool IsMoebiusEnabled { get; set; }
	}
}

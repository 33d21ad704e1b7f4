using Enterprise.Configuration;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
	/// <summary>Anti-spam performance settings subset.</summary>
	[FileStored]
	public interface IAntispamPerformanceSettings
	{
		/// <summary>Gets or sets the scanning timeout in seconds.</summary>
		[DefaultPropertyValue(30)]
		[IntRangeValidator(LowerBound = 1, UpperBound = 600)]
		int TimeoutInSeconds { get; set; }

		/// <summary>Gets or sets the maximum message size in kilobytes.</summary>
		[DefaultPropertyValue(300)]
		[IntRangeValidator(LowerBound = 1, UpperBound = 52428800)]
		int MessageMaximumSizeInKb { get; set; }
	}

	/// <summary>CYTAZO agreement settings subset.</summary>
	[FileStored]
	public interface ICytazoAgreement
	{
		/// <summary>
		/// False by default, so the agreement is not accepted until it is set explicitly.
		/// </summary>
		[DefaultPropertyValue(false)]
		bool IsCytazoAgreementAccepted { get; set; }
	}
}

/*
 * Defines the antivirus verdict categories counted in statistics reports, each tied to a
 * localization id that labels it. It also declares two contracts: one for sending a report to an
 * administrator and/or a custom list, and one for turning an XML document plus XSLT arguments into
 * text.
 */
namespace Statistics.Reports {
	using Enterprise.Common.Localizing;

	/// <summary>
	/// Every member has an explicit value, and the members are not in numeric order (Disinfected 2
	/// comes before Infected 1). The values also skip numbers such as 4 and 6 to 9. Reordering
	/// members keeps each value, but editing a number changes what that verdict equals.
	/// </summary>
	public enum AntivirusStatisticsVerdict {
		[LocalizationId("Statistics_Antivirus_CleanObjects")]
		CleanObjectVerdict = 0,
		[LocalizationId("Statistics_Antivirus_DisinfectedObjects")]
		DisinfectedObjectVerdict = 2,
		[LocalizationId("Statistics_Antivirus_InfectedObjects")]
		InfectedObjectVerdict = 1,
		[LocalizationId("Statistics_Antivirus_SuspectedObjects")]
		SuspectedObjectVerdict = 3,
		[LocalizationId("Statistics_Antivirus_ProtectedObjects")]
		ProtectedObjectVerdict = 10,
		[LocalizationId("Statistics_Antivirus_CorruptedObjects")]
		CorruptedObjectVerdict = 5,
		[LocalizationId("Statistics_Antivirus_LicenseViolation")]
		LicenseViolationVerdict = 12,
		[LocalizationId("Statistics_Antivirus_BasesFailure")]
		BasesFailureVerdict = 13,
		/// <summary>
		/// Processing errors: the standard report merges them into its one processing-error row,
		/// whose label each carries (the report transformers need a label for every verdict).
		/// </summary>
		[LocalizationId("Statistics_Antivirus_ProcessingError")]
		ArchiveErrorVerdict = 14,
		[LocalizationId("Statistics_Antivirus_ProcessingError")]
		ArchiveZipBombAttackVerdict = 15,
		[LocalizationId("Statistics_Antivirus_ProcessingError")]
		ObjectIsTooBigVerdict = 16,
		[LocalizationId("Statistics_Antivirus_ProcessingError")]
		ObjectIsTooDeeplyPackedVerdict = 17,
		[LocalizationId("Statistics_Antivirus_ProcessingError")]
		SignatureBreachVerdict = 18,
		[LocalizationId("Statistics_Antivirus_ProcessingError")]
		ProcessingErrorVerdict = 19
	}

	public interface IReportSender {
		void SendReport(IReport report, Configuration.SecurityForExchange.Statistics.ReportDetalization reportDetalization, bool sendToAdministrator,
		                bool sendToCustomList, string customList);
	}

	public interface IXDocumentTransformer {
		/// <summary>
		/// Stylesheet parameters arrive through the XsltArgumentList, and the output comes back as
		/// a string rather than as a new document.
		/// </summary>
		string Transform(System.Xml.Linq.XDocument source, System.Xml.Xsl.XsltArgumentList arguments);
	}
}

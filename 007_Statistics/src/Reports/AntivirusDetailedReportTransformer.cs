/*
 * Turns serialized scan-result statistics into an AntivirusDetailedReportModel through the
 * ModelBasedReportTransformer base and an XSL transformation. It also keeps an element source,
 * which it passes to every model it creates. The file-name constructor loads the transformation
 * and delegates to the constructor that takes a compiled transform.
 */
using System.Xml.Xsl;

using BusinessRules.Antivirus;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;

using Statistics.Reports.Model;

namespace Statistics.Reports
{
	public class AntivirusDetailedReportTransformer : ModelBasedReportTransformer<AntivirusDetailedReportModel, AntivirusStatisticsVerdict>
	{
		/// <summary>
		/// This field is not null-checked here. A null source fails only later, when a model calls
		/// MakeFilter on it.
		/// </summary>
		private readonly AntivirusStatisticsElementSource _source;

		public AntivirusDetailedReportTransformer(string fileName, ModelBasedReportTransformerParameters modelBasedReportTransformerParameters, AntivirusStatisticsElementSource source)
			: this(XDocumentTransformer.LoadTransformationFromFile(fileName), modelBasedReportTransformerParameters, source)
		{
		}

		public AntivirusDetailedReportTransformer(XslCompiledTransform transformation, ModelBasedReportTransformerParameters modelBasedReportTransformerParameters, AntivirusStatisticsElementSource source)
			: base(transformation, modelBasedReportTransformerParameters)
		{
			_source = source;
		}

		#region Private methods

		/// <summary>
		/// Each call creates a new model that shares the same source and base parameters.
		/// </summary>
		protected override AntivirusDetailedReportModel CreateReportModel(ScanResultReportStatisticsData serializedStatisticsData)
		{
			return
				new AntivirusDetailedReportModel(
					serializedStatisticsData, ModelBasedReportTransformerParameters.StatisticsReportModelBaseParameters, _source);
		}
		#endregion
	}
}
